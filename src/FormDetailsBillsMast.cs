/*
 * Supplier bills are entered here: a header with issue and registration dates, kind, series,
 * number and supplier, plus a grid of lines whose value, VAT amount and final value are worked out
 * as cells are validated. The constructor fills the lookup lists and builds the grid columns, and
 * the overrides of FormTemplateEntry load, validate and save a bill. Saving builds one ledger move
 * with two postings per line, crediting the supplier's ledger account and debiting the account of
 * the line's KAE, and writes ledger and bill rows under one transaction held in DAL.Transaction.
 * The grand total and its txtOlografos text are recomputed after every cell edit and when the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// Η κλάση υλοποιεί το παράθυρο διαλόγου Καταχώρησης
    /// - Πληροφοριών Παραστατικών Προμηθευτών
    /// </summary>
    public partial class FormDetailsBillsMast : FormTemplateEntry
    {
        /// <summary>
        /// Chains with id 0; SetControlPermissions treats an id of 0 as an editable entry, so this
        /// constructor opens the form for a new bill.
        /// </summary>
        public FormDetailsBillsMast() : this(0)
        {
        }

        public FormDetailsBillsMast(int aId) : base(aId)
        {
            // Must run first: every control used below is created here and is null before this
            // call.
            InitializeComponent();

            // Φόρτωμα λίστας Ειδών Παραστατικού
            cbxEidosParast.DisplayMember = "genvTitle";
            cbxEidosParast.ValueMember = "genvId";
            // DoValidateEntry treats index 0 of this list as no choice, and DoNewEntry selects
            // index 0, so a new bill starts with no kind chosen until the user picks one.
            cbxEidosParast.DataSource = DAL.GetVariablesByCategory("KAT_PARAS_EIDOS", true);

            // Φόρτωμα λίστας Σειρών Παραστατικού
            cbxSeiraParast.DisplayMember = "genvTitle";
            cbxSeiraParast.ValueMember = "genvId";
            cbxSeiraParast.DataSource = DAL.GetVariablesByCategory("KAT_PARAS_SEIRA", true);

            // Φόρτωμα λίστας Προμηθευτών
            cbxProm.DisplayMember = "Onomateponymo";
            cbxProm.ValueMember = "synalmId";
            // cbxProm_SelectedIndexChanged reads SelectedValue as the supplier id and only loads
            // supplier details when it is greater than 0.
            cbxProm.DataSource = DAL.GetSynalList(true);

            // Φόρτωμα λίστας Τύπου Επαγγέλματος
            cbxPromEpaggelma.DataSource = DAL.GetVariablesByCategory("KAT_EPAGGELMA", true);
            cbxPromEpaggelma.DisplayMember = "genvTitle";
            cbxPromEpaggelma.ValueMember = "genvId";

            // Οικοδόμηση των στηλών του grid
            Utilities.AddTextBoxToGrid(this.grid, true, false, "billsdId", "Α/Α Γραμμής", "billsdId");
            Utilities.AddTextBoxToGrid(this.grid, true, false, "billsdMastId", "Α/Α", "billsdMastId");
            // DoSaveEntry reads this column's DataSource back as a DataTable to find each KAE's
            // ledger account, so the source passed here has to stay a DataTable.
            Utilities.AddComboBoxToGrid(this.grid, false, true, "billsdKaeId", "ΚΑΕ", "billsdKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.Eksoda, true));
            Utilities.AddComboBoxToGrid(this.grid, false, true, "billsdEadId", "Σχετική ΕΑΔ", "billsdEadId", "titlos", "eadmId", DAL.GetEadMastList(true));
            Utilities.AddTextBoxToGrid(this.grid, false, true, "billsdPerigrafi", "Περιγραφή", "billsdPerigrafi");
            Utilities.AddComboBoxToGrid(this.grid, false, true, "billsdKatigoriaId", "Κατηγορία", "billsdKatigoriaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            Utilities.AddComboBoxToGrid(this.grid, false, true, "billsdProelPistId", "Προεύλεση Πίστωσης", "billsdProelPistId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PROEL_PIST", true));
            Utilities.AddComboBoxToGrid(this.grid, false, true, "billsdMMId", "Μον.Μέτρησης", "billsdMMId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_MON_MET", true));
            Utilities.AddCurrencyToGrid(this.grid, false, true, "billsdTimiMM", "Τιμή Μον.Μέτρ.", "billsdTimiMM");
            Utilities.AddCurrencyToGrid(this.grid, false, true, "billsdPosotita", "Ποσότητα", "billsdPosotita", true);
            // Value, VAT amount and final value are not typed by the user; grid_CellValidating
            // overwrites them from quantity, unit price and the VAT category.
            Utilities.AddCurrencyToGrid(this.grid, true, true, "billsdAxia", "Αξία", "billsdAxia");
            Utilities.AddComboBoxToGrid(this.grid, false, true, "billsdFpaId", "Κατηγορία Φ.Π.Α.", "billsdFpaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_FPA", true));
            Utilities.AddCurrencyToGrid(this.grid, true, true, "billsdFpaPoso", "Αξία Φ.Π.Α.", "billsdFpaPoso");
            Utilities.AddCurrencyToGrid(this.grid, true, true, "billsdTelikiAxia", "Τελική Αξία", "billsdTelikiAxia");

            // SetControlPermissions repeats this call, with the second flag following whether the
            // entry is editable.
            SetButtonVisibility(true, true, false, false, true);
        }

        private void CalculateSum()
        {
            double synolo = 0;

            try
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    synolo += Convert.ToDouble(grid["billsdTelikiAxia", i].Value); 
                }
            }
            catch
            {
            }

            txtSynolo.Text = string.Format("{0:N}", synolo);
            // Olografos receives the formatted text of the total, not the number itself.
            txtOlografos.Text = Utilities.Olografos(txtSynolo.Text); 
        }
        #region Overrides

        /// <summary>
        /// Εκτελεί τα ενέργειες που απαιτούνται για την Εισαγωγή
        /// νέας αρχογραφής
        /// </summary>
        /// <param name="calledByLoad">Αν καλείται από τη διαδικασία Load</param>
        /// <param name="calledByNew">Αν καλείται από τη διαδικασία New</param>
        /// <param name="calledByDelete">Αν καλείται από τη διαδικασία Delete</param>
        /// <returns>true: το κουμπί Save να εμφάνιζεται πατημένο</returns>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // A new bill takes the next free billsmId; grid_DefaultValuesNeeded later copies this
            // text into billsdMastId of each new line.
            txtID.Text = DAL.GetNextID("billsmast", "billsmId").ToString();
            dtpHmerEkdosis.Value = DateTime.Now;
            dtpHmerKataxorisis.Value = DateTime.Now;

            try
            {
                // Setting SelectedIndex throws on an empty list, which is swallowed. When it
                // succeeds it raises SelectedIndexChanged, so the kind and series set txtAAParast
                // and the supplier fills the supplier fields.
                cbxEidosParast.SelectedIndex = 0;
            }
            catch
            { 
            }

            try
            {
                cbxSeiraParast.SelectedIndex = 0;
            }
            catch
            { 
            }

            try
            {
                cbxProm.SelectedIndex = 0;
            }
            catch
            { 
            }

            // Φόρτωμα του Grid με τις γραμμές του παραστατικού
            DataTable dt = DAL.GetBillsDetByMastId(Convert.ToInt32(txtID.Text));
            // Binding the grid to a DataTable is needed because DoValidateEntry and DoSaveEntry
            // read grid.DataSource back as a DataTable.
            grid.DataSource = dt;

            return true;
        }

        /// <summary>
        /// Εκτελεί τα ενέργειες που απαιτούνται για την Αποθήκευση
        /// των δεδομένων ενός εισαγόμενου παραστατικού
        /// </summary>
        /// <param name="saveId">Το Id της εγγραφής που καταχωρήθηκε</param>
        /// <returns>Την κατάσταση με την οποία ολοκληρώθηκε η καταχώρηση</returns>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            // Everything is built in memory first and the transaction is opened only after every
            // check passes. Any exception, from a bad number in a text box to a failed write,
            // rolls back, shows its message, sets saveId to 0 and returns Failure.
            try
            {
                DAL.DBBillsMastRow Item = new DAL.DBBillsMastRow();
                
                Item.Id = Convert.ToInt32(txtID.Text);
                Item.HmerEkdosis = dtpHmerEkdosis.Value;
                Item.HmerKataxorisis = dtpHmerKataxorisis.Value;
                Item.EidosParastId = Convert.ToInt32(cbxEidosParast.SelectedValue);
                Item.SeiraParastId = Convert.ToInt32(cbxSeiraParast.SelectedValue);
                Item.SynalId = Convert.ToInt32(cbxProm.SelectedValue);
                // An empty or non-numeric number text makes Convert.ToInt32 throw, which ends in
                // the catch below.
                Item.AAParast = Convert.ToInt32(txtAAParast.Text);

                DAL.DBSynalMastRow DBSynal = DAL.GetSynalById(Item.SynalId);
                // This return comes before any transaction is opened, but the finally block still
                // runs and clears DAL.Transaction.
                if (DBSynal.LogaPromId == 0)
                {
                    MessageBox.Show("Ο προμηθευτής δεν έχει δηλωμένο Λογ.Λογιστικής Προμηθευτή");
                    return Utilities.SaveStatus.Failure;
                }

                // Φόρτωμα των πινάκων των Αρχωγραφών
                DataTable dt = grid.DataSource as DataTable;

                // Δήλωση των πινάκων εσωτερικής χρήσης
                DAL.DBLogMoveDetRow Ret = null;
                DAL.DBLogMoveMastRow RetMast = new DAL.DBLogMoveMastRow();
                List<DAL.DBLogMoveDetRow> RetList = new List<DAL.DBLogMoveDetRow>();

                // Ledger line ids are read once and then counted up locally, two per grid row.
                // Example: if 50 is returned and the bill has two lines, the postings get ids 50,
                // 51, 52 and 53.
                int DetId = DAL.GetNextID("logmovedet", "logmdId");

                RetMast.Id = DAL.GetNextID("logmovemast", "logmmId");
                // The ledger move is dated with the issue date, not the registration date.
                RetMast.HmerKataxorisis = Item.HmerEkdosis;
                // Fixed at 2, whatever kind is chosen in cbxEidosParast.
                RetMast.EidosParastId = 2;
                // Kind title, bill number, short issue date and supplier full name joined with
                // spaces; the same text is used for the short description.
                RetMast.Aitiologia = string.Format("{0} {1} {2} {3}",
                    cbxEidosParast.Text, txtAAParast.Text, dtpHmerEkdosis.Value.ToShortDateString(), 
                    txtPromFullName.Text);
                RetMast.SyntomiAitiologia = RetMast.Aitiologia;
                // Stores this bill's table name and id on the ledger move, linking the move to the
                // bill.
                RetMast.OnomaPinakaDL = Item.TableName;
                RetMast.PinakasDLId = Item.Id;
                RetMast.AAParast = Convert.ToInt32(txtAAParast.Text);

                // Passing the combo column's own list lets each KAE be looked up in the rows
                // already loaded for the grid.
                DataTable DBKAE = (grid.Columns["billsdKaeId"] as System.Windows.Forms.DataGridViewComboBoxColumn).DataSource as DataTable;
                // Each line becomes a balanced pair: a line with final value 124.00 credits 124.00
                // to the supplier's account and debits 124.00 to the KAE's ledger account.
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow DBKAEM = DAL.GetKaeMastByProMastId(Convert.ToInt32(dr["billsdKaeId"]), DBKAE);
                    // The title is only used in the error message below, with dashes turned into
                    // dots.
                    string KaekTitle = DBKAEM["kaemName"].ToString().Replace('-', '.');

                    Ret = new DAL.DBLogMoveDetRow();
                    Ret.Id = DetId;
                    Ret.MastId = RetMast.Id;
                    Ret.LogaId = DBSynal.LogaPromId;
                    Ret.PosoXreosi = 0;
                    Ret.PosoPistosi = Convert.ToDouble(dr["billsdTelikiAxia"]);
                    Ret.SyntomiAitiologia = dr["billsdPerigrafi"].ToString();
                    Ret.Aitiologia = dr["billsdPerigrafi"].ToString();
                    DetId++;
                    RetList.Add(Ret);
                    if (Ret.LogaId == 0)
                    {
                        // Throwing here discards the whole posting list, and nothing has been
                        // written yet because the transaction has not started.
                        throw new Exception("Ο Λογ.Λογιστικής Προμηθευτή δεν βρέθηκε");
                    }

                    Ret = new DAL.DBLogMoveDetRow();
                    Ret.Id = DetId;
                    Ret.MastId = RetMast.Id;
                    // The debit goes to the ledger account stored on the KAE row; a value of 0
                    // aborts the save with the KAE's title in the message.
                    Ret.LogaId = Convert.ToInt32(DBKAEM["kaemLogaLogiId"]);
                    Ret.PosoXreosi = Convert.ToDouble(dr["billsdTelikiAxia"]);
                    Ret.PosoPistosi = 0;
                    Ret.SyntomiAitiologia = dr["billsdPerigrafi"].ToString();
                    Ret.Aitiologia = dr["billsdPerigrafi"].ToString();
                    DetId++;
                    RetList.Add(Ret);
                    if (Ret.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής του ΚΑΕ {0} δεν βρέθηκε", KaekTitle));
                    }
                }

                // Opened only now, so every earlier failure leaves the database untouched. The
                // move header is saved before its lines and the bill header before its lines, and
                // all four writes are committed together.
                DAL.Transaction = DAL.Connection.BeginTransaction(); // Εδώ αρχίζει η εφαρμογή των transactions

                DAL.SaveData<DAL.DBLogMoveMastRow>(RetMast);
                DAL.SaveData<DAL.DBLogMoveDetRow>(RetList);

                DAL.SaveData<DAL.DBBillsMastRow>(Item);
                DAL.SaveData<DAL.DBBillsDetRow>(dt); // Εδώ τελειώνει η εφαρμογή των transactions

                DAL.Transaction.Commit();

                // On success the caller gets the bill's own id, not the ledger move's id.
                saveId = Item.Id;
                return Utilities.SaveStatus.Success;
            }
            catch (Exception Exc)
            {
                saveId = 0;

                // Rollback sits in its own try because the failure may have come before
                // BeginTransaction, when DAL.Transaction is still null.
                try
                {
                    DAL.Transaction.Rollback();
                }
                catch
                { 
                }

                MessageBox.Show(Exc.Message);
                return Utilities.SaveStatus.Failure;
            }
            finally
            {
                // Clearing it on every path, early return included, means the next save starts
                // with no transaction left over.
                DAL.Transaction = null;
            }
        }

        /// <summary>
        /// Εκτελεί τα ενέργειες που απαιτούνται για το φόρτωμα
        /// των δεδομένων ενός αποθηκευμένου παραστατικού
        /// </summary>
        /// <param name="id">Το id της εγγραφής που θα φορτωθεί</param>
        /// <returns>true: επιτυχής εκτέλεση εντολών</returns>
        protected override bool DoLoadEntry(int id)
        {
            List<DAL.DBBillsMastRow> Ret = null;

            // An empty result makes Ret[0] throw; the catch shows the message and returns false.
            try
            {
                // Φόρτωμα του κυρίως μέρους του εντύπου
                Ret = DAL.FetchData<DAL.DBBillsMastRow>(string.Format("billsmId={0}", id));

                txtID.Text = Ret[0].Id.ToString();
                dtpHmerEkdosis.Value = Convert.ToDateTime(Ret[0].HmerEkdosis);
                dtpHmerKataxorisis.Value = Convert.ToDateTime(Ret[0].HmerKataxorisis);
                // Each SelectedValue change raises the combo's SelectedIndexChanged, which
                // recomputes txtAAParast, so the stored number is written only after both combos
                // are set.
                cbxEidosParast.SelectedValue = Ret[0].EidosParastId;
                cbxSeiraParast.SelectedValue = Ret[0].SeiraParastId;
                txtAAParast.Text = Ret[0].AAParast.ToString();

                // Φόρτωμα των στοιχείων του Προμηθευτή
                cbxProm.SelectedValue = Ret[0].SynalId;

                // Φόρτωμα του Grid με τις γραμμές του παραστατικού
                DataTable dt = DAL.GetBillsDetByMastId(Convert.ToInt32(txtID.Text));
                grid.DataSource = dt;
                
                return true;
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Η διαγραφή παραστατικού δεν υποστηρίζεται
        /// </summary>
        /// <returns>Πάντα false</returns>
        protected override bool DoDeleteEntry()
        {
            return false;
        }

        /// <summary>
        /// Εκτελεί ελέγχους εγκυρότητας της συμπλήρωσης των στοιχείων
        /// του ερωτηματολογίου. Στην περίπτωση που έχει εισαχθεί
        /// αναγκαστικό πεδίο χωρίς περιεχόμενο, τότε το πεδίο που
        /// ελέγχθηκε ενεργοποιείται και επιστρέφεται η τιμή false
        /// </summary>
        /// <returns>true: όλα τα πεδία έχουν έγκυρο περιεχόμενο</returns>
        protected override bool DoValidateEntry()
        {
            // Index 0 is the first list entry and counts as no choice. The checks run in order and
            // stop at the first failure, focusing the control for header fields. Line checks show
            // the billsdId of the offending row.
            if (cbxEidosParast.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Είδος Παραστατικού");
                cbxEidosParast.Focus();
                return false;
            }

            if (cbxSeiraParast.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Σειρά Παραστατικού");
                cbxSeiraParast.Focus();
                return false;
            }

            if (cbxProm.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Προμηθευτή");
                cbxProm.Focus();
                return false;
            }

            DataTable dt = grid.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Παρακαλώ εισάγετε γραμμές παραστατικού");
                grid.Focus();
                return false;
            }
            else
            {
                // Each line must have a value in every required column according to
                // DAL.CheckValue; unit price, VAT amount and final value are not checked here.
                foreach (DataRow dr in dt.Rows)
                {
                    if (!DAL.CheckValue(dr["billsdKaeId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει ΚΑΕ", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdEadId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Σχετική ΕΑΔ", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdPerigrafi"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Περιγραφή", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdKatigoriaId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Κατηγορία", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdProelPistId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Προέλευση Πίστωσης", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdPosotita"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Ποσότητα", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdMMId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Μονάδα Μέτρησης", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdAxia"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Αξία", dr["billsdId"]));
                        return false;
                    }

                    if (!DAL.CheckValue(dr["billsdFpaId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Κατηγορία Φ.Π.Α.", dr["billsdId"]));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Καταχωρεί τους υποχρεωτικούς ελέγχους για
        /// την εγκυρότητα των πεδίων
        /// </summary>
        protected override void RegisterControlsForValidation()
        {
            RegisterControl(txtID);
            RegisterControl(dtpHmerEkdosis);
            RegisterControl(dtpHmerKataxorisis);
            RegisterControl(cbxEidosParast);
            RegisterControl(cbxSeiraParast);
            RegisterControl(txtAAParast);
            RegisterControl(cbxProm);
            RegisterControl(txtPromFullName);
            RegisterControl(cbxPromEpaggelma);
            RegisterControl(txtPromAFM);
            RegisterControl(txtPromDOY);
            RegisterControl(grid);
        }

        /// <summary>
        /// Εκτελεί την αρχικοποίηση όλων των ανεξαρτήτων από τα πραγματικά
        /// δεδομένα της Φόρμας βοηθητικών ελεγκτών όλων των πεδίων
        /// του ερωτηματολογίου
        /// </summary>
        /// <param name="aId">Το id του χρησιμοποιούμενου συνόλου δεδομένων</param>
        protected override void SetupFormControls(int aId)
        {
        }

        /// <summary>
        /// Εκτελεί την αρχικοποίηση των δικαιωμάτων πρόσβασης σε όλα
        /// τα πεδία του συνόλου δεδομένων της Φόρας
        /// </summary>
        /// <param name="aId">Το id του χρησιμοποιούμενου συνόλου δεδομένων</param>
        protected override void SetControlPermissions(int aId)
        {
            // Only a new entry (id 0) can be edited; a stored bill opens read-only, with no rows
            // added or removed in the grid.
            bool enabled = (aId == 0);

            dtpHmerEkdosis.Enabled = enabled;
            dtpHmerKataxorisis.Enabled = enabled;
            txtID.Enabled = enabled;
            cbxEidosParast.Enabled = enabled;
            cbxProm.Enabled = enabled;
            cbxSeiraParast.Enabled = enabled;

            grid.ReadOnly = !enabled;
            grid.AllowUserToAddRows = enabled;
            grid.AllowUserToDeleteRows = enabled;

            SetButtonVisibility(true, enabled, false, false, true);
        }
        #endregion

        /// <summary>
        /// Shows the total for whatever rows the grid holds when the form is first shown.
        /// </summary>
        private void FormDetailsBillsMast_Load(object sender, EventArgs e)
        {
            CalculateSum();
        }

        /// <summary>
        /// Runs when the user starts a new grid row and fills only the cells that are still empty.
        /// The id is fetched before the try, so an error from GetNextGridId is not caught here.
        /// </summary>
        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            int NextId = 1;

            DataTable dt = grid.DataSource as DataTable;
            NextId = DAL.GetNextGridId(dt, "billsdet", "billsdId");

            try
            {
                if (e.Row.Cells["billsdId"].Value == null)
                {
                    // The next line id comes from DAL.GetNextGridId, which is given both the
                    // grid's table and the billsdet table name.
                    e.Row.Cells["billsdId"].Value = NextId;
                }

                if (e.Row.Cells["billsdMastId"].Value == null)
                {
                    e.Row.Cells["billsdMastId"].Value = Convert.ToInt32(txtID.Text);
                }

                if (e.Row.Cells["billsdKaeId"].Value == null)
                {
                    // Uses the first column of the first item in the combo's list, and each combo
                    // default below works the same way.
                    e.Row.Cells["billsdKaeId"].Value = ((e.Row.Cells["billsdKaeId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                }

                if (e.Row.Cells["billsdEadId"].Value == null)
                {
                    e.Row.Cells["billsdEadId"].Value = ((e.Row.Cells["billsdEadId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                }

                if (e.Row.Cells["billsdPerigrafi"].Value == null)
                {
                    // A single space, not an empty string, is put in the description.
                    e.Row.Cells["billsdPerigrafi"].Value = " ";
                }

                if (e.Row.Cells["billsdKatigoriaId"].Value == null)
                {
                    e.Row.Cells["billsdKatigoriaId"].Value = ((e.Row.Cells["billsdKatigoriaId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                }

                if (e.Row.Cells["billsdProelPistId"].Value == null)
                {
                    e.Row.Cells["billsdProelPistId"].Value = ((e.Row.Cells["billsdProelPistId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                }

                if (e.Row.Cells["billsdPosotita"].Value == null)
                {
                    e.Row.Cells["billsdPosotita"].Value = 0;
                }

                if (e.Row.Cells["billsdMMId"].Value == null)
                {
                    e.Row.Cells["billsdMMId"].Value = ((e.Row.Cells["billsdMMId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                }

                if (e.Row.Cells["billsdAxia"].Value == null)
                {
                    e.Row.Cells["billsdAxia"].Value = 0.00;
                }

                if (e.Row.Cells["billsdFpaId"].Value == null)
                {
                    e.Row.Cells["billsdFpaId"].Value = ((e.Row.Cells["billsdFpaId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                }

                if (e.Row.Cells["billsdFpaPoso"].Value == null)
                {
                    e.Row.Cells["billsdFpaPoso"].Value = 0.00;
                }

                if (e.Row.Cells["billsdTelikiAxia"].Value == null)
                {
                    e.Row.Cells["billsdTelikiAxia"].Value = 0.00;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Wired to both cbxEidosParast and cbxSeiraParast, so the bill number follows each change
        /// of either. A combo with no selected value gives 0 here, since Convert.ToInt32 of null is
        /// 0.
        /// </summary>
        private void cbxEidosParast_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtAAParast.Text = DAL.GetNextParastAA(Convert.ToInt32(cbxEidosParast.SelectedValue), Convert.ToInt32(cbxSeiraParast.SelectedValue)).ToString();
        }

        private void cbxProm_SelectedIndexChanged(object sender, EventArgs e)
        {
            int PromId = Convert.ToInt32(cbxProm.SelectedValue);
            if (PromId > 0)
            {
                DAL.DBSynalMastRow DBPromDet = DAL.GetSynalById(PromId);
                // Surname and first name, then the father's name after a slash; this text also
                // goes into the ledger move description in DoSaveEntry.
                txtPromFullName.Text = string.Format("{0} {1}/{2}", DBPromDet.Epitheto, DBPromDet.Onoma, DBPromDet.Patronymo);
                cbxPromEpaggelma.SelectedValue = DBPromDet.EpaggelmaId;
                txtPromAFM.Text = DBPromDet.Afm;
                txtPromDOY.Text = DBPromDet.Doy;
            }
            else
            {
                txtPromFullName.Text = "";

                try
                {
                    // Resets the profession display; the try covers an empty list, where setting
                    // the index throws.
                    cbxPromEpaggelma.SelectedIndex = 0;
                }
                catch
                { 

                }

                txtPromAFM.Text = "";
                txtPromDOY.Text = "";
            }
        }

        /// <summary>
        /// The row's final values are recomputed on each validated cell of an existing row.
        /// Example: quantity 3, unit price 10 and a VAT rate of 24 give value 30, VAT 7.2 and final
        /// value 37.2.
        /// </summary>
        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (grid.Rows[e.RowIndex].IsNewRow) 
            { 
                return; 
            }

            double Posotita = 0, Timi = 0, FpaPosoToString = 0;

            // Φόρτωμα τιμής Ποσότητας
            try
            {
                Posotita = Convert.ToDouble(grid["billsdPosotita", e.RowIndex].EditedFormattedValue);
            }
            catch
            {    
            }

            // Φόρτωμα τιμής Μ.Μ.
            try
            {
                Timi = Convert.ToDouble(grid["billsdTimiMM", e.RowIndex].EditedFormattedValue);
            }
            catch
            { 
            }

            // Φόρτωμα συντελεστή Φ.Π.Α.
            try
            {
                // The rate is found by the displayed title of the chosen VAT category; for the
                // cell in edit, EditedFormattedValue already holds the user's new choice.
                FpaPosoToString = DAL.GetFpaPosoByTitle((grid["billsdFpaId", e.RowIndex] as DataGridViewComboBoxCell).EditedFormattedValue.ToString());
            }
            catch
            {
            }

            // Έλεγχος αν άλλαξε η κολώνα Ποσότητα :Άντληση τελευταίας τιμής εισαγόμενης από τον χρήστη
            if (grid.Columns[e.ColumnIndex].Name == "billsdPosotita")
            {
                // The cell being validated has not committed its value yet, so its new text is
                // taken from e.FormattedValue. Text that is not a number is refused and the cell
                // stays in edit.
                if (!double.TryParse(Convert.ToString(e.FormattedValue), out Posotita))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Έλεγχος αν άλλαξε η κολώνα Μ.Μ :Άντληση τελευταίας τιμής εισαγόμενης από τον χρήστη
            if (grid.Columns[e.ColumnIndex].Name == "billsdTimiMM")
            {
                if (!double.TryParse(Convert.ToString(e.FormattedValue), out Timi))
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (grid.Columns[e.ColumnIndex].Name == "billsdFpaId")
            {
                // Φόρτωμα συντελεστή Φ.Π.Α.
                try
                {
                    FpaPosoToString = DAL.GetFpaPosoByTitle((grid["billsdFpaId", e.RowIndex] as DataGridViewComboBoxCell).EditedFormattedValue.ToString());
                }
                catch
                {
                }                
            }

            // Αξία Παραστατικού
            try
            {
                grid["billsdAxia", e.RowIndex].Value = Posotita * Timi;
            }
            catch
            { 
            }

            // Παραστατικού Φ.Π.Α.
            try
            {
                // The rate is a percentage, so it is divided by 100 before it is applied.
                grid["billsdFpaPoso", e.RowIndex].Value = Posotita * Timi * (FpaPosoToString / 100);
            }
            catch
            {
            }

            // Τελική Αξία Παραστατικού
            try
            {
                // Reads back the two cells just written and adds them to give the final value.
                grid["billsdTelikiAxia", e.RowIndex].Value = Convert.ToDouble(grid["billsdAxia", e.RowIndex].EditedFormattedValue) + Convert.ToDouble(grid["billsdFpaPoso", e.RowIndex].EditedFormattedValue);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Runs after CellValidating has written the row's amounts, so the total includes the edit
        /// just made.
        /// </summary>
        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CalculateSum();
        }

        /// <summary>
        /// Defines the components of this instance
        /// </summary>
        public Label label12;
        public TextBox txtPromDOY;
        public Label label11;
        public TextBox txtPromAFM;
        public Label label10;
        public Label label9;
        /// <summary>
        /// These supplier fields are disabled and read-only; only cbxProm_SelectedIndexChanged
        /// fills or clears them.
        /// </summary>
        public TextBox txtPromFullName;
        private TextBox txtAAParast;
        private Label label8;
        private ComboBox cbxSeiraParast;
        private ComboBox cbxEidosParast;
        private TextBox txtID;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private ComboBox cbxProm;
        private DateTimePicker dtpHmerEkdosis;
        private DateTimePicker dtpHmerKataxorisis;
        private Label label1;
        private DataGridView grid;
        private TextBox txtOlografos;
        private TextBox txtSynolo;
        private Label label7;
        private Label label6;
        private ComboBox cbxPromEpaggelma;
        private IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls inside gbxDetails. It wires both document combos to
        /// cbxEidosParast_SelectedIndexChanged, the supplier combo to cbxProm_SelectedIndexChanged,
        /// the grid's CellValidating, CellEndEdit and DefaultValuesNeeded events, and the form's
        /// Load event.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.label12 = new Label();
            this.txtPromDOY = new TextBox();
            this.label11 = new Label();
            this.txtPromAFM = new TextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.txtPromFullName = new TextBox();
            this.txtAAParast = new TextBox();
            this.label8 = new Label();
            this.cbxSeiraParast = new ComboBox();
            this.cbxEidosParast = new ComboBox();
            this.txtID = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cbxProm = new ComboBox();
            this.dtpHmerEkdosis = new DateTimePicker();
            this.dtpHmerKataxorisis = new DateTimePicker();
            this.label1 = new Label();
            this.grid = new DataGridView();
            this.txtOlografos = new TextBox();
            this.txtSynolo = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.cbxPromEpaggelma = new ComboBox();
            this.gbxDetails.SuspendLayout();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.cbxPromEpaggelma);
            this.gbxDetails.Controls.Add(this.txtOlografos);
            this.gbxDetails.Controls.Add(this.txtSynolo);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.grid);
            this.gbxDetails.Controls.Add(this.label12);
            this.gbxDetails.Controls.Add(this.txtPromDOY);
            this.gbxDetails.Controls.Add(this.label11);
            this.gbxDetails.Controls.Add(this.txtPromAFM);
            this.gbxDetails.Controls.Add(this.label10);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.txtPromFullName);
            this.gbxDetails.Controls.Add(this.txtAAParast);
            this.gbxDetails.Controls.Add(this.label8);
            this.gbxDetails.Controls.Add(this.cbxSeiraParast);
            this.gbxDetails.Controls.Add(this.cbxEidosParast);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.cbxProm);
            this.gbxDetails.Controls.Add(this.dtpHmerEkdosis);
            this.gbxDetails.Controls.Add(this.dtpHmerKataxorisis);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Size = new System.Drawing.Size(668, 375);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(496, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 19;
            this.label12.Text = "ΔΟΥ:";
            // 
            // txtPromDOY
            // 
            this.txtPromDOY.Enabled = false;
            this.txtPromDOY.Location = new System.Drawing.Point(534, 147);
            this.txtPromDOY.Name = "txtPromDOY";
            this.txtPromDOY.ReadOnly = true;
            this.txtPromDOY.Size = new System.Drawing.Size(126, 20);
            this.txtPromDOY.TabIndex = 20;
            this.txtPromDOY.TabStop = false;
            this.txtPromDOY.Tag = "Paras.Synal.Doy";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(370, 147);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "ΑΦΜ:";
            // 
            // txtPromAFM
            // 
            this.txtPromAFM.AcceptsReturn = true;
            this.txtPromAFM.Enabled = false;
            this.txtPromAFM.Location = new System.Drawing.Point(410, 147);
            this.txtPromAFM.Name = "txtPromAFM";
            this.txtPromAFM.ReadOnly = true;
            this.txtPromAFM.Size = new System.Drawing.Size(80, 20);
            this.txtPromAFM.TabIndex = 18;
            this.txtPromAFM.TabStop = false;
            this.txtPromAFM.Tag = "Paras.Synal.Afm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(340, 121);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Επάγγελμα:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(340, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Ονομ/νυμο:";
            // 
            // txtPromFullName
            // 
            this.txtPromFullName.AcceptsReturn = true;
            this.txtPromFullName.Enabled = false;
            this.txtPromFullName.Location = new System.Drawing.Point(410, 95);
            this.txtPromFullName.Name = "txtPromFullName";
            this.txtPromFullName.ReadOnly = true;
            this.txtPromFullName.Size = new System.Drawing.Size(250, 20);
            this.txtPromFullName.TabIndex = 14;
            this.txtPromFullName.TabStop = false;
            this.txtPromFullName.Tag = "Paras.Synal.Fullname";
            // 
            // txtAAParast
            // 
            this.txtAAParast.Enabled = false;
            this.txtAAParast.Location = new System.Drawing.Point(603, 68);
            this.txtAAParast.Name = "txtAAParast";
            this.txtAAParast.ReadOnly = true;
            this.txtAAParast.Size = new System.Drawing.Size(57, 20);
            this.txtAAParast.TabIndex = 10;
            this.txtAAParast.TabStop = false;
            this.txtAAParast.Tag = "Paras.AA";
            this.txtAAParast.TextAlign = HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(568, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Α/Α:";
            // 
            // cbxSeiraParast
            // 
            this.cbxSeiraParast.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSeiraParast.FormattingEnabled = true;
            this.cbxSeiraParast.Location = new System.Drawing.Point(410, 68);
            this.cbxSeiraParast.Name = "cbxSeiraParast";
            this.cbxSeiraParast.Size = new System.Drawing.Size(152, 21);
            this.cbxSeiraParast.TabIndex = 8;
            this.cbxSeiraParast.Tag = "Paras.Seira";
            this.cbxSeiraParast.SelectedIndexChanged += new System.EventHandler(this.cbxEidosParast_SelectedIndexChanged);
            // 
            // cbxEidosParast
            // 
            this.cbxEidosParast.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEidosParast.FormattingEnabled = true;
            this.cbxEidosParast.Location = new System.Drawing.Point(134, 68);
            this.cbxEidosParast.Name = "cbxEidosParast";
            this.cbxEidosParast.Size = new System.Drawing.Size(200, 21);
            this.cbxEidosParast.TabIndex = 6;
            this.cbxEidosParast.Tag = "Paras.Eidos";
            this.cbxEidosParast.SelectedIndexChanged += new System.EventHandler(this.cbxEidosParast_SelectedIndexChanged);
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(242, 16);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(92, 20);
            this.txtID.TabIndex = 2;
            this.txtID.Tag = "Paras.Id";
            this.txtID.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(365, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Σειρά:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Είδος Παραστατικού:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Προμηθευτής:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ημ/νία Καταχώρησης:";
            // 
            // cbxProm
            // 
            this.cbxProm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxProm.DropDownWidth = 300;
            this.cbxProm.FormattingEnabled = true;
            this.cbxProm.Location = new System.Drawing.Point(134, 95);
            this.cbxProm.Name = "cbxProm";
            this.cbxProm.Size = new System.Drawing.Size(200, 21);
            this.cbxProm.TabIndex = 12;
            this.cbxProm.Tag = "Paras.Synal";
            this.cbxProm.SelectedIndexChanged += new System.EventHandler(this.cbxProm_SelectedIndexChanged);
            // 
            // dtpHmerEkdosis
            // 
            this.dtpHmerEkdosis.Format = DateTimePickerFormat.Short;
            this.dtpHmerEkdosis.Location = new System.Drawing.Point(134, 16);
            this.dtpHmerEkdosis.Name = "dtpHmerEkdosis";
            this.dtpHmerEkdosis.Size = new System.Drawing.Size(102, 20);
            this.dtpHmerEkdosis.TabIndex = 1;
            this.dtpHmerEkdosis.Tag = "Paras.HmerEkdosis";
            // 
            // dtpHmerKataxorisis
            // 
            this.dtpHmerKataxorisis.Format = DateTimePickerFormat.Short;
            this.dtpHmerKataxorisis.Location = new System.Drawing.Point(134, 42);
            this.dtpHmerKataxorisis.Name = "dtpHmerKataxorisis";
            this.dtpHmerKataxorisis.Size = new System.Drawing.Size(102, 20);
            this.dtpHmerKataxorisis.TabIndex = 4;
            this.dtpHmerKataxorisis.Tag = "Paras.HmerKataxorisis";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ημ/νία Έκδοσης:";
            // 
            // grid
            // 
            this.grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(6, 173);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(654, 114);
            this.grid.TabIndex = 21;
            this.grid.Tag = "billsdet";
            this.grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            this.grid.CellEndEdit += new DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.grid.DefaultValuesNeeded += new DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // txtOlografos
            // 
            this.txtOlografos.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtOlografos.BackColor = System.Drawing.SystemColors.Control;
            this.txtOlografos.Location = new System.Drawing.Point(397, 319);
            this.txtOlografos.Multiline = true;
            this.txtOlografos.Name = "txtOlografos";
            this.txtOlografos.Size = new System.Drawing.Size(263, 50);
            this.txtOlografos.TabIndex = 25;
            this.txtOlografos.Tag = "Paras.Olografos";
            // 
            // txtSynolo
            // 
            this.txtSynolo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtSynolo.BackColor = System.Drawing.SystemColors.Control;
            this.txtSynolo.Location = new System.Drawing.Point(530, 293);
            this.txtSynolo.Name = "txtSynolo";
            this.txtSynolo.Size = new System.Drawing.Size(130, 20);
            this.txtSynolo.TabIndex = 23;
            this.txtSynolo.Tag = "Paras.Synolo";
            this.txtSynolo.Text = "0,00";
            this.txtSynolo.TextAlign = HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(322, 319);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Ολογράφως:";
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(443, 293);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Γενικό Σύνολο:";
            // 
            // cbxPromEpaggelma
            // 
            this.cbxPromEpaggelma.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxPromEpaggelma.DropDownWidth = 300;
            this.cbxPromEpaggelma.Enabled = false;
            this.cbxPromEpaggelma.FormattingEnabled = true;
            this.cbxPromEpaggelma.Location = new System.Drawing.Point(410, 121);
            this.cbxPromEpaggelma.Name = "cbxPromEpaggelma";
            this.cbxPromEpaggelma.Size = new System.Drawing.Size(250, 21);
            this.cbxPromEpaggelma.TabIndex = 26;
            this.cbxPromEpaggelma.Tag = "Paras.Synal.Epaggelma";
            // 
            // FormDetailsBillsMast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(677, 435);
            this.Name = "FormDetailsBillsMast";
            this.Text = "Παραστατικά Προμηθευτών";
            this.Load += new System.EventHandler(this.FormDetailsBillsMast_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
