namespace ObriTix
{
    partial class FormDetailsAnamorfosi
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.txtApofasiDS = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPerigrafi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHmerAnamorfosis = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtApofasiDS);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.txtPerigrafi);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.dtpHmerAnamorfosis);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.grid);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(0, 119);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(518, 264);
            this.grid.TabIndex = 8;
            this.grid.Tag = "anamdet";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // txtApofasiDS
            // 
            this.txtApofasiDS.Location = new System.Drawing.Point(130, 93);
            this.txtApofasiDS.Name = "txtApofasiDS";
            this.txtApofasiDS.Size = new System.Drawing.Size(200, 20);
            this.txtApofasiDS.TabIndex = 7;
            this.txtApofasiDS.Tag = "Anamorfosi.ApofasiDS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Απόφαση Δ.Σ.:";
            // 
            // txtPerigrafi
            // 
            this.txtPerigrafi.Location = new System.Drawing.Point(130, 67);
            this.txtPerigrafi.Name = "txtPerigrafi";
            this.txtPerigrafi.Size = new System.Drawing.Size(200, 20);
            this.txtPerigrafi.TabIndex = 5;
            this.txtPerigrafi.Tag = "Anamorfosi.Perigrafi";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Περιγραφή:";
            // 
            // dtpHmerAnamorfosis
            // 
            this.dtpHmerAnamorfosis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerAnamorfosis.Location = new System.Drawing.Point(130, 41);
            this.dtpHmerAnamorfosis.Name = "dtpHmerAnamorfosis";
            this.dtpHmerAnamorfosis.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerAnamorfosis.TabIndex = 3;
            this.dtpHmerAnamorfosis.Tag = "Anamorfosi.HmerAnamorfosis";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Ημ/νία Αναμόρφωσης:";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(130, 15);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Tag = "Anamorfosi.Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α:";
            // 
            // FormDetailsAnamorfosi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsAnamorfosi";
            this.Text = "Αναμόρφωση Προϋπολογισμού";
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.TextBox txtApofasiDS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPerigrafi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpHmerAnamorfosis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
    }
}
