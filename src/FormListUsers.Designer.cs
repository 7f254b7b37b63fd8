namespace ObriTix
{
    partial class FormListUsers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Location = new System.Drawing.Point(3, 8);
            this.gbxDetails.Size = new System.Drawing.Size(483, 312);
            // 
            // FormListUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(492, 368);
            this.Name = "FormListUsers";
            this.Text = "Αναζήτηση Χρηστών";
            this.Load += new System.EventHandler(this.FormListUsers_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
