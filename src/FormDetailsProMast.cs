/*
 * Edits the promast budget rows in a grid and approves them. SetControlPermissions locks the form,
 * the grid and the approval button once any stored row has an approved amount above zero. The
 * approval handler copies each initial amount into its approved amount and builds one accounting
 * master with two detail lines for each positive amount. It then saves the budget rows and the
 * entry in one DAL transaction. Ordinary saves send only the table's changed rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsProMast : FormTemplateEntry
    {
        #region Constructors

        public FormDetailsProMast()
        {
            InitializeComponent();

            Utilities.AddTextBoxToGrid(grid, true, true, "promId", "Α/Α", "promId");
            Utilities.AddComboBoxToGrid(grid, false, true, "promKaeId", "ΚΑΕ", "promKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList());
            Utilities.AddCheckBoxToGrid(grid, false, true, "promSxedio", "Έίναι στο Σχέδιο", "promSxedio", "1", "0");
            Utilities.AddCheckBoxToGrid(grid, false, true, "promKinisi", "Κινείται", "promKinisi", "1", "0");
            Utilities.AddDateTimePickerToGrid(grid, false, true, "promHmerSyntaxis", "Ημ/νία Σύνταξης", "promHmerSyntaxis");
            Utilities.AddCurrencyToGrid(grid, false, true, "promArxikoPoso", "Αρχικό Ποσό", "promArxikoPoso");
            // The third argument, true for every other column, here follows DAL.IsAdmin.
            Utilities.AddCurrencyToGrid(grid, false, DAL.IsAdmin, "promEgkrisiPoso", "Ποσό Έγκρισης", "promEgkrisiPoso");

            DataTable dt = DAL.FetchDataTable<DAL.DBProMastRow>();
            grid.DataSource = dt;
        }

        #endregion Constructors

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no index, no DataRow is created. Focus moves to the last grid row, which is the
        /// new-row line when user adding is allowed, and DefaultValuesNeeded then fills the id.
        /// </summary>
        private void AddRow() { AddRow(-1); }
        private void AddRow(int index)
        {
            try
            {
                DataTable dt = grid.DataSource as DataTable;
                if (dt == null) return;
                if (index < 0)
                {
                    // Set FOCUS 
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["promKaeId"];
                }
                else
                {
                    // A non-negative index inserts a real row at that position, carrying the next
                    // promId, and focuses its KAE cell.
                    DataRow newrow = dt.NewRow();

                    newrow["promId"] = DAL.GetNextGridId(dt, "promast", "promId");

                    dt.Rows.InsertAt(newrow, index);
                    grid.DataSource = dt;
                    // Set FOCUS 
                    grid.CurrentCell = grid.Rows[index].Cells["promKaeId"];
                }
                grid.CurrentCell.Selected = true;
                // Editing starts immediately on the focused cell, with its content selected.
                grid.BeginEdit(true);
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            if (calledByLoad || calledByDelete) return true;
            try
            {
                // AddRow() only places the cursor; the row itself appears when the user types into
                // the new-row line.
                AddRow();
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            saveId = 0;
            Utilities.SaveStatus retValue = Utilities.SaveStatus.NoSaveNeeded;

            try
            {
                DAL.Transaction = DAL.Connection.BeginTransaction();

                // GetChanges keeps only added, modified and deleted rows, so unchanged rows are
                // not sent.
                DataTable dt = (grid.DataSource as DataTable).GetChanges();
                DAL.SaveData<DAL.DBProMastRow>(dt);

                DAL.Transaction.Commit();
                retValue = Utilities.SaveStatus.Success;
            }
            catch (Exception ex)
            {
                try { DAL.Transaction.Rollback(); } catch { /* noop */ }
                retValue = Utilities.SaveStatus.Failure;
                MessageBox.Show(ex.Message);
            }
            finally { DAL.Transaction = null; }

            return retValue;
        }

        protected override bool DoDeleteEntry()
        {
            Int32 id = 0;
            DataTable dt = grid.DataSource as DataTable;

            // Unsaved Added rows are only removed from the grid, and no database call is made.
            if (dt.Rows[grid.SelectedCells[0].RowIndex].RowState == DataRowState.Added)
            {
                grid.Rows.RemoveAt(grid.SelectedCells[0].RowIndex);
                grid.Refresh();
                return true;
            }

            // αν είναιςε κατάσταση εισαγωγής, τότε δεν έχει καλυφθεί το Id
            try { id = Convert.ToInt32(dt.Rows[grid.SelectedCells[0].RowIndex]["promId"]); }
            catch { /* noop */ }

            // The id stays 0 when the field is empty or cannot be converted.
            if (id <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }
            // The result is returned directly; this form does not refetch the table afterwards.
            return DAL.DeleteEntryById("promast", "promId", id);
        }

        protected override bool DoValidateEntry()
        {
            // No checks apply here, so any grid content passes validation.
            return true;
        }

        protected override void RegisterControlsForValidation()
        {
            RegisterControl(grid);
        }

        protected override void SetControlPermissions(int aId)
        {
            // Αν ο προϋπολογισμός είναι εγκεκριμένος τότε δεν πρέπει να είναι δυνατή καμία επεξεργασία ειτε των προϋπολογισμών καθαυτών
            // είτε της διαχείρισης των δεδομένων τους.
            try
            {
                // The filter asks for at most one approved row (rownum <= 1). An empty list
                // enables editing, while one row or a null result disables it: buttons are hidden,
                // the grid turns read-only and approval is blocked.
                List<DAL.DBProMastRow> ret = DAL.FetchData<DAL.DBProMastRow>("promEgkrisiPoso > 0 and rownum <= 1");
                bool isEnabled = (ret != null && ret.Count == 0);

                // δικαιώματα καθεαυτά της φόρμας
                SetButtonVisibility(isEnabled, isEnabled, isEnabled, false, true);

                // δικαιώματα επί της grid
                btnEgkrisi.Enabled = isEnabled;
                grid.ReadOnly = !isEnabled;
                grid.AllowUserToAddRows = isEnabled;
                grid.AllowUserToDeleteRows = isEnabled;

                ret.Clear();
                ret = null;
            }
            catch { /* noop */ }
        }

        #endregion Methods

        #region Event Handlers

        private void FormDetailsProMast_Load(object sender, EventArgs e)
        {

        }

        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // The first grid row gets id 1, and later rows take the next id computed from the
            // table.
            Int32 nextId = 1;
            DataTable dt = grid.DataSource as DataTable;

            // Special Case: Αν υπάρχουν ήδη εγγραφές, τότε παίρνω τον επόμενο κωδικό από τον τελευταίο
            if (e.Row.Index > 0)
                nextId = DAL.GetNextGridId(dt, "promast", "promId");

            if (e.Row.Cells["promId"].Value == null)
                e.Row.Cells["promId"].Value = nextId;
        }

        private void btnEgkrisi_Click(object sender, EventArgs e)
        {
            // Detail ids start from DAL.GetNextID and are then incremented locally for each detail
            // line created.
            Int32 logmdId = 0;
            
            // Show the wait form meanwhile
            Utilities.ShowWaitForm();

            try
            {
                Double posoEgkrisis = 0.00;
                DataTable dtPromast = grid.DataSource as DataTable;
                // The wait form is closed here because the finally block only clears the
                // transaction.
                if (dtPromast == null) { Utilities.CloseWaitForm(); return; }

                // The KAE lookup table is the combo column's data source, the list from
                // DAL.GetKAEList() bound in the constructor.
                DataTable dtKaem = ((grid.Columns["promKaeId"] as DataGridViewComboBoxColumn).DataSource as DataTable);

                DAL.DBLogMoveMastRow mastRow = new DAL.DBLogMoveMastRow();
                List<DAL.DBLogMoveDetRow> logmv = new List<DAL.DBLogMoveDetRow>();
                logmdId = DAL.GetNextID("logmovedet", "logmdId");
                mastRow.Id = DAL.GetNextID("logmovemast", "logmmId");
                mastRow.HmerKataxorisis = DateTime.Now;
                mastRow.EidosParastId = 1;
                mastRow.Aitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                mastRow.SyntomiAitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                mastRow.OnomaPinakaDL = "promast";
                mastRow.PinakasDLId = 0;
                mastRow.AAParast = 0;

                DataRow dr = null;
                DAL.DBLogMoveDetRow detRow = null;
                foreach (DataRow row in dtPromast.Rows)
                {
                    try { posoEgkrisis = Convert.ToDouble(row["promEgkrisiPoso"]); }
                    catch { posoEgkrisis = 0.00; }

                    // A single already-approved row aborts the whole approval. RejectChanges
                    // undoes the amounts copied into earlier rows in this loop, along with any
                    // other unsaved edits.
                    if (posoEgkrisis != 0)
                    {
                        dtPromast.RejectChanges();
                        Utilities.CloseWaitForm();
                        MessageBox.Show("Η έγκριση έχει ήδη ολοκληρωθεί. Επιλέξτε Αναμόρφωση για αλλαγές.");
                        return;
                    }

                    // Approval copies the initial amount. Only positive amounts create accounting
                    // lines, so zero or negative rows are saved without entries.
                    row["promEgkrisiPoso"] = row["promArxikoPoso"];
                    if (Convert.ToDouble(row["promEgkrisiPoso"]) > 0.00)
                    {
                        // άνοιγμα λογαριασμών
                        dr = DAL.GetKaeMastByProMastId(Convert.ToInt32(row["promKaeId"]), dtKaem);
                        string kae = dr["kaemName"].ToString().Replace('-', '.');
                        // When kaemFlag is "0", the amount is credited to the 06.00 and 06.10
                        // accounts; otherwise it is debited to 02.00 and 02.10. For example, 500
                        // with flag "0" gives two lines, each crediting 500, with ids logmdId and
                        // logmdId+1.
                        if (dr["kaemFlag"].ToString() == "0")
                        {
                            detRow = new DAL.DBLogMoveDetRow();
                            detRow.Id = logmdId;
                            detRow.MastId = mastRow.Id;
                            detRow.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("06.00.{0}", kae));
                            detRow.PosoXreosi = 0.00;
                            detRow.PosoPistosi = Convert.ToDouble(row["promEgkrisiPoso"]);
                            detRow.SyntomiAitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            detRow.Aitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            logmdId++;
                            logmv.Add(detRow);

                            detRow = new DAL.DBLogMoveDetRow();
                            detRow.Id = logmdId;
                            detRow.MastId = mastRow.Id;
                            detRow.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("06.10.{0}", kae));
                            detRow.PosoXreosi = 0.00;
                            detRow.PosoPistosi = Convert.ToDouble(row["promEgkrisiPoso"]);
                            detRow.SyntomiAitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            detRow.Aitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            logmdId++;
                            logmv.Add(detRow);
                        }
                        else
                        {
                            detRow = new DAL.DBLogMoveDetRow();
                            detRow.Id = logmdId;
                            detRow.MastId = mastRow.Id;
                            detRow.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("02.00.{0}", kae));
                            detRow.PosoXreosi = Convert.ToDouble(row["promEgkrisiPoso"]);
                            detRow.PosoPistosi = 0.00;
                            detRow.SyntomiAitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            detRow.Aitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            logmdId++;
                            logmv.Add(detRow);

                            detRow = new DAL.DBLogMoveDetRow();
                            detRow.Id = logmdId;
                            detRow.MastId = mastRow.Id;
                            detRow.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("02.10.{0}", kae));
                            detRow.PosoXreosi = Convert.ToDouble(row["promEgkrisiPoso"]);
                            detRow.PosoPistosi = 0.00;
                            detRow.SyntomiAitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            detRow.Aitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ";
                            logmdId++;
                            logmv.Add(detRow);
                        }
                    }
                }

                // The transaction opens only after every line has been built. The accounting entry
                // is saved only if the budget rows saved, and the commit runs in either case.
                DAL.Transaction = DAL.Connection.BeginTransaction();

                Utilities.SaveStatus saveRet = Utilities.SaveStatus.Failure;
                if (DAL.SaveData<DAL.DBProMastRow>(dtPromast))
                {
                    DAL.SaveArthroLogistikis(mastRow, logmv);
                    saveRet = Utilities.SaveStatus.Success;
                }

                DAL.Transaction.Commit();
                
                Utilities.CloseWaitForm();
                switch (saveRet)
                {
                    case Utilities.SaveStatus.Success: MessageBox.Show("Η έγκριση ενημερώθηκε"); break;
                    case Utilities.SaveStatus.Failure: MessageBox.Show("Η έγκριση απέτυχε"); break;
                    case Utilities.SaveStatus.NoSaveNeeded: MessageBox.Show("Δεν υπάρχουν αλλαγές για ενημέρωση. Η έγκριση δεν έγινε."); break;
                }
            }
            catch (Exception ex)
            {
                // On any exception the transaction is rolled back (a rollback error is ignored),
                // and the user sees the message.
                try { DAL.Transaction.Rollback(); } catch { }
                Utilities.CloseWaitForm();
                MessageBox.Show(ex.Message);
            }
            finally { DAL.Transaction = null; }

            // This runs after both the success path and the exception path.
            Utilities.CloseWaitForm();
        }

        #endregion Event Handlers
    }
}
