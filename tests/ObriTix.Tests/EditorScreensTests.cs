/*
 * Drives the editor forms through their own DoNewEntry, DoSaveEntry and DoDeleteEntry, reached
 * with Screens.Call, and checks the database with FetchData. NewRow shows the form and returns the
 * row DoNewEntry appended to the grid's bound table. Tests fill that row's columns by name, then
 * Save requires SaveStatus.Success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    public class EditorScreensTests
    {
        public EditorScreensTests()
        {
            Database.SignIn();
        }

        static DataGridView Grid(Form f)
        {
            return Screens.Get<DataGridView>(f, "grid");
        }

        // Shows the form and adds a row through its own new-entry path.
        static DataRow NewRow(Form f)
        {
            f.Show();
            Assert.True((bool)Screens.Call(f, "DoNewEntry", false, true, false));
            DataTable dt = (DataTable)Grid(f).DataSource;
            return dt.Rows[dt.Rows.Count - 1];
        }

        static void Save(Form f)
        {
            Assert.Equal(Utilities.SaveStatus.Success, Screens.Call(f, "DoSaveEntry", 0));
        }

        [Fact]
        public void LogKindRowIsSavedThenDeleted()
        {
            using (FormDetailsLogKind f = new FormDetailsLogKind())
            {
                DataRow dr = NewRow(f);
                dr["logkPerigrafi"] = "Έξοδα";
                dr["logkKatigoria"] = 3;
                Save(f);
                // The id is read from the row after the save, so DoSaveEntry writes the new key
                // back into the bound row.
                int id = Convert.ToInt32(dr["logkId"]);
                DAL.DBLogKindRow read = DAL.FetchData<DAL.DBLogKindRow>("logkId=" + id)[0];
                Assert.Equal("Έξοδα", read.Perigrafi);
                Assert.Equal(3, read.Katigoria);

                // The current cell is put on the saved row before DoDeleteEntry, which must then
                // remove that row from the database.
                Grid(f).CurrentCell = Grid(f).Rows[dr.Table.Rows.IndexOf(dr)].Cells["logkPerigrafi"];
                Assert.True((bool)Screens.Call(f, "DoDeleteEntry"));
                Assert.Empty(DAL.FetchData<DAL.DBLogKindRow>("logkId=" + id));
            }
        }

        [Fact]
        public void LogTypeRowIsSaved()
        {
            using (FormDetailsLogType f = new FormDetailsLogType())
            {
                DataRow dr = NewRow(f);
                dr["logtPerigrafi"] = "Ενεργητικό";
                Save(f);
                Assert.Equal("Ενεργητικό", DAL.FetchData<DAL.DBLogTypeRow>("logtId=" + dr["logtId"])[0].Perigrafi);
            }
        }
    }
}
