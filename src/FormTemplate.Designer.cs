using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriTix
{
    public class FormTemplate : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Collections.Hashtable mVAR = new System.Collections.Hashtable();
        protected System.Collections.Hashtable mLINES = new System.Collections.Hashtable();

        public FormTemplate()
            : base()
        {
            InitializeComponent();
        }

        private void ClearVAR()
        {
            mVAR.Clear();
        }

        private void AddToVAR(string aKey, object aValue)
        {
            if (mVAR.ContainsKey(aKey))
                mVAR[aKey] = aValue;
            else
                mVAR.Add(aKey, aValue);
        }

        private void RemoveFromVAR(string aKey)
        {
            if (mVAR.ContainsKey(aKey))
                mVAR.Remove(aKey);
        }

        private void ClearLINES()
        {
            mLINES.Clear();
        }

        private void AddToLINES(string aKey, System.Data.DataTable aValue)
        {
            if (mLINES.ContainsKey(aKey))
                mLINES[aKey] = aValue;
            else
                mLINES.Add(aKey, aValue);
        }

        private void RemoveFromLINES(string aKey)
        {
            if (mLINES.ContainsKey(aKey))
                mLINES.Remove(aKey);
        }

        protected void RegisterControl(Control c)
        {
            if (c == null)
                return;
            Type t = c.GetType();

            //textboxes
            if (t == typeof(TextBox))
                ((TextBox)c).TextChanged += TextBox_TextChanged;

            //datetimepickers
            else if (t == typeof(DateTimePicker))
                ((DateTimePicker)c).ValueChanged += DateTimePicker_ValueChanged;

            //numericupdowns
            else if (t == typeof(NumericUpDown))
                ((NumericUpDown)c).ValueChanged += NumericUpDown_ValueChanged;

            //combos
            else if (t == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedIndexChanged += ComboBox_SelectedIndexChanged;
                ((ComboBox)c).DataSourceChanged += ComboBox_DataSourceChanged;
            }

            //checkboxes
            else if (t == typeof(CheckBox))
                ((CheckBox)c).CheckedChanged += CheckBox_CheckedChanged;

            //dataGridView
            else if (t == typeof(DataGridView))
            {
                DataGridView dgv = c as DataGridView;
                // Subscribed before the early return, so a grid bound after the form's load still fills LINES.
                dgv.CellValueChanged += DataGridView_CellValueChanged;
                dgv.DataBindingComplete += DataGridView_DataBindingComplete;
                try
                {
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    System.Data.DataTable dt = dgv.DataSource as System.Data.DataTable;
                    if (dt == null)
                        return;

                    string tabname = dt.TableName;
                    if (dt.TableName.Trim().Length == 0)
                    {
                        try
                        {
                            tabname = dgv.Tag.ToString();
                        }
                        catch
                        {
                            tabname = "table";
                        }
                    }
                    
                    AddToLINES(tabname, dt);

                    foreach (DataGridViewColumn dgvc in dgv.Columns)
                    {
                        if (dgvc.GetType() == typeof(DataGridViewComboBoxColumn))
                        {
                            DataGridViewComboBoxColumn dgvcbx = dgvc as DataGridViewComboBoxColumn;
                            try
                            {
                                AddToLINES(dgvcbx.Name, dgvcbx.DataSource as System.Data.DataTable);
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
        }

        protected virtual void RegisterControlsForValidation() { }

        #region ChangeHanders

        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

                System.Data.DataTable dt = dgv.DataSource as System.Data.DataTable;
                if (dt == null)
                    return;

                string tabname = dt.TableName;
                if (dt.TableName.Trim().Length == 0)
                {
                    try
                    {
                        tabname = dgv.Tag.ToString();
                    }
                    catch
                    {
                        tabname = "table";
                    }
                }

                AddToLINES(tabname, dt);

                foreach (DataGridViewColumn dgvc in dgv.Columns)
                {
                    if (dgvc.GetType() == typeof(DataGridViewComboBoxColumn))
                    {
                        DataGridViewComboBoxColumn dgvcbx = dgvc as DataGridViewComboBoxColumn;
                        try
                        {
                            AddToLINES(dgvcbx.Name, dgvcbx.DataSource as System.Data.DataTable);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        //αλλαγή της μεταβλητής στο dataGridView
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;

                System.Data.DataTable dt = dgv.DataSource as System.Data.DataTable;
                if (dt == null)
                    return;

                string tabname = dt.TableName;
                if (dt.TableName.Trim().Length == 0)
                {
                    try
                    {
                        tabname = dgv.Tag.ToString();
                    }
                    catch
                    {
                        tabname = "table";
                    }
                }

                AddToLINES(tabname, dt);

                foreach (DataGridViewColumn dgvc in dgv.Columns)
                {
                    if (dgvc.GetType() == typeof(DataGridViewComboBoxColumn))
                    {
                        DataGridViewComboBoxColumn dgvcbx = dgvc as DataGridViewComboBoxColumn;
                        try
                        {
                            AddToLINES(dgvcbx.Name, dgvcbx.DataSource as System.Data.DataTable);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        //αλλαγή της μεταβλητής στο checkbox
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox checkbx = (CheckBox)sender;
                AddToVAR(checkbx.Tag.ToString(), checkbx.Checked);
            }
            catch { }
        }

        //αλλαγή της μεταβλητής στο textbox
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control tx = (Control)sender;
                AddToVAR(tx.Tag.ToString(), tx.Text);
            }
            catch { }
        }

        //αλλαγή της μεταβλητής στο numericupdown
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown tx = (NumericUpDown)sender;
                AddToVAR(tx.Tag.ToString(), string.Format("{0:N}", tx.Value));
            }
            catch { }
        }

        //αλλαγή της μεταβλητής στο datetimepicker
        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTimePicker dtp = (DateTimePicker)sender;
                AddToVAR(dtp.Tag.ToString(), dtp.Value.ToShortDateString());
            }
            catch { }
        }

        //αλλαγή της μεταβλητής στο combobox
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbx = (ComboBox)sender;
                AddToVAR(cbx.Tag.ToString() + ".Display", cbx.Text.ToString());
                AddToVAR(cbx.Tag.ToString() + ".Value", Convert.ToString(cbx.SelectedValue));
            }
            catch { }
        }

        private void ComboBox_DataSourceChanged(object sender, EventArgs e)
        {
            ComboBox_SelectedIndexChanged(sender, e);
        }

        #endregion

        protected virtual void FormTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    this.Close();
                    break;
            }
        }

        private void FormTemplate_Load(object sender, EventArgs e)
        {
            RegisterControlsForValidation();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTemplate));
            this.SuspendLayout();
            // 
            // FormTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 420);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormTemplate";
            this.Text = "FormTemplate";
            this.Load += new System.EventHandler(this.FormTemplate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTemplate_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
