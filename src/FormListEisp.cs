/*
 * Search list over eispmast, opening FormDetailsEisp for a chosen row. Each query joins the debtor
 * from synalmast to add its AFM and a built name, Onomateponymo, for display and search.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormListEisp : FormTemplateList
    {
        public FormListEisp()
            : base(typeof(FormDetailsEisp))
        {
            InitializeComponent();
        }

        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                // A missing, null or non-numeric eispmId becomes 0, which DeleteEntry refuses.
                return Convert.ToInt32(dr["eispmId"]);
            }
            catch
            {
                return 0;
            }
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "eispmId", "Α/Α", "eispmId");
            // The debtor column shows a name looked up from GetSynalList by eispmSynalId rather
            // than the joined name column.
            Utilities.AddComboBoxToGrid(grid, true, true, "eispmSynalId", "Συναλλασόμενος", "eispmSynalId", "onomateponymo", "synalmId", DAL.GetSynalList());
            Utilities.AddTextBoxToGrid(grid, true, true, "synalmAfm", "ΑΦΜ", "synalmAfm");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "eispmHmerEispraksis", "Ημ/νία Είσπραξης", "eispmHmerEispraksis");
            Utilities.AddComboBoxToGrid(grid, true, true, "eispmSeiraParastId", "Σειρά Παραστ.", "eispmSeiraParastId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PARAS_SEIRA"));
            Utilities.AddComboBoxToGrid(grid, true, true, "eispmTameiasId", "Ταμείας", "eispmTameiasId", "Onomateponymo", "usermId", DAL.GetUserList());
        }

        protected override void SetUpSearchList()
        {
            // The name is built as synalmEpitheto, a space, synalmOnoma, a space and slash, then
            // synalmPatronymo with the || operator; id search is a prefix match on the id cast to
            // text.
            AddSQLToList("Α/Α", "select eispmId,eispmSynalId,synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo, synalmAfm,eispmHmerEispraksis,eispmSeiraParastId,eispmTameiasId from eispmast inner join synalmast sm on eispmSynalId = synalmId where cast(eispmId as VARCHAR2(20)) like '{0}%' order by eispmId");
            // Name search lowers both sides and matches anywhere in the built name, then sorts by
            // its alias.
            AddSQLToList("Συναλλασόμενος", "select eispmId,eispmSynalId,synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo, synalmAfm,eispmHmerEispraksis,eispmSeiraParastId,eispmTameiasId from eispmast inner join synalmast on eispmSynalId = synalmId where lower(synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo) like lower('%{0}%') order by Onomateponymo");
        }

        protected override bool DeleteEntry(int aId)
        {
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }
            return DAL.DeleteEntryById("eispmast", "eispmId", aId);
        }

        private void FormListEisp_Load(object sender, EventArgs e)
        {
            // Only non-admins get permissions set here; for admins the settings already in place
            // stay.
            if (!DAL.IsAdmin)
            {
                SetButtonPermissions(false, false, true);
            }
        }
    }
}
