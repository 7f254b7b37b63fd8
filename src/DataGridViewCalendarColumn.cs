/*
 * The column gives each of its cells a DataGridViewCalendarCell, which holds a DateTime, shows it
 * in short-date format "d" and names DataGridViewCalendarEditingControl as its editor. When
 * editing starts, the cell copies its stored value into the picker, or today's date when the value
 * is not a DateTime. While the user edits, the picker marks itself as changed and tells the grid
 * the cell is dirty. The grid reads the result back as a short date string.
 */
using System;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// A DataGridView column whose cells show a date and edit it with a DateTimePicker (Utilities.AddDateTimePickerToGrid)
    /// </summary>
    public class DataGridViewCalendarColumn : DataGridViewColumn
    {
        public DataGridViewCalendarColumn()
            : base(new DataGridViewCalendarCell())
        {
        }
    }

    public class DataGridViewCalendarCell : DataGridViewTextBoxCell
    {
        public DataGridViewCalendarCell()
        {
            Style.Format = "d";
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewCalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override object DefaultNewRowValue
        {
            get { return DateTime.Today; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCalendarEditingControl picker = (DataGridViewCalendarEditingControl)DataGridView.EditingControl;
            object value = GetValue(rowIndex);
            // A null or DBNull value, as in a row with no date yet, shows today instead of failing
            // on the cast.
            picker.Value = value is DateTime ? (DateTime)value : DateTime.Today;
        }
    }

    public class DataGridViewCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        /// <summary>
        /// Set by OnValueChanged. The grid reads and resets it through EditingControlValueChanged.
        /// </summary>
        private bool mValueChanged;

        public DataGridViewCalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return mValueChanged; }
            set { mValueChanged = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return Value.ToShortDateString(); }
            set
            {
                DateTime parsed;
                // Values that are not strings, or that fail to parse, leave the picker's current
                // date as it is.
                if (value is string && DateTime.TryParse((string)value, out parsed))
                    Value = parsed;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left is still treated as
            // Left.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Up: case Keys.Down: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageDown: case Keys.PageUp:
                    // These keys move between the date parts inside the picker instead of moving
                    // to another grid cell.
                    return true;
                default:
                    // Any other key goes to the picker only when the grid does not claim it for
                    // itself.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            mValueChanged = true;
            // The grid learns the cell has a pending edit, so the new date is committed when the
            // cell is left. The null check skips this notice while no grid is assigned.
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
