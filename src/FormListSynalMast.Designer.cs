namespace ObriTix
{
    partial class FormListSynalMast
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormListSynalMast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(492, 368);
            this.Name = "FormListSynalMast";
            this.Text = "Αναζήτηση Συναλλασόμενων";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
