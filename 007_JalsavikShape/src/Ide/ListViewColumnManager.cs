/*
 * Builds a list view's columns from name-and-default-width descriptions. Each header text comes
 * from the localized string named by the prefix and the column name, and each width from the
 * stored option values, with the default as fallback. The primary column is moved to display
 * position 0. Afterwards every width the user changes is written back under the column's name, so
 * the next manager built on the same values restores it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Creates a list view's columns by name (localized header, width kept in the program options) and finds a column by name.</summary>
    internal class ListViewColumnManager
    {
        /// <summary>A column: its name and default width.</summary>
        public class InfoColumnHeader
        {
            public InfoColumnHeader(string name, int width)
            {
                Name = name;
                Width = width;
            }

            public string Name { get; private set; }
            public int Width { get; private set; }
        }

        private readonly ListView _listView;
        private readonly OptionValues _widths;
        private readonly List<InfoColumnHeader> _columns;
        private readonly string _primaryColumnName;

        public ListViewColumnManager(ListView listView, OptionValues widths, List<InfoColumnHeader> columns, string primaryColumnName, string locPrefix)
        {
            _listView = listView;
            _widths = widths;
            _columns = columns;
            _primaryColumnName = primaryColumnName;
            // Existing columns are removed first. The column names become the keys that
            // GetColumnIndex searches.
            _listView.Columns.Clear();
            foreach (InfoColumnHeader column in columns)
            {
                ColumnHeader header = _listView.Columns.Add(column.Name, new LocString(locPrefix + "." + column.Name),
                    (int)_widths.Get(column.Name, column.Width));
                // Only the display order changes; the column's index stays its place in the list.
                if (column.Name == primaryColumnName)
                    header.DisplayIndex = 0;
            }
            _listView.ColumnWidthChanged += new ColumnWidthChangedEventHandler(_listView_ColumnWidthChanged);
        }

        public string PrimaryColumnName
        {
            get { return _primaryColumnName; }
        }

        public List<InfoColumnHeader> Columns
        {
            get { return _columns; }
        }

        /// <summary>Index of the named column, -1 when there is none.</summary>
        public int GetColumnIndex(string name)
        {
            return _listView.Columns.IndexOfKey(name);
        }

        private void _listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ColumnHeader header = _listView.Columns[e.ColumnIndex];
            _widths.Set(header.Name, header.Width);
        }
    }
}
