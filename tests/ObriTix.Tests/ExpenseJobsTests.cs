/*
 * Tests the expense chain end to end: a commitment (eadmast), a supplier invoice (billsmast), a
 * payment order (xepmast) and its payment (payxep), each entered through its form using the
 * reference data from BaseData. xUnit makes a new instance for each test, so the shared ids sit in
 * static fields and BaseData fills them once. Results are checked in three places: rows read with
 * FetchData, ledger lines Ledger reads by source table and id, and HTML pages Printed looks for in
 * the temp folder. Invoice seeds invoices directly when a test needs them without going through
 * the invoice screen.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    /// <summary>The expense jobs (issue 8): commitment, supplier invoice, payment order and payment, each through its screen's own code.</summary>
    public class ExpenseJobsTests
    {
        /// <summary>
        /// Static so the ids outlive each test instance; kae still 0 means BaseData has not run
        /// yet.
        /// </summary>
        static int kae, revenueKae, synal, approved, pending, katigoria, proel, mm, fpa, eidos, seira, tropos, krat;

        public ExpenseJobsTests()
        {
            Database.SignIn();
            BaseData();
        }

        /// <summary>
        /// Adds a genvar lookup row in the given category and returns its id, which tests assign as
        /// a combo's SelectedValue.
        /// </summary>
        static int Var(string category, string title, string value)
        {
            DAL.DBGenVarRow v = new DAL.DBGenVarRow { Id = DAL.GetNextID("genvar", "genvId"), Category = category, Title = title, Value = value };
            DAL.SaveData(v);
            return v.Id;
        }

        /// <summary>
        /// Adds a logplan account with the given code; these codes are what the ledger assertions
        /// match by logpKodikos.
        /// </summary>
        static int Account(string kodikos)
        {
            DAL.DBLogPlanRow a = new DAL.DBLogPlanRow { Id = DAL.GetNextID("logplan", "logpId"), Kodikos = kodikos, Perigrafi = "Λογ. " + kodikos, Kinitai = '1' };
            DAL.SaveData(a);
            return a.Id;
        }

        /// <summary>The lookups, accounts, an expense KAE and the withholding's revenue KAE (their 02.xx and 06.xx accounts made by the KAE screen), approved budget, supplier and withholding the jobs need.</summary>
        static void BaseData()
        {
            // Returns early after the first run; the constructor calls it before every test.
            if (kae != 0)
                return;
            pending = Var("KAT_DAP_STATUS", "Εκκρεμής", "0");
            approved = Var("KAT_DAP_STATUS", "Εγκρίθηκε", "2");
            katigoria = Var("KAT_ESODO", "Τακτικά", "1");
            proel = Var("KAT_PROEL_PIST", "Ίδιοι πόροι", "1");
            mm = Var("KAT_MON_MET", "Τεμάχιο", "1");
            fpa = Var("KAT_FPA", "ΦΠΑ 24% ΕΞ", "24");
            eidos = Var("KAT_PARAS_EIDOS", "Τιμολόγιο", "1");
            seira = Var("KAT_PARAS_SEIRA", "Α", "1");
            tropos = Var("KAT_TROPOS_PLIR", "Μετρητά", "1");
            Var("KAT_TELOS", "Κρατήσεις ΧΕΠ", "XEP_KRAT");
            // Two DoNewEntry calls append two rows to the same bound table, and a single
            // Screens.Save writes both; the ids are read from the rows afterwards.
            using (FormDetailsKaeMast f = new FormDetailsKaeMast())
            {
                f.Show();
                Screens.Call(f, "DoNewEntry", false, true, false);
                DataTable dt = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                DataRow r = dt.Rows[dt.Rows.Count - 1];
                // The ledger codes asserted later end in this name with the dash turned into a
                // dot: 27-6117 appears as 02.21.27.6117, and 99-4127 as 06.31.99.4127.
                r["kaemName"] = "27-6117";
                r["kaemPerigrafi"] = "Αμοιβές συνεργατών";
                r["kaemFlag"] = "1";
                r["kaemLogaLogiId"] = Account("64.27");
                Screens.Call(f, "DoNewEntry", false, true, false);
                DataRow revenue = dt.Rows[dt.Rows.Count - 1];
                revenue["kaemName"] = "99-4127";
                revenue["kaemPerigrafi"] = "Κρατήσεις υπέρ τρίτων";
                revenue["kaemLogaLogiId"] = Account("73.27");
                Screens.Save(f);
                kae = Convert.ToInt32(r["kaemId"]);
                revenueKae = Convert.ToInt32(revenue["kaemId"]);
            }
            // Both KAEs get an approved budget of 1000 dated today, so a 1500 commitment line is
            // refused and a 600 one passes.
            foreach (int budgeted in new[] { kae, revenueKae })
                DAL.SaveData(new DAL.DBProMastRow { Id = DAL.GetNextID("promast", "promId"), KaeId = budgeted, HmerSyntaxis = DateTime.Today, ArxikoPoso = 1000, EgkrisiPoso = 1000, Sxedio = '1', Kinisi = '1' });
            // The supplier's accounts are the ones its postings show: 50.27 in the invoice ledger,
            // and 50.27 and 38.27 in the payment ledger.
            DAL.DBSynalMastRow s = new DAL.DBSynalMastRow { Id = DAL.GetNextID("synalmast", "synalmId"), Epitheto = "Ξυλουργός", Onoma = "Νίκος", Afm = "094014201", EpaggelmaId = Var("KAT_EPAGGELMA", "Έμπορος", "1") };
            s.LogaPelatiId = Account("30.27");
            s.LogaPromId = Account("50.27");
            s.LogaTameiaId = Account("38.27");
            DAL.SaveData(s);
            synal = s.Id;
            // A 4% withholding with the revenue KAE as KaeEispId and the expense KAE as KaeApodId;
            // on 186 it gives 7.44, and on 248 it gives 9.92, the figures later tests expect.
            DAL.DBKratParmRow k = new DAL.DBKratParmRow { Id = DAL.GetNextID("kratparm", "kratpId"), Perigrafi = "Φόρος εισοδήματος 4%", Pososto = 4, Omada = "ΦΕ", KaeEispId = revenueKae, KaeApodId = kae, KatigoriaId = katigoria, LogaKratId = Account("54.27") };
            DAL.SaveData(k);
            krat = k.Id;
        }

        static DataTable Ledger(string table, int id)
        {
            // Lists code, debit and credit of each ledger line posted for a source table and id,
            // ordered by logmdId, which fixes the row order the assertions index into.
            return DAL.FetchData(string.Format("select logpKodikos, logmdPosoXreosi, logmdPosoPistosi from logmovemast inner join logmovedet on logmdMastId = logmmId inner join logplan on logpId = logmdLogaId where logmmOnomaPinakaDL = '{0}' and logmmPinakasDLId = {1} order by logmdId", table, id));
        }

        static void Printed(string template, DateTime since)
        {
            // Reports land in the temp folder as ObriTix- plus the template name; the one-second
            // slack lets a file stamped in the same second as start pass where file times are
            // coarse.
            string page = Path.Combine(Path.GetTempPath(), "ObriTix-" + template);
            Assert.True(File.Exists(page) && File.GetLastWriteTime(page) >= since.AddSeconds(-1), page);
        }

        /// <summary>An invoice of the supplier with one line on the KAE, as the invoice screen stores it.</summary>
        static int Invoice(double axia)
        {
            // Saved directly with one line, VAT at 24% worked out here: Invoice(100) gives Axia
            // 100, FpaPoso 24 and TelikiAxia 124.
            DAL.DBBillsMastRow m = new DAL.DBBillsMastRow { Id = DAL.GetNextID("billsmast", "billsmId"), HmerEkdosis = DateTime.Today, HmerKataxorisis = DateTime.Today, SynalId = synal, EidosParastId = eidos, SeiraParastId = seira, AAParast = 1 };
            DAL.SaveData(m);
            DAL.SaveData(new DAL.DBBillsDetRow { Id = DAL.GetNextID("billsdet", "billsdId"), MastId = m.Id, KaeId = kae, EadId = 1, KatigoriaId = katigoria, ProelPistId = proel, MMId = mm, Posotita = 1, TimiMM = axia, Axia = axia, FpaId = fpa, FpaPoso = axia * 0.24, TelikiAxia = axia * 1.24, Perigrafi = "Εργασίες" });
            return m.Id;
        }

        [Fact]
        public void CommitmentWithinBudgetIsApprovedPostedLockedAndPrinted()
        {
            DateTime start = DateTime.Now;
            int id;
            using (FormDetailsEad f = new FormDetailsEad())
            {
                f.Show();
                Screens.Get<TextBox>(f, "txtYpiresia").Text = "Οικονομική Υπηρεσία";
                Screens.Get<TextBox>(f, "txtPerigrafi").Text = "Αμοιβές Ιανουαρίου";
                // The approved status is what the later Finalized flag and ledger checks depend
                // on.
                Screens.Get<ComboBox>(f, "cbxStatus").SelectedValue = approved;
                Screens.Get<TextBox>(f, "txtHmerEgkrisis").Text = DateTime.Today.ToShortDateString();
                DataTable lines = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                Screens.AddLine(lines, "eaddId", "eaddet", "eaddMastId", Screens.Get<TextBox>(f, "txtID").Text, "eaddKaeId", kae, "eaddKatigoriaId", katigoria, "eaddProelPistId", proel, "eaddPerigrafi", "Μισθοδοσία", "eaddPosoDap", 1500.0);
                // A 1500 line exceeds the 1000 budget: validation returns false, and
                // Screens.Answering, answering OK, collects exactly one message, which must
                // contain the refusal text.
                Assert.Contains("εκτός του εγκριθέν", Screens.Answering(DialogResult.OK, () => Assert.False((bool)Screens.Call(f, "DoValidateEntry"))).Single());
                // 600 fits within 1000, so the same form now saves.
                lines.Rows[0]["eaddPosoDap"] = 600.0;
                id = Screens.Save(f);
            }
            Printed("ReportEAD.htm", start);
            Assert.Equal('1', DAL.FetchData<DAL.DBEadMastRow>("eadmId=" + id)[0].Finalized);
            DataTable ledger = Ledger("eadmast", id);
            // The approved 600 is credited to the KAE's 02.10 account and debited to its 02.21
            // account.
            Assert.Equal(new object[] { "02.10.27.6117", 0.0, 600.0 }, ledger.Rows[0].ItemArray);
            Assert.Equal(new object[] { "02.21.27.6117", 600.0, 0.0 }, ledger.Rows[1].ItemArray);
            using (FormDetailsEad f = new FormDetailsEad(id))
            {
                f.Show();
                Assert.Single(((DataTable)Screens.Get<DataGridView>(f, "grid").DataSource).Rows);
                // The approved commitment reopens with its fields disabled, and validation refuses
                // with exactly the single message given.
                Assert.False(Screens.Get<TextBox>(f, "txtPerigrafi").Enabled);
                Assert.Equal(new[] { "Η ΕΑΔ έχει ήδη εγκριθεί. Η καταχώρηση δεν θα συνεχιστεί" }, Screens.Answering(DialogResult.OK, () => Assert.False((bool)Screens.Call(f, "DoValidateEntry"))).ToArray());
            }
        }

        [Fact]
        public void PendingCommitmentLineDeletedInTheGridIsDeletedOnTheNextSave()
        {
            int id;
            using (FormDetailsEad f = new FormDetailsEad())
            {
                f.Show();
                Screens.Get<TextBox>(f, "txtYpiresia").Text = "Τεχνική Υπηρεσία";
                Screens.Get<TextBox>(f, "txtPerigrafi").Text = "Επισκευές";
                Screens.Get<ComboBox>(f, "cbxStatus").SelectedValue = pending;
                DataTable lines = (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
                foreach (double poso in new[] { 100.0, 50.0 })
                    Screens.AddLine(lines, "eaddId", "eaddet", "eaddMastId", Screens.Get<TextBox>(f, "txtID").Text, "eaddKaeId", kae, "eaddKatigoriaId", katigoria, "eaddProelPistId", proel, "eaddPerigrafi", "Υλικά", "eaddPosoDap", poso);
                id = Screens.Save(f);
            }
            using (FormDetailsEad f = new FormDetailsEad(id))
            {
                f.Show();
                // as the grid's delete key deletes a line
                ((DataTable)Screens.Get<DataGridView>(f, "grid").DataSource).Rows[1].Delete();
                Screens.Save(f);
            }
            // Only the 100 line remains; Single also fails if the deleted 50 line survived or was
            // duplicated.
            Assert.Equal(100.0, DAL.FetchData<DAL.DBEadDetRow>("eaddMastId=" + id).Single().PosoDap);
        }

        [Fact]
        public void InvoiceLineIsComputedSavedWithItsLedgerEntryAndReopened()
        {
            int id;
            using (FormDetailsBillsMast f = new FormDetailsBillsMast())
            {
                f.Show();
                Screens.Get<ComboBox>(f, "cbxEidosParast").SelectedValue = eidos;
                Screens.Get<ComboBox>(f, "cbxSeiraParast").SelectedValue = seira;
                Screens.Get<ComboBox>(f, "cbxProm").SelectedValue = synal;
                DataGridView grid = Screens.Get<DataGridView>(f, "grid");
                grid.AllowUserToAddRows = false; // Mono's grid turns its new-row line into blank lines as the cells are edited
                Screens.AddLine((DataTable)grid.DataSource, "billsdId", "billsdet", "billsdMastId", Convert.ToInt32(Screens.Get<TextBox>(f, "txtID").Text), "billsdKaeId", kae, "billsdEadId", 1,
                    "billsdKatigoriaId", katigoria, "billsdProelPistId", proel, "billsdMMId", mm, "billsdPerigrafi", "Καρέκλες", "billsdPosotita", 3, "billsdTimiMM", 10.0, "billsdFpaId", fpa);
                // choosing the VAT in its cell and leaving it computes the line; ending the edit totals the invoice
                grid.CurrentCell = grid["billsdFpaId", 0];
                // Opening the edit on the VAT cell makes EditingControl that cell's combo box,
                // whose value is then set as a user would set it.
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedValue = fpa;
                // DataGridViewCellValidatingEventArgs has no public constructor, so it is built by
                // reflection from column index, row 0 and an empty formatted value; the handlers
                // run in the grid's own order, validating before end-edit.
                Screens.Call(f, "grid_CellValidating", grid, Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { grid.CurrentCell.ColumnIndex, 0, "" }, null));
                Screens.Call(f, "grid_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 0));
                // 3 × 10.0 gives Axia 30, and adding 24% VAT gives 37.2; the comparison uses six
                // decimals because the product is floating point.
                Assert.Equal(37.2, Convert.ToDouble(grid["billsdTelikiAxia", 0].Value), 6);
                Assert.Equal(string.Format("{0:N}", 37.2), Screens.Get<TextBox>(f, "txtSynolo").Text);
                // The double spaces are part of Olografos output, which is why the data layer test
                // collapses them before comparing.
                Assert.Equal("ΤΡΙΑΝΤΑ ΕΠΤΑ  ΕΥΡΩ ΚΑΙ ΕΙΚΟΣΙ  ΛΕΠΤΑ", Screens.Get<TextBox>(f, "txtOlografos").Text);
                // a quantity cleared and left is refused, not thrown
                DataGridViewCellValidatingEventArgs cleared = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { grid.Columns["billsdPosotita"].Index, 0, "" }, null);
                Screens.Call(f, "grid_CellValidating", grid, cleared);
                Assert.True(cleared.Cancel);
                id = Screens.Save(f);
            }
            DataTable ledger = Ledger("billsmast", id);
            // The invoice credits 37.2 to the supplier's 50.27 account and debits it to the KAE's
            // 64.27 account.
            Assert.Equal(new object[] { "50.27", 0.0, 37.2 }, ledger.Rows[0].ItemArray);
            Assert.Equal(new object[] { "64.27", 37.2, 0.0 }, ledger.Rows[1].ItemArray);
            using (FormDetailsBillsMast f = new FormDetailsBillsMast(id))
            {
                f.Show();
                Assert.Equal(synal, Screens.Get<ComboBox>(f, "cbxProm").SelectedValue);
                // After reload the stored net value 30 comes back, and the total box again shows
                // 37.2.
                Assert.Equal(30.0, Convert.ToDouble(Screens.Get<DataGridView>(f, "grid")["billsdAxia", 0].Value), 6);
                Assert.Equal(string.Format("{0:N}", 37.2), Screens.Get<TextBox>(f, "txtSynolo").Text);
            }
        }

        [Fact]
        public void PaymentOrderOfTwoInvoicesWithAWithholdingIsSavedListedReopenedAndPrinted()
        {
            DateTime start = DateTime.Now;
            // Nets of 100 and 50 give 124 and 62 gross, so the order totals 186.
            int first = Invoice(100), second = Invoice(50);
            int id;
            using (FormDetailsXepMast f = new FormDetailsXepMast())
            {
                f.Show();
                Screens.Get<ComboBox>(f, "cbxPromitheutis").SelectedValue = synal;
                DataGridView paras = Screens.Get<DataGridView>(f, "gridParas");
                // The supplier's document list can hold invoices left by other tests, so only the
                // two new ones are ticked, matched by id.
                foreach (DataGridViewRow row in paras.Rows)
                    if (Convert.ToInt32(row.Cells["parasId"].Value) == first || Convert.ToInt32(row.Cells["parasId"].Value) == second)
                        row.Cells["epilogi"].Value = "1";
                Screens.Get<ComboBox>(f, "cbxStatus").SelectedValue = pending;
                Screens.Get<TextBox>(f, "txtAitiologia").Text = "Πληρωμή τιμολογίων";
                // Both invoices are on the same KAE, so gridKae holds one line carrying the 186
                // total.
                Assert.Equal(186.0, Convert.ToDouble(((DataTable)Screens.Get<DataGridView>(f, "gridKae").DataSource).Rows[0]["poso"]), 6);
                // The withholding line is added by hand: 4% of 186 is 7.44.
                Screens.AddLine((DataTable)Screens.Get<DataGridView>(f, "gridKrat").DataSource, "xepkId", "xepkrat", "xepkMastId", Convert.ToInt32(Screens.Get<TextBox>(f, "txtID").Text),
                    "xepkKratisiId", krat, "xepkPososto", 4.0, "xepkKatharoPoso", 186.0, "xepkPoso", 7.44);
                id = Screens.Save(f);
            }
            Printed("ReportXep.htm", start);
            Assert.Equal(2, DAL.FetchData("select xepbId from xepbills where xepbMastId=" + id).Rows.Count);
            DataTable ledger = Ledger("xepmast", id);
            // The order credits 186 to the KAE's 02.21 account and debits it to its 02.30 account.
            Assert.Equal(new object[] { "02.21.27.6117", 0.0, 186.0 }, ledger.Rows[0].ItemArray);
            Assert.Equal(new object[] { "02.30.27.6117", 186.0, 0.0 }, ledger.Rows[1].ItemArray);
            using (FormListXepMast f = new FormListXepMast())
            {
                f.Show();
                // The list filters on the chosen field's text, and the new order must be among the
                // rows shown.
                Screens.Get<ComboBox>(f, "cbxSearchBy").SelectedItem = "Αιτιολογία";
                Screens.Get<TextBox>(f, "txtSearch").Text = "τιμολογίων";
                Assert.Contains(Screens.Get<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells["xepmId"].Value) == id);
            }
            using (FormDetailsXepMast f = new FormDetailsXepMast(id))
            {
                f.Show();
                Assert.Equal(2, Screens.Get<DataGridView>(f, "gridParas").Rows.Count);
                Assert.Single(((DataTable)Screens.Get<DataGridView>(f, "gridKae").DataSource).Rows);
                Assert.Equal(7.44, Convert.ToDouble(((DataTable)Screens.Get<DataGridView>(f, "gridKrat").DataSource).Rows[0]["xepkPoso"]), 6);
                // a pending order can still be approved, and saving it again adds no bills
                Assert.True(Screens.Get<TextBox>(f, "txtAitiologia").Enabled);
                Screens.Get<ComboBox>(f, "cbxStatus").SelectedValue = approved;
                // Saving again returns the same id and, per the counts below, adds no xepbills or
                // xepkae rows.
                Assert.Equal(id, Screens.Save(f));
            }
            Assert.Equal(approved, DAL.FetchData<DAL.DBXepMastRow>("xepmId=" + id)[0].StatusId);
            Assert.Equal(2, DAL.FetchData("select xepbId from xepbills where xepbMastId=" + id).Rows.Count);
            Assert.Single(DAL.FetchData("select xepkId from xepkae where xepkMastId=" + id).Rows);
            using (FormDetailsXepMast f = new FormDetailsXepMast(id))
            {
                f.Show();
                // Once approved, the reopened order's text fields are disabled.
                Assert.False(Screens.Get<TextBox>(f, "txtAitiologia").Enabled);
            }
        }

        [Fact]
        public void PaymentOfAnOrderWithNoBillsShowsNoAmounts()
        {
            DAL.DBXepMastRow full = null, empty = null;
            // One order gets a single invoice of 80 (99.2 gross) and the other gets none, so the
            // payment screen can be compared on both.
            foreach (bool bills in new[] { true, false })
            {
                DAL.DBXepMastRow xep = new DAL.DBXepMastRow { Id = DAL.GetNextID("xepmast", "xepmId"), HmerEkdosis = DateTime.Today, HmerApostolisES = DBNull.Value, SynalId = synal, StatusId = pending, Aitiologia = "Εντολή" };
                DAL.SaveData(xep);
                if (bills)
                    DAL.SaveData(new DAL.DBXepBillsRow { Id = DAL.GetNextID("xepbills", "xepbId"), MastId = xep.Id, ParastId = Invoice(80), KatharoPoso = 80, MiktoPoso = 99.2 });
                if (bills) full = xep; else empty = xep;
            }
            using (FormDetailsXepApodiksiPliromis f = new FormDetailsXepApodiksiPliromis())
            {
                f.Show();
                Screens.Get<ComboBox>(f, "cbxExoflithenXEP").SelectedValue = full.Id;
                Assert.Equal(string.Format("{0:N}", 99.2), Screens.Get<TextBox>(f, "txtPosoPlir").Text);
                // Switching to the order without bills must raise no message box and must show
                // zero amounts.
                Assert.Empty(Screens.Answering(DialogResult.OK, () => Screens.Get<ComboBox>(f, "cbxExoflithenXEP").SelectedValue = empty.Id));
                Assert.Equal(string.Format("{0:N}", 0d), Screens.Get<TextBox>(f, "txtPosoPlir").Text);
                Assert.Equal(string.Format("{0:N}", 0d), Screens.Get<TextBox>(f, "txtTelikoPoso").Text);
            }
        }

        [Fact]
        public void PaymentOrderDeletedFromTheListGoesWithItsLines()
        {
            DAL.DBXepMastRow xep = new DAL.DBXepMastRow { Id = DAL.GetNextID("xepmast", "xepmId"), HmerEkdosis = DateTime.Today, HmerApostolisES = DBNull.Value, SynalId = synal, StatusId = pending, Aitiologia = "Προς διαγραφή" };
            DAL.SaveData(xep);
            DAL.SaveData(new DAL.DBXepBillsRow { Id = DAL.GetNextID("xepbills", "xepbId"), MastId = xep.Id, ParastId = Invoice(10), KatharoPoso = 10, MiktoPoso = 12.4 });
            DAL.SaveData(new DAL.DBXepKaeRow { Id = DAL.GetNextID("xepkae", "xepkId"), MastId = xep.Id, KaeId = kae, KatigoriaId = katigoria, ProelPistId = proel, SynolikoPoso = 12.4 });
            DAL.SaveData(new DAL.DBXepKratRow { Id = DAL.GetNextID("xepkrat", "xepkId"), MastId = xep.Id, KratisiId = krat, Pososto = 4, KatharoPoso = 12.4, Poso = 0.5 });
            using (FormListXepMast f = new FormListXepMast())
            {
                f.Show();
                // The list form's DeleteEntry takes the order id and must remove the master and
                // all three kinds of lines, as checked below.
                Assert.True((bool)Screens.Call(f, "DeleteEntry", xep.Id));
            }
            Assert.Empty(DAL.FetchData<DAL.DBXepMastRow>("xepmId=" + xep.Id));
            foreach (string lines in new[] { "select xepbId from xepbills where xepbMastId=", "select xepkId from xepkae where xepkMastId=", "select xepkId from xepkrat where xepkMastId=" })
                Assert.Empty(DAL.FetchData(lines + xep.Id).Rows);
        }

        [Fact]
        public void PaymentOfAnOrderWritesItsLedgerWithholdingListAndReceipt()
        {
            DateTime start = DateTime.Now;
            DAL.DBXepMastRow xep = null, next = null;
            // Two invoices of 200 give two orders; next keeps the earlier one, so after the loop
            // xep is the second order and next the first. Each order is 248 gross, split over KAE
            // lines of 148 and 100, with a 4% withholding of 9.92.
            foreach (int bill in new[] { Invoice(200), Invoice(200) })
            {
                next = xep;
                xep = new DAL.DBXepMastRow { Id = DAL.GetNextID("xepmast", "xepmId"), HmerEkdosis = DateTime.Today, HmerApostolisES = DBNull.Value, SynalId = synal, StatusId = pending, Aitiologia = "Εντολή" };
                DAL.SaveData(xep);
                DAL.SaveData(new DAL.DBXepBillsRow { Id = DAL.GetNextID("xepbills", "xepbId"), MastId = xep.Id, ParastId = bill, KatharoPoso = 200, MiktoPoso = 248 });
                // two KAE lines: the withholding is still posted once
                foreach (double poso in new[] { 148.0, 100.0 })
                    DAL.SaveData(new DAL.DBXepKaeRow { Id = DAL.GetNextID("xepkae", "xepkId"), MastId = xep.Id, KaeId = kae, KatigoriaId = katigoria, ProelPistId = proel, SynolikoPoso = poso });
                DAL.SaveData(new DAL.DBXepKratRow { Id = DAL.GetNextID("xepkrat", "xepkId"), MastId = xep.Id, KratisiId = krat, Pososto = 4, KatharoPoso = 248, Poso = 9.92 });
            }
            int id, second;
            using (FormDetailsXepApodiksiPliromis f = new FormDetailsXepApodiksiPliromis())
            {
                f.Show();
                Assert.Equal(0, ((DataTable)Screens.Get<ComboBox>(f, "cbxExoflithenXEP").DataSource).Rows[0]["xepmStatusId"]);
                Screens.Get<ComboBox>(f, "cbxExoflithenXEP").SelectedValue = xep.Id;
                Screens.Get<ComboBox>(f, "cbxTroposPlir").SelectedValue = tropos;
                Screens.Get<TextBox>(f, "txtSxolia").Text = "Εξόφληση";
                // The payment nets out the withholding: 248 − 9.92 = 238.08.
                Assert.Equal(string.Format("{0:N}", 9.92), Screens.Get<TextBox>(f, "txtPosoKratisis").Text);
                Assert.Equal(string.Format("{0:N}", 238.08), Screens.Get<TextBox>(f, "txtTelikoPoso").Text);
                // btnSave_Click is called as the button would call it, and the only message it
                // shows must be the success text.
                Assert.Equal(new[] { "Η καταχώριση έγινε επιτυχώς." }, Screens.Answering(DialogResult.OK, () => Screens.Call(f, "btnSave_Click", null, EventArgs.Empty)).ToArray());
                id = f.Id;
                // Νέα Εγγραφή in the same window: a second unpaid order is paid as a new entry
                Screens.Call(f, "btnNew_Click", null, EventArgs.Empty);
                Screens.Get<ComboBox>(f, "cbxExoflithenXEP").SelectedValue = next.Id;
                Screens.Get<ComboBox>(f, "cbxTroposPlir").SelectedValue = tropos;
                Screens.Get<TextBox>(f, "txtSxolia").Text = "Εξόφληση";
                second = Screens.Save(f);
            }
            Printed("ReportApodiksiPliromis.htm", start);
            Assert.Equal(next.Id, DAL.FetchData<DAL.DBPayXepRow>("payxId=" + second)[0].XepId);
            // The second payment, entered as a new entry in the same window, posts ten ledger
            // lines, the same count as the first.
            Assert.Equal(10, Ledger("payxep", second).Rows.Count);
            Assert.Equal(248.0, DAL.FetchData<DAL.DBPayXepRow>("payxId=" + id)[0].Poso);
            DataTable ledger = Ledger("payxep", id);
            // Ten lines in logmdId order: a 02.30/02.31 pair for each of the two KAE lines, then
            // 50.27 and 38.27 for the supplier, a 06.21/06.31 pair on the revenue KAE, and 54.27
            // and 38.27 for the withholding, posted once.
            Assert.Equal(new[] { "02.30.27.6117", "02.31.27.6117", "02.30.27.6117", "02.31.27.6117", "50.27", "38.27", "06.21.99.4127", "06.31.99.4127", "54.27", "38.27" }, ledger.Rows.Cast<DataRow>().Select(r => (string)r["logpKodikos"]));
            Assert.Equal(new object[] { "06.31.99.4127", 0.0, 9.92 }, ledger.Rows[7].ItemArray);
            // The withholding also yields one bkatmast, found by a description built from the
            // order id, with a single bkatdet on the revenue KAE for 9.92, plus one eispmast row
            // linked to it.
            DataTable bkat = DAL.FetchData("select bkatdKaeId, bkatdKatigoriaId, bkatdPoso from bkatmast inner join bkatdet on bkatdMastId = bkatmId where bkatmPerigrafi = 'Κρατήσεις Εξόφλησης ΧΕΠ Νο " + xep.Id + "'");
            Assert.Equal(new object[] { revenueKae, katigoria, 9.92 }, bkat.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Single(DAL.FetchData("select eispmId from eispmast where eispmBKatMastId in (select bkatmId from bkatmast where bkatmPerigrafi = 'Κρατήσεις Εξόφλησης ΧΕΠ Νο " + xep.Id + "')").Rows);
        }
    }
}
