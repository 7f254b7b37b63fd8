/*
 * Records the payment receipt for a ΧΕΠ record. A new entry lists unpaid ΧΕΠ records; loading an
 * existing receipt lists paid ones and fills the fields from its payxep row. Picking a ΧΕΠ looks
 * up its supplier and sums its bill and deduction amounts into the read-only amount boxes. Saving
 * builds a DBPayXepRow and writes it with DAL.SaveXepApodiksiPliromis inside a transaction on
 * DAL.Connection. After the commit it opens a report window fed by mVAR and mLINES, which
 * RegisterControlsForValidation fills. Fields are editable only when the receipt id is 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
	public partial class FormDetailsXepApodiksiPliromis : FormTemplateEntry
	{
        /// <summary>
        /// Passes id 0 on, which SetControlPermissions treats as a new receipt.
        /// </summary>
        public FormDetailsXepApodiksiPliromis() : this(0)
        {
		}

        public FormDetailsXepApodiksiPliromis(int aId)
		 : base(aId)
		{
			InitializeComponent();

			// This title is the key used again in DoSaveEntry to find the report file, so the two
			// strings must match exactly.
			mReports.Add("Απόδειξη Πληρωμής ΧΕΠ", "ReportApodiksiPliromis.htm");

            cbxTroposPlir.DisplayMember = "genvTitle";
            cbxTroposPlir.ValueMember = "genvId";
            // DisplayMember and ValueMember are set before DataSource so the binding uses them at
            // once.
            cbxTroposPlir.DataSource = DAL.GetVariablesByCategory("KAT_TROPOS_PLIR", true);

            SetButtonVisibility(true, true, false, false, true);
		}

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // The next free payxId is shown before saving, and DoSaveEntry reads it back from this
            // box as the record's Id.
            txtID.Text = DAL.GetNextID("payxep", "payxId").ToString();

            dtpHmerPlir.Value = DateTime.Now;

            cbxExoflithenXEP.DisplayMember = "titlos";
            cbxExoflithenXEP.ValueMember = "xepmId";
            // A new receipt may pick only unpaid ΧΕΠ records, while DoLoadEntry switches the list
            // to paid ones.
            cbxExoflithenXEP.DataSource = DAL.GetXepMastList(true, DAL.XepStatus.UnPaid);
            try
            {
                // Index 0 is the entry that validation and the change handler treat as no choice.
                // On an empty list the assignment throws, and the error is ignored.
                cbxExoflithenXEP.SelectedIndex = 0;
            }
            catch { }

            try
            {
                cbxTroposPlir.SelectedIndex = 0;
            }
            catch { }

            return true;
        }

        protected override bool DoLoadEntry(int id)
        {
            try
            {
                // The previous list table is disposed before the list is replaced. A null or
                // non-DataTable source throws here, and that is ignored.
                try
                {
                    (cbxExoflithenXEP.DataSource as DataTable).Dispose();
                }
                catch { }

                cbxExoflithenXEP.DisplayMember = "titlos";
                cbxExoflithenXEP.ValueMember = "xepmId";
                // Paid records are listed so the ΧΕΠ this receipt settled can be selected.
                cbxExoflithenXEP.DataSource = DAL.GetXepMastList(true, DAL.XepStatus.Paid);

                string strSQL = string.Format("payxId={0}", id);
                // If no row matches, payxep[0] throws, the message is shown and the method returns
                // false.
                List<DAL.DBPayXepRow> payxep = DAL.FetchData<DAL.DBPayXepRow>(strSQL);

                txtID.Text = payxep[0].Id.ToString();
                dtpHmerPlir.Value = Convert.ToDateTime(payxep[0].HmerPlir);
                // Setting SelectedValue fires the change handler, which fills the supplier and
                // recomputes the amounts. The stored amounts are written after it, so they take
                // precedence.
                cbxExoflithenXEP.SelectedValue = payxep[0].XepId;
                cbxTroposPlir.SelectedValue = payxep[0].TroposPlirId;
                txtArithEpit.Text = payxep[0].ArithEpitagis;
                txtSxolia.Text = payxep[0].Sxolia;
                // "{0:N}" uses group separators and two decimals in the current culture, for
                // example 1234.5 becomes "1,234.50" under en-US.
                txtPosoPlir.Text = string.Format("{0:N}", payxep[0].Poso);
                txtPosoKratisis.Text = string.Format("{0:N}", payxep[0].PosoKratisis);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return false;
        }

        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            try
	        {
                // save into database
                DAL.DBPayXepRow rpayxep = new DAL.DBPayXepRow();
                rpayxep.Id = Convert.ToInt32(txtID.Text);
                rpayxep.HmerPlir = dtpHmerPlir.Value;
                rpayxep.XepId = Convert.ToInt32(cbxExoflithenXEP.SelectedValue);
                rpayxep.TroposPlirId = Convert.ToInt32(cbxTroposPlir.SelectedValue);
                rpayxep.ArithEpitagis = txtArithEpit.Text;
                rpayxep.Sxolia = txtSxolia.Text;
                // The amounts are parsed back from that formatted text using the same current
                // culture.
                rpayxep.Poso = Convert.ToDouble(txtPosoPlir.Text);
                rpayxep.PosoKratisis = Convert.ToDouble(txtPosoKratisis.Text);

                // The transaction is stored on DAL so the DAL calls inside the save run within it.
                DAL.Transaction = DAL.Connection.BeginTransaction();

                // mVAR and mLINES are passed by ref so the save can add the values the report
                // needs.
                DAL.SaveXepApodiksiPliromis(rpayxep, 0, 0, true, ref mVAR, ref mLINES);

                DAL.Transaction.Commit();

                // The report opens only after the commit has succeeded.
                FormPrintReport childFormReport = new FormPrintReport(mReports["Απόδειξη Πληρωμής ΧΕΠ"], mVAR, mLINES);
                childFormReport.MdiParent = this.MdiParent;
                childFormReport.Show();

                saveId = rpayxep.Id;
                return Utilities.SaveStatus.Success;
	        }
	        catch (Exception ex)
	        {
                saveId = 0;

                try
                {
                    DAL.Transaction.Rollback();
                }
                catch { }

                MessageBox.Show(ex.Message);
                return Utilities.SaveStatus.Failure;
	        }
            finally
            {
                // Both the success and the failure paths clear DAL.Transaction, so later DAL calls
                // do not reuse a finished transaction.
                DAL.Transaction = null;
            }
        }

        protected override bool DoDeleteEntry()
        {
            try
            {
                // Empty or non-numeric text throws here and reaches the generic failure message.
                int nID = Convert.ToInt32(txtID.Text);
                if (nID == 0)
                {
                    MessageBox.Show("Η εγγραφή δεν υπάρχει για να διαγραφεί.");
                    return false;
                }

                return DAL.DeleteEntryById("payxep", "payxId", nID);
            }
            catch
            {
                MessageBox.Show("Η διαγραφή Απόδειξης Πληρωμής ΧΕΠ απέτυχε");
                return false;
            }
        }

        protected override bool DoValidateEntry()
        {
            // A receipt that has already been loaded (Id > 0) can never be saved again, so
            // receipts are only ever created.
            if (Id > 0)
            {
                MessageBox.Show("Η εξόφληση έχει ήδη πραγματοποιηθεί");
                return false;
            }
            else if (cbxExoflithenXEP.SelectedIndex == 0)
            {
                cbxExoflithenXEP.Focus();
                MessageBox.Show("Παρακαλώ επιλέξτε ΧΕΠ");
                return false;
            }
            else if (cbxTroposPlir.SelectedIndex == 0)
            {
                cbxTroposPlir.Focus();
                MessageBox.Show("Παρακαλώ επιλέξτε Τρόπο Πληρωμής");
                return false;
            }
            else if (txtSxolia.Text.Trim().Length == 0)
            {
                txtSxolia.Focus();
                MessageBox.Show("Παρακαλώ εισάγετε Σχόλια");
                return false;
            }

            return true;
        }

        protected override void RegisterControlsForValidation()
        {
            // Seeds the report variable with the same key as txtArithEpit's Tag, using a single
            // space as its value.
            mVAR.Add("Apodiksi.ArithEpitagis", " ");

            // Lookup tables keyed by column name, passed to the report together with mVAR.
            mLINES.Add("eispdSynalId", DAL.GetSynalList(true));
            mLINES.Add("eispdKatigoriaId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            mLINES.Add("eispdTelosId", DAL.GetVariablesByCategory("KAT_TELOS", true));
            mLINES.Add("eispdKaeId", DAL.GetKAEList(0, true, DAL.KAEType.Esoda, true));

            RegisterControl(txtID);
            RegisterControl(txtPosoKratisis);
            RegisterControl(txtPosoPlir);
            RegisterControl(txtPromAFM);
            RegisterControl(txtPromID);
            RegisterControl(txtPromName);
            RegisterControl(txtSxolia);
            RegisterControl(txtTelikoPoso);
            RegisterControl(txtArithEpit);
            RegisterControl(cbxExoflithenXEP);
            RegisterControl(cbxTroposPlir);
        }

        protected override void SetControlPermissions(int aId)
        {
            // Id 0 means a new receipt, so only then are the input fields enabled.
            bool bNew = (aId == 0);

            txtID.Enabled = bNew;
            dtpHmerPlir.Enabled = bNew;
            cbxExoflithenXEP.Enabled = bNew;
            cbxTroposPlir.Enabled = bNew;
            txtArithEpit.Enabled = bNew;
            txtSxolia.Enabled = bNew;

            // The second button flag follows bNew, so it is on only for a new receipt.
            SetButtonVisibility(true, bNew, false, false, true);
        }

        private void FormDetailsXepApodiksiPliromis_Load(object sender, EventArgs e)
        {

        }

        private void cbxExoflithenXEP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedItem makes this throw, and the exception is shown by the catch
                // below.
                DataRow dr = (cbxExoflithenXEP.SelectedItem as DataRowView).Row;
                if (cbxExoflithenXEP.SelectedIndex > 0)
                {
                    // get promitheftis
                    string strSQL = string.Format("synalmId={0}", dr["xepmSynalId"]);
                    List<DAL.DBSynalMastRow> rows = DAL.FetchData<DAL.DBSynalMastRow>(strSQL);

                    txtPromID.Text = rows[0].Id.ToString();
                    // Builds the name as "Epitheto Onoma/Patronymo", so parts A, B and C give "A
                    // B/C".
                    txtPromName.Text = string.Format("{0} {1}/{2}", rows[0].Epitheto, rows[0].Onoma, rows[0].Patronymo);
                    txtPromAFM.Text = rows[0].Afm;

                    // calc total amounts
                    strSQL = string.Format("select sum(xepbMiktoPoso) from xepbills where xepbMastId={0}", dr["xepmId"]);
                    // An order with no bill rows sums to null, which counts as 0.
                    object sum = DAL.FetchData(strSQL).Rows[0][0];
                    double total = (sum == DBNull.Value) ? 0 : Convert.ToDouble(sum);

                    strSQL = string.Format("select sum(xepkPoso) from xepkrat where xepkMastId={0}", dr["xepmId"]);
                    double kratiseis = 0;
                    try
                    {
                        kratiseis = Convert.ToDouble(DAL.FetchData(strSQL).Rows[0][0]);
                    }
                    catch { kratiseis = 0; }

                    txtPosoPlir.Text = string.Format("{0:N}", total);
                    txtPosoKratisis.Text = string.Format("{0:N}", kratiseis);
                    // For example, bills of 1000 and deductions of 150 show 850.00.
                    txtTelikoPoso.Text = string.Format("{0:N}", total - kratiseis);
                }
                else
                {
                    // clear screen
                    txtPromID.Text = "";
                    txtPromName.Text = "";
                    txtPromAFM.Text = "";
                    try
                    {
                        // Resets the payment method to index 0, the no-choice entry. The
                        // assignment throws on an empty list, and that is ignored.
                        cbxTroposPlir.SelectedIndex = 0;
                    }
                    catch { }
                    txtArithEpit.Text = "";
                    txtSxolia.Text = "";
                    txtPosoPlir.Text = string.Format("{0:N}", 0d);
                    txtPosoKratisis.Text = string.Format("{0:N}", 0d);
                    txtTelikoPoso.Text = string.Format("{0:N}", 0d);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
