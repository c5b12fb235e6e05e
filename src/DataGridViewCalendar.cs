using System.Windows.Forms;

/// <summary>
/// Column whose cells are edited with a DateTimePicker through DataGridViewCalendarCell.
/// </summary>
public class DataGridViewCalendarColumn : System.Windows.Forms.DataGridViewColumn
{
    public DataGridViewCalendarColumn() : base(new DataGridViewCalendarCell())
    {        
    }

    public override DataGridViewCell CellTemplate
    {
        get
        {
            return base.CellTemplate;
        }
        // A null template is accepted; any other cell type is rejected, so every cell cloned from
        // the template edits as a date.
        set
        {
            // Ensure that the cell used for the template is a CalendarCell.
            if (value != null &&
                !typeof(DataGridViewCalendarCell).IsAssignableFrom(value.GetType()))
            {
                throw new InvalidCastException("Must be a CalendarCell");
            }
            base.CellTemplate = value;
        }
    }
}


public class DataGridViewCalendarCell : DataGridViewTextBoxCell
{

    public DataGridViewCalendarCell()
        : base()
    {

    }
  
    public override void InitializeEditingControl(int rowIndex, object
        initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
        // Set the value of the editing control to the current cell value.
        base.InitializeEditingControl(rowIndex, initialFormattedValue,
            dataGridViewCellStyle);

        // The grid builds its editing control from EditType, so this cast yields the picker
        // returned by that property.
        DataGridViewCalendarEditingControl ctl =
            DataGridView.EditingControl as DataGridViewCalendarEditingControl;

        // A new or empty cell holds null or DBNull, which the picker cannot show, so it starts at
        // DefaultNewRowValue.
        if (this.Value == null || this.Value is DBNull)
        {
            ctl.Value = (DateTime)DefaultNewRowValue;
        }
        else
        {
            // Unboxing throws InvalidCastException if the bound value is anything but a DateTime,
            // for example a string column.
            ctl.Value = (DateTime)Value;
        }
    }

    public override Type EditType
    {
        get
        {
            return typeof(DataGridViewCalendarEditingControl);
        }
    }

    public override Type ValueType
    {
        get
        {
            return typeof(DateTime);
        }
    }

    public override object DefaultNewRowValue
    {
        get
        {
            // Read on each call and includes the time of day, not only the date.
            return DateTime.Now;
        }
    }
}

class DataGridViewCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
{
    DataGridView dataGridView;
    bool valueChanged = false;
    int rowIndex;

    public DataGridViewCalendarEditingControl()
    {
        
    }

    // Implements the IDataGridViewEditingControl.EditingControlFormattedValue  
    // property.
    public object EditingControlFormattedValue
    {
        get
        {
            // Follows the Format set in ApplyCellStyleToEditingControl: the cell's own format
            // string, else the current culture's short date.
            return (Format == DateTimePickerFormat.Custom ? this.Value.ToString(CustomFormat) : this.Value.ToShortDateString());
        }
        set
        {
            // Non-string values are ignored and the picker keeps its current value.
            if (value is String)
            {
                try
                {
                    // This will throw an exception of the string is  
                    // null, empty, or not in the format of a date.
                    this.Value = DateTime.Parse((String)value);
                }
                catch
                {
                    // In the case of an exception, just use the default  
                    // value so we're not left with a null value.
                    this.Value = DateTime.Now;
                }
            }
        }
    }

    // Implements the  
    // IDataGridViewEditingControl.GetEditingControlFormattedValue method.
    public object GetEditingControlFormattedValue(
        DataGridViewDataErrorContexts context)
    {
        return EditingControlFormattedValue;
    }

    // Implements the  
    // IDataGridViewEditingControl.ApplyCellStyleToEditingControl method.
    public void ApplyCellStyleToEditingControl(
        DataGridViewCellStyle dataGridViewCellStyle)
    {
        this.Font = dataGridViewCellStyle.Font;
        this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
        this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        // A cell Format such as "dd/MM/yyyy" is used verbatim as the picker's custom format; an
        // empty one falls back to the short date pattern.
        if (!String.IsNullOrEmpty(dataGridViewCellStyle.Format))
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = dataGridViewCellStyle.Format;
        }
        else
        {
            Format = DateTimePickerFormat.Short;
        }
    }

    // Implements the IDataGridViewEditingControl.EditingControlRowIndex  
    // property.
    public int EditingControlRowIndex
    {
        get
        {
            return rowIndex;
        }
        set
        {
            rowIndex = value;
        }
    }

    // Implements the IDataGridViewEditingControl.EditingControlWantsInputKey  
    // method.
    public bool EditingControlWantsInputKey(
        Keys key, bool dataGridViewWantsInputKey)
    {
        // Let the DateTimePicker handle the keys listed.
        switch (key & Keys.KeyCode)
        {
            case Keys.Left:
            case Keys.Up:
            case Keys.Down:
            case Keys.Right:
            case Keys.Home:
            case Keys.End:
            case Keys.PageDown:
            case Keys.PageUp:
                return true;
            default:
                // Every other key stays with the picker only when the grid does not claim it.
                return !dataGridViewWantsInputKey;
        }
    }

    // Implements the IDataGridViewEditingControl.PrepareEditingControlForEdit  
    // method.
    public void PrepareEditingControlForEdit(bool selectAll)
    {
        // No preparation needs to be done.
    }

    // Implements the IDataGridViewEditingControl  
    // .RepositionEditingControlOnValueChange property.
    public bool RepositionEditingControlOnValueChange
    {
        get
        {
            return false;
        }
    }

    // Implements the IDataGridViewEditingControl  
    // .EditingControlDataGridView property.
    public DataGridView EditingControlDataGridView
    {
        get
        {
            return dataGridView;
        }
        set
        {
            dataGridView = value;
        }
    }

    // Implements the IDataGridViewEditingControl  
    // .EditingControlValueChanged property.
    public bool EditingControlValueChanged
    {
        get
        {
            return valueChanged;
        }
        set
        {
            valueChanged = value;
        }
    }

    // Implements the IDataGridViewEditingControl  
    // .EditingControlCursor property.
    public Cursor EditingPanelCursor
    {
        get
        {
            return base.Cursor;
        }
    }

    /// <summary>
    /// Relies on the grid having set EditingControlDataGridView before the value first changes;
    /// marking the cell dirty lets the grid commit the new date.
    /// </summary>
    protected override void OnValueChanged(EventArgs eventargs)
    {
        // Notify the DataGridView that the contents of the cell  
        // have changed.
        valueChanged = true;
        this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        base.OnValueChanged(eventargs);
    }
}
