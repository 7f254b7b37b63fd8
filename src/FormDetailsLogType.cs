/*
 * Edits the whole list of account types in one grid bound to the DataTable from
 * DAL.GetLogTypeList, rather than one entry at a time. Rows added by the new-entry button or by
 * the grid's new-row line get their logtId in dt_TableNewRow. Saving hands the table to
 * DAL.SaveData in a transaction and accepts its changes only after commit. Deleting removes the
 * current row from the database and the grid, or only from the grid if it was never saved.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsLogType : FormTemplateEntry
    {
        #region Constructors

        public FormDetailsLogType()
        {
            InitializeComponent();

            SetButtonVisibility(true, true, true, false, true);

            Utilities.AddTextBoxToGrid(grid, true, true, "logtId", "Α/Α", "logtId");
            Utilities.AddTextBoxToGrid(grid, false, true, "logtPerigrafi", "Περιγραφή", "logtPerigrafi");

            DataTable dt = DAL.GetLogTypeList();
            // The handler is attached before binding, so every row added afterwards gets an id.
            dt.TableNewRow += dt_TableNewRow;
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

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // Load and delete leave the table as it is; otherwise a blank row is added.
            if (calledByLoad || calledByDelete) return true;
            try
            {
                DataTable dt = grid.DataSource as DataTable;
                // dt_TableNewRow fills in the new row.
                dt.Rows.Add(dt.NewRow());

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
            Utilities.SaveStatus retValue = Utilities.SaveStatus.Failure;

            try
            {
                DAL.Transaction = DAL.Connection.BeginTransaction();

                DataTable dt = grid.DataSource as DataTable;
                DAL.SaveData<DAL.DBLogTypeRow>(dt);

                // AcceptChanges runs only after commit. On failure the rows keep their pending
                // state, so a later save tries them again.
                DAL.Transaction.Commit();
                // The saved rows are no longer new, so a later delete removes them from the database.
                dt.AcceptChanges();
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
            try
            {
                // With no current row, or when it is the grid's new-row line, this throws and the
                // delete reports failure.
                DataRow dr = (grid.CurrentRow.DataBoundItem as DataRowView).Row;

                // A row not yet saved has no record in the database and is only dropped from the grid.
                if (dr.RowState != DataRowState.Added && !DAL.DeleteEntryById("logtype", "logtId", Convert.ToInt32(dr["logtId"])))
                    return false;
                dr.Table.Rows.Remove(dr);
                return true;
            }
            catch { return false; }
        }

        protected override bool DoValidateEntry()
        {
            DataTable dt = grid.DataSource as DataTable;
            // Only an empty or missing table is refused; row contents are not checked.
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Δεν υπάρχουν εγγραφές στον πίνακα");
                return false;
            }
            return true;
        }

        protected override void RegisterControlsForValidation()
        {
            RegisterControl(grid);
        }

        #endregion Methods

        #region Event Handlers

        private void dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Rows from the new entry button and from the grid's new row line both come through
            // here (Mono never raises DataGridView.DefaultValuesNeeded).
            e.Row["logtId"] = DAL.GetNextGridId(e.Row.Table, "logtype", "logtId");
        }
        #endregion Event Handlers
    }
}
