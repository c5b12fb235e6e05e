using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;

public static class DataGridViewExtensions
{
    /// <summary>
    /// With autoGenerateColumns the columns are rebuilt from T's properties; without it the
    /// existing columns stay and only the source is replaced. Null data leaves the grid with no
    /// source.
    /// </summary>
    public static void Bind<T>(this DataGridView grid, IList<T> data, bool autoGenerateColumns = true)
    {
        // Auto generate columns from object
        if (autoGenerateColumns)
        {
            var columns = TypeDescriptor.GetProperties(typeof(T))
                .Cast<PropertyDescriptor>()
                .Select(p => new
                {
                    Name = p.Name,
                    HeaderText = p.Attributes.OfType<DisplayAttribute>().FirstOrDefault()?.Name ?? p.DisplayName,
                    ToolTipText = p.Attributes.OfType<DisplayAttribute>().FirstOrDefault()?.GetDescription() ?? p.Description,
                    Order = p.Attributes.OfType<DisplayAttribute>().FirstOrDefault()?.GetOrder() ?? int.MaxValue,
                    Visible = p.IsBrowsable,
                    ReadOnly = p.IsReadOnly,
                    Format = p.Attributes.OfType<DisplayFormatAttribute>().FirstOrDefault()?.DataFormatString,
                    PropertyType = p.PropertyType,
                    UIHint = p.Attributes.OfType<UIHintAttribute>().FirstOrDefault()?.UIHint
                })
                .OrderBy(m => m.Order)
                .Select(m =>
                {
                    DataGridViewColumn column;

                    // A missing or unmapped UIHint, matched by exact key, falls back to a text box
                    // column.
                    if (!string.IsNullOrEmpty(m.UIHint) && UIHintMappings.DataGridViewColumns.ContainsKey(m.UIHint))
                        column = UIHintMappings.DataGridViewColumns[m.UIHint]();
                    else
                        column = new DataGridViewTextBoxColumn();

                    column.DataPropertyName = m.Name;
                    column.Name = m.Name;
                    column.HeaderText = m.HeaderText;
                    column.ToolTipText = m.ToolTipText;
                    // A null DataFormatString leaves the cell format empty, which the calendar
                    // editor treats as short date.
                    column.DefaultCellStyle.Format = m.Format;
                    column.ReadOnly = m.ReadOnly;
                    column.Visible = m.Visible;

                    return column;
                });

            grid.DataSource = null;  // the rows bound before go first: Mono would read them again while the columns change
            grid.Columns.Clear();
            grid.Columns.AddRange(columns.ToArray());
        }

        // Assing Source
        grid.DataSource = data == null ? null : new TypedList<T>(data);
    }

    // Mono reads a plain list's row properties from its first item's type: with a lazy-loading proxy first and a
    // new entity after it, painting fails. This view of the caller's own list gives the properties of T to every row.
    private class TypedList<T> : System.Collections.ObjectModel.Collection<T>, ITypedList
    {
        public TypedList(IList<T> itens) : base(itens) { }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => TypeDescriptor.GetProperties(typeof(T));

        public string GetListName(PropertyDescriptor[] listAccessors) => typeof(T).Name;
    }
}
