/*
 * Base entry form that holds one record's id and runs the new, load, save, delete, print and close
 * actions for it. The data work is left to virtual hooks that subclasses override. mId is the
 * shared state: 0 means a new, unsaved entry, and a positive value names the record being shown.
 * On load the form applies permissions and control setup for mId, then either loads that record or
 * starts a new one. Saving stores the returned id in mId, and New resets it to 0. Each button
 * handler reports the hook's outcome in a message box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ObriTix
{
    /// <summary>
    /// Φόρμα πρότυπο για καταχωρήσεις στοιχείων.
    /// </summary>
    public class FormTemplateEntry : FormTemplate
    {
        /// <summary>
        /// Current record id. It is 0 for a new entry and is set by the constructor, Id, New or a
        /// successful save.
        /// </summary>
        private int mId;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;

        /// <summary>
        /// default constructor.
        /// </summary>
        public FormTemplateEntry() : this(0)
        {
        }

        /// <summary>
        /// Filled by subclasses and handed to FormPrintList when Print is clicked.
        /// </summary>
        protected Dictionary<string, string> mReports = new Dictionary<string, string>();

        public FormTemplateEntry(int id)
        {
            InitializeComponent();

            mId = id;
        }

        /// <summary>
        /// Setting Id reapplies the control permissions, whereas the constructor only stores the
        /// value.
        /// </summary>
        public int Id
        {
            get { return mId; }
            set { mId = value; SetControlPermissions(mId); }
        }

        protected void SetButtonVisibility(bool newButton, bool saveButton, bool deleteButton, bool printButton, bool closeButton)
        {
            btnNew.Visible = newButton;
            btnSave.Visible = saveButton;
            btnDelete.Visible = deleteButton;
            btnPrint.Visible = printButton;
            btnClose.Visible = closeButton;
        }

        /// <summary>
        /// The three flags tell the hook which caller is starting the new entry: Form_Load, the New
        /// button or a completed delete.
        /// </summary>
        protected virtual bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            return false;
        }

        protected virtual bool DoLoadEntry(int id)
        {
            return false;
        }

        protected virtual Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            return Utilities.SaveStatus.Failure;
        }

        protected virtual bool DoDeleteEntry()
        {
            return false;
        }

        /// <summary>
        /// Returns false by default, so btnSave_Click stops before saving unless a subclass
        /// overrides this hook.
        /// </summary>
        protected virtual bool DoValidateEntry()
        {
            return false;
        }
        protected virtual void DoClose()
        {
        }

        protected virtual bool DoValidatePrint()
        {
            return false;
        }

        protected virtual void SetupFormControls(int aId)
        {
        }

        protected virtual void SetControlPermissions(int aId)
        {
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            mId = 0;
            SetControlPermissions(0);
            btnDelete.Enabled = false; // by default the delete must be allways disabled for new entries

            if (!DoNewEntry(false, true, false))
            {
                MessageBox.Show("Εμφανίστηκε σφάλμα κατά τη δημιουργία νέας εγγραφής.");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!DoValidateEntry())
                return;

            // saveId starts at 0 and is set by DoSaveEntry; it becomes mId only on Success.
            int saveId = 0;

            // shows a wait form while saving information
            Utilities.ShowWaitForm();
            Utilities.SaveStatus saveSuccess = DoSaveEntry(ref saveId);
            Utilities.CloseWaitForm();

            // Any status other than these three shows no message, and only Success changes mId.
            switch (saveSuccess)
            {
                case Utilities.SaveStatus.Failure:
                    MessageBox.Show("Εμφανίστηκε σφάλμα κατά την αποθήκευση.");
                    break;
                case Utilities.SaveStatus.Success:
                    btnDelete.Enabled = true;
                    mId = saveId;
                    SetControlPermissions(mId);
                    MessageBox.Show("Η καταχώριση έγινε επιτυχώς.");
                    break;
                case Utilities.SaveStatus.NoSaveNeeded:
                    MessageBox.Show("Δεν υπάρχουν αλλαγές για ενημέρωση. Η ενημέρωση δεν έγινε.");
                    break;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show("Είστε σιγουρος πως επιθυμήτε να διαγράψετε την παρούσα εγγραφή;", "Διαγραφή Εγγραφής", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                if (!DoDeleteEntry())
                {
                    MessageBox.Show("Εμφανίστηκε σφάλμα κατά τη διαγραφή.");
                    return;
                }

                // After a successful delete, the form is reset through the new-entry hook with the
                // delete flag set; the hook's return value is not checked.
                DoNewEntry(false, false, true);
                MessageBox.Show("Η διαγραφή της εγγραφής ολοκληρώθηκε");
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // mVAR and mLINES are inherited from FormTemplate and passed along with mReports.
            FormPrintList printWindow = new FormPrintList(mReports, mVAR, mLINES);
            printWindow.MdiParent = this.MdiParent;
            printWindow.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DoClose();
            this.Close();
        }

        private void FormTemplateEntry_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    // F1 opens the variables viewer only for admins. For other users the key is
                    // left unhandled.
                    if (DAL.IsAdmin)
                    {
                        FormViewVariables frm = new FormViewVariables(mVAR, mLINES);
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        e.Handled = true;
                    }
                    break;
            }
        }

        protected virtual void Form_Load(object sender, EventArgs e)
        {
            // Permissions and control setup run for mId before any data is loaded or a new entry
            // is started.
            SetControlPermissions(mId);
            SetupFormControls(mId);

            if (mId > 0)
            {
                // load the appropriate data
                Utilities.ShowWaitForm();
                bool SuccessLoad = DoLoadEntry(mId);
                Utilities.CloseWaitForm();

                // If the record cannot be loaded, the user is shown its id and the form closes.
                if (!SuccessLoad)
                {
                    MessageBox.Show(string.Format("Η εγγραφή με Α/Α:{0} δεν βρέθηκε", mId));
                    this.Close();
                }
            }
            else
            {
                DoNewEntry(true, false, false);
            }
        }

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
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDetails.Location = new System.Drawing.Point(3, 14);
            this.gbxDetails.Margin = new System.Windows.Forms.Padding(5);
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.Size = new System.Drawing.Size(524, 389);
            this.gbxDetails.TabIndex = 0;
            this.gbxDetails.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(321, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 30);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Εκτύπωση";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(215, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Διαγραφή";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(109, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Καταχώρηση";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(3, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 30);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "Νέα Εγγραφή";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(427, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Κλείσιμο";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 413);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(5);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(533, 36);
            this.pnlButtons.TabIndex = 1;
            this.pnlButtons.WrapContents = false;
            // 
            // FormTemplateEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gbxDetails);
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "FormTemplateEntry";
            this.Text = "FormTemplateEntry";
            this.Load += new System.EventHandler(this.Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTemplateEntry_KeyDown);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
