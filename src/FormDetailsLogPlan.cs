/*
 * Edits a chart of accounts in one grid bound to a DataTable of account rows, with combo-box
 * columns fed from lookup lists. That DataTable is the state shared by every method: the Insert
 * key and DoNewEntry add rows to it, DoValidateEntry checks its codes for duplicates and for a
 * parent at each level, and DoSaveEntry writes only its changed rows inside one transaction and
 * then accepts them. DoDeleteEntry works differently: it removes a single account directly in the
 * database and then refetches the whole table.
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
	/// <summary>
	/// Takes gbxDetails and the new, save, delete and validate hooks from FormTemplateEntry and
	/// overrides the hooks for the account grid.
	/// </summary>
	public class FormDetailsLogPlan : FormTemplateEntry
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView grid;

		#region Constructor
		public FormDetailsLogPlan()
		{
			InitializeComponent();
			Utilities.AddTextBoxToGrid(grid, true, false, "logpId", "Α/Α", "logpId");
			Utilities.AddTextBoxToGrid(grid, false, true, "logpKodikos", "Κωδικός Λογαριασμού", "logpKodikos");
			Utilities.AddTextBoxToGrid(grid, false, true, "logpPerigrafi", "Περιγραφή", "logpPerigrafi");
			Utilities.AddComboBoxToGrid(grid, false, true, "logpEidosId", "Είδος Λογ.", "logpEidosId", "logkPerigrafi", "logkId", DAL.GetLogKindList(true));
			Utilities.AddComboBoxToGrid(grid, false, true, "logpTyposId", "Τύπος Λογ.", "logpTyposId", "logtPerigrafi", "logtId", DAL.GetLogTypeList(true));
			Utilities.AddComboBoxToGrid(grid, false, true, "logpBathmos", "Βαθμός Λογ.", "logpBathmos", "title", "id", DAL.GetLogBathmous(true));
            // The checkbox stores "1" or "0", and validation compares this column's text with "1"
            // to find accounts that are marked as moving.
            Utilities.AddCheckBoxToGrid(grid, false, true, "logpKinitai", "Κινείται", "logpKinitai", "1", "0");
            Utilities.AddComboBoxToGrid(grid, false, true, "logpXPM", "Κατηγορία Λογ.", "logpXPM", "title", "id", DAL.GetLogPlanXPM(true));
            // This column and the next one list the same account plan, showing each account's code
            // and storing its logpId.
            Utilities.AddComboBoxToGrid(grid, false, true, "logpLogaAntiId", "Αντισυμβαλλόμενος Λογ.", "logpLogaAntiId", "logpKodikos", "logpId", DAL.GetLogPlanList(true, 0, true));
            Utilities.AddComboBoxToGrid(grid, false, true, "logpLogaApotId", "Αποτελεσματικός Λογ.", "logpLogaApotId", "logpKodikos", "logpId", DAL.GetLogPlanList(true, 0, true));
            // The data is bound only after every column exists.
            grid.DataSource = ObriTix.DAL.FetchDataTable<DAL.DBLogPlanRow>("", "logpKodikos");
		}
		#endregion
        /// <summary>
        /// With -1 no row is inserted; focus moves to the grid's last row, which is the new-row
        /// line because AllowUserToAddRows keeps its default. Typing there raises
        /// DefaultValuesNeeded.
        /// </summary>
        private void AddRow()
        {
            AddRow(-1);
        }
        /// <summary>
        /// A non-negative index inserts a filled DataRow at that table position. For example, with
        /// the current cell in row 3, the Insert key calls AddRow(4) and focus lands on the new
        /// row's code cell.
        /// </summary>
        private void AddRow(int index)
        {
            try
            {
                DataTable dTable = grid.DataSource as DataTable;
                if (dTable == null)
                    return;
                if (index < 0)
                {
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["logpKodikos"];
                }
                else
                {
                    DataRow dRow = dTable.NewRow();
                    // Every other column gets an empty or zero default so the row can be saved
                    // before the user fills it.
                    dRow["logpId"] = DAL.GetNextGridId(dTable, "logplan", "logpId");
                    dRow["logpKodikos"] = "";
                    dRow["logpPerigrafi"] = "";
                    dRow["logpEidosId"] = 0;
                    dRow["logpTyposId"] = 0;
                    dRow["logpBathmos"] = 0;
                    dRow["logpLogaAntiId"] = 0;
                    dRow["logpLogaApotId"] = 0;
                    dRow["logpKinitai"] = '0';
                    dRow["logpXPM"] = 0;
                    dTable.Rows.InsertAt(dRow, index);
                    grid.DataSource = dTable;
                    grid.CurrentCell = grid.Rows[index].Cells["logpKodikos"];
                }
                // Selecting the cell and starting the edit lets the user type the account code
                // straight away.
                grid.CurrentCell.Selected = true;
                grid.BeginEdit(true);
            }
            catch (Exception Ex)
            {
                // Errors are shown rather than thrown, so callers still see success.
                MessageBox.Show(Ex.ToString());
            }
        }

        #region Template Events
        /// <summary>
        /// A load or a delete adds nothing and reports success; only an explicit new entry moves to
        /// the grid's new-row line.
        /// </summary>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            if (calledByLoad || calledByDelete)
                return true;
            try
            {
                AddRow();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// saveId is always 0 because one save covers many rows, not a single entry.
        /// </summary>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            saveId = 0;
            Utilities.SaveStatus saveStatus = Utilities.SaveStatus.Failure;
            try
            {
                DAL.Transaction = DAL.Connection.BeginTransaction();
                // GetChanges holds only added, modified and deleted rows, so untouched accounts
                // are not written again.
                DataTable dt = (grid.DataSource as DataTable).GetChanges();
                DAL.SaveData<DAL.DBLogPlanRow>(dt);
                DAL.Transaction.Commit();
                // The saved rows are no longer changes, so the next save writes only what is changed after it.
                (grid.DataSource as DataTable).AcceptChanges();
                saveStatus = Utilities.SaveStatus.Success;
            }
            catch (Exception innerEx)
            {
                // The rollback has its own try, so a failing rollback does not hide the message of
                // the original error.
                try
                {
                    DAL.Transaction.Rollback();
                }
                catch { }
                saveStatus = Utilities.SaveStatus.Failure;
                MessageBox.Show(innerEx.Message);
            }
            finally
            {
                // The transaction is cleared on both success and failure, so the finished
                // transaction is not left on DAL.
                DAL.Transaction = null;
            }
            return saveStatus;
        }
        /// <summary>
        /// Deletes the account in the first selected cell's row. If no cell is selected, the index
        /// throws, and the catch returns false.
        /// </summary>
        protected override bool DoDeleteEntry()
        {
            try
            {
                int id = 0;
                DataTable dtList = grid.DataSource as DataTable;
                DataRow dRow = ((DataRowView)grid.Rows[grid.SelectedCells[0].RowIndex].DataBoundItem).Row;
                // Matches the sub-accounts of the selected row, which are codes that start with
                // its code and are longer. For example, code "10" matches a 5-character code
                // starting with "10", but it does not match itself.
                string sFilter = string.Format("logpKodikos like '{0}%' and len(logpKodikos) > {1}", dRow["logpKodikos"].ToString(),
                    dRow["logpKodikos"].ToString().Length);
                DataRow[] dRowsSonia = dtList.Select(sFilter);
                if (dRowsSonia.Length > 0)
                {
                    MessageBox.Show(string.Format("Ο Λογαριασμός με Κωδικο: {0} δεν μπορεί να διαγραφεί διότι βρέθηκαν Λογαριασμοί μεγαλύτερου βαθμού.",dRow["logpKodikos"].ToString() ));
                    return false;
                }
                id = Convert.ToInt32(dRow["logpId"]);
                // The delete goes straight to the database by id, and the table is then refetched,
                // so any unsaved edits in the grid are replaced by stored data.
                bool bRes = DAL.DeleteEntryById("logplan", "logpId", id);
                dtList.Dispose();
                dtList = null;
                grid.DataSource = ObriTix.DAL.FetchDataTable<DAL.DBLogPlanRow>("", "logpKodikos");
                return bRes;
            }
            catch (Exception innerEx)
            {
                MessageBox.Show(innerEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns false with a message when the table is empty, has no changes, holds a duplicate
        /// code, has a code of a length not listed below, lacks a parent account, or has a parent
        /// marked as moving.
        /// </summary>
        protected override bool DoValidateEntry()
        {
            string formText = this.Text;
            DataTable dTable = grid.DataSource as DataTable;
            if (dTable == null || dTable.Rows.Count == 0)
            {
                MessageBox.Show("Δεν υπάρχουν εγγραφές στον πίνακα");
                return false;
            }

            if (dTable.GetChanges() == null)
            {
                MessageBox.Show("δεν υπάρχουν αλλαγές για καταχώριση");
                return false;
            }
            int i = 1;
            //Create the check of leimmata
            Dictionary<string, int> dList = new Dictionary<string, int>();
            try
            {
                string keyParent = "";
                string key = "";
                string desc = "";
                // The first pass maps each code to its logpId and stops at the first duplicate
                // code.
                foreach (DataRow dr in dTable.Rows)
                {
                    // A row deleted in the grid is deleted by the save and has no code to check.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    // The title shows progress, and DoEvents lets it repaint during a long loop.
                    // The total includes deleted rows, so the counter may end below it.
                    this.Text = formText + " - Δημιουργία Μητρώου Ελέγχου Λογ. Σχεδ. " + i.ToString() + "/" + dTable.Rows.Count.ToString();
                    key = dr["logpKodikos"].ToString();
                    if (dList.ContainsKey(key))
                    {
                        MessageBox.Show(string.Format("Ο λογαριασμός με Κωδικό: {0} υπάρχει παραπάνω από μια φορά καταχωρημένος", key));
                        dList.Clear();
                        dList = null;
                        return false;
                    }
                    dList[key] = Convert.ToInt32(dr["logpId"]);
                    i++;
                    Application.DoEvents();
                }
                //Check if every parent exccists
                
                i = 1;
                // The second pass checks each code against the hierarchy that its length implies.
                foreach (KeyValuePair<string, int> kvItem in dList)
                {
                    this.Text = formText + " - Ελέγχος Λογ. Σχεδ. " + i.ToString() + "/" + dTable.Rows.Count.ToString();
                    // A length of 2 is a top-level account with no parent. A length of 5 has its
                    // first 2 characters as parent, 8 has its first 5, and 10 to 13 have their
                    // first 8. For example, a 12-character code needs its first 8 characters as an
                    // existing code.
                    switch (kvItem.Key.Length)
                    {
                        case 2: desc = ""; keyParent = ""; break;
                        case 5: desc = "Πρωτοβάθμιος"; keyParent = kvItem.Key.Substring(0, 2); break;
                        case 8: desc = "Δευτεροβάθμιος"; keyParent = kvItem.Key.Substring(0, 5); break;
                        case 10: case 11: case 12: case 13: desc = "Τριτοβάθμιος"; keyParent = kvItem.Key.Substring(0, 8); break;
                        default: MessageBox.Show(string.Format("Ο Λογαριασμός με Κωδικό: {0} δεν είναι στη σωστή μορφή", kvItem.Key)); return false;
                    }
                    if (kvItem.Key.Length > 2)
                    {
                        if (!dList.ContainsKey(keyParent))
                        {
                            MessageBox.Show(string.Format("Δεν έχει δηλωθεί ο {0} Λογαριασμός για το Λογαριασμό {1}", desc, kvItem.Key));
                            return false;
                        }
                        int id = dList[keyParent];
                        // The parent row is found by the logpId stored in the dictionary, which is
                        // safe because codes are unique after the first pass.
                        DataRow[] drMain = dTable.Select("logpId=" + id);
                        // An account that has a sub-account must not be marked as moving.
                        if (drMain[0]["logpKinitai"].ToString() == "1")
                        {
                            MessageBox.Show(string.Format("Ο Λογαριασμός {0} δεν επιτρέπεται να κινείται διότι υπάρχει λογαριασμός μεγαλύτερου βαθμού", keyParent));
                            return false;
                        }
                    }
                    i++;
                    Application.DoEvents();
                }
                this.Text = formText;
            }
            catch (Exception innerEx)
            {
                dList.Clear();
                dList = null;
                MessageBox.Show(innerEx.Message);
                return false;
            }
            return true;
        }
        protected override void RegisterControlsForValidation()
        {
            this.RegisterControl(grid);
        }
        #endregion

        #region Events controls
        /// <summary>
        /// Fills in defaults when the user starts the grid's new-row line. Row 0 gets id 1, and
        /// later rows ask GetNextGridId. Only cells that are still null are set, so values already
        /// typed are kept.
        /// </summary>
        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                int newId = 1;
                DataTable dtItem = grid.DataSource as DataTable;
                if (e.Row.Index > 0)
                {
                    newId = DAL.GetNextGridId(dtItem, "logplan", "logpId");
                }
                if (e.Row.Cells["logpId"].Value == null)
                    e.Row.Cells["logpId"].Value = newId;
                if (e.Row.Cells["logpEidosId"].Value == null)
                    e.Row.Cells["logpEidosId"].Value = 0;
                if (e.Row.Cells["logpTyposId"].Value == null)
                    e.Row.Cells["logpTyposId"].Value = 0;
                if (e.Row.Cells["logpBathmos"].Value == null)
                    e.Row.Cells["logpBathmos"].Value = 0;
                if (e.Row.Cells["logpXPM"].Value == null)
                    e.Row.Cells["logpXPM"].Value = 0;
                if (e.Row.Cells["logpLogaAntiId"].Value == null)
                    e.Row.Cells["logpLogaAntiId"].Value = 0;
                if (e.Row.Cells["logpLogaApotId"].Value == null)
                    e.Row.Cells["logpLogaApotId"].Value = 0;
            }
            catch (Exception innerEx)
            {
                MessageBox.Show(innerEx.Message);
            }
        }
        #endregion 
        /// <summary>
        /// Pressing Insert while the grid has focus and a current cell adds an empty row just below
        /// that cell. Any error is ignored.
        /// </summary>
        private void FormDetailslogplan_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyData;
            switch (keyCode)
            {
                // Shortcuts for navigation
                case Keys.Insert:
                    {
                        if (this.ActiveControl == grid)
                        {
                            if (grid.CurrentCell != null)
                            try
                            {

                                DataTable dtItem = grid.DataSource as DataTable;
                                AddRow(grid.CurrentCell.RowIndex + 1);
                            }
                            catch
                            {
                            }

                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Releases the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid inside the inherited gbxDetails so that it fills the group box, and
        /// wires the grid's DefaultValuesNeeded event and the form's KeyDown event.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.grid);
            // 
            // grid
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(3, 16);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(518, 370);
            this.grid.TabIndex = 0;
            this.grid.Tag = "logplan";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // FormDetailsLogaPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsLogaPlan";
            this.Text = "Διαχείριση Λογαριασμών Λογιστικής";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDetailslogplan_KeyDown);
            this.gbxDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
