namespace ObriTix
{
    partial class FormViewVariables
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridGEN = new System.Windows.Forms.DataGridView();
            this.NameGen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueGen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridVAR = new System.Windows.Forms.DataGridView();
            this.NameVar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueVar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLines = new System.Windows.Forms.DataGridView();
            this.lbxLines = new System.Windows.Forms.ListBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tbpGEN = new System.Windows.Forms.TabPage();
            this.tbpVAR = new System.Windows.Forms.TabPage();
            this.tbpLINES = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.gridGEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tbpGEN.SuspendLayout();
            this.tbpVAR.SuspendLayout();
            this.tbpLINES.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridGEN
            // 
            this.gridGEN.AllowUserToAddRows = false;
            this.gridGEN.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridGEN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridGEN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGEN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameGen,
            this.ValueGen});
            this.gridGEN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGEN.Location = new System.Drawing.Point(3, 3);
            this.gridGEN.Name = "gridGEN";
            this.gridGEN.ReadOnly = true;
            this.gridGEN.RowHeadersVisible = false;
            this.gridGEN.RowTemplate.Height = 23;
            this.gridGEN.Size = new System.Drawing.Size(561, 310);
            this.gridGEN.TabIndex = 1;
            // 
            // NameGen
            // 
            this.NameGen.FillWeight = 200F;
            this.NameGen.HeaderText = "Όνομα Μεταβλητής";
            this.NameGen.Name = "NameGen";
            this.NameGen.ReadOnly = true;
            this.NameGen.Width = 200;
            // 
            // ValueGen
            // 
            this.ValueGen.FillWeight = 200F;
            this.ValueGen.HeaderText = "Τιμή Μεταβλητής";
            this.ValueGen.Name = "ValueGen";
            this.ValueGen.ReadOnly = true;
            this.ValueGen.Width = 200;
            // 
            // gridVAR
            // 
            this.gridVAR.AllowUserToAddRows = false;
            this.gridVAR.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridVAR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridVAR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridVAR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameVar,
            this.ValueVar});
            this.gridVAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVAR.Location = new System.Drawing.Point(3, 3);
            this.gridVAR.Name = "gridVAR";
            this.gridVAR.ReadOnly = true;
            this.gridVAR.RowHeadersVisible = false;
            this.gridVAR.RowTemplate.Height = 23;
            this.gridVAR.Size = new System.Drawing.Size(561, 310);
            this.gridVAR.TabIndex = 3;
            // 
            // NameVar
            // 
            this.NameVar.FillWeight = 200F;
            this.NameVar.HeaderText = "Όνομα Μεταβλητής";
            this.NameVar.Name = "NameVar";
            this.NameVar.ReadOnly = true;
            this.NameVar.Width = 200;
            // 
            // ValueVar
            // 
            this.ValueVar.FillWeight = 200F;
            this.ValueVar.HeaderText = "Τιμή Μεταβλητής";
            this.ValueVar.Name = "ValueVar";
            this.ValueVar.ReadOnly = true;
            this.ValueVar.Width = 200;
            // 
            // gridLines
            // 
            this.gridLines.AllowUserToAddRows = false;
            this.gridLines.AllowUserToDeleteRows = false;
            this.gridLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLines.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLines.Location = new System.Drawing.Point(195, 6);
            this.gridLines.Name = "gridLines";
            this.gridLines.ReadOnly = true;
            this.gridLines.RowHeadersVisible = false;
            this.gridLines.RowTemplate.Height = 23;
            this.gridLines.Size = new System.Drawing.Size(366, 299);
            this.gridLines.TabIndex = 7;
            // 
            // lbxLines
            // 
            this.lbxLines.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbxLines.FormattingEnabled = true;
            this.lbxLines.Location = new System.Drawing.Point(3, 3);
            this.lbxLines.Name = "lbxLines";
            this.lbxLines.Size = new System.Drawing.Size(186, 303);
            this.lbxLines.TabIndex = 5;
            this.lbxLines.SelectedIndexChanged += new System.EventHandler(this.lbxLines_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 342);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(5);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(575, 36);
            this.pnlButtons.TabIndex = 8;
            this.pnlButtons.WrapContents = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Κλείσιμο";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tbpGEN);
            this.tbcMain.Controls.Add(this.tbpVAR);
            this.tbcMain.Controls.Add(this.tbpLINES);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(0, 0);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(575, 342);
            this.tbcMain.TabIndex = 9;
            // 
            // tbpGEN
            // 
            this.tbpGEN.Controls.Add(this.gridGEN);
            this.tbpGEN.Location = new System.Drawing.Point(4, 22);
            this.tbpGEN.Name = "tbpGEN";
            this.tbpGEN.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGEN.Size = new System.Drawing.Size(567, 316);
            this.tbpGEN.TabIndex = 0;
            this.tbpGEN.Text = "Γενικές Μεταβλητές";
            this.tbpGEN.UseVisualStyleBackColor = true;
            // 
            // tbpVAR
            // 
            this.tbpVAR.Controls.Add(this.gridVAR);
            this.tbpVAR.Location = new System.Drawing.Point(4, 22);
            this.tbpVAR.Name = "tbpVAR";
            this.tbpVAR.Padding = new System.Windows.Forms.Padding(3);
            this.tbpVAR.Size = new System.Drawing.Size(567, 316);
            this.tbpVAR.TabIndex = 1;
            this.tbpVAR.Text = "Τοπικές Μεταβλητές";
            this.tbpVAR.UseVisualStyleBackColor = true;
            // 
            // tbpLINES
            // 
            this.tbpLINES.Controls.Add(this.lbxLines);
            this.tbpLINES.Controls.Add(this.gridLines);
            this.tbpLINES.Location = new System.Drawing.Point(4, 22);
            this.tbpLINES.Name = "tbpLINES";
            this.tbpLINES.Padding = new System.Windows.Forms.Padding(3);
            this.tbpLINES.Size = new System.Drawing.Size(567, 316);
            this.tbpLINES.TabIndex = 2;
            this.tbpLINES.Text = "Μεταβλητές Γραμμών";
            this.tbpLINES.UseVisualStyleBackColor = true;
            // 
            // FormViewVariables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(575, 378);
            this.Controls.Add(this.tbcMain);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FormViewVariables";
            this.Text = "Μεταβλητές Συστήματος";
            ((System.ComponentModel.ISupportInitialize)(this.gridGEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.tbcMain.ResumeLayout(false);
            this.tbpGEN.ResumeLayout(false);
            this.tbpVAR.ResumeLayout(false);
            this.tbpLINES.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridGEN;
        private System.Windows.Forms.DataGridView gridVAR;
        private System.Windows.Forms.DataGridView gridLines;
        private System.Windows.Forms.ListBox lbxLines;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tbcMain;
        private System.Windows.Forms.TabPage tbpGEN;
        private System.Windows.Forms.TabPage tbpVAR;
        private System.Windows.Forms.TabPage tbpLINES;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameGen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueGen;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameVar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueVar;
    }
}
