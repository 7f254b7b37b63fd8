using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    public class ListScreensTests
    {
        public ListScreensTests()
        {
            Database.SignIn();
        }

        /// <summary>Chooses a search of the list and types the text, as the user does; returns the grid.</summary>
        static DataGridView Search(FormTemplateList f, string searchBy, string text)
        {
            f.Show();
            Screens.Get<ComboBox>(f, "cbxSearchBy").SelectedItem = searchBy;
            Screens.Get<TextBox>(f, "txtSearch").Text = text;
            return Screens.Get<DataGridView>(f, "grid");
        }

        static DAL.DBSynalMastRow SaveSynal(string epitheto)
        {
            DAL.DBSynalMastRow syn = new DAL.DBSynalMastRow();
            syn.Id = DAL.GetNextID("synalmast", "synalmId");
            syn.Epitheto = epitheto + syn.Id;
            syn.Onoma = "Γιώργος";
            syn.Afm = "99" + syn.Id.ToString("0000000");
            syn.Poli = "Πάτρα";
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
                Assert.Equal(syn.Epitheto + " Γιώργος /", grid.Rows[0].Cells["Onomateponymo"].Value);
                Assert.Equal("Πάτρα", grid.Rows[0].Cells["synalmPoli"].Value);
            }
        }

        [Fact]
        public void XepApodiksiPliromisListed()
        {
            DAL.DBSynalMastRow syn = SaveSynal("Προμηθευτής");
            DAL.DBXepMastRow xep = new DAL.DBXepMastRow();
            xep.Id = DAL.GetNextID("xepmast", "xepmId");
            xep.HmerEkdosis = new DateTime(2026, 3, 2);
            xep.HmerApostolisES = DBNull.Value;
            xep.SynalId = syn.Id;
            DAL.SaveData(xep);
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
