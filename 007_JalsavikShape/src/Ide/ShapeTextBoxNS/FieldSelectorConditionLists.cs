/*
 * The list pages of the condition builder: properties, features, components, environment variables
 * and install states, plus an empty page that only shows a hint for numbers and literals.
 * OnFirstTimeCreation stores the callback that replaces the current field, and OnGetsVisible takes
 * the project data and refills the list from the subclass's _GetEntries. After that, OnEdit
 * receives the field being edited and preselects the closest entry. Return or a mouse click writes
 * the subclass prefix, the selected name and a trailing space into the box through that callback.
 * _FindAll walks the project's element tree for the subclasses that list entities.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.MSICondition;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>
    /// A page of the condition builder offering a list of names (properties, features, ...): Return or a
    /// click writes the selected one (with the element's prefix, e.g. "&amp;" for a feature state) into the box.
    /// </summary>
    internal abstract class FieldSelectorConditionListBase : FieldSelectorConditionBase, IFieldSelectorConditionSection
    {
        protected Jalsavik.Controls.ListViewEx uxList;
        /// <summary>
        /// Null until OnFirstTimeCreation runs; Return does nothing while it is null.
        /// </summary>
        private ShapeTextBox_ReplaceCurrentFieldHandler _replaceCurrentField;
        private FieldCondition _field;
        /// <summary>
        /// Set in OnGetsVisible before _GetEntries is called, which the subclasses rely on.
        /// </summary>
        protected ProjectData _projectData;

        protected FieldSelectorConditionListBase()
        {
            uxList = new Jalsavik.Controls.ListViewEx();
            uxList.Name = "uxList";
            uxList.Dock = DockStyle.Fill;
            uxList.View = View.Details;
            uxList.FullRowSelect = true;
            uxList.HideSelection = false;
            uxList.MultiSelect = false;
            uxList.BorderStyle = BorderStyle.None;
            uxList.HeaderStyle = ColumnHeaderStyle.None;
            uxList.Columns.Add("Name", 200);
            uxList.Columns.Add("Description", 380);
            // A click inserts the item just as Return does, so a single click commits the choice.
            uxList.MouseClick += delegate { OnShapeTextBox_ReturnKeyDown(); };
            Controls.Add(uxList);
        }

        /// <summary>The entries: name to insert and description.</summary>
        protected abstract IEnumerable<KeyValuePair<string, string>> _GetEntries();

        /// <summary>Prefix written before the name (kept from the element being edited).</summary>
        protected virtual string _GetPrefix(FieldCondition field)
        {
            return "";
        }

        public void OnFirstTimeCreation(ShapeTextBox_ReplaceCurrentFieldHandler replaceCurrentFieldHandler)
        {
            _replaceCurrentField = replaceCurrentFieldHandler;
        }

        public void OnGetsVisible(ShapeTextBoxI assignedShapeTextBox)
        {
            _projectData = assignedShapeTextBox.ShapeTextBoxManager.ProjectData;
            uxList.BeginUpdate();
            uxList.Items.Clear();
            // The entries are copied into a list first, which runs a lazy yield-based _GetEntries
            // once, completely.
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>(_GetEntries());
            foreach (KeyValuePair<string, string> entry in entries)
            {
                ListViewItem item = new ListViewItem(entry.Key);
                // A null description shows as an empty second column.
                item.SubItems.Add(entry.Value ?? "");
                uxList.Items.Add(item);
            }
            uxList.EndUpdate();
        }

        public void OnEdit(FieldCondition assignedField)
        {
            _field = assignedField;
            // Only value elements give a name to match; their leading condition prefix characters
            // are trimmed, so "&F_Main" is matched as "F_Main".
            string name = assignedField.Element is ConditionElementValue ? assignedField.InnerName.TrimStart('&', '!', '$', '?', '%') : "";
            // With an empty list there is nothing to select, and the field is still recorded
            // above.
            if (uxList.Items.Count == 0)
                return;
            if (name.Length > 0)
                uxList.SelectBestMatching(0, name);
            // When nothing matches, or the element is not a value, the first entry is selected.
            if (uxList.SelectedItems.Count == 0)
                uxList.Items[0].Selected = true;
            uxList.SelectedItems[0].EnsureVisible();
        }

        public void MoveAction(Direction direction)
        {
            switch (direction)
            {
                case Direction.Up: uxList.SelectRelative(-1); break;
                case Direction.Down: uxList.SelectRelative(+1); break;
                // Page moves step five items at a time.
                case Direction.PageUp: uxList.SelectRelative(-5); break;
                case Direction.PageDown: uxList.SelectRelative(+5); break;
                case Direction.Top: uxList.SelectFirst(); break;
                case Direction.Bottom: uxList.SelectLast(); break;
            }
            if (uxList.SelectedItems.Count > 0)
                uxList.SelectedItems[0].EnsureVisible();
        }

        public bool OnShapeTextBox_OtherKeyDown(KeyEventArgs e)
        {
            // No other key is handled by list pages.
            return false;
        }

        public void OnShapeTextBox_ReturnKeyDown()
        {
            if (uxList.SelectedItems.Count > 0 && _replaceCurrentField != null)
                _replaceCurrentField(_GetPrefix(_field) + uxList.SelectedItems[0].Text + " ");
        }

        /// <summary>All entities of a type in the project (found through the element tree).</summary>
        protected IEnumerable<T> _FindAll<T>(IElement root) where T : EntityBase
        {
            // Breadth-first walk: ElementSubElements appends children to the same list, and the
            // index loop keeps going until nothing new is added.
            List<IElement> elements = new List<IElement>();
            // Because this is an iterator, the null check runs only when enumeration starts, and a
            // null root yields nothing.
            if (root == null)
                yield break;
            elements.Add(root);
            for (int i = 0; i < elements.Count; i++)
            {
                EntityBase entity = elements[i] as EntityBase;
                if (entity == null)
                    continue;
                if (entity is T)
                    yield return (T)entity;
                entity.ElementSubElements(elements);
            }
        }

        protected static string _SymbolPrefix(FieldCondition field, string defaultPrefix)
        {
            ConditionElementSymbol symbol = field == null ? null : field.Element as ConditionElementSymbol;
            // A non-property symbol keeps its own first character, so editing "!F_Core" keeps "!".
            // A property symbol, a non-symbol element or a missing field falls back to
            // defaultPrefix.
            return symbol != null && symbol.Text.Length > 0 && symbol.Type != SymbolType.Property ? symbol.Text.Substring(0, 1) : defaultPrefix;
        }
    }

    /// <summary>Properties of the project and the built-in ones.</summary>
    internal class FieldSelectorConditionProperties : FieldSelectorConditionListBase
    {
        protected override IEnumerable<KeyValuePair<string, string>> _GetEntries()
        {
            // Sorted case-insensitively, so "Version" and "VERSION" share one entry.
            SortedDictionary<string, string> entries = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyEntity p in _projectData.Properties.SubEntities)
                entries[p.MSIPropertyName.Value] = p.GetType().Name;
            foreach (ImplicitProperty ip in _projectData.ParentProjectManager.PropertyManager.KnownProperties)
                if (!entries.ContainsKey(ip.PropertyName))
                    entries[ip.PropertyName] = ip.Description;
            return entries;
        }
    }

    /// <summary>Features, written as "&amp;F_Name" (action state) or "!F_Name" (installed state).</summary>
    internal class FieldSelectorConditionFeatures : FieldSelectorConditionListBase
    {
        protected override IEnumerable<KeyValuePair<string, string>> _GetEntries()
        {
            // The features come in tree order from the Features root, and the name is built from
            // "F_" plus the title, made legal as an id.
            foreach (FeatureEntity f in _FindAll<FeatureEntity>(_projectData.Features))
                yield return new KeyValuePair<string, string>(LocalIDManagerBase.MakeLegalIdFromString("F_" + f.Title.Value), f.Title.Value);
        }

        protected override string _GetPrefix(FieldCondition field)
        {
            return _SymbolPrefix(field, "&");
        }
    }

    /// <summary>Components, written as "$Id" (action state) or "?Id" (installed state).</summary>
    internal class FieldSelectorConditionComponents : FieldSelectorConditionListBase
    {
        protected override IEnumerable<KeyValuePair<string, string>> _GetEntries()
        {
            List<IElement> roots = new List<IElement>();
            // Every direct sub-element of the project data is used as a root for its own walk.
            _projectData.ElementSubElements(roots);
            foreach (IElement root in roots)
                foreach (ComponentEntity c in _FindAll<ComponentEntity>(root))
                    if (!string.IsNullOrEmpty(c.WixComponentId))
                        yield return new KeyValuePair<string, string>(c.WixComponentId, c.DisplayName);
        }

        protected override string _GetPrefix(FieldCondition field)
        {
            return _SymbolPrefix(field, "$");
        }
    }

    /// <summary>Environment variables set by the project and the common ones, written as "%NAME".</summary>
    internal class FieldSelectorConditionEnvironments : FieldSelectorConditionListBase
    {
        private static readonly string[] _common = { "PATH", "TEMP", "TMP", "WINDIR", "SYSTEMROOT", "PROGRAMFILES", "USERPROFILE", "USERNAME", "COMPUTERNAME", "PROCESSOR_ARCHITECTURE", "NUMBER_OF_PROCESSORS", "OS" };

        protected override IEnumerable<KeyValuePair<string, string>> _GetEntries()
        {
            SortedDictionary<string, string> entries = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (EnvironmentEntity e in _FindAll<EnvironmentEntity>(_projectData.Environments))
                if (!string.IsNullOrEmpty(e.EnvironmentVariable.Value))
                    entries[e.EnvironmentVariable.Value] = e.DisplayName;
            // Common names are added with an empty description unless the project already sets
            // them.
            foreach (string name in _common)
                if (!entries.ContainsKey(name))
                    entries[name] = "";
            return entries;
        }

        protected override string _GetPrefix(FieldCondition field)
        {
            // Always "%", whatever the element being edited.
            return "%";
        }
    }

    /// <summary>The installation states a feature or component can be compared with.</summary>
    internal class FieldSelectorConditionInstallstates : FieldSelectorConditionListBase
    {
        protected override IEnumerable<KeyValuePair<string, string>> _GetEntries()
        {
            // The insertable values are the numbers; each description is a localised install-state
            // name.
            yield return new KeyValuePair<string, string>("-1", new LocString("Condition.Installstate.Unknown"));
            yield return new KeyValuePair<string, string>("1", new LocString("Condition.Installstate.Advertised"));
            yield return new KeyValuePair<string, string>("2", new LocString("Condition.Installstate.Absent"));
            yield return new KeyValuePair<string, string>("3", new LocString("Condition.Installstate.Local"));
            yield return new KeyValuePair<string, string>("4", new LocString("Condition.Installstate.Source"));
        }
    }

    /// <summary>A number or a "quoted text" is typed directly; the page only says so.</summary>
    internal class FieldSelectorConditionIntegerLiteral : FieldSelectorConditionListBase
    {
        protected override IEnumerable<KeyValuePair<string, string>> _GetEntries()
        {
            // Yields nothing, so OnEdit returns early and Return inserts nothing; the page only
            // shows its hint.
            yield break;
        }

        public FieldSelectorConditionIntegerLiteral()
        {
            Label hint = new Label();
            hint.Dock = DockStyle.Top;
            hint.AutoSize = false;
            hint.Height = 40;
            hint.Padding = new Padding(6);
            hint.Text = new LocString("Condition.IntegerLiteral.Hint");
            Controls.Add(hint);
        }
    }
}
