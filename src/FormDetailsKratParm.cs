/*
 * Edits the rows of the kratparm table in one editable grid, filling in the template methods of
 * FormTemplateEntry. The Load handler builds the grid's columns, including combo boxes fed by DAL
 * lookup lists, and then binds the DataTable from DAL.GetKratParmList. New rows get their kratpId
 * from DAL.GetNextGridId, either through DoNewEntry or through the grid's DefaultValuesNeeded
 * event. DoValidateEntry checks the required fields of every row that is not marked deleted.
 * DoSaveEntry writes the whole bound table in one transaction, and DoDeleteEntry removes a single
 * row and rebinds the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


namespace ObriTix
{
    public class FormDetailsKratParm : FormTemplateEntry
    {
        /// <summary>
        /// Passes id 0 to the other constructor, and DoLoadEntry ignores that id anyway.
        /// </summary>
        public FormDetailsKratParm()
            : this(0)
        {
        }

        public FormDetailsKratParm(int aId)
            : base(aId)
        {
            InitializeComponent();
        }

        #region Template Methods

        /// <summary>
        /// Adds a row only when called from neither load nor delete. Load and delete return true
        /// and change nothing. The new row has only kratpId set, so its other columns hold the
        /// DataTable defaults.
        /// </summary>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            if (calledByLoad || calledByDelete)
                return true;

            // Any exception, such as the grid not being bound to a DataTable, makes dt null and is
            // reported as false.
            try
            {
                DataTable dt = grid.DataSource as DataTable;
                DataRow dr = dt.NewRow();
                dr["kratpId"] = DAL.GetNextGridId(dt, "kratparm", "kratpId");
                dt.Rows.Add(dr);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// saveId is always returned as 0, because a save covers every grid row rather than one
        /// entry.
        /// </summary>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            saveId = 0;
            Utilities.SaveStatus status;
            try
            {
                // The transaction is kept on DAL.Transaction. The finally block clears it after
                // commit, after rollback, and after a failed BeginTransaction.
                DAL.Transaction = DAL.Connection.BeginTransaction();
                DataTable dt = grid.DataSource as DataTable;

                DAL.SaveData<DAL.DBKratParmRow>(dt);

                DAL.Transaction.Commit();
                // The saved rows are no longer new, so a later delete removes them from the database.
                dt.AcceptChanges();

                status = Utilities.SaveStatus.Success;
            }
            catch (Exception ex)
            {
                // Rollback has its own empty catch so that an error there does not replace the
                // original message shown below. This covers the case where BeginTransaction itself
                // failed and no transaction exists.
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
                DAL.Transaction = null;
            }
            return status;
        }

        /// <summary>
        /// Always reports false. The grid's rows come from the Load handler and not from an id.
        /// </summary>
        protected override bool DoLoadEntry(int id)
        {
            // Το ερχόμενο id αγνοείται γιατί ο πίνακας δεν έχει επιλογή.
            return false;
        }

        /// <summary>
        /// Acts on the row holding the first selected cell.
        /// </summary>
        protected override bool DoDeleteEntry()
        {
            int kratpId = 0;
            DataTable dt = grid.DataSource as DataTable;

            // A row in the Added state exists only in the DataTable. Removing it from the grid is
            // enough, and the database is not touched.
            if (((DataRowView)grid.Rows[grid.SelectedCells[0].RowIndex].DataBoundItem).Row.RowState == DataRowState.Added)
            {
                grid.Rows.RemoveAt(grid.SelectedCells[0].RowIndex);
                grid.Refresh();
                return true;
            }
            else
            {
                try
                {
                    // A value that cannot be converted, such as DBNull, leaves kratpId at 0, which
                    // leads to the message below.
                    kratpId = Convert.ToInt32(((DataRowView)grid.Rows[grid.SelectedCells[0].RowIndex].DataBoundItem).Row["kratpId"]);
                }
                catch { }

                if (kratpId <= 0)
                {
                    MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                    return false;
                }
            }
            // The grid is rebound whether or not the database delete succeeded. The method returns
            // DAL's result.
            bool ret = DAL.DeleteEntryById("kratparm", "kratpId", kratpId);
            // The grid is reloaded after the delete, so that the next save doesn't write the row back.
            grid.DataSource = DAL.GetKratParmList();
            return ret;
        }

        /// <summary>
        /// Stops at the first failing check and shows the kratpId of that row. Each row is checked
        /// in this order: description, group, revenue account, expense account, ledger account.
        /// Percentage, amount and the checkbox are not checked. The count check includes rows
        /// marked deleted.
        /// </summary>
        protected override bool DoValidateEntry()
        {
            DataTable dt = grid.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Δεν υπάρχουν γραμμές εγγραφών Κρατήσεων ΧΕΠ");
                return false;
            }

            foreach (DataRow dr in dt.Rows)
            {
                // A row deleted in the grid is deleted by the save and has no fields to check.
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (!DAL.CheckValue(dr["kratpPerigrafi"]))
                {
                    MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Περιγραφή", dr["kratpId"]));
                    return false;
                }

                if (!DAL.CheckValue(dr["kratpOmada"]))
                {
                    MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Ομάδα", dr["kratpId"]));
                    return false;
                }

                if (!DAL.CheckValue(dr["kratpKaeEispId"]))
                {
                    MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει ΚΑΕ Είσπραξης Εσόδων", dr["kratpId"]));
                    return false;
                }

                if (!DAL.CheckValue(dr["kratpKaeApodId"]))
                {
                    MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει ΚΑΕ Απόδοσης Εξόδων", dr["kratpId"]));
                    return false;
                }

                if (!DAL.CheckValue(dr["kratpLogaKratId"]))
                {
                    MessageBox.Show(String.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Λ.Λ. Κρατήσεων", dr["kratpId"]));
                    return false;
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// The grid is the only control registered for validation.
        /// </summary>
        protected override void RegisterControlsForValidation()
        {
            RegisterControl(grid);
        }


        /// <summary>
        /// Adds columns in display order, then sets the buttons and binds the table last. Each
        /// column's name matches its data property name, so the DataTable columns map onto these
        /// columns.
        /// </summary>
        protected void FormDetailsKratParm_Load(object sender, EventArgs e)
        {
            // add control to grid and configure them

            Utilities.AddTextBoxToGrid(grid, true, true, "kratpId", "Α/Α Γραμμής", "kratpId");
            Utilities.AddTextBoxToGrid(grid, false, true, "kratpPerigrafi", "Περιγραφή", "kratpPerigrafi");
            Utilities.AddCurrencyToGrid(grid, false, true, "kratpPososto", "Ποσοστό %", "kratpPososto");
            Utilities.AddCurrencyToGrid(grid, false, true, "kratpPoso", "Ποσό", "kratpPoso");
            Utilities.AddTextBoxToGrid(grid, false, true, "kratpOmada", "Ομαδοποίηση", "kratpOmada");
            (grid.Columns["kratpOmada"] as DataGridViewTextBoxColumn).MaxInputLength = 5;
            // Each combo shows one lookup column and stores another, for example kaemTitlos shown
            // and kaemId stored. The lookup arguments are passed to DAL as they stand.
            Utilities.AddComboBoxToGrid(grid, false, true, "kratpKaeEispId", "ΚΑΕ Είσπραξης Εσόδων", "kratpKaeEispId", "kaemTitlos", "kaemId"
                                        , DAL.GetKAEList(0, true, DAL.KAEType.Esoda, "99-4", true));
            Utilities.AddComboBoxToGrid(grid, false, true, "kratpKaeApodId", "ΚΑΕ Απόδοσης Εξόδων", "kratpKaeApodId", "kaemTitlos", "kaemId"
                                       , DAL.GetKAEList(0, true, DAL.KAEType.Eksoda, "99-81", true));
            Utilities.AddComboBoxToGrid(grid, false, true, "kratpLogaKratId", "Λ.Λ. Κρατήσεων", "kratpLogaKratId", "logpKodikos", "logpId"
                                        , DAL.GetLogPlanList(true, 0, true, "54"));
            // The checkbox stores "1" when ticked and "0" when not.
            Utilities.AddCheckBoxToGrid(grid, false, true, "kratpApodosi", "Αποδίδεται", "kratpApodosi", "1", "0");

            SetButtonVisibility(true, true, true, false, true);
            DataTable dt = DAL.GetKratParmList();
            grid.DataSource = dt;

        }

        /// <summary>
        /// Runs when the user starts a new grid row and fills only cells that are still null.
        /// </summary>
        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            int id = 1;
            DataTable dt = grid.DataSource as DataTable;
            // Called outside the try, so an exception from GetNextGridId is not caught by this
            // handler.
            id = DAL.GetNextGridId(dt, "kratparm", "kratpId");

            try
            {
                if (e.Row.Cells["kratpId"].Value == null) e.Row.Cells["kratpId"].Value = id;
                if (e.Row.Cells["kratpPerigrafi"].Value == null) e.Row.Cells["kratpPerigrafi"].Value = "";
                if (e.Row.Cells["kratpPososto"].Value == null) e.Row.Cells["kratpPososto"].Value = 0.0d;
                if (e.Row.Cells["kratpPoso"].Value == null) e.Row.Cells["kratpPoso"].Value = 0.0d;
                if (e.Row.Cells["kratpOmada"].Value == null) e.Row.Cells["kratpOmada"].Value = "";
                // Each combo defaults to the first column of its first list item. If a lookup list
                // is empty, Items[0] throws and the catch below shows the message, leaving any
                // later cells unset.
                if (e.Row.Cells["kratpKaeEispId"].Value == null) e.Row.Cells["kratpKaeEispId"].Value = ((e.Row.Cells["kratpKaeEispId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                if (e.Row.Cells["kratpKaeApodId"].Value == null) e.Row.Cells["kratpKaeApodId"].Value = ((e.Row.Cells["kratpKaeApodId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                if (e.Row.Cells["kratpLogaKratId"].Value == null) e.Row.Cells["kratpLogaKratId"].Value = ((e.Row.Cells["kratpLogaKratId"] as DataGridViewComboBoxCell).Items[0] as DataRowView)[0];
                // Sets the char '0', while the checkbox column's values are the strings "1" and
                // "0".
                if (e.Row.Cells["kratpApodosi"].Value == null) e.Row.Cells["kratpApodosi"].Value = '0';
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region UI

        // overrides base method to dispose our components
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private DataGridView grid;

        #endregion

        #region UI
        // required method of Designer support - do not modify
        // the contents of this method with the code editor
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
            this.grid.TabIndex = 1;
            this.grid.Tag = "kratparm";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // FormDetailsKratParm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsKratParm";
            this.Text = "Πίνακας Κρατήσεων ΧΕΠ";
            this.Load += new System.EventHandler(this.FormDetailsKratParm_Load);
            this.gbxDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
