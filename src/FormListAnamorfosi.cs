/*
 * Search list over anammast records, opening FormDetailsAnamorfosi for a chosen row; each search
 * field maps to a query whose {0} takes the typed text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormListAnamorfosi : FormTemplateList
    {
        public FormListAnamorfosi() : base(typeof(FormDetailsAnamorfosi))
        {
            InitializeComponent();
        }

        /// <summary>
        /// A row whose anammId is missing, null or not a number yields 0, which DeleteEntry then
        /// refuses with a message.
        /// </summary>
        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                return Convert.ToInt32(dr["anammId"]);
            }
            catch
            {
                return 0;
            }
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "anammId", "Α/Α", "anammId");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "anammHmerAnamorfosis", "Ημ/νία Αναμόρφωσης", "anammHmerAnamorfosis");
            Utilities.AddTextBoxToGrid(grid, true, true, "anammPerigrafi", "Περιγραφή", "anammPerigrafi");
            Utilities.AddTextBoxToGrid(grid, true, true, "anammApofasiDS", "Απόφαση Δ.Σ.", "anammApofasiDS");
        }

        protected override void SetUpSearchList()
        {
            // The id is cast to text and matched as a prefix, so typing 12 finds 12, 120 and 1205.
            AddSQLToList("Α/Α", "select * from anammast where cast(anammId as VARCHAR2(20)) like '{0}%' order by anammId");
            // Dates match only by exact equality with the typed text.
            AddSQLToList("Ημ/νία Αναμόρφωσης", "select * from anammast where anammHmerAnamorfosis = '{0}' order by anammHmerAnamorfosis");
            // Description and decision are matched as substrings, with letter case as typed.
            AddSQLToList("Περιγραφή", "select * from anammast where anammPerigrafi like '%{0}%' order by anammPerigrafi");
            AddSQLToList("Απόφαση Δ.Σ.", "select * from anammast where anammApofasiDS like '%{0}%' order by anammApofasiDS");
        }

        protected override bool DeleteEntry(int aId)
        {
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }
            return DAL.DeleteEntryById("anammast", "anammId", aId);
        }

        private void FormListAnamorfosi_Load(object sender, EventArgs e)
        {
            // Admins and other users differ only in the first permission flag.
            if (!DAL.IsAdmin)
            {
                SetButtonPermissions(false, false, true);
            }
            else
            {
                SetButtonPermissions(true, false, true);
            }
        }
    }
}
