using System.Windows.Forms;

namespace ObriTix
{
    partial class FormPrintList : FormTemplate
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel pnlButtons;
        private Button btnPrint;
        protected GroupBox gbxDetails;
        private ListBox lbxPrintList;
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
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.lbxPrintList = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 203);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(5);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(318, 36);
            this.pnlButtons.TabIndex = 3;
            this.pnlButtons.WrapContents = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(3, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 30);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Εκτύπωση";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gbxDetails
            // 
            this.gbxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDetails.Controls.Add(this.lbxPrintList);
            this.gbxDetails.Location = new System.Drawing.Point(3, 7);
            this.gbxDetails.Margin = new System.Windows.Forms.Padding(5);
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.Size = new System.Drawing.Size(315, 191);
            this.gbxDetails.TabIndex = 2;
            this.gbxDetails.TabStop = false;
            // 
            // lbxPrintList
            // 
            this.lbxPrintList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxPrintList.FormattingEnabled = true;
            this.lbxPrintList.Location = new System.Drawing.Point(3, 16);
            this.lbxPrintList.Name = "lbxPrintList";
            this.lbxPrintList.Size = new System.Drawing.Size(309, 160);
            this.lbxPrintList.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(109, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Κλείσιμο";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormPrintList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(318, 239);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gbxDetails);
            this.Name = "FormPrintList";
            this.Text = "Επιλογή Εκτύπωσης";
            this.pnlButtons.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
