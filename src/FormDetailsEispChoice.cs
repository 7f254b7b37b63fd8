/*
 * Lets the user pick which unpaid lines of one debtor's lists to settle, and copies the ticked
 * lines into a table the caller passed in. The constructor builds the grid columns, fills the
 * read-only debtor fields and binds the list combo. Choosing a list reloads the grid with that
 * list's unpaid lines, and each reload refreshes the grand total. On close, DoClose turns the
 * ticked rows into new rows of the caller's table, which is where the caller reads the result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsEispChoice : FormTemplateEntry
    {
        /// <summary>
        /// Owned by the caller and filled in place on close; any rows it held before are cleared
        /// first.
        /// </summary>
        private DataTable mTable;
        private int mEispId;
        private int mSynalId;

        public FormDetailsEispChoice(int aEispId, int aSynalId, DataTable aTable)
            : base(0)
        {
            InitializeComponent();
            mEispId = aEispId;
            mSynalId = aSynalId;
            mTable = aTable;
            // Hooked before any DataSource is set, so the total also follows the first grid load
            // triggered by the list selection below.
            grid.DataSourceChanged += new EventHandler(grid_DataSourceChanged);
            SetButtonVisibility(false, false, false, false, true);

            // The "1" stored for a ticked box is the value FillResultGrid looks for; any other
            // value leaves the line out.
            Utilities.AddCheckBoxToGrid(grid, false, true, "eksoflisi", "Εξόφληση", "eksoflisi", "1", "0");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "bkatmHmerSyntaxis", "Ημ/νία Καταχώρισης", "bkatmHmerSyntaxis");
            Utilities.AddComboBoxToGrid(grid, true, true, "bkatdKaeId", "ΚΑΕ", "bkatdKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.Esoda, true));
            Utilities.AddComboBoxToGrid(grid, true, true, "bkatdKatigoriaId", "Κατηγορία", "bkatdKatigoriaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            Utilities.AddComboBoxToGrid(grid, true, true, "bkatdTelosId", "Κωδ.Τέλους", "bkatdTelosId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_TELOS", true));
            Utilities.AddTextBoxToGrid(grid, true, true, "bkatdSxolio", "Σχόλιο", "bkatdSxolio");
            Utilities.AddTextBoxToGrid(grid, true, true, "bkatdId", "Α/Α Γραμμής Β.Κ.", "bkatdId");
            Utilities.AddCurrencyToGrid(grid, true, true, "bkatdPoso", "Ποσό", "bkatdPoso");
            Utilities.AddCurrencyToGrid(grid, true, true, "prosauksisi", "Προσαύξηση", "prosauksisi");


            DAL.DBSynalMastRow r = DAL.GetSynalById(mSynalId);
            // Filled before the list combo is bound, because cbxBK_SelectedIndexChanged parses
            // this text as the debtor id.
            txtYpoxreosID.Text = r.Id.ToString();
            txtYpoxreosFullName.Text = string.Format("{0} {1}/{2}", r.Epitheto, r.Onoma, r.Patronymo);
            txtYpoxreosAFM.Text = r.Afm;
            txtYpoxreosDOY.Text = r.Doy;

            cbxYpoxreosEpaggelma.DataSource = DAL.GetVariablesByCategory("KAT_EPAGGELMA");
            cbxYpoxreosEpaggelma.DisplayMember = "genvTitle";
            cbxYpoxreosEpaggelma.ValueMember = "genvId";
            cbxYpoxreosEpaggelma.SelectedValue = r.EpaggelmaId;

            // Display and value members are set before DataSource, so any selection change raised
            // while binding already reads bkatmId rather than the whole row.
            cbxBK.DisplayMember = "Titlos";
            cbxBK.ValueMember = "bkatmId";
            cbxBK.DataSource = DAL.GetBKatMastUnpaidBySynalId(r.Id);
            try
            {
                // Selecting the first list loads its lines through cbxBK_SelectedIndexChanged;
                // with no unpaid lists the assignment throws and the empty catch leaves the grid
                // unbound.
                cbxBK.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        #region Utility Functions

        private void FillResultGrid()
        {
            // Clearing first means closing twice does not add the same lines twice.
            mTable.Clear();
            DataTable grid_dt = grid.DataSource as DataTable;
            // A debtor with no unpaid lists never fills the grid, and the result stays empty.
            if (grid_dt == null)
                return;
            int id = 1;
            try
            {
                foreach (DataRow dr in grid_dt.Rows)
                {
                    if (dr["eksoflisi"].ToString() == "1")
                    {
                        DataRow dr1 = mTable.NewRow();
                        // Asked again for each row before it is added, so every call sees the rows
                        // already placed in mTable during this pass.
                        id = DAL.GetNextGridId(mTable, "eispdet", "eispdId");
                        dr1["eispdId"] = id;
                        dr1["eispdMastId"] = mEispId;
                        dr1["eispdBKatDetailId"] = Convert.ToInt32(dr["bkatdId"]);
                        dr1["eispdPoso"] = Convert.ToDouble(dr["bkatdPoso"]);
                        dr1["eispdProsauksisi"] = Convert.ToDouble(dr["prosauksisi"]);
                        dr1["eispdKaeId"] = Convert.ToInt32(dr["bkatdKaeId"]);
                        dr1["eispdAitiologia"] = dr["bkatdSxolio"].ToString();
                        dr1["eispdKatigoriaId"] = Convert.ToInt32(dr["bkatdKatigoriaId"]);
                        dr1["eispdTelosId"] = Convert.ToInt32(dr["bkatdTelosId"]);
                        dr1["eispdSynalId"] = mSynalId;
                        // Every chosen line takes the list selected in the combo, since the grid
                        // holds one list's lines at a time.
                        dr1["eispdBKatMastId"] = Convert.ToInt32(cbxBK.SelectedValue);
                        // Line total is amount plus surcharge, e.g. 40.00 and 4.00 give 44.00.
                        dr1["eispdSynolikoPoso"] = Convert.ToDouble(dr["bkatdPoso"]) + Convert.ToDouble(dr["prosauksisi"]);

                        mTable.Rows.Add(dr1);
                    }
                }
                mTable.AcceptChanges();
            }
            catch (Exception exc)
            {
                // The caller gets no lines rather than part of the chosen ones.
                mTable.Clear();
                MessageBox.Show(exc.Message);
            }
        }

        #endregion

        #region Abstract methods

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            return false;
        }

        protected override bool DoLoadEntry(int id)
        {
            return true;
        }

        /// <summary>
        /// This form stores nothing itself: the save step reports Failure with an id of 0, and the
        /// choice leaves only through DoClose.
        /// </summary>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            saveId = 0;
            return Utilities.SaveStatus.Failure;
        }

        protected override bool DoDeleteEntry()
        {
            return false;
        }

        protected override bool DoValidateEntry()
        {
            return false;
        }

        protected override void DoClose()
        {
            FillResultGrid();
        }

        #endregion

        #region Event Management

        private void grid_DataSourceChanged(object sender, EventArgs e)
        {
            DataTable dt = grid.DataSource as DataTable;
            double synolo = 0;
            try
            {
                synolo = Convert.ToDouble(dt.Compute("sum(bkatdPoso)", "")) + Convert.ToDouble(dt.Compute("sum(prosauksisi)", ""));
            }
            catch
            {
                synolo = 0;
            }
            // The N format uses the current culture's separators and default decimal digits.
            txtSynolo.Text = String.Format("{0:N}", synolo);
        }

        private void FormDetailsEispChoice_Load(object sender, EventArgs e)
        {
        }

        private void cbxBK_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning a new DataSource raises grid_DataSourceChanged, which recomputes the total
            // for the newly chosen list.
            grid.DataSource = DAL.GetBKatDetUnpaidBySynalId(Convert.ToInt32(txtYpoxreosID.Text), Convert.ToInt32(cbxBK.SelectedValue));
        }

        #endregion
    }
}
