/*
 * Shows XEP master records in a searchable grid built on FormTemplateList, with FormDetailsXepMast
 * passed to the base for the details form. Each search template joins xepmast to synalmast and
 * builds an Onomateponymo column from the party's name fields, and SetUpDataGrid binds that column
 * as text. GetCurrentRowId maps rows without a usable xepmId to 0, and DeleteEntry refuses ids of
 * 0 or less. Otherwise it removes the master row first and then its rows in xepbills, xepkae and
 * xepkrat.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ObriTix
{
    public class FormListXepMast : FormTemplateList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormListXepMast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(492, 368);
            this.Name = "FormListXepMast";
            this.Text = "Αναζήτηση ΧΕΠ";
            this.ResumeLayout(false);
        }

        public FormListXepMast() : base(typeof(FormDetailsXepMast))
        {
            InitializeComponent();
        }

        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                // A missing column, a DBNull or a non-numeric xepmId throws, so such a row maps to
                // 0.
                return Convert.ToInt32(dr["xepmId"]);
            }
            catch
            {
                return 0;
            }
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "xepmId", "Α/Α ΧΕΠ", "xepmId");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "xepmHmerEkdosis", "Ημ/νία Έκδοσης", "xepmHmerEkdosis");
            // Onomateponymo is not a table column; it exists only as the alias computed in each
            // search query.
            Utilities.AddTextBoxToGrid(grid, true, true, "Onomateponymo", "Συναλλασόμενος", "Onomateponymo");
            Utilities.AddTextBoxToGrid(grid, true, true, "xepmAitiologia", "Αιτιολογία", "xepmAitiologia");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "xepmHmerApostolisES", "Ημ/νία Αποστολής Ελ.Συν.", "xepmHmerApostolisES");
            Utilities.AddComboBoxToGrid(grid, true, true, "xepmStatusId", "Κατάσταση", "xepmStatusId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_DAP_STATUS"));
            
            SetButtonPermissions(true, false, true);
        }

        protected override void SetUpSearchList()
        {
            // Onomateponymo is the surname, a space, the first name, a space and a slash, then the
            // patronymic, so 'A', 'B' and 'C' give 'A B /C'. The inner join leaves out any XEP row
            // whose xepmSynalId has no match in synalmast.
            AddSQLToList("Α/Α", "select xepmId,xepmHmerEkdosis,xepmHmerApostolisES,xepmAitiologia,xepmEsFlag,xepmStatusId, synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo from xepmast inner join synalmast on xepmSynalId=synalmId where cast(xepmId as VARCHAR2(20)) like '{0}%' order by xepmId");
            AddSQLToList("Ημ/νία Έκδοσης", "select xepmId,xepmHmerEkdosis,xepmHmerApostolisES,xepmAitiologia,xepmEsFlag,xepmStatusId, synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo from xepmast inner join synalmast on xepmSynalId=synalmId where xepmHmerEkdosis = '{0}' order by xepmHmerEkdosis");
            // Filters and sorts on the same concatenated expression as the alias, so the typed
            // text must start with the surname; for example, 'A B' matches 'A B /C'.
            AddSQLToList("Συναλλασόμενος", "select xepmId,xepmHmerEkdosis,xepmHmerApostolisES,xepmAitiologia,xepmEsFlag,xepmStatusId, synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo from xepmast inner join synalmast on xepmSynalId=synalmId where synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo like '{0}%' order by synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo");
            // Aitiologia is matched anywhere in the text, unlike the prefix match on the name.
            AddSQLToList("Αιτιολογία", "select xepmId,xepmHmerEkdosis,xepmHmerApostolisES,xepmAitiologia,xepmEsFlag,xepmStatusId, synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo from xepmast inner join synalmast on xepmSynalId=synalmId where xepmAitiologia like '%{0}%' order by xepmAitiologia");
            AddSQLToList("Ημ/νία Αποστολής Ελ.Συν.", "select xepmId,xepmHmerEkdosis,xepmHmerApostolisES,xepmAitiologia,xepmEsFlag,xepmStatusId, synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo from xepmast inner join synalmast on xepmSynalId=synalmId where xepmHmerApostolisES = '{0}' order by xepmHmerApostolisES");
        }

        protected override bool DeleteEntry(int aId)
        {
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }

            // Child rows are removed only after the master delete succeeds. Their own results are
            // not checked, so the method returns true once the xepmast row is deleted.
            if (!DAL.DeleteEntryById("xepmast", "xepmId", aId))
                return false;
            DAL.DeleteEntryById("xepbills", "xepbMastId", aId);
            DAL.DeleteEntryById("xepkae", "xepkMastId", aId);
            DAL.DeleteEntryById("xepkrat", "xepkMastId", aId);
            return true;
        }
    }
}
