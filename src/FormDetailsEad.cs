/*
 * Edits one master record with its detail lines: header fields in text boxes and a status combo,
 * and the lines as rows of a DataTable bound to the grid, with eaddMastId linking each line to its
 * master. The overrides are hooks of FormTemplateEntry; they share the grid's DataTable, the
 * combo's selected DataRowView and the finalized field set by DoLoadEntry or DoNewEntry.
 * DoValidateEntry checks required fields, a lock on finalized records, and per-KAE totals against
 * DAL.KAESummary. DoSaveEntry then writes master and lines inside DAL.Transaction, and for status
 * value 2 first adds a ledger movement with two entries per line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ObriTix;

namespace ObriTix
{
    public class FormDetailsEad : FormTemplateEntry
    {
        /// <summary>
        /// Holds the char code of the loaded master's Finalized flag ('0' is 48, '1' is 49).
        /// DoNewEntry sets it to plain 0, which never equals '1', so a new record counts as not
        /// finalized in DoValidateEntry.
        /// </summary>
        private int finalized;

        public FormDetailsEad() : this(0) { }

        /// <summary>
        /// aId 0 means a new record; the grid is still filled by a query on eaddMastId=0.
        /// </summary>
        public FormDetailsEad(int aId) : base(aId)
        {
            InitializeComponent();

            mReports.Add("Έκθεση Ανάληψης Δαπάνης", "ReportEAD.htm");

            #region Βάζουμε Default τιμές στα control
            // DisplayMember and ValueMember are set before DataSource, so the combo binds once
            // with the right columns. SelectedValue is then genvId, and the genvValue column of
            // the selected row drives the finalize and posting rules.
            cbxStatus.DisplayMember = "genvTitle";
            cbxStatus.ValueMember = "genvId";
            cbxStatus.DataSource = DAL.GetVariablesByCategory("KAT_DAP_STATUS", true);

            // Setting index 0 throws on an empty list; that failure is swallowed and the combo
            // stays unselected. DoValidateEntry rejects index 0, so the first item counts as "no
            // status chosen".
            try
            {
                cbxStatus.SelectedIndex = 0;
            }
            catch { }
            #endregion

            #region Ορίζουμε τα Columns του Grid
            Utilities.AddTextBoxToGrid(grid, true, false, "eaddId", "Α/Α Γραμμής", "eaddId");
            Utilities.AddTextBoxToGrid(grid, false, false, "eaddMastId", "Α/Α", "eaddMastId");
            // This column's DataSource table is read back in DoSaveEntry to look up kaemName for
            // each line. Its first item also supplies the default KAE in grid_DefaultValuesNeeded.
            Utilities.AddComboBoxToGrid(grid, false, true, "eaddKaeId", "ΚΑΕ", "eaddKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.Eksoda, true));
            Utilities.AddComboBoxToGrid(grid, false, true, "eaddKatigoriaId", "Κατηγορία", "eaddKatigoriaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            Utilities.AddComboBoxToGrid(grid, false, true, "eaddProelPistId", "Προεύλεση Πίστωσης", "eaddProelPistId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PROEL_PIST", true));
            Utilities.AddTextBoxToGrid(grid, false, true, "eaddPerigrafi", "Περιγραφή", "eaddPerigrafi");
            Utilities.AddCurrencyToGrid(grid, false, true, "eaddPosoDap", "Ποσό", "eaddPosoDap");
            #endregion
            //Φορτώνουμε την grid με τις γραμμές εκείνες που έχουν Master το συγκεκρμένο master id
            //Χρησιμοποιούμε τον generic Fetch του DAL με DBEadDetRow 
            grid.DataSource = DAL.FetchDataTable<DAL.DBEadDetRow>(string.Format("eaddMastId={0}", aId));
            SetButtonVisibility(true, true, (aId != 0), true, true);
        }


        /// <summary>
        /// Takes the next free id from eadmast and binds the grid to the lines for that id. Those
        /// lines are presumably none, which leaves an empty table with the detail schema for new
        /// rows.
        /// </summary>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            finalized = 0;
            //Νέο Id
            txtID.Text = DAL.GetNextID("eadmast", "eadmId").ToString();
            //Βάζουμε δεδομένα
            dtpHmerAitisis.Value = DateTime.Now;
            txtPerigrafi.Text = "";
            txtHmerEgkrisis.Text = "";
            txtYpiresia.Text = "";

            try
            {
                cbxStatus.SelectedIndex = 0;
            }
            catch { }

            grid.DataSource = DAL.GetEadDetByMastId(Convert.ToInt32(txtID.Text));


            return true;
        }


        /// <summary>
        /// Master fields are built from the controls, and the ledger movement is built when status
        /// value is 2. All saves run before the single Commit. Any exception, including a missing
        /// ledger account, goes to the catch: it rolls back, sets saveId to 0 and reports Failure.
        /// </summary>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            Utilities.SaveStatus status;

            try
            {
                //Ξεκινάμε ένα transaction γιατί χρησιμοποιούμε άνω των 1 πινάκων
                DAL.Transaction = DAL.Connection.BeginTransaction();


                #region τιμές & έλεγχο master
                //Melos Master
                DAL.DBEadMastRow master = new DAL.DBEadMastRow();
                master.Id = Convert.ToInt32(txtID.Text);
                master.HmerAitimatos = dtpHmerAitisis.Value;
                // An empty or unparsable approval date is stored as null. For status value 2,
                // DoValidateEntry has already required a parsable date, so the ledger date below
                // is not null.
                try
                {
                    master.HmerEgkrisis = Convert.ToDateTime(txtHmerEgkrisis.Text);
                    
                }
                catch
                {
                    master.HmerEgkrisis = null;
                }
                master.Perigrafi = txtPerigrafi.Text;
                master.StatusId = Convert.ToInt32(cbxStatus.SelectedValue);

                // row is null when nothing is selected, and genvValue may be DBNull; both cases
                // fall into the catch and give 0.
                DataRowView row = cbxStatus.SelectedItem as DataRowView;
                int statusValue;
                try
                {
                    statusValue = Convert.ToInt32(row.Row["genvValue"]);
                }
                catch
                {
                    statusValue = 0;
                }

                // Both status values 1 and 2 lock the record. SetControlPermissions later disables
                // editing, and DoValidateEntry refuses further saves.
                if ((statusValue == 1) || (statusValue == 2))
                {
                    master.Finalized = '1';
                }
                else master.Finalized = '0';

                master.Ypiresia = txtYpiresia.Text;
                #endregion

                #region Λογιστική Κίνηση (αν η κατάσταση είναι εγκριθείσα)
                DataTable dt = grid.DataSource as DataTable;

                // Only status value 2 posts to the ledger. The movement master points back to this
                // record through its TableName and Id.
                if (statusValue==2)
                {
                    DAL.DBLogMoveDetRow move = null;
                    DAL.DBLogMoveMastRow mmast = new DAL.DBLogMoveMastRow();
                    List<DAL.DBLogMoveDetRow> mdet = new List<DAL.DBLogMoveDetRow>();
                    
                    // Ids for the ledger lines are taken once and then incremented in memory. Two
                    // lines in the grid starting from 50 give entries 50 and 51 for the first line
                    // and 52 and 53 for the second.
                    int detpId = DAL.GetNextID("logmovedet", "logmdId");
                    mmast.Id = DAL.GetNextID("logmovemast", "logmmId");
                    mmast.HmerKataxorisis = master.HmerEgkrisis;
                    mmast.EidosParastId = 1;
                    mmast.Aitiologia = txtPerigrafi.Text;
                    mmast.SyntomiAitiologia = txtPerigrafi.Text;
                    mmast.OnomaPinakaDL = master.TableName;
                    mmast.PinakasDLId = master.Id;
                    mmast.AAParast = 0;

                    // Κωδικός ΚΑΕ (String) από ΚΑΕ Master Id
                    DataTable kae = (grid.Columns["eaddKaeId"] as DataGridViewComboBoxColumn).DataSource as DataTable;
                    DataRow kaerow;
                    string kwdikosKae;

                    // Each remaining grid line yields a credit entry on account 02.10.<code> and a
                    // debit entry of the same amount on 02.21.<code>. The movement therefore
                    // balances line by line.
                    foreach (DataRow drKae in dt.Rows)
                    {
                        // A line deleted in the grid is not posted.
                        if (drKae.RowState == DataRowState.Deleted)
                            continue;
                        // kaemName uses '-' as separator while ledger codes use '.'; a name of
                        // "60-01" becomes account 02.10.60.01.
                        kaerow = DAL.GetKaeMastByProMastId(Convert.ToInt32(drKae["eaddKaeId"]), kae);
                        kwdikosKae = kaerow["kaemName"].ToString().Replace('-', '.');

                        #region Οφειλή
                        move = new DAL.DBLogMoveDetRow();
                        move.Id = detpId;
                        move.MastId = mmast.Id;
                        move.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("02.10.{0}", kwdikosKae));

                        move.PosoXreosi = 0;
                        move.PosoPistosi = Convert.ToDouble(drKae["eaddPosoDap"]);
                        move.SyntomiAitiologia = txtPerigrafi.Text;
                        move.Aitiologia = txtPerigrafi.Text;
                        detpId++;

                        mdet.Add(move);

                        // A LogaId of 0 means no account with that code; the throw aborts the
                        // whole save through the rollback in the catch.
                        if (move.LogaId == 0)
                        {
                            throw new Exception(string.Format("Ο Λογ.Λογιστικής 02.10.{0} δεν βρέθηκε", kwdikosKae));
                        }
                        #endregion

                        #region Απαίτηση
                        move = new DAL.DBLogMoveDetRow();
                        move.Id = detpId;
                        move.MastId = mmast.Id;
                        move.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("02.21.{0}", kwdikosKae));

                        move.PosoXreosi = Convert.ToDouble(drKae["eaddPosoDap"]);
                        move.PosoPistosi = 0;
                        move.SyntomiAitiologia = txtPerigrafi.Text;
                        move.Aitiologia = txtPerigrafi.Text;
                        detpId++;

                        mdet.Add(move);

                        if (move.LogaId == 0)
                        {
                            throw new Exception(string.Format("Ο Λογ.Λογιστικής 02.21.{0} δεν βρέθηκε", kwdikosKae));
                        }
                        #endregion
                    }

                    // The ledger master is saved before its entries, and both are saved before the
                    // EAD master and lines, all ahead of Commit.
                    DAL.SaveData<DAL.DBLogMoveMastRow>(mmast);
                    DAL.SaveData<DAL.DBLogMoveDetRow>(mdet);
                }

                #endregion

                DAL.SaveData<DAL.DBEadMastRow>(master);
                // The whole DataTable is passed, so added, edited and deleted grid rows are all
                // handed to DAL.SaveData.
                DAL.SaveData<DAL.DBEadDetRow>(dt);

                DAL.Transaction.Commit();
                status = Utilities.SaveStatus.Success;
                saveId = master.Id;
                statusValue = master.Finalized;

                if (status == Utilities.SaveStatus.Success)
                {
                    // The report opens only after Commit, using the path registered in the
                    // constructor and the base class's mVAR and mLINES.
                    FormPrintReport frm = new FormPrintReport(mReports["Έκθεση Ανάληψης Δαπάνης"], mVAR, mLINES);
                    frm.MdiParent = MdiParent;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                // Rollback sits in its own try because the failure may have happened before or
                // after the transaction began or ended.
                saveId = 0;
                try
                {
                    DAL.Transaction.Rollback();
                }
                catch { }
                status = Utilities.SaveStatus.Failure;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The shared DAL.Transaction is cleared on every path, success or failure.
                DAL.Transaction = null;
            }

            return status;
        }


        /// <summary>
        /// An id with no stored row makes list[0] throw; the catch shows the message and returns
        /// false.
        /// </summary>
        protected override bool DoLoadEntry(int id)
        {
            try
            {
                List<DAL.DBEadMastRow> list = DAL.FetchData<DAL.DBEadMastRow>(string.Format("eadmId={0}", id));
                finalized = list[0].Finalized;

                txtID.Text = list[0].Id.ToString();
                dtpHmerAitisis.Value = Convert.ToDateTime(list[0].HmerAitimatos);
                txtPerigrafi.Text = list[0].Perigrafi;
                txtYpiresia.Text = list[0].Ypiresia;

                // The catch covers a stored approval date that Convert cannot turn into a
                // DateTime, leaving the box empty.
                try
                {
                    txtHmerEgkrisis.Text =Convert.ToDateTime(list[0].HmerEgkrisis).ToShortDateString();
                }
                catch
                {
                    txtHmerEgkrisis.Text = "";
                }

                // Selects the combo item whose genvId equals the stored StatusId.
                cbxStatus.SelectedValue = list[0].StatusId;

                DataTable dt = DAL.GetEadDetByMastId(Convert.ToInt32(txtID.Text));
                grid.DataSource = dt;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }


        /// <summary>
        /// Detail lines are deleted only when the master delete reports success. A missing master
        /// leaves both tables untouched and shows a message.
        /// </summary>
        protected override bool DoDeleteEntry()
        {
            if (DAL.DeleteEntryById("eadmast", "eadmId", Convert.ToInt32(this.txtID.Text)))
            {
                DAL.DeleteEntryById("eaddet", "eaddMastId", Convert.ToInt32(this.txtID.Text));
                return true;
            }
            else
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφέι");
                return false;
            }
        }


        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, focusing the offending
        /// control where there is one. The finalized checks use the flag loaded from the database,
        /// while statusValue comes from the current combo selection.
        /// </summary>
        protected override bool DoValidateEntry()
        {

            DataRowView row = cbxStatus.SelectedItem as DataRowView;
            int statusValue;
            try
            {
                statusValue = Convert.ToInt32(row.Row["genvValue"]);
            }
            catch
            {
                statusValue = 0;
            }

            // Approving requires a parsable approval date, since DoSaveEntry uses it as the ledger
            // movement date.
            if (statusValue == 2)
            {
                try
                {
                    Convert.ToDateTime(txtHmerEgkrisis.Text);
                }
                catch
                {
                    txtHmerEgkrisis.Focus();
                    MessageBox.Show("Εισάγετε σωστή Ημ/νία έγκρισης");
                    return false;
                }
            }

            // A stored record is finalized ('1') with status value 1 (rejected) or 2 (approved).
            if (finalized == '1' && statusValue == 1)
            {
                MessageBox.Show("Η ΕΑΔ έχει απορριφθεί. Η καταχώρηση δεν θα συνεχιστεί");
                return false;
            }
            
            // Reached for any finalized record not caught above. This includes one stored with
            // status value 2, whatever status is now selected.
            if (finalized == '1')
            {
                MessageBox.Show("Η ΕΑΔ έχει ήδη εγκριθεί. Η καταχώρηση δεν θα συνεχιστεί");
                return false;
            }

            if (txtYpiresia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε Υπηρεσία ΕΑΔ");
                txtYpiresia.Focus();
                return false;
            }

            if (txtPerigrafi.Text.Trim().Length == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε Περιγραφή ΕΑΔ");
                txtPerigrafi.Focus();
                return false;
            }

            // Index 0 is the first combo item, treated as an empty choice.
            if (cbxStatus.SelectedIndex==0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Κατάσταση ΕΑΔ");
                cbxStatus.Focus();
                return false;
            }

            try
            {
                if (txtHmerEgkrisis.Text.Length > 0)
                {
                    Convert.ToDateTime(txtHmerEgkrisis.Text).ToShortDateString();
                }
            }
            catch
            {
                MessageBox.Show("Η Ημ/νία Έγκρισης δεν είναι στη σωστή μορφή");
                txtHmerEgkrisis.Focus();
                return false;
            }

            // Any exception in this block is reported with the empty-table message and fails
            // validation. That includes a missing DataTable, a DBNull amount or KAE id in the
            // sums, or a failure in the budget lookup.
            try
            {
                DataTable dt = grid.DataSource as DataTable;
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Ο Πίνακας Γραμμών ΕΑΔ είναι κενός");
                    grid.Focus();
                    return false;
                }
                // Sums amounts per KAE id before the per-field checks run. Lines (KAE 5, 100),
                // (KAE 5, 50) and (KAE 7, 30) give {5: 150, 7: 30}.
                Dictionary<int, double> dictKae = new Dictionary<int, double>();
                double d = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // A line deleted in the grid is deleted by the save and has no fields to check.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    d = Convert.ToDouble(dr["eaddPosoDap"]);
                    if (dictKae.ContainsKey(Convert.ToInt32(dr["eaddKaeId"])))
                    {
                        d += Convert.ToDouble(dictKae[Convert.ToInt32(dr["eaddKaeId"])]);
                    }
                    dictKae[Convert.ToInt32(dr["eaddKaeId"])] = d;

                    if (!DAL.CheckValue (dr["eaddKaeId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει ΚΑΕ", dr["eaddId"]));
                        return false;
                    }
                    if (!DAL.CheckValue (dr["eaddKatigoriaId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Κατηγορία", dr["eaddId"]));
                        return false;
                    }
                    if (!DAL.CheckValue(dr["eaddProelPistId"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Προέλευση Πίστωσης", dr["eaddId"]));
                        return false;
                    }
                    if (!DAL.CheckValue (dr["eaddPerigrafi"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Περιγραφή", dr["eaddId"]));
                        return false;
                    }
                    if (!DAL.CheckValue (dr["eaddPosoDap"]))
                    {
                        MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Ποσό Δαπάνης", dr["eaddId"]));
                        return false;
                    }
                }

                double kaeSumm;
                // Each KAE total must not exceed the figure DAL.KAESummary returns for this record
                // and KAE. A summary of 120 against a total of 150 gives diff -30 and rejects the
                // save; equal values pass.
                foreach (KeyValuePair<int, double> data in dictKae)
                {
                    kaeSumm = DAL.KAESummary(Convert.ToInt32(txtID.Text), data.Key.ToString());

                    double diff = kaeSumm - data.Value;
                    if (diff < 0)
                    {
                        MessageBox.Show(string.Format("Το ποσό για το ΚΑΕ: {0} είναι εκτός του εγκριθέν προυπολογισμού", DAL.GetKaeTitle(data.Key)));
                        return false;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Ο Πίνακας Γραμμών ΕΑΔ είναι κενός");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Registers each data-entry control with the base class, the detail grid included.
        /// </summary>
        protected override void RegisterControlsForValidation()
        {
            RegisterControl(this.txtID);
            RegisterControl(this.dtpHmerAitisis);
            RegisterControl(this.txtPerigrafi);
            RegisterControl(this.txtHmerEgkrisis);
            RegisterControl(this.cbxStatus);
            RegisterControl(this.txtYpiresia);
            RegisterControl(this.grid);

        }



        /// <summary>
        /// A new id with no stored master makes the [0] index throw; the catch leaves the controls
        /// as they are. txtID is also ReadOnly from the designer, so enabling it here never makes
        /// the id editable.
        /// </summary>
        protected override void SetControlPermissions(int aId)
        {
            //Να προχωρήσει αν έχουμε εγγραφή
            try
            {
                bool enable;
                //Ελέγχουμε αν είναι οριστικοποιημένη η αναθεώρηση
                DAL.DBEadMastRow master = DAL.FetchData<DAL.DBEadMastRow>(string.Format("eadmId={0}", aId))[0];

                if (master.Finalized == '0')
                {
                    enable = true;
                }
                else enable = false;

                this.txtID.Enabled = enable;
                this.txtHmerEgkrisis.Enabled = enable;
                this.txtPerigrafi.Enabled = enable;
                this.txtYpiresia.Enabled = enable;
                this.cbxStatus.Enabled = enable;
                this.dtpHmerAitisis.Enabled = enable;

                this.grid.ReadOnly = !enable;
                this.grid.AllowUserToAddRows = enable;
                this.grid.AllowUserToDeleteRows = enable;

                // Edit and delete buttons follow the lock, so a finalized record can only be
                // viewed.
                SetButtonVisibility(true, enable, (enable && master.Id != 0), true, true);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Fills only the cells of a new grid row that are still null. GetNextGridId receives the
        /// bound DataTable, so ids for rows not yet saved can be taken into account.
        /// </summary>
        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            int eId = 1;

            //Datatable (το πραγματικό τροφοδοτικό της Datagridview)
            DataTable dt = grid.DataSource as DataTable;

            //Next Id
            eId = DAL.GetNextGridId(dt, "eaddet", "eaddId");

            try
            {
                #region Default Values for dtgrid columns
                if (e.Row.Cells["eaddId"].Value == null)
                {
                    e.Row.Cells["eaddId"].Value = eId;
                }
                if (e.Row.Cells["eaddMastId"].Value == null)
                {
                    // The master id is copied from the text box as a string.
                    e.Row.Cells["eaddMastId"].Value = txtID.Text;
                }
                if (e.Row.Cells["eaddKaeId"].Value == null)
                {
                    // Each combo cell defaults to the first column of its first list item, which
                    // assumes that column holds the stored id. An empty list makes Items[0] throw,
                    // and the catch below shows the message.
                    DataGridViewComboBoxCell cell = e.Row.Cells["eaddKaeId"] as DataGridViewComboBoxCell;
                    DataRowView row =cell.Items[0] as DataRowView; 
                    e.Row.Cells["eaddKaeId"].Value = row[0];
                }
                if (e.Row.Cells["eaddKatigoriaId"].Value == null)
                {
                    DataGridViewComboBoxCell cell = e.Row.Cells["eaddKatigoriaId"] as DataGridViewComboBoxCell;
                    DataRowView row = cell.Items[0] as DataRowView;
                    e.Row.Cells["eaddKatigoriaId"].Value =row[0];
                }
                if (e.Row.Cells["eaddProelPistId"].Value == null)
                {
                    DataGridViewComboBoxCell cell = e.Row.Cells["eaddProelPistId"] as DataGridViewComboBoxCell;
                    DataRowView row = cell.Items[0] as DataRowView;
                    e.Row.Cells["eaddProelPistId"].Value = row[0];
                }
                if (e.Row.Cells["eaddPerigrafi"].Value == null)
                {
                    e.Row.Cells["eaddPerigrafi"].Value = "";
                }
                if (e.Row.Cells["eaddPosoDap"].Value == null)
                {
                    e.Row.Cells["eaddPosoDap"].Value = 0d;
                }
                #endregion
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region Generated By Windows Forms 2010
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the controls inside the base class's gbxDetails group and wires
        /// grid_DefaultValuesNeeded. The grid is anchored on all four sides, so it resizes with the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cbxStatus = new System.Windows.Forms.ComboBox();
            this.txtHmerEgkrisis = new System.Windows.Forms.TextBox();
            this.txtPerigrafi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpHmerAitisis = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtYpiresia = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.cbxStatus);
            this.gbxDetails.Controls.Add(this.txtHmerEgkrisis);
            this.gbxDetails.Controls.Add(this.txtPerigrafi);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.dtpHmerAitisis);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.txtYpiresia);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.grid);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(0, 172);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(518, 211);
            this.grid.TabIndex = 12;
            this.grid.Tag = "eaddet";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // cbxStatus
            // 
            this.cbxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStatus.FormattingEnabled = true;
            this.cbxStatus.Location = new System.Drawing.Point(112, 119);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Size = new System.Drawing.Size(200, 21);
            this.cbxStatus.TabIndex = 9;
            this.cbxStatus.Tag = "Ead.Katastasi";
            // 
            // txtHmerEgkrisis
            // 
            this.txtHmerEgkrisis.Location = new System.Drawing.Point(112, 146);
            this.txtHmerEgkrisis.Name = "txtHmerEgkrisis";
            this.txtHmerEgkrisis.Size = new System.Drawing.Size(100, 20);
            this.txtHmerEgkrisis.TabIndex = 11;
            this.txtHmerEgkrisis.Tag = "Ead.HmerEgkrisis";
            // 
            // txtPerigrafi
            // 
            this.txtPerigrafi.Location = new System.Drawing.Point(112, 93);
            this.txtPerigrafi.Name = "txtPerigrafi";
            this.txtPerigrafi.Size = new System.Drawing.Size(200, 20);
            this.txtPerigrafi.TabIndex = 7;
            this.txtPerigrafi.Tag = "Ead.Perigrafi";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Περιγραφή:";
            // 
            // dtpHmerAitisis
            // 
            this.dtpHmerAitisis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerAitisis.Location = new System.Drawing.Point(112, 41);
            this.dtpHmerAitisis.Name = "dtpHmerAitisis";
            this.dtpHmerAitisis.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerAitisis.TabIndex = 3;
            this.dtpHmerAitisis.Tag = "Ead.HmerAitimatos";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Ημ/νία Έγκρισης:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Κατάσταση:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ημ/νία Αιτήματος:";
            // 
            // txtYpiresia
            // 
            this.txtYpiresia.Location = new System.Drawing.Point(112, 67);
            this.txtYpiresia.Name = "txtYpiresia";
            this.txtYpiresia.Size = new System.Drawing.Size(200, 20);
            this.txtYpiresia.TabIndex = 5;
            this.txtYpiresia.Tag = "Ead.Ypiresia";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Υπηρεσία:";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(112, 15);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Tag = "Ead.Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α Ε.Α.Δ.:";
            // 
            // FormDetailsEad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsEad";
            this.Text = "Έκθεση Ανάληψης Δαπάνης";
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Bound to a DataTable of detail rows; DoSaveEntry and DoValidateEntry read that table
        /// back through grid.DataSource.
        /// </summary>
        private DataGridView grid;
        private ComboBox cbxStatus;
        private TextBox txtHmerEgkrisis;
        private TextBox txtPerigrafi;
        private Label label4;
        private DateTimePicker dtpHmerAitisis;
        private Label label5;
        private Label label6;
        private Label label3;
        private TextBox txtYpiresia;
        private Label label2;
        private TextBox txtID;
        private Label label1;
        #endregion
    }
}
