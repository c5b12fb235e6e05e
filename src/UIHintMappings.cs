/*
 * Maps UIHint names to factories for DataGridView columns; DataGridViewExtensions.Bind looks up a
 * property's hint here and uses a text box column when the hint is missing or unknown.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public class UIHintMappings
{
    public static Dictionary<string, Func<DataGridViewColumn>> DataGridViewColumns { get; }

    static UIHintMappings()
    {
        DataGridViewColumns = new Dictionary<string, Func<DataGridViewColumn>>();
        DataGridViewColumns.Add("TextBox", () => new DataGridViewTextBoxColumn());
        DataGridViewColumns.Add("CheckBox", () => new DataGridViewCheckBoxColumn(false));
        // The constructor argument picks a two-state (false) or three-state (true) check box.
        DataGridViewColumns.Add("TreeStateCheckBox", () => new DataGridViewCheckBoxColumn(true));
        DataGridViewColumns.Add("Link", () => new DataGridViewLinkColumn());
        DataGridViewColumns.Add("Calendar", () => new DataGridViewCalendarColumn());
    }
}
