/*
 * Edits one master record of the bkatmast table together with its lines from bkatdet, which are
 * shown and typed in a grid. The FormTemplateEntry base drives it through the overrides:
 * DoNewEntry or DoLoadEntry fills the controls and binds the grid to mTableDet, DoValidateEntry
 * checks the description and every line, DoSaveEntry writes the master and lines inside one DAL
 * transaction, and DoDeleteEntry removes both. The current record's ID lives in txtID.Text, which
 * save, delete and new-row defaults all read, and mTableDet is shared by loading, validation,
 * new-row defaults and closing. The conversion button fills the payment date, copies amounts,
 * saves and opens a printed report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsBebKat : FormTemplateEntry
    {
        /// <summary>
        /// Master-table wrapper; DoSaveEntry reloads it by the ID in txtID before each save, so it
        /// has to exist from construction on.
        /// </summary>
        DAL.DBBKatMastTable mTableMast;
        /// <summary>
        /// Lines of the current record; once DoNewEntry or DoLoadEntry has run, its Table is the
        /// grid's data source, which DoValidateEntry and grid_DefaultValuesNeeded rely on.
        /// </summary>
        DAL.DBBKatDetTable mTableDet;
        
        /// <summary>
        /// Passes 0, which SetControlPermissions treats as a new entry.
        /// </summary>
        public FormDetailsBebKat()
            : this(0)
        {
        }

        public FormDetailsBebKat(int aId)
            : base(aId)
        {
            InitializeComponent();

            // Any exception from Dispose, including on a field that is still null, is swallowed,
            // and the field ends up null either way.
            try { mTableMast.Dispose(); } catch { } finally { mTableMast = null; }
            try { mTableDet.Dispose(); } catch { } finally { mTableDet = null; }

            // Created here because DoSaveEntry only calls LoadById on it and never creates it.
            mTableMast = new DAL.DBBKatMastTable();
            mTableMast.LoadById(aId);

            // The column names given here are the keys that grid_DefaultValuesNeeded,
            // DoValidateEntry and DoSaveEntry read back, so renaming one means changing all of
            // them.
            Utilities.AddTextBoxToGrid(grid, true, false, "bkatdId", "Α/Α Γραμμής", "bkatdId");
            Utilities.AddTextBoxToGrid(grid, false, false, "bkatdMastId", "Α/Α", "bkatdMastId");
            Utilities.AddComboBoxToGrid(grid, false, true, "bkatdSynalId", "Συναλλασόμενος", "bkatdSynalId", "Onomateponymo", "synalmId", DAL.GetSynalList(true));
            Utilities.AddTextBoxToGrid(grid, false, true, "bkatdSxolio", "Σχόλιο", "bkatdSxolio");
            Utilities.AddComboBoxToGrid(grid, false, true, "bkatdTelosId", "Κωδ.Τέλους", "bkatdTelosId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_TELOS", true));
            Utilities.AddComboBoxToGrid(grid, false, true, "bkatdKaeId", "ΚΑΕ", "bkatdKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.Esoda, true));
            Utilities.AddComboBoxToGrid(grid, false, true, "bkatdKatigoriaId", "Κατηγορία", "bkatdKatigoriaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            Utilities.AddComboBoxToGrid(grid, false, true, "bkatdProelPistId", "Προεύλεση Πίστωσης", "bkatdProelPistId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PROEL_PIST", true));
            Utilities.AddCurrencyToGrid(grid, false, true, "bkatdPoso", "Ποσό", "bkatdPoso");
            Utilities.AddCurrencyToGrid(grid, true, true, "bkatdTameiakoPoso", "Ταμειακό Ποσό", "bkatdTameiakoPoso");
            Utilities.AddCheckBoxToGrid(grid, false, true, "bkatdProsfigi", "Προσφυγή", "bkatdProsfigi", "1", "0");
            Utilities.AddCheckBoxToGrid(grid, true, false, "bkatdEksoflithike", "Εξοφλήθηκε", "bkatdEksoflithike", "1", "0");
            
//          ERGASIA MHDENISMOY BASHS GIA KATCH BUG (EPEIDH DEN EXEI ARXIKOPOIHTHEI PTWXTIKO GRAMMWN)
            grid.DataSource = (DataTable)DAL.FetchDataTable<DAL.DBBKatDetRow>("bkatdId=0");
        }

        /// <summary>
        /// Delete current (or make preparations for creating a NEW if needed)
        /// </summary>
        /// <param name="calledByLoad">Coming from DoLoadEntry method?</param>
        /// <param name="calledByNew">Coming from New method?</param>
        /// <param name="calledByDelete">Coming from Delete method?</param>
        /// <returns>Success: TRUE, Failure: FALSE</returns>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // The new record takes the next master ID at once, so lines typed before the first
            // save already carry it as bkatdMastId.
            txtID.Text = DAL.GetNextID("bkatmast", "bkatmId").ToString();
            dtpHmerKataxorisis.Value = DateTime.Now;
            txtPerigrafi.Text = "";
            txtHmerPlir.Text = "";
            chkIsTameikosBK.Checked = false;

            // Fetching the line table for the new ID keeps mTableDet set for validation and
            // new-row defaults.
            mTableDet = DAL.GetBKatDetByID(Convert.ToInt32(txtID.Text));
            grid.DataSource = mTableDet.Table;

            return true;
        }

        /// <summary>
        /// Save current (or create a new with the current values)
        /// </summary>
        /// <param name="saveId">[out] The new ID</param>
        /// <returns>The status of the save</returns>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            // The ledger entries are made on the first save only, so saving a stored list again
            // doesn't post them twice.
            return DoSaveEntry(ref saveId, Id == 0);
        }
        
        protected Utilities.SaveStatus DoSaveEntry(ref int saveId, bool CreateArthro)
        {
            try
            {
                // Reloading by the ID in the box updates an existing record through its loaded
                // row; when nothing is found, a new row is built with the same ID.
                mTableMast.LoadById(Convert.ToInt32(txtID.Text));

                DAL.DBBKatMastRow drow = null;

                if (mTableMast.RowCount > 0)
                    drow = mTableMast[0];
                else
                    drow = new DAL.DBBKatMastRow();

//              FILL THE ROW
                drow.Id = Convert.ToInt32(txtID.Text);
                // Dates are stored as short-date strings, so their format follows the current
                // culture.
                drow.HmerSyntaxis = dtpHmerKataxorisis.Value.ToShortDateString();
                // An empty or unparsable payment date saves no payment date, also over a stored one.
                try { drow.HmerPlir =  Convert.ToDateTime(txtHmerPlir.Text).ToShortDateString(); }
                catch { drow.HmerPlir = null; }
                drow.Perigrafi = txtPerigrafi.Text;
                // The flag is kept as the character '1' or '0', which DoLoadEntry and
                // SetControlPermissions read back.
                if (chkIsTameikosBK.Checked == true)
                    drow.IsTameiakos = '1';
                else
                    drow.IsTameiakos = '0';

                mTableMast.Add(drow);

                // Every row of the table the grid shows becomes one line object, in table order.
                DataTable data = grid.DataSource as DataTable;
                List<DAL.DBBKatDetRow> detItems = new List<DAL.DBBKatDetRow>();
                DAL.DBBKatDetRow detItem = null;
                foreach (DataRow row in data.Rows)
                {
                    detItem = DAL.MapDataRowToItem<DAL.DBBKatDetRow>(row);
                    detItems.Add(detItem);
                }

                // The transaction is held in DAL.Transaction so the commit here, the rollback in
                // the catch and the reset in finally all reach the same object.
                DAL.Transaction = DAL.Connection.BeginTransaction();
                {
                    // The KAE rows behind the combo column go to the save, so that column's
                    // DataSource has to be a DataTable.
                    DataTable katKaeTable = (grid.Columns["bkatdKaeId"] as DataGridViewComboBoxColumn).DataSource as DataTable; 

                    // Both counters start at zero and are passed by ref to the save; nothing here
                    // reads them afterwards.
                    int lastArthroBudget = 0, lastArthroEispr = 0;
                    DAL.SaveBebaiotikoKatalogo(drow, detItems, katKaeTable, ref lastArthroBudget, ref lastArthroEispr, CreateArthro);

                    // Commit runs only after the whole save has returned; an exception from any
                    // step goes to the catch and rolls back instead.
                    DAL.Transaction.Commit();
                    saveId = drow.Id; return Utilities.SaveStatus.Success;
                }
            }
            catch (Exception ex)
            {
                // saveId is 0 on failure; btnTamKatalogos_Click checks the returned status rather
                // than this value.
                saveId = 0;
                // Rollback has its own try because an exception before BeginTransaction finds no
                // transaction open; its failure must not hide the original message.
                try { DAL.Transaction.Rollback(); } catch { }
                MessageBox.Show(ex.Message); return Utilities.SaveStatus.Failure;
            }
            finally
            {
                // Cleared on every path, so no later DAL call finds a transaction that was already
                // committed or rolled back.
                DAL.Transaction = null;
            }
        }

        /// <summary>
        /// Load the entry based on this By ID
        /// </summary>
        /// <returns>Success: TRUE, Failure: FALSE</returns>
        protected override bool DoLoadEntry(int id)
        {
            // Runs outside the try, so an exception here is not shown as a message; if it returns
            // null, the next line throws inside the try and the method reports it and returns
            // false.
            DAL.DBBKatMastRow drow = DAL.GetBKatMastByID(id);

            try
            {
                txtID.Text = drow.Id.ToString();
                // An unparsable creation date leaves the picker at its previous value.
                try { dtpHmerKataxorisis.Value = Convert.ToDateTime(drow.HmerSyntaxis); }
                catch { }
                txtPerigrafi.Text = drow.Perigrafi;
                
                // Only '1' ticks the box.
                if (drow.IsTameiakos == '1')
                    chkIsTameikosBK.Checked = true;
                else
                    chkIsTameikosBK.Checked = false;
                
                // A stored payment date that can't be parsed leaves the box empty, which the next
                // save stores as no payment date.
                try { txtHmerPlir.Text = Convert.ToDateTime(drow.HmerPlir).ToShortDateString(); }
                catch { txtHmerPlir.Text = ""; }
                
                // The previous line table is disposed before the grid is rebound to the lines of
                // the loaded ID.
                try { mTableDet.Dispose(); } catch { } finally { mTableDet = null; }
                mTableDet = DAL.GetBKatDetByID(drow.Id);
                grid.DataSource = mTableDet.Table;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Delete the current entry
        /// </summary>
        /// <returns>Success: TRUE, Failure: FALSE</returns>
        protected override bool DoDeleteEntry()
        {
            // Lines are deleted only when deleting the master reports success, and the result of
            // deleting the lines is not checked.
            if (DAL.DeleteEntryById("bkatmast", "bkatmId", Convert.ToInt32(txtID.Text)) == true)
            {
                DAL.DeleteEntryById("bkatdet", "bkatdMastId", Convert.ToInt32(txtID.Text));
                return true;
            }
            else
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφέι"); return false;
            }
        }

        /// <summary>
        /// Validate data before saving
        /// </summary>
        /// <returns>Success: TRUE, Failure: FALSE</returns>
        protected override bool DoValidateEntry()
        {
            // A description of only spaces counts as empty.
            if (txtPerigrafi.Text.Trim().Length == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε Περιγραφή Β.Καταλόγου");
                txtPerigrafi.Focus(); return false;
            }
            else if (mTableDet.Table.Rows.Count == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε γραμμές στον Β.Κατάλογο");
                grid.Focus(); return false;
            }
            else
            {
                // Lines are checked in table order and their fields in a fixed order; the first
                // missing value stops the check with a message naming that line's bkatdId. The
                // cash amount is not checked.
                try
                {
                    DataTable Tablee = mTableDet.Table;
                    foreach (DataRow dbkatdEachRow in Tablee.Rows)
                    {
                        if (DAL.CheckValue(dbkatdEachRow["bkatdSynalId"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει συναλλασόμενο", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                        else if (DAL.CheckValue(dbkatdEachRow["bkatdSxolio"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει σχόλιο", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                        else if (DAL.CheckValue(dbkatdEachRow["bkatdTelosId"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Κωδ.Τέλους", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                        else if (DAL.CheckValue(dbkatdEachRow["bkatdKaeId"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει ΚΑΕ", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                        else if (DAL.CheckValue(dbkatdEachRow["bkatdKatigoriaId"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Κατηγορία Εσόδου", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                        else if (DAL.CheckValue(dbkatdEachRow["bkatdProelPistId"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Προέλευση Πίστωσης", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                        else if (DAL.CheckValue(dbkatdEachRow["bkatdPoso"]) == false)
                        {
                            MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Ποσό", dbkatdEachRow["bkatdId"]));
                            return false;
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Register which corresponding control (TextBox, ComboBox, ListBox) each DB table field is associated with in
        /// the current form (called manually before DoLoadEntry() or automatically in Load event if it is not called before)
        /// </summary>
        protected override void RegisterControlsForValidation()
        {
            // Each registered control carries a Tag set in the designer that names its field, for
            // example BK.Perigrafi; the grid's Tag is bkatdet.
            RegisterControl(txtID);
            RegisterControl(dtpHmerKataxorisis);
            RegisterControl(txtPerigrafi);
            RegisterControl(txtHmerPlir);
            RegisterControl(chkIsTameikosBK);
            RegisterControl(grid);
        }

        /// <summary>
        /// Set the form permisions (works automatically with the permissions form)
        /// </summary>
        /// <param name="aId">if == 0 it is a new entry, else the is the curID</param>
        protected override void SetControlPermissions(int aId)
        {
            bool isTameiakos = false;

            // For an existing ID the first matching master row is read, and any flag other than
            // '0' counts as a cash list.
            if (aId > 0)
            {
                DAL.DBBKatMastRow selrow = DAL.FetchData<DAL.DBBKatMastRow>(String.Format("bkatmId={0}", aId))[0];
                isTameiakos = selrow.IsTameiakos != '0';
            }

            // For a cash list the conversion button is disabled and the second and third flags
            // passed to the template are false; a new entry with aId 0 gets them true.
            btnTamKatalogos.Enabled = !isTameiakos;
            SetButtonVisibility(true, !isTameiakos, !isTameiakos, false, true);
        }

        /// <summary>
        /// Wired to Load in the designer; it does nothing.
        /// </summary>
        protected void FormDetailsBebKat_Load(object sender, EventArgs e)
        {
        }

        private void FormDetailsBebKat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Frees the line table when the form closes.
            try { mTableDet.Dispose(); } catch { } finally { mTableDet = null; }
        }


        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            int rowCount = 1;
            // The next line number is worked out for each new grid row from the current table and
            // the stored lines, replacing the starting value of 1.
            rowCount = DAL.GetNextGridId(mTableDet.Table, "bkatdet", "bkatdId");

            try
            {
                // Only empty cells are filled, so values a row already has are kept. The flags get
                // '0', matching the unchecked value given to the check box columns, and the combo
                // IDs start at 0.
                if (e.Row.Cells["bkatdId"].Value == null)
                    e.Row.Cells["bkatdId"].Value = rowCount;
                // Links the new line to the master ID shown in txtID.
                if (e.Row.Cells["bkatdMastId"].Value == null)
                    e.Row.Cells["bkatdMastId"].Value = txtID.Text;
                if (e.Row.Cells["bkatdSynalId"].Value == null)
                    e.Row.Cells["bkatdSynalId"].Value = 0;
                if (e.Row.Cells["bkatdSxolio"].Value == null)
                    e.Row.Cells["bkatdSxolio"].Value = "";
                if (e.Row.Cells["bkatdTelosId"].Value == null)
                    e.Row.Cells["bkatdTelosId"].Value = 0;
                if (e.Row.Cells["bkatdKaeId"].Value == null)
                    e.Row.Cells["bkatdKaeId"].Value = 0;
                if (e.Row.Cells["bkatdKatigoriaId"].Value == null)
                    e.Row.Cells["bkatdKatigoriaId"].Value = 0;
                if (e.Row.Cells["bkatdProelPistId"].Value == null)
                    e.Row.Cells["bkatdProelPistId"].Value = 0;
                if (e.Row.Cells["bkatdPoso"].Value == null)
                    e.Row.Cells["bkatdPoso"].Value = 0.0;
                if (e.Row.Cells["bkatdTameiakoPoso"].Value == null)
                    e.Row.Cells["bkatdTameiakoPoso"].Value = 0.0;
                if (e.Row.Cells["bkatdProsfigi"].Value == null)
                    e.Row.Cells["bkatdProsfigi"].Value = '0';
                if (e.Row.Cells["bkatdEksoflithike"].Value == null)
                    e.Row.Cells["bkatdEksoflithike"].Value = '0';
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnTamKatalogos_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes.
            DialogResult mbResult = MessageBox.Show("Θέλετε να μετατραπεί σε Ταμειακό Κατάλογο;", "Μετατροπή σε Ταμειακό Κατάλογο", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (mbResult == DialogResult.Yes)
            {
                try
                {
                    // The payment date is set to the creation date plus 60 days, then parsed back
                    // and compared with that sum. If the dates differ, focus stays on the box, and
                    // a parse failure goes to the catch.
                    txtHmerPlir.Text = dtpHmerKataxorisis.Value.AddDays(60).ToShortDateString();
                    DateTime dtPlir = Convert.ToDateTime(txtHmerPlir.Text);

                    if (dtpHmerKataxorisis.Value.AddDays(60).ToShortDateString() != dtPlir.ToShortDateString())
                    {
                        MessageBox.Show("Η Ημ/νία Ταμειακή Βεβαίωσης πρέπει να είναι +60 ημέρες από την Ημ/νία Δημιουργίας");
                        txtHmerPlir.Focus();
                    }
                    else
                    {
                        // Ticked before saving, so the saved flag is '1'.
                        chkIsTameikosBK.Checked = true;

                        DataTable bkatdetData = grid.DataSource as DataTable;
                        foreach (DataRow eachbkatdetrow in bkatdetData.Rows)
                        {
                            // Each line's cash amount is set equal to its amount, so the saved
                            // cash list carries the full amounts.
                            eachbkatdetrow["bkatdTameiakoPoso"] = eachbkatdetrow["bkatdPoso"];
                        }

                        int newId = 0;
                        // Saves with CreateArthro false, so conversion to a cash list writes no
                        // new accounting entries; a failed save, whose error was shown, converts
                        // nothing: the box is unticked again and no report opens.
                        if (DoSaveEntry(ref newId, false) != Utilities.SaveStatus.Success)
                        {
                            chkIsTameikosBK.Checked = false;
                            return;
                        }

                        // The report file is registered under a key and then looked up by that
                        // same key; mVAR and mLINES are passed as they stand.
                        mReports.Clear();
                        mReports.Add("Χρηματικός Κατάλογος", "ReportXrimatikosKatalogos.htm");
                        FormPrintReport form = new FormPrintReport(mReports["Χρηματικός Κατάλογος"], mVAR, mLINES);
                        form.MdiParent = this.MdiParent; form.Show();

                        // Setting Id after the save points the form at the saved record.
                        Id = newId;
                    }
                }
                catch
                {
                    // Any exception in the try, not only a bad date, shows this message.
                    MessageBox.Show("Δεν έχετε συμπληρώσει Ημ/νία Ταμειακή Βεβαίωσης");
                    txtHmerPlir.Focus();
                }
            }
        }
    }
}
