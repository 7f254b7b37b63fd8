using System.Windows.Forms;

namespace ObriTix
{
    partial class FormAbout : FormTemplate
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblProduct;
        private Label lblNomos;
        private Label lblSolvaria;
        private Button btnClose;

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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblNomos = new System.Windows.Forms.Label();
            this.lblSolvaria = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(12, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(360, 22);
            // 
            // lblNomos
            // 
            this.lblNomos.Location = new System.Drawing.Point(12, 45);
            this.lblNomos.Name = "lblNomos";
            this.lblNomos.Size = new System.Drawing.Size(360, 20);
            // 
            // lblSolvaria
            // 
            this.lblSolvaria.Location = new System.Drawing.Point(12, 70);
            this.lblSolvaria.Name = "lblSolvaria";
            this.lblSolvaria.Size = new System.Drawing.Size(360, 20);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(272, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Κλείσιμο";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 142);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblNomos);
            this.Controls.Add(this.lblSolvaria);
            this.Controls.Add(this.btnClose);
            this.Name = "FormAbout";
            this.Text = "Περί της Εφαρμογής";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
