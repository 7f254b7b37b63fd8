/*
 * Edits the kaemast table as one editable grid rather than one record at a time. The constructor
 * adds five bound columns, loads the rows into a DataTable and makes it the grid's DataSource, and
 * every override then works on that same table. New rows get their kaemId from DAL.GetNextGridId.
 * Save hands the whole table to DAL.SaveKAEList. Delete either drops an unsaved row locally or
 * deletes by id in the database and reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
	public partial class FormDetailsKaeMast : FormTemplateEntry
	{
        public FormDetailsKaeMast()
		{
			InitializeComponent();

            // prepare grid
            Utilities.AddTextBoxToGrid(grid, true, true, "kaemId", "Α/Α", "kaemId");
            Utilities.AddTextBoxToGrid(grid, false, true, "kaemName", "Κωδικός ΚΑΕ", "kaemName");
            Utilities.AddTextBoxToGrid(grid, false, true, "kaemPerigrafi", "Περιγραφή", "kaemPerigrafi");
            Utilities.AddCheckBoxToGrid(grid, false, true, "kaemFlag", "Έσοδα-Έξοδα", "kaemFlag", "1", "0");
            // The combo column shows logpKodikos and stores logpId in kaemLogaLogiId, taking its
            // choices from DAL.GetLogPlanList.
            Utilities.AddComboBoxToGrid(grid, false, true, "kaemLogaLogiId", "Λογ. Λογιστικής", "kaemLogaLogiId", "logpKodikos", "logpId", DAL.GetLogPlanList(true, 0, true));

            // The sort string matches the one used for the reload after a delete, so the rows keep
            // the same order either way.
            DataTable dt = DAL.FetchDataTable<DAL.DBKaeMastRow>("", "kaemFlag, kaemName");
            grid.DataSource = dt;

			SetButtonVisibility(true, true, true, false, true);
		}

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // Load and delete calls add nothing and return true. Only other calls append a blank
            // row.
            if (calledByLoad || calledByDelete)
                return true;

            try
            {
                DataTable dt = grid.DataSource as DataTable;
                DataRow dr = dt.NewRow();
                // The key is set before Rows.Add, so the row joins the table already carrying its
                // id.
                dr["kaemId"] = DAL.GetNextGridId(dt, "kaemast", "kaemId");
                dt.Rows.Add(dr);

                return true;
            }
            catch
            { }

            // Any exception while building or adding the row ends up here as false.
            return false;
        }

        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            // A grid save covers many rows, so there is no single id to report and saveId stays 0.
            saveId = 0;
            DataTable dt = grid.DataSource as DataTable;

            if (DAL.SaveKAEList(dt))
            {
                // The saved rows are no longer new, so a later delete removes them from the database.
                dt.AcceptChanges();
                return Utilities.SaveStatus.Success;
            }
                
            return Utilities.SaveStatus.Failure;
        }

        protected override bool DoDeleteEntry()
        {
            int id = 0;


            DataTable dt = grid.DataSource as DataTable;

            // The first selected cell's row index picks the table row. A row still in the Added
            // state was never saved, so it is only removed from the grid and the database is not
            // touched.
            if (dt.Rows[grid.SelectedCells[0].RowIndex].RowState == DataRowState.Added)
            {
                grid.Rows.RemoveAt(grid.SelectedCells[0].RowIndex);
                grid.Refresh();
                return true;
            }

            try
            {
                // If the conversion fails, for example on DBNull, id stays 0 and the check below
                // rejects the row.
                id = Convert.ToInt32(dt.Rows[grid.SelectedCells[0].RowIndex]["kaemId"]);
            }
            catch
            { }

            if (id <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }

            if (!DAL.DeleteEntryById("kaemast", "kaemId", id))
                return false;

            // The grid is reloaded, so it shows what is actually stored.
            grid.DataSource = DAL.FetchDataTable<DAL.DBKaeMastRow>("", "kaemFlag, kaemName");
            return true;
        }

        protected override bool DoValidateEntry()
        {
            return true;
        }

        protected override void RegisterControlsForValidation()
        {
            RegisterControl(grid);
        }

        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // The first grid row (index 0) gets 1 without a lookup. Any later row, for example
            // index 3, takes the next id computed from the table.
            int nId = 1;
            DataTable dt = grid.DataSource as DataTable;

            if (e.Row.Index > 0)
            {
                nId = DAL.GetNextGridId(dt, "kaemast", "kaemId");
            }

            // The id is filled only when the cell is empty, so a value already present is kept.
            if (e.Row.Cells["kaemId"].Value == null)
            {
                e.Row.Cells["kaemId"].Value = nId;
            }
        }
	}
}
