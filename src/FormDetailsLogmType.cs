/*
 * Edits the logmtype table of document types in a single grid bound to a DataTable that DAL
 * fetches in the constructor. The FormTemplateEntry overrides all reach that table through
 * grid.DataSource. DoNewEntry and the DefaultValuesNeeded handler add rows and assign ids.
 * DoSaveEntry writes the whole table inside DAL's shared transaction. DoDeleteEntry either drops
 * an unsaved row locally or deletes a stored row by id, and then refetches the table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsLogmType : FormTemplateEntry
    {
        #region Constructors

        public FormDetailsLogmType()
        {
            InitializeComponent();

            SetButtonVisibility(true, true, true, false, true);

            // The column names must match the DataTable columns, because the handlers below look
            // cells and fields up by these same strings ("logmtId", "logmtIsTameiako",
            // "logmtTypos").
            Utilities.AddTextBoxToGrid(grid, false, true, "logmtId", "Α/Α", "logmtId");
            Utilities.AddTextBoxToGrid(grid, false, true, "logmtParastKodikos", "Κωδικός Παραστατικού", "logmtParastKodikos");
            Utilities.AddTextBoxToGrid(grid, false, true, "logmtParastPerigrafi", "Περιγραφή Παραστατικού", "logmtParastPerigrafi");
            Utilities.AddCheckBoxToGrid(grid, false, true, "logmtIsTameiako", "Ταμιακό", "logmtIsTameiako", "1", "0");
            // The combo shows each item's "title" and stores its "id" in logmtTypos.
            Utilities.AddComboBoxToGrid(grid, false, true, "logmtTypos", "Τύπος", "logmtTypos", "title", "id", DAL.GetLogmTypeTyposList(true));
            Utilities.AddTextBoxToGrid(grid, true, false, "logmtEnimerosiFlag1", "Flag Ενημερώσεων 1", "logmtEnimerosiFlag1");
            Utilities.AddTextBoxToGrid(grid, true, false, "logmtEnimerosiFlag2", "Flag Ενημερώσεων 2", "logmtEnimerosiFlag2");
            Utilities.AddTextBoxToGrid(grid, true, false, "logmtEnimerosiFlag3", "Flag Ενημερώσεων 3", "logmtEnimerosiFlag3");
            Utilities.AddTextBoxToGrid(grid, false, true, "logmtHmerologioId", "Ημερολόγιο", "logmtHmerologioId");

            // The columns are added before binding, so the bound fields fill these predefined
            // columns by name.
            grid.DataSource = DAL.FetchDataTable<DAL.DBLogmTypeRow>();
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
            // Only an explicit New appends a row; load and the refresh after delete report success
            // without touching the table.
            if (calledByLoad || calledByDelete) return true;
            try 
            {
                DataTable dt = grid.DataSource as DataTable;
                DataRow newrow = dt.NewRow();

                // The id is computed from the rows already in the table, and the new row is
                // appended at the end.
                newrow["logmtId"] = DAL.GetNextGridId(dt, "logmtype", "logmtId");
                dt.Rows.Add(newrow);

                return true;
            }
            catch
            {
                // Any failure, such as a DataSource that is not a DataTable, is reported as false
                // rather than thrown.
                return false;
            }
        }

        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            saveId = 0;
            Utilities.SaveStatus retValue = Utilities.SaveStatus.Failure;

            try
            {
                // DAL.Transaction is shared state on DAL, and the finally block sets it back to
                // null on every path.
                DAL.Transaction = DAL.Connection.BeginTransaction();

                DataTable dt = grid.DataSource as DataTable;
                // The whole table is passed, not only its changed rows.
                DAL.SaveData<DAL.DBLogmTypeRow>(dt);

                DAL.Transaction.Commit();
                // The saved rows are no longer new, so a later delete removes them from the database.
                dt.AcceptChanges();
                retValue = Utilities.SaveStatus.Success;
            }
            catch (Exception ex)
            {
                // A failing rollback is swallowed, so the user still sees the save error's
                // message.
                try { DAL.Transaction.Rollback(); } catch { /* noop */ }
                retValue = Utilities.SaveStatus.Failure;
                MessageBox.Show(ex.Message);
            }
            finally { DAL.Transaction = null; }

            return retValue;
        }

        protected override bool DoDeleteEntry()
        {
            bool ret = false;
            Int32 id = 0;

            try
            {
                DataTable dt = grid.DataSource as DataTable;

                // A row still in the Added state was never stored. It is removed from the grid
                // only, and the refetch replaces the whole table, which also discards other
                // unsaved edits.
                if (((DataRowView)grid.Rows[grid.SelectedCells[0].RowIndex].DataBoundItem).Row.RowState == DataRowState.Added)
                {
                    grid.Rows.RemoveAt(grid.SelectedCells[0].RowIndex);
                    dt = DAL.FetchDataTable<DAL.DBLogmTypeRow>("", "logmtId");
                    grid.DataSource = dt;
                    return true;
                }

                // αν είναιςε κατάσταση επεξεργασίας, τότε δεν έχει καλυφθεί το Id
                try { id = Convert.ToInt32(((DataRowView)grid.Rows[grid.SelectedCells[0].RowIndex].DataBoundItem).Row["logmtId"]); } catch { /* noop */ }

                // The id stays 0 when the cell is empty or cannot be converted, so such rows
                // produce the message instead of a delete call.
                if (id <= 0)
                {
                    MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                    ret = false;
                    return ret;
                }
                ret = DAL.DeleteEntryById("logmtype", "logmtId", id);

                // The table is refetched whatever DeleteEntryById returned.
                dt = DAL.FetchDataTable<DAL.DBLogmTypeRow>("", "logmtId");
                grid.DataSource = dt;
            }
            catch { ret = false; }

            return ret;
        }

        protected override bool DoValidateEntry()
        {
            DataTable dt = grid.DataSource as DataTable;
            // An empty or unbound table fails validation.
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

        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // The first grid row (index 0) always gets id 1. Any later row takes the next id
            // computed from the current table.
            Int32 nextId = 1;
            DataTable dt = grid.DataSource as DataTable;

            // Special Case: Αν υπάρχουν ήδη εγγραφές, τότε παίρνω τον επόμενο κωδικό από τον τελευταίο
            if (e.Row.Index > 0)
                nextId = DAL.GetNextGridId(dt, "logmtype", "logmtId");

            // Only cells the user left empty are filled, so typed values are kept.
            if (e.Row.Cells["logmtId"].Value == null)
                e.Row.Cells["logmtId"].Value = nextId;

            if (e.Row.Cells["logmtIsTameiako"].Value == null)
                e.Row.Cells["logmtIsTameiako"].Value = '0';

            if (e.Row.Cells["logmtTypos"].Value == null)
                e.Row.Cells["logmtTypos"].Value = 0;
        }
        #endregion Event Handlers
    }
}
