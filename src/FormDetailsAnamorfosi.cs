/*
 * This form edits a budget revision: a master record with id, date, description and board
 * decision, plus a grid of lines that each move an amount from one KAE to another. DoNewEntry
 * takes the next anammast id and binds an empty line table. DoLoadEntry fills the fields and binds
 * the stored lines. The DataTable bound to the grid is the shared state that validation, saving
 * and new-row defaults all read. DoSaveEntry writes the master and replaces its lines inside one
 * transaction, and DoDeleteEntry removes both without one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsAnamorfosi : FormTemplateEntry
    {
        /// <summary>
        /// Id 0 stands for a revision not yet stored, and SetControlPermissions hides Delete for
        /// it.
        /// </summary>
        public FormDetailsAnamorfosi() : this(0) { }

        public FormDetailsAnamorfosi(int aId) : base(aId)
        {
            InitializeComponent();

            #region Ορίζουμε τα Columns του Grid
            // Each line moves its amount from the first KAE to the second. DAL.KAESummary adds the
            // amount to the available sum of the second KAE and takes it from the first.
            Utilities.AddTextBoxToGrid(grid, true, true, "anamdId", "Α/Α Γραμμής", "anamdId");
            // Whatever this column holds, DoSaveEntry overwrites it with the master's id on every
            // line.
            Utilities.AddTextBoxToGrid(grid, true, false, "anamdMastId", "Α/Α", "anamdMastId");
            Utilities.AddComboBoxToGrid(grid, false, true, "anamdKaeApoId", "Από ΚΑΕ", "anamdKaeApoId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.All, true));
            Utilities.AddComboBoxToGrid(grid, false, true, "anamdKaeProsId", "Προς ΚΑΕ", "anamdKaeProsId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.All, true));
            Utilities.AddCurrencyToGrid(grid, false, true, "anamdKaePoso", "Ποσό", "anamdKaePoso");
            #endregion
        }


        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            //Νέο Id
            txtID.Text = DAL.GetNextID("anammast", "anammId").ToString();
            // DateTime.Now keeps the time of day in Value even though the Short format shows only
            // the date, and that full value is what gets saved.
            dtpHmerAnamorfosis.Value = DateTime.Now;
            txtPerigrafi.Text = "";
            txtApofasiDS.Text = "";

            // The id is not stored yet, so this gives an empty table with the columns of anamdet.
            grid.DataSource = DAL.GetAnamDetByMastId(Convert.ToInt32(txtID.Text));

            return true;
        }


        protected override bool DoLoadEntry(int id)
        {
            // The lookup runs before the try, so only failures while filling the controls are
            // shown and turned into false.
            DAL.DBAnamMastRow master = DAL.GetAnamMastByID(id);
            try
            {
                txtID.Text = master.Id.ToString();
                dtpHmerAnamorfosis.Value = Convert.ToDateTime(master.HmerAnamorfosis);
                txtPerigrafi.Text = master.Perigrafi;
                txtApofasiDS.Text = master.ApofasiDS;

                grid.DataSource = DAL.GetAnamDetByMastId(master.Id);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            Utilities.SaveStatus status;

            try
            {
                //Ξεκινάμε ένα transaction γιατί χρησιμοποιούμε άνω των 1 πινάκων
                DAL.Transaction = DAL.Connection.BeginTransaction();

                DAL.DBAnamMastRow master = new DAL.DBAnamMastRow();
                master.Id = Convert.ToInt32(txtID.Text);
                master.HmerAnamorfosis = dtpHmerAnamorfosis.Value;
                master.Perigrafi = txtPerigrafi.Text;
                master.ApofasiDS = txtApofasiDS.Text;

                // The stored lines are replaced by the lines of the grid, so a line deleted in the
                // grid is deleted from anamdet too. Select() leaves the deleted rows out.
                List<DAL.DBAnamDetRow> lines = new List<DAL.DBAnamDetRow>();
                foreach (DataRow dr in (grid.DataSource as DataTable).Select())
                {
                    // MastId is forced to the form's id, so every saved line belongs to this
                    // revision even if its grid cell held another value.
                    DAL.DBAnamDetRow line = DAL.MapDataRowToItem<DAL.DBAnamDetRow>(dr);
                    line.MastId = master.Id;
                    lines.Add(line);
                }

                // The three writes share DAL.Transaction, so a failure at any step rolls back all
                // three. For example, revision 7 with 3 stored lines and 2 lines in the grid ends
                // with its 3 old lines deleted and 2 inserted.
                DAL.SaveData<DAL.DBAnamMastRow>(master);
                DAL.DeleteEntryById("anamdet", "anamdMastId", master.Id);
                DAL.SaveData<DAL.DBAnamDetRow>(lines);

                DAL.Transaction.Commit();
                status = Utilities.SaveStatus.Success;
                // saveId is set only after the commit. The catch sets it to 0.
                saveId = master.Id;
            }
            catch (Exception ex)
            {
                saveId = 0;
                // Errors from Rollback itself are swallowed, so the message shown is the one from
                // the original failure.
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
                // Cleared on both the success and the failure path, so no finished transaction is
                // left in DAL.Transaction.
                DAL.Transaction = null;
            }

            return status;
        }


        protected override bool DoDeleteEntry()
        {
            // Οι γραμμές διαγράφονται μαζί με την αναμόρφωση
            if (DAL.DeleteEntryById("anammast", "anammId", Convert.ToInt32(txtID.Text)))
            {
                DAL.DeleteEntryById("anamdet", "anamdMastId", Convert.ToInt32(txtID.Text));
                return true;
            }
            MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
            return false;
        }


        protected override bool DoValidateEntry()
        {
            if (txtPerigrafi.Text.Trim().Length == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε Περιγραφή Αναμόρφωσης");
                txtPerigrafi.Focus();
                return false;
            }

            // Because Select() leaves out rows deleted in the grid, a table whose rows were all
            // deleted counts as empty.
            DataRow[] rows = (grid.DataSource as DataTable).Select();
            if (rows.Length == 0)
            {
                MessageBox.Show("Ο Πίνακας Γραμμών Αναμόρφωσης είναι κενός");
                grid.Focus();
                return false;
            }

            foreach (DataRow dr in rows)
            {
                // Checking stops at the first bad line, which is named by its anamdId.
                if (!DAL.CheckValue(dr["anamdKaeApoId"]) || !DAL.CheckValue(dr["anamdKaeProsId"]))
                {
                    MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει ΚΑΕ", dr["anamdId"]));
                    return false;
                }
                // Equals compares the boxed values, so two combos both set to, say, 12 give the
                // "same KAE" message.
                if (dr["anamdKaeApoId"].Equals(dr["anamdKaeProsId"]))
                {
                    MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} τα δύο ΚΑΕ είναι ίδια", dr["anamdId"]));
                    return false;
                }
                if (!DAL.CheckValue(dr["anamdKaePoso"]))
                {
                    MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Ποσό", dr["anamdId"]));
                    return false;
                }
            }

            return true;
        }


        protected override void RegisterControlsForValidation()
        {
            RegisterControl(this.txtID);
            RegisterControl(this.dtpHmerAnamorfosis);
            RegisterControl(this.txtPerigrafi);
            RegisterControl(this.txtApofasiDS);
            RegisterControl(this.grid);
        }


        /// <summary>
        /// Delete is shown only for a stored revision (aId not 0).
        /// </summary>
        protected override void SetControlPermissions(int aId)
        {
            SetButtonVisibility(true, true, (aId != 0), false, true);
        }


        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            DataTable dt = grid.DataSource as DataTable;

            #region Default Values for dtgrid columns
            // The KAE combos start on their first item, the empty one, so validation asks for a
            // choice.
            e.Row.Cells["anamdId"].Value = DAL.GetNextGridId(dt, "anamdet", "anamdId");
            // New lines take the id shown in txtID, so they point to the revision being edited
            // even before it is stored.
            e.Row.Cells["anamdMastId"].Value = Convert.ToInt32(txtID.Text);
            e.Row.Cells["anamdKaeApoId"].Value = 0;
            e.Row.Cells["anamdKaeProsId"].Value = 0;
            e.Row.Cells["anamdKaePoso"].Value = 0d;
            #endregion
        }
    }
}
