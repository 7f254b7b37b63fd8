/*
 * A base list form that subclasses configure by overriding the virtual hooks and registering
 * search queries with AddSQLToList. On load it runs the hooks, lists the query titles in the
 * search combo, selects the first and fills the grid. The grid is refilled on every change to the
 * search text, on each activation and after a delete. New opens the entry form type with id 0, and
 * a double-click opens it with the current row's id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormTemplateList : FormTemplate
    {
        Type mFormType;
        /// <summary>
        /// Maps a search title shown in the combo to a SQL format string whose {0} receives the
        /// search text.
        /// </summary>
        Dictionary<String, String> mSqlList = new Dictionary<String, String>();

        public FormTemplateList() : this(null) { }

        public FormTemplateList(Type t) : base()
        {
            InitializeComponent();
            mFormType = t;
        }

        #region Utilities

        void ShowForm(Type aFormType, int aId)
        {
            if (aFormType == null)
                return;

            try
            {
                FormTemplateEntry frmEntry;
                // Id 0 uses mFormType's parameterless constructor; any other id uses a constructor
                // taking that int. Failures are shown in a message box.
                if (aId == 0)
                    frmEntry = (FormTemplateEntry)Activator.CreateInstance(mFormType);
                else
                    frmEntry = (FormTemplateEntry)Activator.CreateInstance(mFormType, aId);
                frmEntry.MdiParent = this.MdiParent;
                frmEntry.Show();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void FillDataGrid()
        {
            Utilities.ShowWaitForm();

            try
            {
                // Quotes in the search text are doubled before formatting, so O'Brien becomes
                // O''Brien. With no title selected this throws, and the outer catch leaves the
                // grid unchanged.
                string sql = string.Format(mSqlList[cbxSearchBy.SelectedItem.ToString()], txtSearch.Text.Replace("'", "''"));
                
                // When the grid is not bound to a DataTable, the cast gives null, Dispose throws,
                // and the catch clears the binding instead.
                try
                {
                    (grid.DataSource as DataTable).Dispose();
                }
                catch
                {
                    grid.DataSource = null;
                }

                var data = DAL.FetchData(sql);
                grid.DataSource = data;
            }
            catch { }
            // Placed after the catch, so the wait form closes even when the query fails.
            Utilities.CloseWaitForm();
        }

        #endregion

        /// <summary>
        /// Subclasses must override this to turn a bound row into its id; the base version throws.
        /// </summary>
        protected virtual int GetCurrentRowId(DataRow dr)
        {
            throw new Exception("The method GetCurrentRowId is not implemented.");
        }

        protected virtual void SetUpDataGrid() { }

        protected virtual void SetUpSearchList() { }

        /// <summary>
        /// btnDelete ignores this result and refills the grid either way.
        /// </summary>
        protected virtual bool DeleteEntry(int aId)
        {
            return false;
        }

        protected void SetButtonPermissions(bool newButton, bool deleteButton, bool closeButton)
        {
            btnNew.Visible = newButton;
            btnDelete.Visible = deleteButton;
            btnClose.Visible = closeButton;
        }

        protected void AddSQLToList(string aTitle, string aValue)
        {
            if (mSqlList == null)
                return;
            // A repeated title replaces its query, so each title appears once in the combo.
            if (mSqlList.ContainsKey(aTitle))
                mSqlList[aTitle] = aValue;
            else
                mSqlList.Add(aTitle, aValue);
        }

        protected void ClearSQLList()
        {
            mSqlList.Clear();
        }

        #region EventHandlers

        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowForm(mFormType, 0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.DataSource == null || (grid.DataSource as DataTable).Rows.Count == 0)
                return;

            // The default button is No, so pressing Enter does not delete.
            DialogResult res = MessageBox.Show("Είστε σιγουρος πως επιθυμήτε να διαγράψετε την παρούσα εγγραφή;", "Διαγραφή Εγγραφής", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Yes && grid.CurrentRow != null)
            {
                // The grid is bound to a DataTable, so each bound item is a DataRowView.
                DataRow frmRow = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                DeleteEntry(GetCurrentRowId(frmRow));
                FillDataGrid();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (grid.CurrentRow != null)
            {
                DataRow row = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                ShowForm(mFormType, GetCurrentRowId(row));
            }
        }

        private void FormTemplateList_Load(object sender, EventArgs e)
        {
            SetUpDataGrid();
            SetUpSearchList();
            cbxSearchBy.Items.Clear();
            foreach(KeyValuePair<String, String> kvp in mSqlList)
                cbxSearchBy.Items.Add(kvp.Key);
            
            try
            {
                // An empty query list makes this throw; the error is swallowed and FillDataGrid
                // then fails silently.
                cbxSearchBy.SelectedIndex = 0;
            }
            catch { }

            Utilities.ShowWaitForm();
            FillDataGrid();
            Utilities.CloseWaitForm();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillDataGrid();
        }

        /// <summary>
        /// Refilling on every activation shows changes made elsewhere, for example in an entry
        /// form, once this form gets focus again.
        /// </summary>
        private void FormTemplateList_Activated(object sender, EventArgs e)
        {
            FillDataGrid();
        }
        #endregion
    }
}
