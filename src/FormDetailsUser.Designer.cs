using System.Windows.Forms;

namespace ObriTix
{
    partial class FormDetailsUser
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblID;
        private Label lblOnoma;
        private Label lblEpitheto;
        private Label lblUsername;
        private Label lblPassword;
        private TextBox txtID;
        private TextBox txtOnoma;
        private TextBox txtEpitheto;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private CheckBox chkIsAdmin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblID = new System.Windows.Forms.Label();
            this.lblOnoma = new System.Windows.Forms.Label();
            this.lblEpitheto = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtOnoma = new System.Windows.Forms.TextBox();
            this.txtEpitheto = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkIsAdmin = new System.Windows.Forms.CheckBox();
            this.gbxDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.lblID);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.lblOnoma);
            this.gbxDetails.Controls.Add(this.txtOnoma);
            this.gbxDetails.Controls.Add(this.lblEpitheto);
            this.gbxDetails.Controls.Add(this.txtEpitheto);
            this.gbxDetails.Controls.Add(this.lblUsername);
            this.gbxDetails.Controls.Add(this.txtUsername);
            this.gbxDetails.Controls.Add(this.lblPassword);
            this.gbxDetails.Controls.Add(this.txtPassword);
            this.gbxDetails.Controls.Add(this.chkIsAdmin);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(15, 28);
            this.lblID.Name = "lblID";
            this.lblID.Text = "Α/Α";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(130, 25);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(80, 20);
            this.txtID.TabStop = false;
            // 
            // lblOnoma
            // 
            this.lblOnoma.AutoSize = true;
            this.lblOnoma.Location = new System.Drawing.Point(15, 58);
            this.lblOnoma.Name = "lblOnoma";
            this.lblOnoma.Text = "Όνομα";
            // 
            // txtOnoma
            // 
            this.txtOnoma.Location = new System.Drawing.Point(130, 55);
            this.txtOnoma.Name = "txtOnoma";
            this.txtOnoma.Size = new System.Drawing.Size(220, 20);
            this.txtOnoma.TabIndex = 1;
            // 
            // lblEpitheto
            // 
            this.lblEpitheto.AutoSize = true;
            this.lblEpitheto.Location = new System.Drawing.Point(15, 88);
            this.lblEpitheto.Name = "lblEpitheto";
            this.lblEpitheto.Text = "Επώνυμο";
            // 
            // txtEpitheto
            // 
            this.txtEpitheto.Location = new System.Drawing.Point(130, 85);
            this.txtEpitheto.Name = "txtEpitheto";
            this.txtEpitheto.Size = new System.Drawing.Size(220, 20);
            this.txtEpitheto.TabIndex = 2;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(15, 118);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "Όνομα Χρήστη";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(130, 115);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(220, 20);
            this.txtUsername.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(15, 148);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Κωδικός";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 145);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // chkIsAdmin
            // 
            this.chkIsAdmin.AutoSize = true;
            this.chkIsAdmin.Location = new System.Drawing.Point(130, 175);
            this.chkIsAdmin.Name = "chkIsAdmin";
            this.chkIsAdmin.TabIndex = 5;
            this.chkIsAdmin.Text = "Διαχειριστής";
            this.chkIsAdmin.UseVisualStyleBackColor = true;
            // 
            // FormDetailsUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsUser";
            this.Text = "Χρήστης";
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
