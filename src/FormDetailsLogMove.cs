/*
 * Edits one accounting article, made of a master record (date, document type, reasons) and lines
 * of account, debit and credit held in a DataTable bound to the grid. Through the
 * FormTemplateEntry overrides, DoNewEntry or DoLoadEntry fill the controls and the master field,
 * and DoValidateEntry checks them. DoSaveEntry then writes master and lines in one transaction on
 * DAL's shared connection. Saving deletes all stored lines of the article and writes the grid's
 * lines again, so the grid always holds the full set. New grid rows get their number and article
 * id in grid_DefaultValuesNeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsLogMove : FormTemplateEntry
    {
        // The stored article. Saving keeps the fields that the form does not show, so an article
        // posted by another screen stays tied to its document (OnomaPinakaDL, PinakasDLId).
        private DAL.DBLogMoveMastRow master;

        public FormDetailsLogMove() : this(0) { }

        public FormDetailsLogMove(int aId) : base(aId)
        {
            InitializeComponent();

            #region Βάζουμε Default τιμές στα control
            cbxEidosParast.DisplayMember = "logmtParastPerigrafi";
            cbxEidosParast.ValueMember = "logmtId";
            // DataSource is set last so the list binds with the display and value members already
            // in place.
            cbxEidosParast.DataSource = DAL.GetLogmTypeList(true);
            #endregion

            #region Ορίζουμε τα Columns του Grid
            // Column names match the DataTable columns, so binding, the save mapping and the
            // checks in DoValidateEntry all use the same names.
            Utilities.AddTextBoxToGrid(grid, true, true, "logmdId", "Α/Α Γραμμής", "logmdId");
            Utilities.AddTextBoxToGrid(grid, true, false, "logmdMastId", "Α/Α", "logmdMastId");
            // The account cell shows logpKodikos but stores logpId in logmdLogaId.
            Utilities.AddComboBoxToGrid(grid, false, true, "logmdLogaId", "Λογαριασμός", "logmdLogaId", "logpKodikos", "logpId", DAL.GetLogPlanList());
            Utilities.AddCurrencyToGrid(grid, false, true, "logmdPosoXreosi", "Χρέωση", "logmdPosoXreosi");
            Utilities.AddCurrencyToGrid(grid, false, true, "logmdPosoPistosi", "Πίστωση", "logmdPosoPistosi");
            Utilities.AddTextBoxToGrid(grid, false, true, "logmdAitiologia", "Αιτιολογία", "logmdAitiologia");
            #endregion
        }


        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // A fresh master row keeps the hidden fields of a previously loaded article out of the
            // new one.
            master = new DAL.DBLogMoveMastRow();
            //Νέο Id
            txtID.Text = DAL.GetNextID("logmovemast", "logmmId").ToString();
            dtpHmerKataxorisis.Value = DateTime.Now;
            txtAitiologia.Text = "";
            txtSyntomiAitiologia.Text = "";

            try
            {
                // Setting index 0 throws when the list is empty; the error is swallowed and the
                // box is left as it is.
                cbxEidosParast.SelectedIndex = 0;
            }
            catch { }

            // For a new id this is normally empty, but it still gives the grid a DataTable with
            // the right columns, which save and validation cast the DataSource to.
            grid.DataSource = DAL.GetLogMoveDetByMastId(Convert.ToInt32(txtID.Text));

            return true;
        }


        protected override bool DoLoadEntry(int id)
        {
            try
            {
                // Indexing [0] throws when no row matches the id; the catch below shows the
                // message and reports failure.
                master = DAL.FetchData<DAL.DBLogMoveMastRow>(string.Format("logmmId={0}", id))[0];

                txtID.Text = master.Id.ToString();
                // An article posted by an ΕΑΔ without approval date has no date; the picker then
                // keeps today.
                try
                {
                    dtpHmerKataxorisis.Value = Convert.ToDateTime(master.HmerKataxorisis);
                }
                catch { }
                // The type is matched by logmtId, the ValueMember.
                cbxEidosParast.SelectedValue = master.EidosParastId;
                txtAitiologia.Text = master.Aitiologia;
                txtSyntomiAitiologia.Text = master.SyntomiAitiologia;

                grid.DataSource = DAL.GetLogMoveDetByMastId(master.Id);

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
            saveId = 0;
            Utilities.SaveStatus retValue = Utilities.SaveStatus.Failure;

            try
            {
                // The transaction is kept in DAL.Transaction for the whole save and cleared in
                // finally, whether the save commits or fails.
                DAL.Transaction = DAL.Connection.BeginTransaction();

                // Only the shown fields are overwritten; the other fields of the loaded master row
                // are saved unchanged.
                master.Id = Convert.ToInt32(txtID.Text);
                master.HmerKataxorisis = dtpHmerKataxorisis.Value;
                master.EidosParastId = Convert.ToInt32(cbxEidosParast.SelectedValue);
                master.Aitiologia = txtAitiologia.Text;
                master.SyntomiAitiologia = txtSyntomiAitiologia.Text;

                // The stored lines are replaced by the lines of the grid. Select() leaves the rows
                // deleted in the grid out.
                List<DAL.DBLogMoveDetRow> lines = new List<DAL.DBLogMoveDetRow>();
                foreach (DataRow dr in (grid.DataSource as DataTable).Select())
                {
                    DAL.DBLogMoveDetRow line = DAL.MapDataRowToItem<DAL.DBLogMoveDetRow>(dr);
                    // Each line takes the article id from the form, whatever its own cell holds.
                    line.MastId = master.Id;
                    lines.Add(line);
                }

                DAL.DeleteEntryById("logmovedet", "logmdMastId", master.Id);
                DAL.SaveArthroLogistikis(master, lines);

                DAL.Transaction.Commit();
                // saveId is set only after a successful commit, so a failed save returns 0.
                retValue = Utilities.SaveStatus.Success;
                saveId = master.Id;
            }
            catch (Exception ex)
            {
                // Rollback sits in its own try, so a failing rollback does not hide the original
                // error shown below.
                try { DAL.Transaction.Rollback(); } catch { /* noop */ }
                retValue = Utilities.SaveStatus.Failure;
                MessageBox.Show(ex.Message);
            }
            finally { DAL.Transaction = null; }

            return retValue;
        }


        protected override bool DoDeleteEntry()
        {
            // Οι γραμμές διαγράφονται μαζί με το άρθρο
            if (DAL.DeleteEntryById("logmovemast", "logmmId", Convert.ToInt32(txtID.Text)))
            {
                // The lines are deleted only when the master row was found and deleted; this runs
                // outside any transaction.
                DAL.DeleteEntryById("logmovedet", "logmdMastId", Convert.ToInt32(txtID.Text));
                return true;
            }
            MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
            return false;
        }


        protected override bool DoValidateEntry()
        {
            // Index 0 is the empty item of the list.
            if (cbxEidosParast.SelectedIndex <= 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Είδος Παραστατικού");
                cbxEidosParast.Focus();
                return false;
            }

            if (txtAitiologia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε Αιτιολογία");
                txtAitiologia.Focus();
                return false;
            }

            // Select() with no filter returns the current rows, so rows deleted in the grid do not
            // count towards the line check.
            DataRow[] rows = (grid.DataSource as DataTable).Select();
            if (rows.Length == 0)
            {
                MessageBox.Show("Ο Πίνακας Γραμμών του Άρθρου είναι κενός");
                grid.Focus();
                return false;
            }

            foreach (DataRow dr in rows)
            {
                if (!DAL.CheckValue(dr["logmdLogaId"]))
                {
                    MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε επιλέξει Λογαριασμό", dr["logmdId"]));
                    return false;
                }
                // A line passes when at least one of debit or credit passes DAL.CheckValue. The
                // first failing line stops the check, and its logmdId is shown.
                if (!DAL.CheckValue(dr["logmdPosoXreosi"]) && !DAL.CheckValue(dr["logmdPosoPistosi"]))
                {
                    MessageBox.Show(string.Format("Στη γραμμή με Α/Α:{0} δεν έχετε εισάγει Ποσό", dr["logmdId"]));
                    return false;
                }
            }

            return true;
        }


        protected override void RegisterControlsForValidation()
        {
            RegisterControl(this.txtID);
            RegisterControl(this.dtpHmerKataxorisis);
            RegisterControl(this.cbxEidosParast);
            RegisterControl(this.txtAitiologia);
            RegisterControl(this.txtSyntomiAitiologia);
            RegisterControl(this.grid);
        }


        /// <summary>
        /// Delete is shown only for a stored article (aId not 0).
        /// </summary>
        protected override void SetControlPermissions(int aId)
        {
            SetButtonVisibility(true, true, (aId != 0), false, true);
        }


        private void grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            DataTable dt = grid.DataSource as DataTable;

            #region Default Values for dtgrid columns
            // The account is left empty, so validation asks for a choice.
            e.Row.Cells["logmdId"].Value = DAL.GetNextGridId(dt, "logmovedet", "logmdId");
            // The line is tied to the article shown, and its amounts start at 0 as doubles.
            e.Row.Cells["logmdMastId"].Value = Convert.ToInt32(txtID.Text);
            e.Row.Cells["logmdPosoXreosi"].Value = 0d;
            e.Row.Cells["logmdPosoPistosi"].Value = 0d;
            #endregion
        }
    }
}
