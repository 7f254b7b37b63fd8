/*
 * Edits one order: a master row, the supplier documents it covers, amounts grouped by KAE,
 * category and credit source, and its krat rows. Picking a supplier loads that supplier's
 * documents into gridParas. Ticking documents reruns FillKaeList, which sums their detail lines
 * into gridKae, and picking a krat code prices the row from the gridKae total. DoSaveEntry builds
 * every row in memory first, then writes them in one transaction on the shared DAL.Transaction.
 * For a new entry it also writes a log master with two lines per gridKae row.
 * SetControlPermissions locks the form once the stored status value is not 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormDetailsXepMast : FormTemplateEntry
    {
        /// <summary>
        /// An id of 0 is passed to the base form, and DoSaveEntry treats Id 0 as a new entry.
        /// </summary>
        public FormDetailsXepMast()
            : this(0) { }

        public FormDetailsXepMast(int aId)
            : base(aId)
        {
            InitializeComponent();

            // DoSaveEntry looks up this key to get the template it prints after a commit, so the
            // key and that lookup must match.
            mReports.Add("Χρηματικό Ένταλμα Πληρωμής", "ReportXep.htm");

            // The "1" and "0" given here are the values the cell stores when ticked and unticked.
            // FillKaeList, DoSaveEntry and DoValidateEntry all test epilogi against "1".
            Utilities.AddCheckBoxToGrid(gridParas, false, true, "epilogi", "Επιλεγμένο", "epilogi", "1", "0");
            Utilities.AddTextBoxToGrid(gridParas, true, false, "synalmId", "Συναλλασόμενος", "synalmId");
            Utilities.AddTextBoxToGrid(gridParas, true, false, "parasId", "Α/Α Γραμμής Παραστατικού", "parasId");
            Utilities.AddComboBoxToGrid(gridParas, true, true, "parasEidosId", "Είδος Παραστατικού", "parasEidosId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PARAS_EIDOS", true));
            Utilities.AddComboBoxToGrid(gridParas, true, true, "parasSeiraId", "Σειρά Παραστατικού", "parasSeiraId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PARAS_SEIRA", true));
            Utilities.AddTextBoxToGrid(gridParas, true, true, "parasAA", "Α/Α Παραστατικού", "parasAA");
            Utilities.AddDateTimePickerToGrid(gridParas, true, true, "parasHmerEkdosis", "Ημ/νία Έκδοσης", "parasHmerEkdosis");
            Utilities.AddCurrencyToGrid(gridParas, true, true, "axia", "Καθαρό Ποσό", "axia");
            Utilities.AddCurrencyToGrid(gridParas, true, true, "poso", "Μικτό Ποσό", "poso");

            // The data property names of these four columns match the column aliases that
            // FillKaeList selects, so renaming either side breaks the binding. DoSaveEntry reads
            // back the table bound to the billsdKaeId column to get each KAE's kaemName.
            Utilities.AddComboBoxToGrid(gridKae, true, true, "billsdKaeId", "ΚΑΕ", "billsdKaeId", "kaemTitlos", "kaemId", DAL.GetKAEList(0, true, DAL.KAEType.Eksoda, false));
            Utilities.AddComboBoxToGrid(gridKae, true, true, "billsdKatigoriaId", "Κατηγορία", "billsdKatigoriaId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_ESODO", true));
            Utilities.AddComboBoxToGrid(gridKae, true, true, "billsdProelPistId", "Προεύλεση Πίστωσης", "billsdProelPistId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PROEL_PIST", true));
            Utilities.AddCurrencyToGrid(gridKae, true, true, "poso", "Ποσό", "poso");

            Utilities.AddTextBoxToGrid(gridKrat, true, false, "xepkId", "Α/Α Γραμμής", "xepkId");
            Utilities.AddTextBoxToGrid(gridKrat, true, false, "xepkMastId", "Α/Α ΧΕΠ", "xepkMastId");
            // DoSaveEntry stores these krat columns straight from the grid's DataTable. The
            // combo's display text is also matched against kratpPerigrafi in
            // gridKrat_CellValueChanged.
            Utilities.AddComboBoxToGrid(gridKrat, false, true, "xepkKratisiId", "Κωδ. Κράτησης", "xepkKratisiId", "kratpPerigrafi", "kratpId", DAL.GetKratParmList(true));
            Utilities.AddCurrencyToGrid(gridKrat, false, true, "xepkPososto", "Ποσοστό %", "xepkPososto");
            Utilities.AddCurrencyToGrid(gridKrat, false, true, "xepkKatharoPoso", "Καθαρό Ποσό", "xepkKatharoPoso");
            Utilities.AddCurrencyToGrid(gridKrat, false, true, "xepkPoso", "Ποσό", "xepkPoso");

            // DisplayMember and ValueMember are set before DataSource so that SelectedValue yields
            // synalmId as soon as the list is bound. Binding can raise SelectedIndexChanged, which
            // loads gridParas.
            cbxPromitheutis.DisplayMember = "Onomateponymo";
            cbxPromitheutis.ValueMember = "synalmId";
            cbxPromitheutis.DataSource = DAL.GetSynalList(true);

            cbxStatus.DisplayMember = "genvTitle";
            cbxStatus.ValueMember = "genvId";
            cbxStatus.DataSource = DAL.GetVariablesByCategory("KAT_DAP_STATUS", true);
            
            // SetControlPermissions calls this again with the second flag tied to whether the
            // entry may still be saved.
            SetButtonVisibility(true, true, false, true, true);
        }

        /// <summary>
        /// Fills gridKae with amounts grouped by KAE, category and credit source. A stored order is
        /// summed from the documents linked to it in xepbills. Otherwise the sum covers the
        /// documents ticked in gridParas.
        /// </summary>
        private void FillKaeList()
        {
            try
            {
                string sql = "";
                string mastIds = "";
                DataTable dtGrid = null;
                // DoNewEntry puts the next free id in txtID, so this test is false until the order
                // has been saved once.
                if (DAL.EntryExists("xepmast", "xepmId", Convert.ToInt32(txtID.Text)))
                {
                    // This joins the order's xepbills rows to their detail lines and adds up
                    // billsdTelikiAxia for each group.
                    sql = string.Format("select billsdKaeId, billsdKatigoriaId, billsdProelPistId, sum(billsdTelikiAxia) as poso from xepbills inner join billsdet on xepbParastId = billsdMastId where xepbMastId = {0} group by billsdKaeId, billsdKatigoriaId, billsdProelPistId order by billsdKaeId, billsdKatigoriaId, billsdProelPistId", Convert.ToInt32(txtID.Text));
                    dtGrid = DAL.FetchData(sql);
                    gridKae.DataSource = dtGrid;
                }
                else
                {
                    foreach (DataGridViewRow row in gridParas.Rows)
                    {
                        bool selected = false;
                        try
                        {
                            // An untouched checkbox cell can hold null. ToString then throws, and
                            // the catch counts the row as not ticked.
                            selected = row.Cells["epilogi"].Value.ToString() == "1";
                        }
                        catch
                        {
                            selected = false;
                        }

                        if (selected)
                        {
                            // Each ticked row adds a piece that ends in " or". With ids 5 and 7
                            // the text is "(billsdMastId = 5) or(billsdMastId = 7) or".
                            mastIds += string.Format("(billsdMastId = {0}) or", Convert.ToInt32(row.Cells["parasId"].Value));
                        }
                    }
                    try
                    {
                        // This cuts the trailing " or", leaving "(billsdMastId = 5)
                        // or(billsdMastId = 7)". When nothing is ticked the string is empty and
                        // Substring throws, so the catch sets it to "".
                        mastIds = mastIds.Substring(0, mastIds.Length - 3);
                    }
                    catch
                    {
                        mastIds = "";
                    }
                    if (mastIds.Trim().Length > 0)
                    {

                        // coalesce turns a sum over nulls into 0.0, so the poso column never holds
                        // DBNull for a group.
                        sql = string.Format("select billsdKaeId, billsdKatigoriaId, billsdProelPistId, coalesce(sum(billsdTelikiAxia), 0.0) as poso from billsdet where {0} group by billsdKaeId, billsdKatigoriaId, billsdProelPistId order by billsdKaeId, billsdKatigoriaId, billsdProelPistId", mastIds);
                        dtGrid = DAL.FetchData(sql);
                        gridKae.DataSource = dtGrid;
                    }
                    else
                    {
                        // With no ticked documents the old groups are cleared. The catch covers a
                        // grid whose DataSource is still null.
                        try
                        {
                            (gridKae.DataSource as DataTable).Clear();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so the caller goes on with whatever gridKae
                // already held.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void FillKratList()
        {
            // The grid is replaced with the stored rows each time, so krat rows typed in but not
            // yet saved are dropped. gridParas_CellValueChanged calls this on every document cell
            // change.
            gridKrat.DataSource = DAL.GetKratiseisXepByMastId(Convert.ToInt32(txtID.Text));
        }

        /// <summary>
        /// Setting SelectedIndex on the combos can raise cbxPromitheutis_SelectedIndexChanged,
        /// which reloads gridParas for the first supplier. The try blocks cover empty lists, where
        /// index 0 is out of range.
        /// </summary>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // This id is only read here. The row is written in DoSaveEntry, so two forms opened
            // together can get the same value.
            txtID.Text = DAL.GetNextID("xepmast", "xepmId").ToString();
            dtpHmerEkdosis.Value = DateTime.Now;
            chkApostoliESFlag.Checked = false;
            txtHmerApostolisES.Text = "";
            try { cbxPromitheutis.SelectedIndex = 0; } catch { }
            try { cbxStatus.SelectedIndex = 0; } catch { }
            txtAitiologia.Text = "";
            txtMemo.Text = "";

            return true;
        }

        /// <summary>
        /// Every row is built before the transaction opens. A missing ledger account therefore
        /// throws before anything is written. Then master, bills, KAE rows, krat rows and log rows
        /// are saved in that order and committed together. On failure saveId is 0 and the rollback
        /// runs.
        /// </summary>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            Utilities.SaveStatus ret;
            try
            {
                DAL.DBXepMastRow xepMastRow = new DAL.DBXepMastRow();
                xepMastRow.Id = Convert.ToInt32(txtID.Text);
                xepMastRow.HmerEkdosis = dtpHmerEkdosis.Value;
                if (chkApostoliESFlag.Checked)
                {
                    // The flag is kept as the char '1' or '0'. DoLoadEntry checks for '1' when it
                    // fills the checkbox again.
                    xepMastRow.ESFlag = '1';
                }
                else
                {
                    xepMastRow.ESFlag = '0';
                }
                try
                {
                    // Empty or unparsable text stores null. DoValidateEntry only demands a date
                    // when the checkbox is ticked.
                    xepMastRow.HmerApostolisES = Convert.ToDateTime(txtHmerApostolisES.Text);
                }
                catch
                {
                    xepMastRow.HmerApostolisES = null;
                }
                xepMastRow.SynalId = Convert.ToInt32(cbxPromitheutis.SelectedValue);
                xepMastRow.StatusId = Convert.ToInt32(cbxStatus.SelectedValue);
                xepMastRow.Aitiologia = txtAitiologia.Text;
                xepMastRow.Dikaiologitika = txtMemo.Text;

                DataTable gridData = gridParas.DataSource as DataTable;
                List<DAL.DBXepBillsRow> billRows = new List<DAL.DBXepBillsRow>();

                // Only rows whose epilogi is "1" become xepbills rows. The rest of gridParas is
                // ignored.
                foreach (DataRow row in gridData.Rows)
                {
                    if (row["epilogi"].ToString() == "1")
                    {
                        DAL.DBXepBillsRow xepBillsRow = new DAL.DBXepBillsRow();
                        // None of these rows is stored before the batch save, so the offset keeps
                        // ids apart within the batch. With a next id of 40 and three ticked rows,
                        // they get 40, 41 and 42.
                        xepBillsRow.Id = DAL.GetNextID("xepbills", "xepbId") + billRows.Count;
                        xepBillsRow.MastId = Convert.ToInt32(txtID.Text);
                        xepBillsRow.ParastId = Convert.ToInt32(row["parasId"]);
                        xepBillsRow.KatharoPoso = Convert.ToDouble(row["axia"]);
                        xepBillsRow.MiktoPoso = Convert.ToDouble(row["poso"]);                        

                        billRows.Add(xepBillsRow);
                    }
                }

                {
                    DataTable gridDataKae = gridKae.DataSource as DataTable;
                    List<DAL.DBXepKaeRow> kaeRows = new List<DAL.DBXepKaeRow>();
                    {
                        DAL.DBXepKaeRow xepKaeRow;

                        DAL.DBLogMoveDetRow line = null;

                        DAL.DBLogMoveMastRow mast = new DAL.DBLogMoveMastRow();
                        {
                            List<DAL.DBLogMoveDetRow> lines = new List<DAL.DBLogMoveDetRow>();
                            {
                                // The first log line id is read once and then raised by one per
                                // line. With a start of 500 and two gridKae rows, the lines get
                                // ids 500 to 503.
                                int lineStart = DAL.GetNextID("logmovedet", "logmdId");

                                // For an existing order mast keeps its defaults and lines stays
                                // empty. Neither is saved, because the save also checks Id == 0.
                                if (Id == 0)    //only for new entries add log mast and details
                                {
                                    mast.Id = DAL.GetNextID("logmovemast", "logmmId");
                                    mast.HmerKataxorisis = xepMastRow.HmerEkdosis;
                                    mast.EidosParastId = 1;
                                    mast.Aitiologia = txtAitiologia.Text;
                                    mast.SyntomiAitiologia = txtAitiologia.Text;
                                    mast.OnomaPinakaDL = xepMastRow.TableName;
                                    mast.PinakasDLId = xepMastRow.Id;
                                    mast.AAParast = 0;
                                }
                                {
                                    string kae;
                                    for (int i = 0; i < gridDataKae.Rows.Count; i++)
                                    {
                                        DataRow row = gridDataKae.Rows[i];

                                        xepKaeRow = new DAL.DBXepKaeRow();
                                        // As with the bill rows, adding the loop index gives each
                                        // KAE row its own id within this save.
                                        xepKaeRow.Id = DAL.GetNextID("xepkae", "xepkId") + i;
                                        xepKaeRow.MastId = Convert.ToInt32(txtID.Text);
                                        xepKaeRow.KaeId = Convert.ToInt32(row["billsdKaeId"]);
                                        xepKaeRow.KatigoriaId = Convert.ToInt32(row["billsdKatigoriaId"]);
                                        xepKaeRow.ProelPistId = Convert.ToInt32(row["billsdProelPistId"]);
                                        xepKaeRow.SynolikoPoso = Convert.ToDouble(row["poso"]);

                                        kaeRows.Add(xepKaeRow);

                                        if (Id == 0)    //only for new entries add log mast and details
                                        {
                                            // The KAE row is found in the table the constructor
                                            // bound to this combo column, so no further query is
                                            // needed.
                                            DataTable dtKaem = (gridKae.Columns["billsdKaeId"] as DataGridViewComboBoxColumn).DataSource as DataTable;
                                            DataRow drKaem = DAL.GetKaeMastByProMastId(xepKaeRow.KaeId, dtKaem);                                            

                                            kae = drKaem["kaemName"].ToString().Replace('-', '.');
                                            line = new DAL.DBLogMoveDetRow();
                                            line.Id = lineStart;
                                            line.MastId = mast.Id;
                                            line.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("02.21.{0}", kae));
                                            line.PosoXreosi = 0;
                                            // Each gridKae amount is posted twice, once as a
                                            // credit here and once as a debit on the second line.
                                            // So the entry balances for any number of rows.
                                            line.PosoPistosi = xepKaeRow.SynolikoPoso;
                                            line.SyntomiAitiologia = txtAitiologia.Text;
                                            line.Aitiologia = txtAitiologia.Text;

                                            lineStart++;

                                            lines.Add(line);

                                            // A LogaId of 0 means the account code was not found.
                                            // The throw ends the save before the transaction
                                            // begins.
                                            if (line.LogaId == 0)
                                                throw new Exception(string.Format("Ο Λογαριασμός Λογ. 02.21.{0} δεν βρέθηκε", kae));


                                            line = new DAL.DBLogMoveDetRow();
                                            line.Id = lineStart;
                                            line.MastId = mast.Id;
                                            line.LogaId = DAL.GetLogPlanIdByKodikos(string.Format("02.30.{0}", kae));
                                            line.PosoXreosi = xepKaeRow.SynolikoPoso;
                                            line.PosoPistosi = 0;
                                            line.SyntomiAitiologia = txtAitiologia.Text;
                                            line.Aitiologia = txtAitiologia.Text;

                                            lineStart++;

                                            lines.Add(line);

                                            if (line.LogaId == 0)
                                                throw new Exception(string.Format("Ο Λογαριασμός Λογ. 02.30.{0} δεν βρέθηκε", kae));
                                        }
                                    }
                                }

                                {
                                    // Krat rows are written on every save as long as the grid
                                    // holds any rows, unlike bills and KAE rows.
                                    DataTable gridDataKrat = gridKrat.DataSource as DataTable;
                                    //process changes
                                    DAL.Transaction = DAL.Connection.BeginTransaction();

                                    // The master is saved first, inside the transaction begun just
                                    // above, so every later write in this block commits or rolls
                                    // back with it.
                                    DAL.SaveData(xepMastRow);
                                    // A stored order keeps the bills and KAE rows of its first
                                    // save, as it keeps the ledger entries made from them.
                                    if (Id == 0)
                                    {
                                        DAL.SaveData(billRows);
                                        DAL.SaveData(kaeRows);
                                    }
                                    if (gridDataKrat.Rows.Count > 0)
                                    {
                                        // The generic save takes the whole DataTable, including
                                        // rows the user added through DefaultValuesNeeded.
                                        DAL.SaveData<DAL.DBXepKratRow>(gridDataKrat);
                                    }
                                    if (Id == 0)    //only for new entries add log mast and details
                                    {
                                        DAL.SaveData(mast);
                                        DAL.SaveData(lines);
                                    }

                                    DAL.Transaction.Commit();
                                    // The print form opens only after the commit, so an order is
                                    // never printed for a save that was rolled back.
                                    FormPrintReport frm = new FormPrintReport(mReports["Χρηματικό Ένταλμα Πληρωμής"], mVAR, mLINES);
                                    frm.MdiParent = this.MdiParent;
                                    frm.Show();

                                    ret = Utilities.SaveStatus.Success;
                                    // The caller receives the order's id, which is the value
                                    // DoNewEntry put in txtID for a new entry.
                                    saveId = xepMastRow.Id;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch also runs for errors thrown before BeginTransaction. Rollback then has
                // no live transaction, so its own exception is swallowed.
                saveId = 0;
                try
                {
                    DAL.Transaction.Rollback();
                }
                catch
                {
                }

                ret = Utilities.SaveStatus.Failure;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The transaction is held in shared DAL state. Clearing it here stops later DAL
                // calls from using a finished transaction.
                DAL.Transaction = null;
            }

            return ret;
        }

        /// <summary>
        /// Any failure returns false, including an id with no master row, where indexing
        /// xepMastRows[0] throws.
        /// </summary>
        protected override bool DoLoadEntry(int id)
        {
            try
            {
                string queryStr = string.Format("xepmId={0}", id);
                List<DAL.DBXepMastRow> xepMastRows = DAL.FetchData<DAL.DBXepMastRow>(queryStr);

                txtID.Text = xepMastRows[0].Id.ToString();
                dtpHmerEkdosis.Value = Convert.ToDateTime(xepMastRows[0].HmerEkdosis);
                chkApostoliESFlag.Checked = (xepMastRows[0].ESFlag == '1');
                try
                {
                    // A null date converts to DateTime.MinValue rather than throwing. Only text
                    // that will not convert reaches the catch.
                    txtHmerApostolisES.Text = Convert.ToDateTime(xepMastRows[0].HmerApostolisES).ToShortDateString();
                }
                catch
                {
                    txtHmerApostolisES.Text = "";
                }
                // Setting the supplier raises SelectedIndexChanged, which fills gridParas with
                // documents not in any order. The line that sets gridParas.DataSource below must
                // therefore come after this one to show the order's own documents.
                cbxPromitheutis.SelectedValue = xepMastRows[0].SynalId;
                cbxStatus.SelectedValue = xepMastRows[0].StatusId;
                txtAitiologia.Text = xepMastRows[0].Aitiologia;
                try
                {
                    txtMemo.Text = xepMastRows[0].Dikaiologitika;
                }
                catch
                {
                    txtMemo.Text = "";
                }

                gridParas.DataSource = DAL.GetParastatikaXepByIdAndSynalId(id, xepMastRows[0].SynalId);
                // Because the master exists, FillKaeList takes the stored path and sums the
                // order's linked documents.
                FillKaeList();

                gridKrat.DataSource = DAL.GetKratiseisXepByMastId(id);

                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// The master, bills, KAE and krat rows for this id are removed in one transaction, so one
        /// failure rolls back all four deletes.
        /// </summary>
        protected override bool DoDeleteEntry()
        {
            try
            {
                int id = Convert.ToInt32(txtID.Text);

                DAL.Transaction = DAL.Connection.BeginTransaction();

                DAL.DeleteEntryById("xepmast", "xepmId", id);
                DAL.DeleteEntryById("xepbills", "xepbMastId", id);
                DAL.DeleteEntryById("xepkae", "xepkMastId", id);
                DAL.DeleteEntryById("xepkrat", "xepkMastId", id);

                DAL.Transaction.Commit();

                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    DAL.Transaction.Rollback();
                }
                catch
                {
                }

                MessageBox.Show(ex.Message);
            }
            finally
            {
                DAL.Transaction = null;
            }

            return false;
        }

        /// <summary>
        /// Checks run in on-screen order and stop at the first failure, moving focus to that
        /// control where one applies.
        /// </summary>
        protected override bool DoValidateEntry()
        {
            if (chkApostoliESFlag.Checked)
            {
                try
                {
                    Convert.ToDateTime(txtHmerApostolisES.Text).ToShortDateString();
                }
                catch
                {
                    MessageBox.Show("Παρακαλώ εισάγετε Ημ/νία Αποστολής Ελ.Συν.");
                    txtHmerApostolisES.Focus();
                    return false;
                }
            }
            // Index 0 is treated as no choice, which is the index DoNewEntry selects.
            if (cbxPromitheutis.SelectedIndex == 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Προμηθευτή");
                cbxPromitheutis.Focus();
                return false;
            }
            if (cbxStatus.SelectedIndex == 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Κατάσταση");
                cbxStatus.Focus();
                return false;
            }
            if (txtAitiologia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Παρακαλώ εισάγετε Αιτιολογία");
                txtAitiologia.Focus();
                return false;
            }
            DataTable dt = gridParas.DataSource as DataTable;
            if ((dt == null) || (dt.Rows.Count == 0))
            {
                MessageBox.Show("Δεν υπάρχουν γραμμές παραστατικών");
                return false;
            }
            // The count uses only rows whose epilogi is "1", the same test DoSaveEntry uses to
            // pick bill rows.
            int count = Convert.ToInt32(dt.Compute("count(epilogi)", "epilogi='1'"));            
            if (count == 0)
            {
                MessageBox.Show("Παρακαλώ επιλέξτε Παραστατικά");
                return false;
            }

            // An empty gridKae would give a save with no KAE rows and no log lines, so it is
            // rejected.
            DataTable dtKae = gridKae.DataSource as DataTable;
            if ((dtKae == null) || (dtKae.Rows.Count == 0))
            {
                MessageBox.Show("Δεν υπάρχουν γραμμές ΚΑΕ");
                return false;
            }
            return true;
        }

        protected override void RegisterControlsForValidation()
        {
            RegisterControl(txtID);
            RegisterControl(dtpHmerEkdosis);
            RegisterControl(chkApostoliESFlag);
            RegisterControl(txtHmerApostolisES);
            RegisterControl(txtAitiologia);
            RegisterControl(txtMemo);
            RegisterControl(cbxPromitheutis);
            RegisterControl(cbxStatus);
            RegisterControl(gridParas);
            RegisterControl(gridKae);
            RegisterControl(gridKrat);
        }

        /// <summary>
        /// For an id with no master row, indexing [0] throws and the outer catch leaves every
        /// control as it was.
        /// </summary>
        protected override void SetControlPermissions(int aId)
        {
            try
            {
                DAL.DBXepMastRow xepMastRow = DAL.FetchData<DAL.DBXepMastRow>(string.Format("xepmId={0}", aId))[0];
                int status = 0;
                try
                {
                    // A missing status row throws here, and the empty catch keeps status at 0.
                    DAL.DBGenVarRow genVarRow = DAL.FetchData<DAL.DBGenVarRow>(string.Format("genvId={0}", xepMastRow.StatusId))[0];
                    try
                    {
                        status = Convert.ToInt32(genVarRow.Value);
                    }
                    catch
                    {
                        status = 0;
                    }
                }
                catch
                {
                }

                // A stored order stays editable while its status value is 0. A status row that is
                // missing or not numeric also counts as 0. A new order has no row here, so the
                // catch below leaves its controls editable.
                bool canSave = (status == 0);
                // Only the second flag follows canSave. The rest match the constructor's call.
                SetButtonVisibility(true, canSave, false, true, true);

                txtMemo.ReadOnly = !canSave;
                dtpHmerEkdosis.Enabled = canSave;
                txtAitiologia.Enabled = canSave;
                txtHmerApostolisES.Enabled = canSave;
                chkApostoliESFlag.Enabled = canSave;
                cbxPromitheutis.Enabled = canSave;
                cbxStatus.Enabled = canSave;
                gridParas.ReadOnly = !canSave;
                gridKae.ReadOnly = !canSave;
                gridKrat.ReadOnly = !canSave;
                gridKrat.AllowUserToAddRows = canSave;
                gridKrat.AllowUserToDeleteRows = canSave;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The old table is disposed and the DataSource cleared before the new list is bound. The
        /// finally makes sure the grid is cleared even if disposing fails.
        /// </summary>
        private void cbxPromitheutis_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    (gridParas.DataSource as DataTable).Dispose();
                }
                catch
                {
                }
            }
            finally
            {
                gridParas.DataSource = null;
            }

            // The supplier's documents not yet in any order are loaded, so ticks from the previous
            // supplier are lost.
            gridParas.DataSource = DAL.GetParastatikaNotInXepBySynalId(Convert.ToInt32(cbxPromitheutis.SelectedValue));
        }

        private void FormDetailsXepMast_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This runs for any changed cell, and gridKae is rebuilt from the current ticks each time.
        /// For a checkbox the event comes once the edit is committed, not on the click itself.
        /// </summary>
        private void gridParas_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                FillKaeList();
                FillKratList();
            }
            catch
            {
            }
            
        }

        private void gridKrat_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            int id = 1;
            DataTable dtGrid = gridKrat.DataSource as DataTable;
            // The id comes from the grid's table as well as the xepkrat table, so rows added but
            // not yet saved are taken into account.
            id = DAL.GetNextGridId(dtGrid, "xepkrat", "xepkId");

            try
            {
                if (e.Row.Cells["xepkId"].Value == null)
                {
                    e.Row.Cells["xepkId"].Value = id;
                }

                if (e.Row.Cells["xepkMastId"].Value == null)
                {
                    e.Row.Cells["xepkMastId"].Value = Convert.ToInt32(txtID.Text);
                }

                if (e.Row.Cells["xepkKratisiId"].Value == null)
                {
                    // The row gets the first item's first column value, the kratpId, as its code.
                    // An empty list makes Items[0] throw, and the catch shows the message.
                    e.Row.Cells["xepkKratisiId"].Value = (((DataGridViewComboBoxCell)e.Row.Cells["xepkKratisiId"]).Items[0] as DataRowView)[0];
                }
                if (e.Row.Cells["xepkPososto"].Value == null)
                {
                    e.Row.Cells["xepkPososto"].Value = 0.0;
                }
                if (e.Row.Cells["xepkPoso"].Value == null)
                {
                    e.Row.Cells["xepkPoso"].Value = 0.0;
                }
                if (e.Row.Cells["xepkKatharoPoso"].Value == null)
                {
                    e.Row.Cells["xepkKatharoPoso"].Value = 0.0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This prices a krat row as poso = katharoPoso × pososto / 100. With a gridKae total of
        /// 1000 and a rate of 4, poso is 40.
        /// </summary>
        private void gridKrat_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double pososto = 0;
                double poso = 0;
                double katharoPoso = 0;

                DataGridViewColumn col = gridKrat.Columns[e.ColumnIndex];
                if (col.Name == "xepkKratisiId")
                {
                    DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)gridKrat[e.ColumnIndex, e.RowIndex];
                    DataGridViewComboBoxColumn comboCol = col as DataGridViewComboBoxColumn;
                    DataTable dataTable = comboCol.DataSource as DataTable;

                    // The parameter row is matched by its display text, so two codes with the same
                    // kratpPerigrafi resolve to the first one.
                    string desc = cb.EditedFormattedValue.ToString();

                    DataRow dataRow = null;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        if (desc == dr["kratpPerigrafi"].ToString())
                        {
                            dataRow = dr;
                            break;
                        }
                    }

                    try
                    {
                        // The net amount is the total of every gridKae row. The catch leaves it at
                        // 0 when gridKae has no table.
                        katharoPoso = Convert.ToDouble((gridKae.DataSource as DataTable).Compute("sum(poso)", ""));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // If no parameter row matched, dataRow is null and the rate stays 0, which
                        // makes poso 0.
                        pososto = Convert.ToDouble(dataRow["kratpPososto"]);
                    }
                    catch
                    {
                    }

                    try
                    {
                        poso = katharoPoso * (pososto / 100.0);
                    }
                    catch
                    {
                    }

                    // Writing xepkPososto and xepkKatharoPoso raises this handler again, and those
                    // branches recompute xepkPoso from the cells. xepkKatharoPoso is written last,
                    // so the final pass uses both new values. Writing xepkPoso matches no branch,
                    // so the calls do not loop.
                    gridKrat.Rows[e.RowIndex].Cells["xepkPososto"].Value = pososto;       
                    gridKrat.Rows[e.RowIndex].Cells["xepkPoso"].Value = poso;
                    gridKrat.Rows[e.RowIndex].Cells["xepkKatharoPoso"].Value = katharoPoso;
                }
                else if (col.Name == "xepkPososto")
                {

                    try
                    {
                        // A value that will not convert leaves the default 0, so the row's poso
                        // becomes 0.
                        katharoPoso = Convert.ToDouble(gridKrat.Rows[e.RowIndex].Cells["xepkKatharoPoso"].FormattedValue);
                    }
                    catch
                    {
                    }

                    try
                    {
                        pososto = Convert.ToDouble(gridKrat.Rows[e.RowIndex].Cells["xepkPososto"].FormattedValue);
                    }
                    catch
                    {
                    }

                    try
                    {
                        poso = katharoPoso * (pososto / 100.0);
                    }
                    catch
                    {
                    }

                    gridKrat.Rows[e.RowIndex].Cells["xepkPoso"].Value = poso;
                }
                else if (col.Name == "xepkKatharoPoso")
                {
                    try
                    {
                        // Editing the net amount recomputes poso with the row's current rate, just
                        // as a rate edit does.
                        katharoPoso = Convert.ToDouble(gridKrat.Rows[e.RowIndex].Cells["xepkKatharoPoso"].FormattedValue);
                    }
                    catch
                    {
                    }

                    try
                    {
                        pososto = Convert.ToDouble(gridKrat.Rows[e.RowIndex].Cells["xepkPososto"].FormattedValue);
                    }
                    catch
                    {
                    }

                    try
                    {
                        poso = katharoPoso * (pososto / 100.0);
                    }
                    catch
                    {
                    }
                    gridKrat.Rows[e.RowIndex].Cells["xepkPoso"].Value = poso;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unticking clears the date, so the next save stores null for it.
        /// </summary>
        private void chkApostoliESFlag_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkApostoliESFlag.Checked)
            {
                txtHmerApostolisES.Text = "";
            }
        }
    }
}
