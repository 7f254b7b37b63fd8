namespace ObriTix
{
    partial class FormDetailsEispChoice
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label124 = new System.Windows.Forms.Label();
            this.txtYpoxreosID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtYpoxreosDOY = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtYpoxreosAFM = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtYpoxreosFullName = new System.Windows.Forms.TextBox();
            this.cbxBK = new System.Windows.Forms.ComboBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSynolo = new System.Windows.Forms.TextBox();
            this.cbxYpoxreosEpaggelma = new System.Windows.Forms.ComboBox();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.cbxYpoxreosEpaggelma);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.txtSynolo);
            this.gbxDetails.Controls.Add(this.grid);
            this.gbxDetails.Controls.Add(this.label124);
            this.gbxDetails.Controls.Add(this.txtYpoxreosID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label12);
            this.gbxDetails.Controls.Add(this.txtYpoxreosDOY);
            this.gbxDetails.Controls.Add(this.label11);
            this.gbxDetails.Controls.Add(this.txtYpoxreosAFM);
            this.gbxDetails.Controls.Add(this.label10);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.txtYpoxreosFullName);
            this.gbxDetails.Controls.Add(this.cbxBK);
            this.gbxDetails.Size = new System.Drawing.Size(549, 388);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(32, 19);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(63, 13);
            this.label124.TabIndex = 0;
            this.label124.Text = "Α/Α Συναλ:";
            // 
            // txtYpoxreosID
            // 
            this.txtYpoxreosID.Enabled = false;
            this.txtYpoxreosID.Location = new System.Drawing.Point(101, 19);
            this.txtYpoxreosID.Name = "txtYpoxreosID";
            this.txtYpoxreosID.ReadOnly = true;
            this.txtYpoxreosID.Size = new System.Drawing.Size(80, 20);
            this.txtYpoxreosID.TabIndex = 1;
            this.txtYpoxreosID.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Βεβ. Κατάλογος:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(187, 97);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "ΔΟΥ:";
            // 
            // txtYpoxreosDOY
            // 
            this.txtYpoxreosDOY.Enabled = false;
            this.txtYpoxreosDOY.Location = new System.Drawing.Point(225, 97);
            this.txtYpoxreosDOY.Name = "txtYpoxreosDOY";
            this.txtYpoxreosDOY.ReadOnly = true;
            this.txtYpoxreosDOY.Size = new System.Drawing.Size(126, 20);
            this.txtYpoxreosDOY.TabIndex = 9;
            this.txtYpoxreosDOY.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(60, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "ΑΦΜ:";
            // 
            // txtYpoxreosAFM
            // 
            this.txtYpoxreosAFM.Enabled = false;
            this.txtYpoxreosAFM.Location = new System.Drawing.Point(101, 97);
            this.txtYpoxreosAFM.Name = "txtYpoxreosAFM";
            this.txtYpoxreosAFM.ReadOnly = true;
            this.txtYpoxreosAFM.Size = new System.Drawing.Size(80, 20);
            this.txtYpoxreosAFM.TabIndex = 7;
            this.txtYpoxreosAFM.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Επάγγελμα:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Ονομ/νυμο:";
            // 
            // txtYpoxreosFullName
            // 
            this.txtYpoxreosFullName.Enabled = false;
            this.txtYpoxreosFullName.Location = new System.Drawing.Point(101, 45);
            this.txtYpoxreosFullName.Name = "txtYpoxreosFullName";
            this.txtYpoxreosFullName.ReadOnly = true;
            this.txtYpoxreosFullName.Size = new System.Drawing.Size(250, 20);
            this.txtYpoxreosFullName.TabIndex = 3;
            this.txtYpoxreosFullName.TabStop = false;
            // 
            // cbxBK
            // 
            this.cbxBK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBK.DropDownWidth = 300;
            this.cbxBK.FormattingEnabled = true;
            this.cbxBK.Location = new System.Drawing.Point(101, 123);
            this.cbxBK.Name = "cbxBK";
            this.cbxBK.Size = new System.Drawing.Size(250, 21);
            this.cbxBK.TabIndex = 11;
            this.cbxBK.SelectedIndexChanged += new System.EventHandler(this.cbxBK_SelectedIndexChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(9, 150);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(534, 206);
            this.grid.TabIndex = 12;
            this.grid.Tag = "eispdet";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(358, 362);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Γενικό Σύνολο:";
            // 
            // txtSynolo
            // 
            this.txtSynolo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSynolo.Location = new System.Drawing.Point(443, 362);
            this.txtSynolo.Name = "txtSynolo";
            this.txtSynolo.ReadOnly = true;
            this.txtSynolo.Size = new System.Drawing.Size(100, 20);
            this.txtSynolo.TabIndex = 14;
            this.txtSynolo.TabStop = false;
            this.txtSynolo.Text = "0,00";
            this.txtSynolo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbxYpoxreosEpaggelma
            // 
            this.cbxYpoxreosEpaggelma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxYpoxreosEpaggelma.DropDownWidth = 300;
            this.cbxYpoxreosEpaggelma.Enabled = false;
            this.cbxYpoxreosEpaggelma.FormattingEnabled = true;
            this.cbxYpoxreosEpaggelma.Location = new System.Drawing.Point(101, 71);
            this.cbxYpoxreosEpaggelma.Name = "cbxYpoxreosEpaggelma";
            this.cbxYpoxreosEpaggelma.Size = new System.Drawing.Size(250, 21);
            this.cbxYpoxreosEpaggelma.TabIndex = 5;
            // 
            // FormDetailsEispChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(558, 448);
            this.Name = "FormDetailsEispChoice";
            this.Text = "Επιλογή Είσπρακτέων Οφειλών Συναλλασόμενου";
            this.Load += new System.EventHandler(this.FormDetailsEispChoice_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox txtYpoxreosID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtYpoxreosDOY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtYpoxreosAFM;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtYpoxreosFullName;
        private System.Windows.Forms.ComboBox cbxBK;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSynolo;
        private System.Windows.Forms.ComboBox cbxYpoxreosEpaggelma;
    }
}
