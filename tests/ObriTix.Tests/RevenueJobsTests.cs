/*
 * Runs the budget and revenue work through the screens: budget approval, a revision between two
 * KAE, a debtor saved with AFM checks, a certified debtor list turned into a cash list, and
 * receipts that pay list lines. BaseData builds the shared accounts, two KAE with their budget
 * lines, and two debtors once per process, and it keeps their ids in static fields. Every test
 * calls it first and may find data that other tests changed. Ledger reads the journal lines that a
 * source row posted, together with their account codes. Printed closes the newest print window and
 * returns its file name.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    /// <summary>The budget and revenue jobs (issue 7), each through its screen's own code.</summary>
    public class RevenueJobsTests
    {
        /// <summary>
        /// These fields are static, so BaseData's data outlives the per-test instances; kaeA above
        /// zero marks that it has run.
        /// </summary>
        static int kaeA, kaeB, debtorA, debtorB;

        public RevenueJobsTests()
        {
            Database.SignIn();
        }

        /// <summary>Accounts, two revenue KAE saved through their screen (which opens their 06.xx accounts), a budget line per KAE drafted through the budget screen, and two debtors.</summary>
        static void BaseData()
        {
            if (kaeA > 0)
                return;
            // Each of the four accounts is created only if it is missing, because the database may
            // already hold it.
            foreach (string kodikos in new[] { "30.00", "38.00", "50.00", "73.00" })
                if (DAL.GetLogPlanIdByKodikos(kodikos) == 0)
                    DAL.SaveData(new DAL.DBLogPlanRow { Id = DAL.GetNextID("logplan", "logpId"), Kodikos = kodikos, Perigrafi = "Λογ. " + kodikos, Kinitai = '1' });
            using (FormDetailsKaeMast f = new FormDetailsKaeMast())
            {
                f.Show();
                DataTable dt = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                foreach (string name in new[] { "0411", "0412" })
                {
                    // Unlike in the ledger tests, the result of DoNewEntry is not checked here;
                    // the new row is still taken to be the table's last.
                    Screens.Call(f, "DoNewEntry", false, true, false);
                    DataRow dr = dt.Rows[dt.Rows.Count - 1];
                    dr["kaemName"] = name;
                    dr["kaemPerigrafi"] = "Τέλη " + name;
                    // Both KAE point their ledger account at 73.00, where the certified list test
                    // later expects its credits.
                    dr["kaemLogaLogiId"] = DAL.GetLogPlanIdByKodikos("73.00");
                }
                Screens.Save(f);
            }
            // Ids are read back by name after the save, because the form assigns them.
            kaeA = DAL.FetchData<DAL.DBKaeMastRow>("kaemName='0411'")[0].Id;
            kaeB = DAL.FetchData<DAL.DBKaeMastRow>("kaemName='0412'")[0].Id;
            using (FormDetailsProMast f = new FormDetailsProMast())
            {
                f.Show();
                DataTable dt = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                foreach (int kae in new[] { kaeA, kaeB })
                    Screens.AddLine(dt, "promId", "promast", "promKaeId", kae, "promSxedio", "1", "promArxikoPoso", 1000.0);
                Screens.Save(f);
            }
            // One value per category, so the receipt screens have a series and a payment method to
            // choose.
            foreach (string category in new[] { "KAT_PARAS_SEIRA", "KAT_TROPOS_PLIR" })
                DAL.SaveData(new DAL.DBGenVarRow { Id = DAL.GetNextID("genvar", "genvId"), Category = category, Title = category });
            // The two AFMs differ; the debtor test later uses 123456783 to be refused as already
            // taken.
            debtorA = Debtor("123456783");
            debtorB = Debtor("112233441");
        }

        static int Debtor(string afm)
        {
            DAL.DBSynalMastRow syn = new DAL.DBSynalMastRow { Id = DAL.GetNextID("synalmast", "synalmId"), Epitheto = "Υπόχρεος", Onoma = afm, Afm = afm };
            // Each debtor's customer account is 30.00 and its cash account 38.00, which are codes
            // that the ledger checks below look for.
            syn.LogaPelatiId = DAL.GetLogPlanIdByKodikos("30.00");
            syn.LogaTameiaId = DAL.GetLogPlanIdByKodikos("38.00");
            Assert.Equal(Utilities.SaveStatus.Success, DAL.SaveSynalasomeno(syn));
            return syn.Id;
        }

        static DataTable Ledger(string table, int id)
        {
            // Reads every detail line of the entries posted for one source table and id, with the
            // account code, in line id order. The left join keeps a line whose account is missing,
            // with a null code.
            return DAL.FetchData(string.Format("select logpKodikos, logmdPosoXreosi, logmdPosoPistosi from logmovemast inner join logmovedet on logmdMastId = logmmId left join logplan on logpId = logmdLogaId where logmmOnomaPinakaDL = '{0}' and logmmPinakasDLId = {1} order by logmdId", table, id));
        }

        /// <summary>Closes the print window a screen opened and returns the page it wrote.</summary>
        static string Printed()
        {
            // Last takes the most recently opened print window. Closing it lets the next call find
            // the next one, and only the file name is returned, without its folder.
            FormPrintReport p = Application.OpenForms.OfType<FormPrintReport>().Last();
            string page = Screens.Get<TextBox>(p, "txtFile").Text;
            p.Close();
            Assert.True(File.Exists(page));
            return Path.GetFileName(page);
        }

        [Fact]
        public void BudgetIsDraftedApprovedAndThenLocked()
        {
            BaseData();
            // The whole budget is approved once; another test class may have approved it already.
            DAL.ExecuteSQL("update promast set promEgkrisiPoso = 0");
            using (FormDetailsProMast f = new FormDetailsProMast())
            {
                f.Show();
                // Approval shows exactly one message. Afterwards kaeA's approved amount equals its
                // initial 1000, and the posting stored under promast with id 0 credits 06.00.0411
                // with 1000.
                Assert.Equal(new[] { "Η έγκριση ενημερώθηκε" }, Screens.Answering(DialogResult.OK, () => Screens.Call(f, "btnEgkrisi_Click", null, EventArgs.Empty)));
            }
            Assert.Equal(1000.0, DAL.FetchData<DAL.DBProMastRow>(string.Format("promKaeId={0}", kaeA))[0].EgkrisiPoso);
            Assert.Contains(Ledger("promast", 0).Rows.Cast<DataRow>(), r => r["logpKodikos"].Equals("06.00.0411") && Convert.ToDouble(r["logmdPosoPistosi"]) == 1000);
            // A new form over the approved budget must have its approve button disabled and its
            // grid read-only.
            using (FormDetailsProMast f = new FormDetailsProMast())
            {
                f.Show();
                Assert.False(Screens.Get<Button>(f, "btnEgkrisi").Enabled);
                Assert.True(Screens.Get<DataGridView>(f, "grid").ReadOnly);
            }
        }

        [Fact]
        public void RevisionMovesAnAmountBetweenTwoKaeOfTheBudget()
        {
            BaseData();
            // Totals are read first, so the check holds whatever earlier runs did: moving 300 from
            // kaeA to kaeB turns 1000 and 1000 into 700 and 1300.
            double a = DAL.KAESummary(0, kaeA.ToString()), b = DAL.KAESummary(0, kaeB.ToString());
            using (FormDetailsAnamorfosi f = new FormDetailsAnamorfosi())
            {
                f.Show();
                Screens.Get<TextBox>(f, "txtPerigrafi").Text = "Μεταφορά 0411 σε 0412";
                DataTable dt = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                // The line's master id is the id the form shows in txtID before it is saved.
                Screens.AddLine(dt, "anamdId", "anamdet", "anamdMastId", Convert.ToInt32(Screens.Get<TextBox>(f, "txtID").Text), "anamdKaeApoId", kaeA, "anamdKaeProsId", kaeB, "anamdKaePoso", 300.0);
                Screens.Save(f);
            }
            Assert.Equal(a - 300, DAL.KAESummary(0, kaeA.ToString()));
            Assert.Equal(b + 300, DAL.KAESummary(0, kaeB.ToString()));
        }

        [Fact]
        public void DebtorIsQuestionedOnAWrongAfmRefusedOnATakenOneThenSavedChangedAndDeleted()
        {
            BaseData();
            int id;
            using (FormDetailsSynalMast f = new FormDetailsSynalMast())
            {
                f.Show();
                Screens.Get<TextBox>(f, "txtEpitheto").Text = "Νικολάου";
                // Each account combo is set to its item at index 1 before the AFM checks are
                // tried.
                foreach (string c in new[] { "cbxLogaPelat", "cbxLogaProm", "cbxLogaYpolog", "cbxLogaDiax", "cbxLogaEisprak", "cbxLogaTameia" })
                    Screens.Get<ComboBox>(f, c).SelectedIndex = 1;
                TextBox afm = Screens.Get<TextBox>(f, "txtAFM");
                // This AFM fails the check, so the screen asks whether to accept it; answering No
                // makes validation return false.
                afm.Text = "123456789";
                Assert.Equal(new[] { "Το Α.Φ.Μ. δεν είναι σωστό. Θέλετε να το αποδεχτείτε;" }, Screens.Answering(DialogResult.No, () => Assert.False((bool)Screens.Call(f, "DoValidateEntry"))));
                // 123456783 is debtorA's AFM, so a second debtor with it is refused outright with
                // a single message.
                afm.Text = "123456783";
                Assert.Equal(new[] { "Υπάρχει καταχωρημένος Υπόχρεος με το ίδιο ΑΦΜ. Η αποθήκευση δεν μπορεί να συνεχιστεί." }, Screens.Answering(DialogResult.OK, () => Assert.False((bool)Screens.Call(f, "DoValidateEntry"))));
                // A valid AFM that no one uses lets Screens.Save go through and return the new id.
                afm.Text = "048123455";
                id = Screens.Save(f);
            }
            using (FormDetailsSynalMast f = new FormDetailsSynalMast(id))
            {
                f.Show();
                Assert.Equal("048123455", Screens.Get<TextBox>(f, "txtAFM").Text);
                Assert.Equal(DAL.GetLogPlanIdByKodikos("38.00"), Screens.Get<ComboBox>(f, "cbxLogaTameia").SelectedValue);
                Screens.Get<TextBox>(f, "txtOdos").Text = "Σταδίου 5";
                Screens.Save(f);
                Assert.Equal("Σταδίου 5", DAL.GetSynalById(id).Odos);
                // After the address change is saved, the delete must return true and the debtor
                // must be gone once the form is disposed.
                Assert.True((bool)Screens.Call(f, "DoDeleteEntry"));
            }
            Assert.Null(DAL.GetSynalById(id));
        }

        [Fact]
        public void CertifiedListForTwoDebtorsWritesItsLedgerAndBecomesAPrintedCashList()
        {
            BaseData();
            int id;
            using (FormDetailsBebKat f = new FormDetailsBebKat())
            {
                f.Show();
                Screens.Get<TextBox>(f, "txtPerigrafi").Text = "Τέλη 2026";
                DataTable dt = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                // One line per debtor, 50 on kaeA, with a cash amount of 0 before any cash
                // listing.
                foreach (int debtor in new[] { debtorA, debtorB })
                    Screens.AddLine(dt, "bkatdId", "bkatdet", "bkatdMastId", Convert.ToInt32(Screens.Get<TextBox>(f, "txtID").Text), "bkatdSynalId", debtor, "bkatdSxolio", "Τέλη " + debtor,
                        "bkatdTelosId", 1, "bkatdKaeId", kaeA, "bkatdKatigoriaId", 1, "bkatdProelPistId", 1, "bkatdPoso", 50.0, "bkatdTameiakoPoso", 0.0);
                Assert.Equal(new[] { "Η καταχώριση έγινε επιτυχώς." }, Screens.Answering(DialogResult.OK, () => Screens.Call(f, "btnSave_Click", null, EventArgs.Empty)).ToArray());
                id = f.Id;
            }
            DataTable ledger = Ledger("bkatmast", id);
            // The two debtor lines post eight ledger lines. The checks below cover four of them:
            // two debits on 30.00 and two credits on 73.00.
            Assert.Equal(8, ledger.Rows.Count);
            // certifying debits each debtor and credits the KAE's revenue account
            Assert.Equal(new[] { 50.0, 50.0 }, ledger.Select("logpKodikos='30.00'").Select(r => Convert.ToDouble(r["logmdPosoXreosi"])));
            Assert.Equal(new[] { 50.0, 50.0 }, ledger.Select("logpKodikos='73.00'").Select(r => Convert.ToDouble(r["logmdPosoPistosi"])));
            using (FormDetailsBebKat f = new FormDetailsBebKat(id))
            {
                f.Show();
                // a line the check cannot read refuses the save with a message, not in silence
                DataTable lines = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                lines.Rows[0].Delete();
                // Validation must return false and show at least one message; RejectChanges then
                // restores the deleted line.
                Assert.NotEmpty(Screens.Answering(DialogResult.OK, () => Assert.False((bool)Screens.Call(f, "DoValidateEntry"))));
                lines.RejectChanges();
                // saving it again posts no second ledger entry
                Assert.Equal(new[] { "Η καταχώριση έγινε επιτυχώς." }, Screens.Answering(DialogResult.OK, () => Screens.Call(f, "btnSave_Click", null, EventArgs.Empty)).ToArray());
            }
            Assert.Equal(8, Ledger("bkatmast", id).Rows.Count);
            using (FormDetailsBebKat f = new FormDetailsBebKat(id))
            {
                f.Show();
                Assert.Equal(2, ((DataTable)Screens.Get<DataGridView>(f, "grid").DataSource).Rows.Count);
                // Turning the list into a cash list asks a question that is answered Yes and opens
                // a print window.
                Screens.Answering(DialogResult.Yes, () => Screens.Call(f, "btnTamKatalogos_Click", null, EventArgs.Empty));
                Assert.Equal("ObriTix-ReportXrimatikosKatalogos.htm", Printed());
                // Afterwards the button is disabled, the header flag is '1', every line's cash
                // amount equals its 50, and the ledger still holds eight lines, so this step posts
                // nothing.
                Assert.False(Screens.Get<Button>(f, "btnTamKatalogos").Enabled);
            }
            Assert.Equal('1', DAL.GetBKatMastByID(id).IsTameiakos);
            Assert.All(DAL.GetBKatDetByID(id).Table.Rows.Cast<DataRow>(), r => Assert.Equal(50.0, r["bkatdTameiakoPoso"]));
            Assert.Equal(8, Ledger("bkatmast", id).Rows.Count);
        }

        [Fact]
        public void ReceiptPaysTheChosenLineWritesItsLedgerAndPrints()
        {
            BaseData();
            // The list and its line are saved directly through DAL rather than through the
            // certified list screen.
            DAL.DBBKatMastRow list = new DAL.DBBKatMastRow { Id = DAL.GetNextID("bkatmast", "bkatmId"), HmerSyntaxis = DateTime.Today, Perigrafi = "Τέλη β΄ εξαμήνου" };
            DAL.SaveData(list);
            int line = DAL.GetNextID("bkatdet", "bkatdId");
            // One unpaid line of 100 for debtorA on kaeA.
            DAL.SaveData(new DAL.DBBKatDetRow { Id = line, MastId = list.Id, SynalId = debtorA, KaeId = kaeA, Poso = 100, Sxolio = "Τέλη καθαριότητας" });
            int id;
            using (FormDetailsEisp f = new FormDetailsEisp())
            {
                f.Show();
                Screens.Get<ComboBox>(f, "cbxSeira").SelectedIndex = 1;
                Screens.Get<ComboBox>(f, "cbxTroposPlir").SelectedIndex = 1;
                Screens.Get<ComboBox>(f, "cbxYpoxreos").SelectedValue = debtorA;
                id = Convert.ToInt32(Screens.Get<TextBox>(f, "txtID").Text);
                // The choice window receives the receipt id, the debtor and the receipt grid's
                // table, which it fills with the ticked lines when it closes.
                using (FormDetailsEispChoice choice = new FormDetailsEispChoice(id, debtorA, (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource))
                {
                    choice.Show();
                    Screens.Get<ComboBox>(choice, "cbxBK").SelectedValue = list.Id;
                    // as Mono's check box cell commits a ticked box
                    Screens.Get<DataGridView>(choice, "grid").Rows[0].Cells["eksoflisi"].Value = "True";
                    Screens.Call(choice, "btnClose_Click", null, EventArgs.Empty);
                }
                // The total shown is 104,00 for a line of 100, so the receipt adds 4 beyond the
                // line's amount.
                Assert.Equal("104,00", Screens.Get<TextBox>(f, "txtSynolo").Text);
                Screens.Save(f);
                Assert.Equal("ObriTix-ReportGrammatioEispraxis.htm", Printed());
            }
            // After the save the line is marked paid and the debtor has no unpaid lines left on
            // this list.
            Assert.Equal('1', DAL.FetchData<DAL.DBBKatDetRow>(string.Format("bkatdId={0}", line))[0].Eksoflithike);
            Assert.Equal(0, DAL.GetBKatDetUnpaidBySynalId(debtorA, list.Id).Rows.Count);
            // The receipt posts on 06.21.0411, 06.31.0411, 30.00 and 38.00, in that line order.
            Assert.Equal(new[] { "06.21.0411", "06.31.0411", "30.00", "38.00" }, Ledger("eispmast", id).Rows.Cast<DataRow>().Select(r => r["logpKodikos"].ToString()));
        }

        /// <summary>A new receipt with the debtor's line of the list chosen, as the choice window adds it.</summary>
        static FormDetailsEisp Receipt(int list, int debtor)
        {
            // The returned form stays open and the caller must dispose it; this lets two receipts
            // be open at the same time.
            FormDetailsEisp f = new FormDetailsEisp();
            f.Show();
            Screens.Get<ComboBox>(f, "cbxSeira").SelectedIndex = 1;
            Screens.Get<ComboBox>(f, "cbxTroposPlir").SelectedIndex = 1;
            Screens.Get<ComboBox>(f, "cbxYpoxreos").SelectedValue = debtor;
            using (FormDetailsEispChoice choice = new FormDetailsEispChoice(Convert.ToInt32(Screens.Get<TextBox>(f, "txtID").Text), debtor, (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource))
            {
                choice.Show();
                Screens.Get<ComboBox>(choice, "cbxBK").SelectedValue = list;
                Screens.Get<DataGridView>(choice, "grid").Rows[0].Cells["eksoflisi"].Value = "True";
                Screens.Call(choice, "btnClose_Click", null, EventArgs.Empty);
            }
            return f;
        }

        [Fact]
        public void TwoReceiptsOpenedTogetherAreBothSavedWithTheirOwnLines()
        {
            BaseData();
            DAL.DBBKatMastRow list = new DAL.DBBKatMastRow { Id = DAL.GetNextID("bkatmast", "bkatmId"), HmerSyntaxis = DateTime.Today, Perigrafi = "Τέλη ύδρευσης" };
            DAL.SaveData(list);
            int[] debtors = { debtorA, debtorB }, lines = new int[2], ids = new int[2];
            for (int i = 0; i < 2; i++)
            {
                lines[i] = DAL.GetNextID("bkatdet", "bkatdId");
                // Each debtor gets one line of 10 on the same list.
                DAL.SaveData(new DAL.DBBKatDetRow { Id = lines[i], MastId = list.Id, SynalId = debtors[i], KaeId = kaeA, Poso = 10, Sxolio = "Ύδρευση" });
            }
            using (FormDetailsEisp a = Receipt(list.Id, debtorA))
            using (FormDetailsEisp b = Receipt(list.Id, debtorB))
            {
                // Both receipts are open before either is saved. Each save opens a print window,
                // and Printed closes it before the next save.
                ids[0] = Screens.Save(a);
                Printed();
                ids[1] = Screens.Save(b);
                Printed();
            }
            // The receipts get distinct ids, and each holds exactly one detail, pointing at its
            // own debtor's line.
            Assert.NotEqual(ids[0], ids[1]);
            for (int i = 0; i < 2; i++)
                Assert.Equal(lines[i], DAL.FetchData<DAL.DBEispDetRow>("eispdMastId=" + ids[i]).Single().BKatDetailId);
        }
    }
}
