/*
 * A grid of localized texts, one row per text and one column per language, that writes each edit
 * back as an undoable command. The first Fill walks the project's element tree, either below the
 * given elements or everywhere except below them; the second takes the texts as given. Both hand
 * name-and-text pairs to _Fill. _Fill either updates cell values in place or rebuilds all columns
 * and rows, tagging each row with its text object. _filling keeps cell changes made by code from
 * becoming commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Jalsavik.Misc;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide.LocGrid
{
    /// <summary>
    /// Grid of localized texts: one row per text (its name greyed in the first column), one column per
    /// language. An edited cell is written through the project's command controller.
    /// </summary>
    internal class LocalizationGrid : DataGridView
    {
        private ProjectData _projectData;
        private bool _filterEmptyRows;
        /// <summary>
        /// Languages of the current columns, in order: column j+1 shows _languages[j].
        /// </summary>
        private List<string> _languages = new List<string>();
        private bool _filling;

        public LocalizationGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectData ProjectData
        {
            get { return _projectData; }
            set { _projectData = value; }
        }

        /// <summary>Leave out rows without a value in any of the shown languages.</summary>
        [DefaultValue(false)]
        public bool FilterEmptyRows
        {
            get { return _filterEmptyRows; }
            set { _filterEmptyRows = value; }
        }

        /// <summary>
        /// Shows localized texts of the project: with excludeElements all texts of the project except those in
        /// and below the given elements, else the texts in and below the given elements.
        /// </summary>
        public void Fill(ProjectData projectData, bool excludeElements, List<string> languages, List<IElement> elements)
        {
            _projectData = projectData;
            List<KeyValuePair<string, LocBoxed<string>>> rows = new List<KeyValuePair<string, LocBoxed<string>>>();
            HashSet<IElement> visited = new HashSet<IElement>();
            List<IElement> roots = elements;
            // Excluding works by marking the given elements as already visited and starting from
            // the project's top elements, so the walk stops at them and never enters anything
            // below them.
            if (excludeElements)
            {
                foreach (IElement e in elements)
                    visited.Add(e);
                roots = new List<IElement>();
                projectData.ElementSubElements(roots);
            }
            foreach (IElement element in roots)
                _Collect(element, rows, visited);
            _Fill(rows, languages);
        }

        /// <summary>Shows the given localized texts.</summary>
        public void Fill(ICollection<LocBoxed<string>> texts, List<string> languages)
        {
            List<KeyValuePair<string, LocBoxed<string>>> rows = new List<KeyValuePair<string, LocBoxed<string>>>();
            foreach (LocBoxed<string> text in texts)
                rows.Add(new KeyValuePair<string, LocBoxed<string>>(text.ElementName, text));
            _Fill(rows, languages);
        }

        private static void _Collect(IElement element, List<KeyValuePair<string, LocBoxed<string>>> rows, HashSet<IElement> visited)
        {
            // HashSet.Add returns false for an element already seen, so an element reached twice
            // gives one row.
            if (element == null || !visited.Add(element))
                return;
            LocBoxed<string> text = element as LocBoxed<string>;
            if (text != null)
            {
                // A text is a leaf: its row is named by its full element name, and nothing below
                // it is searched.
                rows.Add(new KeyValuePair<string, LocBoxed<string>>(element.ElementFullName, text));
                return;
            }
            List<IElement> sub = new List<IElement>();
            element.ElementSubElements(sub);
            foreach (IElement e in sub)
                _Collect(e, rows, visited);
        }

        private void _Fill(List<KeyValuePair<string, LocBoxed<string>>> rows, List<string> languages)
        {
            List<object[]> shown = new List<object[]>();
            List<LocBoxed<string>> texts = new List<LocBoxed<string>>();
            foreach (KeyValuePair<string, LocBoxed<string>> row in rows)
            {
                // Cell 0 holds the row name and cell i+1 the value in languages[i]; with languages
                // de and fr a row gets three cells.
                object[] values = new object[languages.Count + 1];
                values[0] = row.Key;
                bool empty = true;
                for (int i = 0; i < languages.Count; i++)
                {
                    object value = row.Value.GetValueAsObject(languages[i]);
                    values[i + 1] = value == null ? null : value.ToString();
                    // A row is empty only when every language value is null or has an empty string
                    // form; only then can FilterEmptyRows drop it.
                    if (value != null && value.ToString().Length > 0)
                        empty = false;
                }
                if (empty && _filterEmptyRows)
                    continue;
                shown.Add(values);
                texts.Add(row.Value);
            }
            // The texts of the rows shown now, read back from the row tags, to compare with the
            // rows about to be shown.
            List<LocBoxed<string>> shownTexts = new List<LocBoxed<string>>();
            foreach (DataGridViewRow row in Rows)
                shownTexts.Add((LocBoxed<string>)row.Tag);
            _filling = true;
            try
            {
                // The same texts in the same languages only take their values, so the current cell and
                // an open editor stay under the user.
                if (Columns.Count > 0 && ListHelper.ListsContainSameContentOnSamePosition(languages, _languages)
                    && ListHelper.ListsContainSameContentOnSamePosition(texts, shownTexts))
                {
                    // Both lists matched by position, so rows and columns line up one to one. Only
                    // differing cells are written, so unchanged cells raise no value-changed
                    // event.
                    for (int i = 0; i < shown.Count; i++)
                        for (int j = 0; j < Columns.Count; j++)
                            if (!object.Equals(Rows[i].Cells[j].Value, shown[i][j]))
                                Rows[i].Cells[j].Value = shown[i][j];
                    return;
                }
                // A copy, so later changes to the caller's list leave the column order unchanged.
                _languages = new List<string>(languages);
                Rows.Clear();
                Columns.Clear();
                NameColumn nameColumn = new NameColumn();
                nameColumn.HeaderText = new LocString("LocalizationGrid.Name");
                nameColumn.ReadOnly = true;
                Columns.Add(nameColumn);
                foreach (string language in _languages)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = language;
                    try
                    {
                        // A tag that names no known culture throws ArgumentException; the raw tag
                        // is shown then.
                        column.HeaderText = CultureInfo.GetCultureInfoByIetfLanguageTag(language).EnglishName;
                    }
                    catch (ArgumentException)
                    {
                        column.HeaderText = language;
                    }
                    Columns.Add(column);
                }
                for (int i = 0; i < shown.Count; i++)
                    Rows[Rows.Add(shown[i])].Tag = texts[i];
            }
            finally
            {
                _filling = false;
            }
        }

        /// <summary>The owning section's context (so that undo comes back here), named after this grid.</summary>
        private Context _CommandContext
        {
            get
            {
                for (Control c = Parent; c != null; c = c.Parent)
                    if (c is SectionBase && ((SectionBase)c).SectionContext != null)
                        return ((SectionBase)c).SectionContext.NewSubContext(Name);
                return Context.CreateRootContext().NewSubContext(Name);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            // Ignores changes made while filling, header cells and the name column, and does
            // nothing without project data.
            if (_filling || e.RowIndex < 0 || e.ColumnIndex < 1 || _projectData == null)
                return;
            LocBoxed<string> text = Rows[e.RowIndex].Tag as LocBoxed<string>;
            if (text == null)
                return;
            // Column 1 is the first language, hence the minus one.
            string language = _languages[e.ColumnIndex - 1];
            object value = this[e.ColumnIndex, e.RowIndex].Value;
            // A cleared cell is written as an empty string in that language. The context leads
            // undo back to the section holding this grid.
            _projectData.ParentProjectManager.CommandController.ExecuteCommand(new ChangeLocBoxedValueCommand<string>(
                text, value == null ? "" : value.ToString(), language, _CommandContext));
        }
    }
}
