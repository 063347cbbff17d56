/*
 * A drop-down list of one entity's sub-entities, sorted by text, optionally headed by an empty
 * entry and followed by entries that create a new sub-entity of a given type. Init stores the list
 * entity and fills the list; the list is filled again each time it drops down, and the stored
 * selected tag is selected again after each fill. Choosing a create entry builds the entity, adds
 * it with a command on the list entity's command controller, selects it and raises
 * NewEntityCreated. Every committed choice raises ListItemSelectionCommited with the chosen tag.
 * Subclasses supply other objects, texts and creatable types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Drop-down list of the sub-entities of a list entity (the selected one is <see cref="SelectedTag"/>),
    /// optionally with an empty entry and with entries that create a new sub-entity.
    /// </summary>
    internal class ListEntityComboBox : ComboBox
    {
        public delegate void ListItemSelectionCommitedHandler(object tag);
        public delegate void NewEntityCreatedHandler(EntityBase entity);

        /// <summary>The user chose an entry (tag: its entity, null for the empty entry).</summary>
        public event ListItemSelectionCommitedHandler ListItemSelectionCommited;
        /// <summary>The user created a new sub-entity through the list (it is selected afterwards).</summary>
        public event NewEntityCreatedHandler NewEntityCreated;

        /// <summary>An entry: an object to select, or a type to create.</summary>
        protected class Entry
        {
            /// <summary>
            /// Tag is null both for the empty entry and for create entries; only NewType tells a
            /// create entry apart.
            /// </summary>
            public object Tag;
            public Type NewType;
            public string Text;
            public override string ToString() { return Text; }
        }

        protected EntityBase _listEntity;
        protected EntityBase _excludedEntity;
        protected bool _noNewEntries;
        /// <summary>
        /// Only read here: when true, _Fill puts an empty entry first and _SelectEntryOf inserts
        /// extra entries after it.
        /// </summary>
        protected bool _allowNone;
        private object _selectedTag;
        /// <summary>
        /// True while items are rebuilt or selected by code, so OnSelectionChangeCommitted ignores
        /// those changes.
        /// </summary>
        private bool _filling;

        public ListEntityComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Lists the sub-entities of listEntity except excludedEntity; noNewEntries leaves out the entries that create one.</summary>
        public void Init(EntityBase listEntity, EntityBase excludedEntity, bool noNewEntries)
        {
            _listEntity = listEntity;
            _excludedEntity = excludedEntity;
            _noNewEntries = noNewEntries;
            _Fill();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedTag
        {
            get { return _selectedTag; }
            set
            {
                // Stored first so that later fills select it again; a tag that is not in the list
                // gets an entry of its own.
                _selectedTag = value;
                _SelectEntryOf(value);
            }
        }

        /// <summary>Opens the list.</summary>
        public void ShowPopup()
        {
            Focus();
            DroppedDown = true;
        }

        /// <summary>The objects listed (default: the sub-entities).</summary>
        protected virtual IEnumerable<object> _GetListObjects()
        {
            // The list entity must implement ISubEntities; the cast throws otherwise.
            foreach (EntityBase e in ((ISubEntities)_listEntity).SubEntitiesAsBase)
                yield return e;
        }

        /// <summary>Text of a listed object.</summary>
        protected virtual string _GetText(object tag)
        {
            EntityBase entity = tag as EntityBase;
            return entity != null ? entity.DisplayName : Convert.ToString(tag);
        }

        /// <summary>The kinds of sub-entity the list can create, with their entry text.</summary>
        protected virtual IEnumerable<KeyValuePair<Type, string>> _GetNewEntityTypes()
        {
            yield break;
        }

        /// <summary>A new sub-entity of the type (serialization context, list entity, proposed name).</summary>
        protected virtual EntityBase _CreateEntity(Type entityType)
        {
            // The name stem is the type name with "CustomActionEntity" and then "Entity" removed,
            // so a type FooEntity gets the stem Foo and, if unused, the name Foo1.
            return (EntityBase)Activator.CreateInstance(entityType, SerializationContext.Empty, _listEntity, _GetNewName(entityType.Name.Replace("CustomActionEntity", "").Replace("Entity", "")));
        }

        /// <summary>
        /// Returns the stem plus the lowest number from 1 up that no sub-entity's ElementName uses:
        /// with Foo1 and Foo3 taken it returns Foo2. The comparison is case-sensitive.
        /// </summary>
        protected string _GetNewName(string stem)
        {
            List<string> used = new List<string>();
            foreach (EntityBase e in ((ISubEntities)_listEntity).SubEntitiesAsBase)
                used.Add(e.ElementName);
            for (int i = 1; ; i++)
                if (!used.Contains(stem + i))
                    return stem + i;
        }

        protected void _Fill()
        {
            // Nothing can be listed before Init.
            if (_listEntity == null)
                return;
            _filling = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                // Order of the items: the empty entry, then the listed objects sorted
                // case-insensitively by text, then the create entries in the order the subclass
                // gives them.
                if (_allowNone)
                    Items.Add(new Entry { Text = new LocString("ListEntityComboBox.None") });
                List<Entry> entries = new List<Entry>();
                foreach (object tag in _GetListObjects())
                {
                    // Null objects and the excluded entity are left out.
                    if (tag == null || ReferenceEquals(tag, _excludedEntity))
                        continue;
                    entries.Add(new Entry { Tag = tag, Text = _GetText(tag) });
                }
                entries.Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase));
                Items.AddRange(entries.ToArray());
                if (!_noNewEntries)
                    foreach (KeyValuePair<Type, string> kind in _GetNewEntityTypes())
                        Items.Add(new Entry { NewType = kind.Key, Text = kind.Value });
                EndUpdate();
                // Selects the stored tag again after the items were replaced; _filling is still
                // set, so no commit is handled.
                _SelectEntryOf(_selectedTag);
            }
            finally
            {
                _filling = false;
            }
        }

        private void _SelectEntryOf(object tag)
        {
            // The previous flag is kept because _Fill calls this while already filling; setting
            // false here would end _Fill's guard early.
            bool old = _filling;
            _filling = true;
            try
            {
                foreach (Entry entry in Items)
                {
                    // Create entries are skipped, so a null tag matches only the empty entry;
                    // objects match by reference.
                    if (entry.NewType == null && (ReferenceEquals(entry.Tag, tag) || (tag == null && entry.Tag == null)))
                    {
                        SelectedItem = entry;
                        return;
                    }
                }
                if (tag != null)
                {
                    // e.g. a built-in property that is not in the list
                    Entry extra = new Entry { Tag = tag, Text = _GetText(tag) };
                    // The extra entry goes first among the objects, after the empty entry when
                    // there is one.
                    Items.Insert(_allowNone ? 1 : 0, extra);
                    SelectedItem = extra;
                }
                else
                    SelectedIndex = -1;
            }
            finally
            {
                _filling = old;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Filling on every drop-down picks up sub-entities added or renamed since the last
            // fill.
            _Fill();
            base.OnDropDown(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (_filling)
                return;
            Entry entry = SelectedItem as Entry;
            if (entry != null && entry.NewType != null)
            {
                EntityBase created = _CreateEntity(entry.NewType);
                // The command type is closed over the list entity's runtime type and the new
                // entity's type. It is built with the new entity, the list entity, a localized
                // description holding the entity's display name, and a context from the enclosing
                // section.
                Type commandType = typeof(AddSubEntityCommand<,>).MakeGenericType(_listEntity.GetType(), entry.NewType);
                _listEntity.CommandController.ExecuteCommand((CommandBase)Activator.CreateInstance(commandType, created, _listEntity,
                    (string)new LocString("Commands.Add." + entry.NewType.Name, created.DisplayName), _CommandContext));
                // The new entity becomes the selection before the list is filled again, so _Fill
                // selects it instead of the create entry the user clicked.
                _selectedTag = created;
                _Fill();
                base.OnSelectionChangeCommitted(e);
                if (NewEntityCreated != null)
                    NewEntityCreated(created);
            }
            else
            {
                // The empty entry, or no selected entry, gives a null tag.
                _selectedTag = entry == null ? null : entry.Tag;
                base.OnSelectionChangeCommitted(e);
            }
            if (ListItemSelectionCommited != null)
                ListItemSelectionCommited(_selectedTag);
        }

        private Context _CommandContext
        {
            get
            {
                // Walks up the parents to the nearest section that has a context and names a
                // sub-context after this control; outside a section a new root context is used.
                for (Control c = Parent; c != null; c = c.Parent)
                    if (c is SectionBase && ((SectionBase)c).SectionContext != null)
                        return ((SectionBase)c).SectionContext.NewSubContext(Name);
                return Context.CreateRootContext().NewSubContext(Name);
            }
        }
    }
}
