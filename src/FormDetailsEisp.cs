/*
 * Records cash receipts: a master part kept in combos, a date picker and text boxes, and receipt
 * lines kept in a grid bound to a DataTable. The constructor fills every lookup list and builds
 * the grid columns. The DoNewEntry and DoLoadEntry overrides then bind a fresh detail table, hook
 * its RowChanged event and fill the master fields. SetControlPermissions locks a stored receipt,
 * so only a new one can be edited and saved. DoValidateEntry and DoSaveEntry then write the master
 * and all lines in one DAL transaction and open the print report. The running total is summed from
 * eispdSynolikoPoso each time the grid's table is replaced or one of its rows changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsEisp : ObriTix.FormTemplateEntry
    {
        public FormDetailsEisp()
            : this(0)
        {
        }

        public FormDetailsEisp(int aId) : base(aId)
        {
            InitializeComponent();

            // The key used here is the one DoSaveEntry looks up to open the print report after a
            // successful commit.
            mReports.Add("Γραμμάτιο Είσπραξης", "ReportGrammatioEispraxis.htm");

            SetButtonVisibility(true, true, true, false, true);

            cbxEispraksas.DisplayMember = "Onomateponymo";
            cbxEispraksas.ValueMember = "usermId";
            cbxEispraksas.DataSource = DAL.GetUserList(true);
            try
            {
                // Setting SelectedIndex on a combo with an empty list throws; the empty catch lets
                // the form open anyway. The same pattern is used for each lookup combo below.
                cbxEispraksas.SelectedIndex = 0;
            }
            catch
            {
            }

            cbxSeira.DisplayMember = "genvTitle";
            cbxSeira.ValueMember = "genvId";
            cbxSeira.DataSource = DAL.GetVariablesByCategory("KAT_PARAS_SEIRA", true);
            try
            {
                cbxSeira.SelectedIndex = 0;
            }
            catch
            {
            }

            cbxTroposPlir.DisplayMember = "genvTitle";
            cbxTroposPlir.ValueMember = "genvId";
            cbxTroposPlir.DataSource = DAL.GetVariablesByCategory("KAT_TROPOS_PLIR", true);
            try
            {
                cbxTroposPlir.SelectedIndex = 0;
            }
            catch
            {
            }

            cbxYpoxreos.DisplayMember = "Onomateponymo";
            cbxYpoxreos.ValueMember = "synalmId";
            cbxYpoxreos.DataSource = DAL.GetSynalList(true);
            try
            {
                // Selecting index 0 can raise cbxYpoxreos_SelectedIndexChanged before
                // cbxYpoxreosEpaggelma gets its list further down; the try around SelectedIndex in
                // that handler covers the still-empty profession combo.
                cbxYpoxreos.SelectedIndex = 0;
            }
            catch
            {
            }

            // This combo is disabled in the designer and is set only from
            // cbxYpoxreos_SelectedIndexChanged through SelectedValue, so its ValueMember must
            // match the party record's EpaggelmaId values.
            cbxYpoxreosEpaggelma.DataSource = DAL.GetVariablesByCategory("KAT_EPAGGELMA", true);
            cbxYpoxreosEpaggelma.DisplayMember = "genvTitle";
            cbxYpoxreosEpaggelma.ValueMember = "genvId";

            // The column names must match the eispdet table columns, because DoSaveEntry reads
            // eispdId, eispdMastId, eispdBKatMastId and eispdKaeId by name and both total handlers
            // sum eispdSynolikoPoso.
            Utilities.AddTextBoxToGrid(grid, true, true, "eispdId", "Α/Α Γραμμής", "eispdId");
            Utilities.AddTextBoxToGrid(grid, true, false, "eispdMastId", "Α/Α", "eispdMastId");
            Utilities.AddTextBoxToGrid(grid, true, false, "eispdBKatDetailId", "Α/Α Γραμμής Β.Κ.", "eispdBKatDetailId");
            Utilities.AddTextBoxToGrid(grid, true, false, "eispdBKatMastId", "Α/Α Β.Κ.", "eispdBKatMastId");
            Utilities.AddComboBoxToGrid(grid, true, false, "eispdSynalId", "Συναλλασόμενος", "eispdSynalId", "Onomateponymo", "synalmId", DAL.GetSynalList(true));
            Utilities.AddTextBoxToGrid(grid, true, true, "eispdAitiologia", "Αιτιολογία", "eispdAitiologia");
            Utilities.AddComboBoxToGrid(grid, true, true, "eispdKatigoriaId", "Κατηγορία", "eispdKatigoriaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            // The data source of this column is read back in DoSaveEntry as a DataTable and passed
            // to the save routine.
            Utilities.AddComboBoxToGrid(grid, true, true, "eispdKaeId", "ΚΑΕ", "eispdKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.Esoda, true));
            Utilities.AddComboBoxToGrid(grid, true, true, "eispdTelosId", "Κωδ.Τέλους", "eispdTelosId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_TELOS", true));
            Utilities.AddCurrencyToGrid(grid, true, true, "eispdPoso", "Πληρωθέν", "eispdPoso");
            Utilities.AddCurrencyToGrid(grid, true, true, "eispdProsauksisi", "Προσαύξηση", "eispdProsauksisi");
            Utilities.AddCurrencyToGrid(grid, true, true, "eispdSynolikoPoso", "Συνολικό Ποσό", "eispdSynolikoPoso");
        }

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // The id shown is the next free eispmId when the form opens; the save takes the next
            // free one again, so two forms opened together don't save the same id.
            txtID.Text = DAL.GetNextID("eispmast", "eispmId").ToString();
            // The collector defaults to the logged-in user stored in Utilities.GEN.
            cbxEispraksas.SelectedValue = Convert.ToInt32(
                Utilities.GEN["User.Id"]
                );
            dtpHmerEisp.Value = DateTime.Now;
            try
            {
                // Validation treats index 0 as no selection, so these resets leave series, payment
                // method and party unchosen until the user picks them.
                cbxSeira.SelectedIndex = 0;
            }
            catch
            {
            }
            try
            {
                cbxTroposPlir.SelectedIndex = 0;
            }
            catch
            {
            }
            try
            {
                cbxYpoxreos.SelectedIndex = 0;
            }
            catch
            {
            }
            chkIsPrinted.Checked = false;
            // Loading lines for the predicted id gives the grid a table with the eispdet columns.
            // The RowChanged hook then keeps the total current as lines are added or edited.
            DataTable original = DAL.GetEispDetByMastId(Convert.ToInt32(txtID.Text));
            original.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
            // Assigning the data source raises grid_DataSourceChanged, which recomputes the total
            // and registers the grid again.
            grid.DataSource = original;
            return true;
        }

        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            Utilities.SaveStatus returnValue;
            try
            {
                // Both flags go straight to DAL.SaveEispraksiGrammatiou.
                const bool ValidateSeria = true;
                const bool RefreshKaType = true;

                DAL.DBEispMastRow eispMastRec = new DAL.DBEispMastRow();
                eispMastRec.Id = DAL.GetNextID("eispmast", "eispmId");
                // The id is written back so the form shows the id actually saved. On failure,
                // txtID keeps this value.
                txtID.Text = eispMastRec.Id.ToString();
                // The date is stored as a culture-formatted short date string, and DoLoadEntry
                // parses it back with Convert.ToDateTime.
                eispMastRec.HmerEispraksis = dtpHmerEisp.Value.ToShortDateString();
                eispMastRec.SeiraParastId = Convert.ToInt32(cbxSeira.SelectedValue);
                eispMastRec.SynalId = Convert.ToInt32(cbxYpoxreos.SelectedValue);
                eispMastRec.TameiasId = Convert.ToInt32(cbxEispraksas.SelectedValue);
                eispMastRec.OnomaTameia = cbxEispraksas.Text;
                eispMastRec.TroposPlirId = Convert.ToInt32(cbxTroposPlir.SelectedValue);
                // The printed flag is stored as the character '1' or '0', and DoLoadEntry compares
                // against '1'.
                if (chkIsPrinted.Checked)
                    eispMastRec.Ektypothike = '1';
                else
                    eispMastRec.Ektypothike = '0';

                // The master takes its BKatMastId from the first line only. DoValidateEntry has
                // already rejected an empty grid, so row 0 exists here.
                eispMastRec.BKatMastId = Convert.ToInt32(grid.Rows[0].Cells["eispdBKatMastId"].Value);

                DataTable gridTable = grid.DataSource as DataTable;

                // The party's full record is fetched by the selected id and handed to the save
                // routine.
                DAL.DBSynalMastRow ypoxreos = DAL.FetchData<DAL.DBSynalMastRow>(
                    string.Format("synalmId={0}", cbxYpoxreos.SelectedValue))[0];

                List<DAL.DBEispDetRow> eispDetRec_List = new List<DAL.DBEispDetRow>();
                DAL.DBEispDetRow eispDetRec;
                // Writing the ids into the grid rows raises RowChanged for each row, which
                // recomputes the total. For example, if GetNextID returns 50, three lines get the
                // ids 50, 51 and 52, since nothing is inserted until the save call.
                foreach (DataRow gridRow in gridTable.Rows)
                {
                    // The lines take their ids at the save too, as the master does.
                    gridRow["eispdId"] = DAL.GetNextID("eispdet", "eispdId") + eispDetRec_List.Count;
                    gridRow["eispdMastId"] = eispMastRec.Id;
                    eispDetRec = DAL.MapDataRowToItem<DAL.DBEispDetRow>(gridRow);
                    eispDetRec_List.Add(eispDetRec);
                }

                DataTable eispKaeTable = ((DataGridViewComboBoxColumn)grid.Columns["eispdKaeId"]).DataSource as DataTable;

                // DAL.Transaction is shared DAL state. It is committed or rolled back below and
                // always cleared in finally.
                DAL.Transaction = DAL.Connection.BeginTransaction();

                int logBreakDownMastId = 0;
                int logAXAMoveMastId = 0;
                DAL.SaveEispraksiGrammatiou(
                    eispMastRec,
                    eispDetRec_List,
                    eispKaeTable,
                    ypoxreos,
                    ref logBreakDownMastId,
                    ref logAXAMoveMastId,
                    ValidateSeria,
                    RefreshKaType);

                // The commit happens before the report opens, so a failure while showing the
                // report still lands in the catch after the data is committed.
                DAL.Transaction.Commit();

                FormPrintReport p = new FormPrintReport(mReports["Γραμμάτιο Είσπραξης"], mVAR, mLINES);
                p.MdiParent = this.MdiParent;
                p.Show();

                returnValue = Utilities.SaveStatus.Success;
                saveId = eispMastRec.Id;
            }
            catch (Exception ex)
            {
                saveId = 0;
                try
                {
                    // If the exception came before BeginTransaction, DAL.Transaction may be null;
                    // the inner catch swallows whatever Rollback throws.
                    DAL.Transaction.Rollback();
                }
                catch { }
                returnValue = Utilities.SaveStatus.Failure;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DAL.Transaction = null;
            }

            return returnValue;
        }

        protected override bool DoLoadEntry(int id)
        {
            // This fetch sits outside the try, so an exception here reaches the caller instead of
            // the message box.
            DAL.DBEispMastRow eispMastRow = DAL.GetEispMastById(id);

            try
            {
                txtID.Text = eispMastRow.Id.ToString();
                try
                {
                    // A date that fails to parse leaves the picker at its previous value.
                    dtpHmerEisp.Value = Convert.ToDateTime(eispMastRow.HmerEispraksis);
                }
                catch { }
                cbxEispraksas.SelectedValue = eispMastRow.TameiasId;
                cbxSeira.SelectedValue = eispMastRow.SeiraParastId;
                cbxTroposPlir.SelectedValue = eispMastRow.TroposPlirId;
                cbxYpoxreos.SelectedValue = eispMastRow.SynalId;
                // Setting SelectedValue on cbxYpoxreos fires its handler, which fills the party
                // name, profession, AFM and DOY fields.
                chkIsPrinted.Checked = eispMastRow.Ektypothike == '1' ? true : false;

                DataTable original = DAL.GetEispDetByMastId(eispMastRow.Id);
                original.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
                grid.DataSource = original;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        protected override bool DoDeleteEntry()
        {
            // Lines are deleted only after the master delete succeeds. A false result means no
            // master row had that id.
            if (DAL.DeleteEntryById("eispmast", "eispmId", Convert.ToInt32(txtID.Text)))
            {
                DAL.DeleteEntryById("eispdet", "eispdMastId", Convert.ToInt32(txtID.Text));
            }
            else
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφέι");
                return false;
            }
            return true;
        }

        protected override bool DoValidateEntry()
        {
            // Checks run in order, and the first failure shows its message and stops validation.
            // An index of 0 counts as no choice.
            if (cbxSeira.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Σειρά Παραστατικού. Η καταχώρηση δεν θα συνεχιστεί.");
                cbxSeira.Focus();
                return false;
            }
            if (cbxTroposPlir.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Τρόπο Πληρωμής. Η καταχώρηση δεν θα συνεχιστεί.");
                cbxTroposPlir.Focus();
                return false;
            }
            if (cbxYpoxreos.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Υπόχρεο. Η καταχώρηση δεν θα συνεχιστεί.");
                cbxYpoxreos.Focus();
                return false;
            }
            if (chkIsPrinted.Checked)
            {
                MessageBox.Show("Το Γραμμάτιο έχει ήδη εκτυπωθεί και καταχωρηθεί. Η καταχώρηση δεν θα συνεχιστεί.");
                return false;
            }
            // AllowUserToAddRows is false, so no blank new-row placeholder inflates this count.
            if (grid.Rows.Count == 0)
            {
                MessageBox.Show("Το Γραμμάτιο δεν έχει γραμμές είσπραξης. Η καταχώρηση δεν θα συνεχιστεί.");
                return false;
            }
            // Only new receipts may be saved; a stored receipt is refused rather than overwritten.
            if (DAL.EispMastExists(Id))
            {
                MessageBox.Show("Το Γραμμάτιο με Α/Α:" + txtID.Text + " είναι ήδη καταχωρημένο. Η καταχώρηση δεν θα συνεχιστεί.");
                return false;
            }
            return true;
        }

        protected override void RegisterControlsForValidation()
        {
            // The grid is registered again in grid_DataSourceChanged each time its table is
            // replaced.
            RegisterControl(txtID);
            RegisterControl(cbxEispraksas);
            RegisterControl(dtpHmerEisp);
            RegisterControl(cbxSeira);
            RegisterControl(cbxTroposPlir);
            RegisterControl(cbxYpoxreos);
            RegisterControl(txtYpoxreosFullName);
            RegisterControl(cbxYpoxreosEpaggelma);
            RegisterControl(txtYpoxreosAFM);
            RegisterControl(txtYpoxreosDOY);
            RegisterControl(txtSynolo);
            RegisterControl(txtOlografos);
            RegisterControl(grid);
        }

        protected override void SetControlPermissions(int aId)
        {
            bool IsNewEntry = false;
            try
            {
                // Any exception while fetching or checking the row, including a lookup that finds
                // nothing, leaves IsNewEntry true in the catch.
                DAL.DBEispMastRow rec = DAL.FetchData<DAL.DBEispMastRow>(
                    string.Format("eispmId={0}", aId))[0];
                IsNewEntry = ((rec == null) || (rec.Id != aId)) ? true : false;
                rec.Dispose();
                rec = null;
            }
            catch
            {
                IsNewEntry = true;
            }

            // This call overrides the visibility set in the constructor according to whether the
            // receipt is already stored.
            SetButtonVisibility(true, IsNewEntry, false, false, true);

            // A stored receipt becomes read-only: its series, payment method, party, lines and
            // payment picker are all locked.
            cbxSeira.Enabled = IsNewEntry;
            cbxTroposPlir.Enabled = IsNewEntry;
            cbxYpoxreos.Enabled = IsNewEntry;
            grid.ReadOnly = !IsNewEntry;
            btnSelectPliromes.Enabled = IsNewEntry;
        }

        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataTable t = grid.DataSource as DataTable;
            double xSynolo = 0;
            try
            {
                xSynolo = Convert.ToDouble(t.Compute("sum(eispdSynolikoPoso)", ""));
            }
            catch
            {
                xSynolo = 0;
            }
            // "{0:N}" uses the current culture with two decimals. Under the Greek culture that the
            // designer's default "0,00" reflects, 1234.5 becomes "1.234,50", and that formatted
            // text is what Utilities.Olografos receives.
            txtSynolo.Text = string.Format("{0:N}", xSynolo);
            txtOlografos.Text = Utilities.Olografos(txtSynolo.Text);
        }

        private void FormDetailsEisp_Load(object sender, EventArgs e)
        {
        }

        private void FormDetailsEisp_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
        }

        private void btnSelectPliromes_Click(object sender, EventArgs e)
        {
            try
            {
                int ypoxreosId = Convert.ToInt32(cbxYpoxreos.SelectedValue);
                int eispMastId = Convert.ToInt32(txtID.Text);

                // The choice form gets the grid's own DataTable reference, the party id and the
                // shown id. In a new entry that id is only the predicted one. The form opens
                // non-modally.
                FormDetailsEispChoice frm = new FormDetailsEispChoice(eispMastId, ypoxreosId, grid.DataSource as DataTable);
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbxYpoxreos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A positive id means a real party is chosen. Otherwise every party field is cleared.
            if (Convert.ToInt32(cbxYpoxreos.SelectedValue) > 0)
            {
                DAL.DBSynalMastRow rec = DAL.GetSynalById(Convert.ToInt32(cbxYpoxreos.SelectedValue));
                // The full name is built as surname, a space, first name, a slash and then the
                // father's name.
                txtYpoxreosFullName.Text = string.Format("{0} {1}/{2}", rec.Epitheto, rec.Onoma, rec.Patronymo);
                cbxYpoxreosEpaggelma.SelectedValue = rec.EpaggelmaId;
                txtYpoxreosAFM.Text = rec.Afm;
                txtYpoxreosDOY.Text = rec.Doy;
            }
            else
            {
                txtYpoxreosFullName.Text = "";
                try
                {
                    cbxYpoxreosEpaggelma.SelectedIndex = 0;
                }
                catch { }
                txtYpoxreosAFM.Text = "";
                txtYpoxreosDOY.Text = "";
            }
        }

        private void grid_DataSourceChanged(object sender, EventArgs e)
        {
            DataTable t = grid.DataSource as DataTable;
            double xSynolo = 0;
            try
            {
                // The sum works as in Table_RowChanged, and a null or empty table gives 0.
                xSynolo = Convert.ToDouble(t.Compute("sum(eispdSynolikoPoso)", ""));
            }
            catch
            {
                xSynolo = 0;
            }
            txtSynolo.Text = string.Format("{0:N}", xSynolo);
            txtOlografos.Text = Utilities.Olografos(txtSynolo.Text);
            // Re-registering here keeps the base form's validation pointing at the grid after each
            // new table is bound.
            RegisterControl(grid);
        }
    }
}
