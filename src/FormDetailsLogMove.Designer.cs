namespace ObriTix
{
    partial class FormDetailsLogMove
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
            this.txtSyntomiAitiologia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAitiologia = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxEidosParast = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHmerKataxorisis = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtSyntomiAitiologia);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.txtAitiologia);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.cbxEidosParast);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.dtpHmerKataxorisis);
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
            this.grid.Location = new System.Drawing.Point(0, 145);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(518, 238);
            this.grid.TabIndex = 10;
            this.grid.Tag = "logmovedet";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // txtSyntomiAitiologia
            // 
            this.txtSyntomiAitiologia.Location = new System.Drawing.Point(130, 119);
            this.txtSyntomiAitiologia.Name = "txtSyntomiAitiologia";
            this.txtSyntomiAitiologia.Size = new System.Drawing.Size(200, 20);
            this.txtSyntomiAitiologia.TabIndex = 9;
            this.txtSyntomiAitiologia.Tag = "LogMove.SyntomiAitiologia";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Σύντομη Αιτιολογία:";
            // 
            // txtAitiologia
            // 
            this.txtAitiologia.Location = new System.Drawing.Point(130, 93);
            this.txtAitiologia.Name = "txtAitiologia";
            this.txtAitiologia.Size = new System.Drawing.Size(300, 20);
            this.txtAitiologia.TabIndex = 7;
            this.txtAitiologia.Tag = "LogMove.Aitiologia";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(57, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Αιτιολογία:";
            // 
            // cbxEidosParast
            // 
            this.cbxEidosParast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEidosParast.FormattingEnabled = true;
            this.cbxEidosParast.Location = new System.Drawing.Point(130, 67);
            this.cbxEidosParast.Name = "cbxEidosParast";
            this.cbxEidosParast.Size = new System.Drawing.Size(200, 21);
            this.cbxEidosParast.TabIndex = 5;
            this.cbxEidosParast.Tag = "LogMove.EidosParast";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Είδος Παραστατικού:";
            // 
            // dtpHmerKataxorisis
            // 
            this.dtpHmerKataxorisis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerKataxorisis.Location = new System.Drawing.Point(130, 41);
            this.dtpHmerKataxorisis.Name = "dtpHmerKataxorisis";
            this.dtpHmerKataxorisis.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerKataxorisis.TabIndex = 3;
            this.dtpHmerKataxorisis.Tag = "LogMove.HmerKataxorisis";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Ημ/νία Καταχώρησης:";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(130, 15);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Tag = "LogMove.Id";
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
            // FormDetailsLogMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsLogMove";
            this.Text = "Άρθρο Λογιστικής";
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.TextBox txtSyntomiAitiologia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAitiologia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxEidosParast;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpHmerKataxorisis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
    }
}
