using System;
using System.Windows.Forms;
using System.Collections;

namespace ObriTix
{
    public partial class FormViewVariables : FormTemplate
    {
        /// <summary>
        /// Κλάση για περίπτωση LINES
        /// </summary>
        private class LinesClass : IDisposable
        {
            /// <summary>
            /// Όνομα Πίνακα
            /// </summary>
            public string Name { get { return mName; } }
            /// <summary>
            /// Πίνακας
            /// </summary>
            public System.Data.DataTable Table { get { return mTable; } }
            private string mName = "";
            private System.Data.DataTable mTable = null;
            /// <summary>
            /// Κονστρακτόρ
            /// </summary>
            /// <param name="aName"></param>
            /// <param name="aDt"></param>
            public LinesClass(string aName, System.Data.DataTable aDt)
            {
                mName = aName;
                mTable = aDt;
            }
            /// <summary>
            /// Dispose
            /// </summary>
            public void Dispose()
            {
                // Only drops the reference; the DataTable itself is not disposed here.
                mTable = null;
            }
        }
        /// <summary>
        /// Κονστρουκτόρ
        /// </summary>
        /// <param name="aVar"></param>
        /// <param name="aLines"></param>
        public FormViewVariables(Hashtable aVar, Hashtable aLines)
        {
            InitializeComponent();
            // Utilities.GEN fills the general tab and aVar the local tab; aLines must hold table
            // names mapped to DataTables.
            FillGrid(gridGEN, Utilities.GEN);
            FillGrid(gridVAR, aVar);
            FillLinesList(aLines);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Γέμισμα της λίστας LINES
        /// </summary>
        /// <param name="aLines"></param>
        private void FillLinesList(Hashtable aLines)
        {
            lbxLines.Items.Clear();
            foreach (DictionaryEntry de in aLines)
                lbxLines.Items.Add(new LinesClass(de.Key.ToString(), de.Value as System.Data.DataTable));
            // ValueMember and DisplayMember are set after the items are added; they name the
            // LinesClass properties, so renaming Table or Name breaks the binding.
            lbxLines.ValueMember = "Table";
            lbxLines.DisplayMember = "Name";
        }
        /// <summary>
        /// Γέμισμα του Grid με τα περιεχόμενα του Πίνακα
        /// </summary>
        /// <param name="aGrid"></param>
        /// <param name="aTable"></param>
        private void FillGrid(DataGridView aGrid, Hashtable aTable)
        {
            aGrid.Rows.Clear();
            string item = "";
            foreach (DictionaryEntry de in aTable)
            {

                // Only DateTime values are shortened to a date; a null value shows empty.
                if (de.Value is DateTime)
                {
                    try
                    {
                        DateTime hcDate = Convert.ToDateTime(de.Value);
                        item = hcDate.ToShortDateString();
                    }
                    catch
                    {
                        item = de.Value.ToString();
                    }
                }
                else
                    item = Convert.ToString(de.Value);
                // Rows go in as key then value, which must match the two columns defined in the
                // designer.
                aGrid.Rows.Add(de.Key.ToString(), item);
            }
        }
        /// <summary>
        /// Έλεγχος αλλαγής επιλογής στο ListBox των lines
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so lc can be null; the empty catch
            // then swallows the failure and the grid keeps its previous rows.
            LinesClass lc = lbxLines.SelectedItem as LinesClass;
            try
            {
                gridLines.DataSource = lc.Table;
            }
            catch
            {
            }
        }


    }
}
