/*
 * Checks the list screens. Each test saves its own rows through DAL, opens a list form, and uses
 * Search to choose a field and type text. It then reads the grid's cells or calls a handler by
 * name. Surnames and AFM values carry the new row's id, so each search finds the rows that test
 * made even when other tests have left data behind. SortedFirst reverses the sort before the open
 * and delete tests, so those handlers must act on the current row of the sorted view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    public class ListScreensTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test signs in first.
        /// </summary>
        public ListScreensTests()
        {
            Database.SignIn();
        }

        /// <summary>Chooses a search of the list and types the text, as the user does; returns the grid.</summary>
        static DataGridView Search(FormTemplateList f, string searchBy, string text)
        {
            // The grid is returned straight after the text is set, with no button pressed, so the
            // list must refresh on the text change.
            f.Show();
            Screens.Get<ComboBox>(f, "cbxSearchBy").SelectedItem = searchBy;
            Screens.Get<TextBox>(f, "txtSearch").Text = text;
            return Screens.Get<DataGridView>(f, "grid");
        }

        static DAL.DBSynalMastRow SaveSynal(string epitheto)
        {
            DAL.DBSynalMastRow syn = new DAL.DBSynalMastRow();
            syn.Id = DAL.GetNextID("synalmast", "synalmId");
            // The id is appended to the surname and, padded to seven digits after 99, forms the
            // AFM; id 42 gives the AFM 990000042, so each saved supplier is unique.
            syn.Epitheto = epitheto + syn.Id;
            syn.Onoma = "Γιώργος";
            syn.Afm = "99" + syn.Id.ToString("0000000");
            syn.Poli = "Πάτρα";
            // Any save status other than Success fails the test.
            Assert.Equal(Utilities.SaveStatus.Success, DAL.SaveSynalasomeno(syn));
            return syn;
        }

        [Fact]
        public void SynalMastFoundByAfm()
        {
            DAL.DBSynalMastRow syn = SaveSynal("Παπαδόπουλος");
            using (FormListSynalMast f = new FormListSynalMast())
            {
                DataGridView grid = Search(f, "ΑΦΜ", syn.Afm);
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal(syn.Id, Convert.ToInt32(grid.Rows[0].Cells["synalmId"].Value));
                // The list builds a single full-name column from the surname and first name
                // followed by " /".
                Assert.Equal(syn.Epitheto + " Γιώργος /", grid.Rows[0].Cells["Onomateponymo"].Value);
                Assert.Equal("Πάτρα", grid.Rows[0].Cells["synalmPoli"].Value);
            }
        }

        [Fact]
        public void BillFoundBySupplierNameAsTyped()
        {
            DAL.DBSynalMastRow syn = SaveSynal("Τιμολογητής");
            DAL.DBBillsMastRow bill = new DAL.DBBillsMastRow { Id = DAL.GetNextID("billsmast", "billsmId"), HmerEkdosis = new DateTime(2026, 3, 2), HmerKataxorisis = new DateTime(2026, 3, 2), SynalId = syn.Id, AAParast = 7 };
            DAL.SaveData(bill);
            using (FormListBillsMast f = new FormListBillsMast())
            {
                // The search text is the surname as saved, id included, so only this supplier's
                // bill matches.
                DataGridView grid = Search(f, "Συναλλασόμενος", syn.Epitheto);
                Assert.Equal(bill.Id, Convert.ToInt32(grid.Rows.Cast<DataGridViewRow>().Single().Cells["billsmId"].Value));
            }
        }

        /// <summary>Two suppliers listed by name, the grid sorted the other way round and its first row chosen.</summary>
        static int SortedFirst(FormListSynalMast f, out int other)
        {
            // The second surname starts with the first one in full. With ids 5 and 6 the surnames
            // are Ταξινόμηση5 and Ταξινόμηση56, and a search for Ταξινόμηση5 matches both.
            string name = "Ταξινόμηση" + SaveSynal("Ταξινόμηση").Id;
            SaveSynal(name);
            DataGridView grid = Search(f, "Ονοματεπώνυμο", name);
            // Sorted in the grid's view, as a header click sorts it (Mono's grid.Sort misses the column, whose name differs in case).
            ((System.Data.DataTable)grid.DataSource).DefaultView.Sort = "Onomateponymo DESC";
            // Making the first row of the sorted view current picks the row that the handlers
            // below must act on; other is the row that must stay untouched.
            grid.CurrentCell = grid.Rows[0].Cells["synalmId"];
            other = Convert.ToInt32(grid.Rows[1].Cells["synalmId"].Value);
            return Convert.ToInt32(grid.Rows[0].Cells["synalmId"].Value);
        }

        [Fact]
        public void SortedListOpensTheChosenRow()
        {
            using (FormListSynalMast f = new FormListSynalMast())
            {
                int other, chosen = SortedFirst(f, out other);
                // The double-click handler must open one details form, and it must hold the chosen
                // id.
                Screens.Call(f, "grid_DoubleClick", null, EventArgs.Empty);
                using (FormDetailsSynalMast opened = Application.OpenForms.OfType<FormDetailsSynalMast>().Single())
                    Assert.Equal(chosen, opened.Id);
            }
        }

        [Fact]
        public void SortedListDeletesTheChosenRow()
        {
            using (FormListSynalMast f = new FormListSynalMast())
            {
                int other, chosen = SortedFirst(f, out other);
                // The delete is confirmed with Yes; only the chosen supplier may be removed.
                Screens.Answering(DialogResult.Yes, () => Screens.Call(f, "btnDelete_Click", null, EventArgs.Empty));
                Assert.Null(DAL.GetSynalById(chosen));
                Assert.NotNull(DAL.GetSynalById(other));
            }
        }

        [Fact]
        public void XepApodiksiPliromisListed()
        {
            DAL.DBSynalMastRow syn = SaveSynal("Προμηθευτής");
            DAL.DBXepMastRow xep = new DAL.DBXepMastRow();
            xep.Id = DAL.GetNextID("xepmast", "xepmId");
            xep.HmerEkdosis = new DateTime(2026, 3, 2);
            // The send date is stored empty as DBNull.
            xep.HmerApostolisES = DBNull.Value;
            xep.SynalId = syn.Id;
            DAL.SaveData(xep);
            // The payment needs a payment method row, saved here under its category, as well as
            // the document and its supplier.
            DAL.DBGenVarRow tropos = new DAL.DBGenVarRow();
            tropos.Id = DAL.GetNextID("genvar", "genvId");
            tropos.Category = "KAT_TROPOS_PLIR";
            tropos.Title = "Επιταγή";
            DAL.SaveData(tropos);
            DAL.DBPayXepRow pay = new DAL.DBPayXepRow();
            pay.Id = DAL.GetNextID("payxep", "payxId");
            pay.HmerPlir = new DateTime(2026, 3, 5);
            pay.XepId = xep.Id;
            pay.TroposPlirId = tropos.Id;
            pay.ArithEpitagis = "A-17";
            pay.Poso = 120.5;
            pay.PosoKratisis = 4;
            DAL.SaveData(pay);

            using (FormListXepApodiksiPliromis f = new FormListXepApodiksiPliromis())
            {
                // Searching by supplier surname must reach the payment through the supplier of its
                // document and return exactly one row.
                DataGridView grid = Search(f, "Προμηθευτής", syn.Epitheto);
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                DataGridViewRow row = grid.Rows[0];
                Assert.Equal(pay.Id, Convert.ToInt32(row.Cells["payxId"].Value));
                Assert.Equal(xep.Id, Convert.ToInt32(row.Cells["payxXepId"].Value));
                Assert.Equal(tropos.Id, Convert.ToInt32(row.Cells["payxTroposPlirId"].Value));
                Assert.Equal("A-17", row.Cells["payxArithEpitagis"].Value);
                Assert.Equal(120.5, Convert.ToDouble(row.Cells["payxPoso"].Value));
            }
        }
    }
}
