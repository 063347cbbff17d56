/*
 * A read-only drop-down for picking either a resource entity or an entity installed by the setup,
 * with "none" always as the first entry. Init sets the type and the project and fills the list.
 * The list is rebuilt on every drop-down and every assignment of SelectedResource, so it follows
 * project changes. Every entry tags its entity, except "none", whose Tag is null. Committing a
 * choice copies the tag into _selectedResource, resets the icon index when the choice changed, and
 * raises ResourceSelectionCommited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Drop-down of the project's resources of a type, or (for a file entity type) of the files the setup
    /// installs whose extension is in <see cref="TargetFileExtFilter"/>; the first entry is "none".
    /// </summary>
    internal class ResourceSelectorComboBox : ComboBox
    {
        /// <summary>The user chose an entry.</summary>
        public event EventHandler ResourceSelectionCommited;

        /// <summary>
        /// Items holds these wrappers, and the ComboBox shows each one through ToString.
        /// </summary>
        private class Entry
        {
            public object Tag;
            public string Text;
            public override string ToString() { return Text; }
        }

        private Type _resourceType;
        private ProjectData _projectData;
        private string _targetFileExtFilter = "";
        private object _selectedResource;
        private int _selectedResourceIconIndex;

        public ResourceSelectorComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Extensions (without dot, ';'-separated) of the files offered; empty: all.</summary>
        [DefaultValue("")]
        public string TargetFileExtFilter
        {
            get { return _targetFileExtFilter; }
            // Null is stored as empty, which offers every file.
            set { _targetFileExtFilter = value ?? ""; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedResource
        {
            get { return _selectedResource; }
            set
            {
                _selectedResource = value;
                // Refilling makes the new value the selected entry, even when it is not a
                // candidate.
                _Fill();
            }
        }

        /// <summary>Index of the icon inside the selected file (0 for the first).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedResourceIconIndex
        {
            get { return _selectedResourceIconIndex; }
            set { _selectedResourceIconIndex = value; }
        }

        public void Init(Type resourceType, ProjectData projectData)
        {
            DropDownHeight = TargetFolderComboBox.ListHeight;
            _resourceType = resourceType;
            _projectData = projectData;
            _Fill();
        }

        private IEnumerable<EntityBase> _GetCandidates()
        {
            // Before Init there are no candidates, so only "none" is listed.
            if (_projectData == null || _resourceType == null)
                yield break;
            // Resource types are taken only from the project's resources list, and the extension
            // filter does not apply to them.
            if (typeof(ResourceEntityBase).IsAssignableFrom(_resourceType))
            {
                foreach (EntityBase e in _projectData.Resources.SubEntitiesAsBase)
                    if (_resourceType.IsInstanceOfType(e))
                        yield return e;
                yield break;
            }
            // files (and other entities) anywhere in the project
            List<string> extensions = new List<string>();
            // Both ';' and ',' separate entries, blanks are skipped, and leading dots and case are
            // dropped. For example, "ico; .EXE" gives ".ico" and ".exe".
            foreach (string ext in _targetFileExtFilter.Split(';', ','))
                if (ext.Trim().Length > 0)
                    extensions.Add("." + ext.Trim().TrimStart('.').ToLowerInvariant());
            List<IElement> elements = new List<IElement>();
            _projectData.ElementSubElements(elements);
            // The list grows while it is walked, because each entity appends its sub elements to
            // the end. Count is reread on every pass, so the whole tree is visited breadth-first
            // without recursion.
            for (int i = 0; i < elements.Count; i++)
            {
                EntityBase entity = elements[i] as EntityBase;
                if (entity == null)
                    continue;
                if (_resourceType.IsInstanceOfType(entity)
                    && (extensions.Count == 0 || extensions.Contains(Path.GetExtension(entity.ElementName).ToLowerInvariant())))
                    yield return entity;
                entity.ElementSubElements(elements);
            }
        }

        private void _Fill()
        {
            BeginUpdate();
            Items.Clear();
            Entry none = new Entry { Text = new LocString("ListEntityComboBox.None") };
            Items.Add(none);
            Entry selected = none;
            foreach (EntityBase e in _GetCandidates())
            {
                Entry entry = new Entry { Tag = e, Text = e.DisplayName };
                Items.Add(entry);
                if (ReferenceEquals(e, _selectedResource))
                    selected = entry;
            }
            // A selected value that is not among the candidates, for example one filtered out, is
            // appended as an extra entry so it stays shown instead of falling back to "none".
            if (_selectedResource != null && selected == none)
            {
                selected = new Entry { Tag = _selectedResource, Text = _selectedResource is EntityBase ? ((EntityBase)_selectedResource).DisplayName : _selectedResource.ToString() };
                Items.Add(selected);
            }
            SelectedItem = selected;
            EndUpdate();
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Refilling just before the list opens makes it match the project's current contents.
            _Fill();
            base.OnDropDown(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            Entry entry = SelectedItem as Entry;
            object tag = entry == null ? null : entry.Tag;
            // Choosing a different entry resets the icon index to 0, while choosing the same one
            // again keeps it.
            if (!ReferenceEquals(tag, _selectedResource))
                _selectedResourceIconIndex = 0;
            _selectedResource = tag;
            base.OnSelectionChangeCommitted(e);
            // The custom event is raised after the base call, so SelectionChangeCommitted handlers
            // run first.
            if (ResourceSelectionCommited != null)
                ResourceSelectionCommited(this, EventArgs.Empty);
        }
    }
}
