namespace АРМКонтроляохраны
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// A DataGridView column of times of day: its cells hold a DateTime and are edited with a
    /// DateTimePicker.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn() : this("HH:mm:ss")
        {
        }

        protected CalendarColumn(string Format) : base(new CalendarCell())
        {
            DefaultCellStyle.Format = Format;
        }
    }

    /// <summary>
    /// A DataGridView column of dates, edited with a DateTimePicker.
    /// </summary>
    public class CalendarColumnData : CalendarColumn
    {
        public CalendarColumnData() : base("dd.MM.yyyy")
        {
        }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        /// <summary>
        /// The picker takes the cell's time of day on today's date, as a DateTimePicker refuses the
        /// year 1 that the stored times are read back on. The text box cell's own setup is left
        /// out: under Mono it casts the editing control to a text box.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            CalendarEditingControl Picker = (CalendarEditingControl)DataGridView.EditingControl;
            DateTime CellValue = Value is DateTime ? (DateTime)Value : DateTime.Now;

            Picker.Format = DateTimePickerFormat.Custom;
            Picker.CustomFormat = dataGridViewCellStyle.Format;
            Picker.ShowUpDown = true;
            Picker.Value = CellValue.Year < 1800 ? DateTime.Today + CellValue.TimeOfDay : CellValue;
        }
    }

    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(CustomFormat); }
            set { Value = DateTime.Parse((string)value); }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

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

        /// <summary>
        /// The arrow keys move within the picker; the grid keeps the others, such as Tab and Enter.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
