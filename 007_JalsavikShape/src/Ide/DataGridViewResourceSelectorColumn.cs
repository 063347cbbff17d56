/*
 * A grid combo column whose choices are a "None" entry followed by every project resource of
 * ResourceType. Cells bind to Entry.Resource and show Entry.Text. Setting ProjectData or
 * ResourceType rebuilds the DataSource, and Clone carries both settings to copies the grid makes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Grid column whose cells hold a resource of the project (or null), chosen from a drop-down.</summary>
    internal class DataGridViewResourceSelectorColumn : DataGridViewComboBoxColumn
    {
        /// <summary>One choice: the resource and its name.</summary>
        public class Entry
        {
            public ResourceEntityBase Resource { get; set; }
            public string Text { get; set; }
        }

        private ProjectData _projectData;
        /// <summary>
        /// The base resource type by default, so every resource is listed.
        /// </summary>
        private Type _resourceType = typeof(ResourceEntityBase);

        public DataGridViewResourceSelectorColumn()
        {
            DisplayMember = "Text";
            ValueMember = "Resource";
            DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectData ProjectData
        {
            get { return _projectData; }
            // Each assignment refills the list; until a project is set, _Fill does nothing and the
            // column has no choices.
            set { _projectData = value; _Fill(); }
        }

        public Type ResourceType
        {
            get { return _resourceType; }
            // Null falls back to the base type rather than clearing the list.
            set { _resourceType = value ?? typeof(ResourceEntityBase); _Fill(); }
        }

        private void _Fill()
        {
            if (_projectData == null)
                return;
            List<Entry> entries = new List<Entry>();
            // The "None" entry has a null Resource, so a cell whose value is null shows this text.
            entries.Add(new Entry { Text = new LocString("ListEntityComboBox.None") });
            // IsInstanceOfType also accepts subclasses, so a ResourceType lists that type and
            // everything derived from it.
            foreach (EntityBase e in _projectData.Resources.SubEntitiesAsBase)
                if (_resourceType.IsInstanceOfType(e))
                    entries.Add(new Entry { Resource = (ResourceEntityBase)e, Text = e.DisplayName });
            DataSource = entries;
        }

        public override object Clone()
        {
            DataGridViewResourceSelectorColumn clone = (DataGridViewResourceSelectorColumn)base.Clone();
            // The field is set directly before ProjectData, so the one _Fill run by the
            // ProjectData setter already uses the copied type.
            clone._resourceType = _resourceType;
            clone.ProjectData = _projectData;
            return clone;
        }
    }
}
