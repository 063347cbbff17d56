/*
 * Edits the project's registry tree: an explorer shows keys and values, and what it reports
 * selected decides which editor (key or value sub-section) fills the panel below it and which
 * toolbar buttons are enabled. Every change goes through CommandController commands, and a new
 * entry is selected on idle through AsyncScheduler, once the model has told the explorer of it.
 * Importing walks a key of this machine's registry recursively and turns its values into the
 * project's text forms. The remove and add steps for an import are queued and then run as one
 * command list. _selection holds the explorer's last report and decides what can be removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>What to do when an added entry has the name of one that is there already.</summary>
    internal enum ResolveTypesEnum
    {
        /// <summary>Not decided yet: ask the user.</summary>
        AskUserOrAbort,
        /// <summary>
        /// The user declined, so nothing is added.
        /// </summary>
        AbortDueToExistingItem,
        /// <summary>
        /// The user agreed: each entry of the same name is removed before the new entries are
        /// added.
        /// </summary>
        OverwriteExisting
    }

    /// <summary>
    /// The project's registry: the explorer (keys on the left, values of the selected key on the right)
    /// with the editor of the selected key or value below it, and the registry of this machine, from which
    /// keys and values are dragged into the project.
    /// </summary>
    internal class RegistrySection : SubEntitiesSectionBase
    {
        private ToolStripEx uxToolbar;
        private ToolStripButton uxAddKeyTS;
        private ToolStripDropDownButton uxAddValueTS;
        private ToolStripButton uxRemTS;
        private ToolStripButton uxLocalRegistryTS;
        private ToolStripButton uxPickLocalValueTS;
        /// <summary>
        /// The explorer holds the key tree ("uxKeys") and the value list ("uxValues"), which this
        /// section reaches by control name.
        /// </summary>
        private RegistryExplorer uxExplorer;
        /// <summary>
        /// Sets the explorer's height against the sub-section panel.
        /// </summary>
        private ControlSizeGrip uxExplorerSplit;
        private Panel uxSubSectionPanel;
        /// <summary>
        /// This and uxLocalSplit stay null until the first click on uxLocalRegistryTS.
        /// </summary>
        private LocalRegistryBrowser uxLocalBrowser;
        private ControlSizeGrip uxLocalSplit;

        /// <summary>What the explorer reported selected last (one key from the tree, or values from the list).</summary>
        private List<EntityBase> _selection = new List<EntityBase>();

        public RegistrySection(RegistryKeyEntity rootKey, Context context)
            : base(rootKey, "/reference/installation/registry", context)
        {
            // Must run before Init, because uxExplorer is created in InitializeComponent.
            InitializeComponent();
            uxExplorer.Init(rootKey, this, null, null);
            uxExplorer.SelectedEntityChanged += new ShapeExplorer.SelectionChangedHandler(uxExplorer_SelectedEntityChanged);
        }

        /// <summary>
        /// The edited entity is the root key; it gets no sub-section, and keys and values are not
        /// added directly under it (see the checks on _root below).
        /// </summary>
        private RegistryKeyEntity _root
        {
            get { return (RegistryKeyEntity)_editingEntity; }
        }

        private ExplorerTreeView _keysView
        {
            // Found by name, so the explorer's child controls must keep the names "uxKeys" and
            // "uxValues".
            get { return (ExplorerTreeView)uxExplorer.Controls["uxKeys"]; }
        }

        private ExplorerListView _valuesView
        {
            get { return (ExplorerListView)uxExplorer.Controls["uxValues"]; }
        }

        #region Sub-sections

        protected override void _LoadSubEntityList()
        {
            // the explorer follows the model itself
        }

        protected override bool _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect)
        {
            // Only the first entity is selected; for [value v, value w], only v is selected in its
            // key's list. True is returned for any non-empty list, even when nothing could be
            // shown.
            if (subEntitiesToSelect.Count == 0)
                return false;
            SelectEntityInTreeView(subEntitiesToSelect[0], false);
            return true;
        }

        /// <summary>One selected key or value is edited below the explorer; nothing selected in the list edits the current key.</summary>
        private void uxExplorer_SelectedEntityChanged(List<EntityBase> selectedEntities)
        {
            _selection = selectedEntities;
            // One selected entry is shown; none shows the current key; two or more give null, so
            // no descriptor is made and the open sub-section is closed. The root also gets no
            // descriptor.
            EntityBase shown = selectedEntities.Count == 1 ? selectedEntities[0] : selectedEntities.Count == 0 ? uxExplorer.CurrentKey : null;
            List<SubSectionDescriptor> descriptors = new List<SubSectionDescriptor>();
            if (shown is RegistryValueEntity)
                descriptors.Add(new SubSectionDescriptor(shown, typeof(RegistryValueSubSection), uxSubSectionPanel, SubSectionDescriptor.SectionDockStyleEnum.Fill));
            else if (shown is RegistryKeyEntity && shown != _root)
                descriptors.Add(new SubSectionDescriptor(shown, typeof(RegistryKeySubSection), uxSubSectionPanel, SubSectionDescriptor.SectionDockStyleEnum.Fill));
            _ChangeSubEntitiesAndSubSection(descriptors);
            // Control states are updated only while the section is active.
            if (IsSectionActivated)
                _SetEntityDependantControlStates();
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            RegistryKeyEntity key = uxExplorer.CurrentKey;
            // Adding keys and values, by hand or from this machine, is blocked on the root and
            // when no key is current.
            uxAddKeyTS.Enabled = key != null && key != _root;
            uxAddValueTS.Enabled = key != null && key != _root;
            uxPickLocalValueTS.Enabled = key != null && key != _root;
            uxRemTS.Enabled = _Removable().Count > 0;
        }

        #endregion

        #region Explorer callbacks

        /// <summary>Selects a key in the tree, or a value in the list of its key (and starts renaming it).</summary>
        public void SelectEntityInTreeView(EntityBase entity, bool beginEdit)
        {
            // A value is shown through its parent key; an entity whose parent is not a key is
            // ignored.
            RegistryKeyEntity key = entity as RegistryKeyEntity ?? entity.ParentEntity as RegistryKeyEntity;
            if (key == null)
                return;
            // Makes the key current first; a value is then looked up in the list of that key.
            uxExplorer.CurrentKey = key;
            if (entity is RegistryValueEntity)
            {
                _valuesView.SelectItemByTag(entity);
                if (beginEdit && _valuesView.SelectedItems.Count == 1)
                    _valuesView.SelectedItems[0].BeginEdit();
            }
            else if (beginEdit && _keysView.SelectedNode != null)
            {
                // For a key, the tree's selected node is taken as the key just made current.
                _keysView.SelectedNode.BeginEdit();
            }
        }

        /// <summary>Asks whether entries of the same name under the key are overwritten.</summary>
        public static ResolveTypesEnum AskUserForExistingEntity(string keyName)
        {
            // Yes gives OverwriteExisting; any other answer gives AbortDueToExistingItem.
            return MessageBox.Show(new LocString("RegistrySection.Overwrite", keyName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                ? ResolveTypesEnum.OverwriteExisting : ResolveTypesEnum.AbortDueToExistingItem;
        }

        /// <summary>
        /// Adds keys (with all their values and sub-keys) and values of this machine's registry to the key,
        /// in one undo step; entries of the same name are overwritten when the user agrees, else nothing is
        /// added. Returns the key to select (the last key added, else the key itself), null when nothing was added.
        /// </summary>
        public RegistryKeyEntity ProcessListToAdd(List<RegistryDataItem> items, RegistryKeyEntity currentKey)
        {
            // Null means nothing was added, so callers select nothing.
            if (currentKey == null || currentKey == _root || items.Count == 0)
                return null;
            // Every item is checked before anything is built, so a "No" leaves the project
            // unchanged. A null value name is compared as "".
            bool clash = items.Exists(i => _IsKeyItem(i) ? currentKey.GetSubKey(i.Name) != null : currentKey.GetValue(i.Name ?? "") != null);
            if (clash && AskUserForExistingEntity(currentKey.Key) != ResolveTypesEnum.OverwriteExisting)
                return null;

            Context context = SectionContext.NewSubContext("uxExplorer");
            // Ends as the last key item. For [key A, value v, key B] it is B; with values only it
            // stays currentKey.
            RegistryKeyEntity keyToSelect = currentKey;
            List<EntityBase> toAdd = new List<EntityBase>();
            foreach (RegistryDataItem item in items)
            {
                EntityBase existing;
                if (_IsKeyItem(item))
                {
                    // The old entry is looked up before the new one is built.
                    existing = currentKey.GetSubKey(item.Name);
                    keyToSelect = _CreateKey(item.Key, item.Name, currentKey);
                    toAdd.Add(keyToSelect);
                }
                else
                {
                    existing = currentKey.GetValue(item.Name ?? "");
                    toAdd.Add(_CreateValue(currentKey, item.Name ?? "", item.Type, item.Value));
                }
                // The removal is queued ahead of the add, so the old entry is gone before its
                // replacement goes in.
                if (existing != null)
                    CommandController.AddCommandToList(new RemoveSubEntityCommand<RegistryKeyEntity, EntityBase>(currentKey, existing, "remove overwritten value/subkey", context));
            }
            // All new entries go into one add command.
            CommandController.AddCommandToList(new AddSubEntityCommand<RegistryKeyEntity, EntityBase>(toAdd, currentKey, "add", context));
            // Runs the queued removes and the add as one undoable step named after the key.
            CommandController.ExecuteCommandList(new LocString("Commands.Registry.Import", currentKey.Key));
            return keyToSelect;
        }

        /// <summary>A whole key is dragged as an item without kind and value.</summary>
        private static bool _IsKeyItem(RegistryDataItem item)
        {
            // A value item has a kind or data, so Unknown kind with no data but a source key marks
            // a whole key.
            return item.Type == RegistryValueKind.Unknown && item.Value == null && item.Key != null;
        }

        private static RegistryKeyEntity _CreateKey(RegistryKey source, string name, EntityBase parent)
        {
            // Builds the whole subtree of the source key: values first, then sub-keys recursively.
            RegistryKeyEntity key = new RegistryKeyEntity(SerializationContext.Empty, parent, name, false, null);
            foreach (string valueName in source.GetValueNames())
            {
                RegistryValueEntity value = _CreateValue(key, valueName, source.GetValueKind(valueName), source.GetValue(valueName));
                key.Values.Add(value);
                // Each copied value and sub-key is marked Linked; _Removable offers only linked
                // entities.
                value.Linked = true;
            }
            foreach (string subKeyName in source.GetSubKeyNames())
            {
                RegistryKey subKey;
                try
                {
                    // A sub-key that cannot be opened for lack of rights, or that opens as null,
                    // is skipped, so the copy can be partial without an error.
                    subKey = source.OpenSubKey(subKeyName);
                }
                catch (System.Security.SecurityException)
                {
                    continue;
                }
                if (subKey == null)
                    continue;
                // Each opened sub-key is disposed after its subtree is copied; the source key
                // itself stays with the caller.
                using (subKey)
                {
                    RegistryKeyEntity sub = _CreateKey(subKey, subKeyName, key);
                    key.SubKeys.Add(sub);
                    sub.Linked = true;
                }
            }
            return key;
        }

        /// <summary>The project's form of a registry value: DWORD/QWORD as a number, binary as hex digits, multi-strings joined by "[~]".</summary>
        private static RegistryValueEntity _CreateValue(RegistryKeyEntity key, string name, RegistryValueKind kind, object data)
        {
            RegistryValueEntity.RegValueType type;
            string text;
            switch (kind)
            {
                case RegistryValueKind.DWord:
                    type = RegistryValueEntity.RegValueType.Int;
                    // DWORD data comes as an int; read as unsigned, -1 becomes "4294967295".
                    text = unchecked((uint)(int)data).ToString();
                    break;
                case RegistryValueKind.QWord:
                    type = RegistryValueEntity.RegValueType.Int;
                    text = Convert.ToString(data);
                    break;
                case RegistryValueKind.Binary:
                    type = RegistryValueEntity.RegValueType.Binary;
                    // BitConverter gives "0A-FF", and removing the dashes leaves "0AFF".
                    text = BitConverter.ToString((byte[])data).Replace("-", "");
                    break;
                case RegistryValueKind.MultiString:
                    type = RegistryValueEntity.RegValueType.MultiString;
                    // {"a", "b"} becomes "a[~]b".
                    text = string.Join("[~]", (string[])data);
                    break;
                case RegistryValueKind.ExpandString:
                    type = RegistryValueEntity.RegValueType.ExString;
                    text = Convert.ToString(data);
                    break;
                // Covers String and every other kind; Convert.ToString turns null data into "".
                default:
                    type = RegistryValueEntity.RegValueType.String;
                    text = Convert.ToString(data);
                    break;
            }
            RegistryValueEntity value = new RegistryValueEntity(SerializationContext.Empty, key, name, text);
            // stored as the default language's text (what is saved and copied; the constructor's value is only a fallback)
            value.Value.SetValue(LocBoxed<string>.DefaultLanguageKeyword, text);
            value.ValueType.SetValue(type);
            return value;
        }

        #endregion

        #region Add / remove

        /// <summary>
        /// The first free name of the form "New Key", "New Key 2", "New Key 3" and so on; no "1" is
        /// used.
        /// </summary>
        private static string _NewName(Predicate<string> exists, string baseName)
        {
            string name = baseName;
            for (int i = 2; exists(name); i++)
                name = baseName + " " + i;
            return name;
        }

        /// <summary>Ends a rename open in the tree or the list, taking the name typed, so that its step comes before the added entry's.</summary>
        private void _EndRename()
        {
            // EndEdit(false) keeps the typed text rather than cancelling it.
            if (_keysView.SelectedNode != null && _keysView.SelectedNode.IsEditing)
                _keysView.SelectedNode.EndEdit(false);
            // the list's rename box ends when it loses the focus
            _valuesView.Focus();
        }

        private void uxAddKeyTS_Click(object sender, EventArgs e)
        {
            // Must run before the key is read, so that the rename's step comes first.
            _EndRename();
            RegistryKeyEntity parent = uxExplorer.CurrentKey;
            if (parent == null || parent == _root)
                return;
            // The name is free under this key only.
            string name = _NewName(n => parent.GetSubKey(n) != null, "New Key");
            RegistryKeyEntity key = new RegistryKeyEntity(SerializationContext.Empty, parent, name, false, null);
            // Selecting the new key and starting its rename are scheduled after this command.
            CommandController.ExecuteCommand(new AddSubEntityCommand<RegistryKeyEntity, EntityBase>(key, parent,
                new LocString("Commands.Registry.Add.Key", name), SectionContext.NewSubContext(uxAddKeyTS.Name)));
            // the tree and list show the new entry once the model tells of it, on idle
            CommandController.AsyncScheduler.Add(new EntitySelectAndEditHandler(SelectEntityInTreeView), key, true);
        }

        private void uxAddValueItem_Click(object sender, EventArgs e)
        {
            _EndRename();
            RegistryKeyEntity key = uxExplorer.CurrentKey;
            if (key == null || key == _root)
                return;
            string name = _NewName(n => key.GetValue(n) != null, "New Value");
            RegistryValueEntity value = new RegistryValueEntity(SerializationContext.Empty, key, name, "");
            // The menu item's Tag holds the value type set in InitializeComponent.
            value.ValueType.SetValue((RegistryValueEntity.RegValueType)((ToolStripItem)sender).Tag);
            CommandController.ExecuteCommand(new AddSubEntityCommand<RegistryKeyEntity, EntityBase>(value, key,
                new LocString("Commands.Registry.Add.Value", name), SectionContext.NewSubContext(uxAddValueTS.Name)));
            // Selects the value and starts its rename on idle, as for keys.
            CommandController.AsyncScheduler.Add(new EntitySelectAndEditHandler(SelectEntityInTreeView), value, true);
        }

        /// <summary>The selected entries that can be removed (not the root and the hives).</summary>
        private List<EntityBase> _Removable()
        {
            // Keeps linked entries that are not locked keys; a value is never tested for Locked.
            return _selection.FindAll(e => e.Linked && !(e is RegistryKeyEntity && ((RegistryKeyEntity)e).Locked));
        }

        /// <summary>Removes the selected key or values, with what refers to them, in one undo step.</summary>
        protected override void _RemoveSelection()
        {
            // The same rule enables uxRemTS.
            List<EntityBase> toRemove = _Removable();
            if (toRemove.Count == 0)
                return;
            // The command's parent is the parent of the first entry, so all entries are taken to
            // share one parent, as the explorer's selection is one key or values of one key. No
            // new-reference handler is given.
            _RemoveWithReferences(_editingEntity, toRemove, "Commands.Registry.", null, description =>
                new RemoveSubEntityCommand<RegistryKeyEntity, EntityBase>((RegistryKeyEntity)toRemove[0].ParentEntity, toRemove,
                description, SectionContext.NewSubContext(uxRemTS.Name)));
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        #endregion

        #region This machine's registry

        /// <summary>Shows or hides this machine's registry below the section (made when first shown).</summary>
        private void uxLocalRegistryTS_Click(object sender, EventArgs e)
        {
            // Built on the first show and only hidden after that.
            if (uxLocalBrowser == null)
            {
                uxLocalBrowser = new LocalRegistryBrowser() { Name = "uxLocalBrowser", Dock = DockStyle.Bottom, Height = 220 };
                uxLocalSplit = new ControlSizeGrip() { Name = "uxLocalSplit", Dock = DockStyle.Bottom, Height = 7, SizeType = ControlSizeGrip.SizeTypeEnum.Height };
                uxLocalSplit.ControlToSize = uxLocalBrowser;
                uxLocalSplit.OtherControl = uxSubSectionPanel;
                // Added after the filling panel, so the browser docks first at the very bottom,
                // with its grip above it.
                Controls.Add(uxLocalSplit);
                Controls.Add(uxLocalBrowser);
            }
            // CheckOnClick has already flipped Checked when Click runs, so the browser and its
            // grip follow the button.
            uxLocalBrowser.Visible = uxLocalSplit.Visible = uxLocalRegistryTS.Checked;
        }

        /// <summary>Picks one value of this machine's registry in a popup and adds it to the current key.</summary>
        private void uxPickLocalValueTS_Click(object sender, EventArgs e)
        {
            LocalRegistryPopup popup = new LocalRegistryPopup();
            popup.SelectedRegistryDataHasChanged += delegate(List<RegistryDataItem> selection)
            {
                // Null when nothing was added, for example with no current key or a declined
                // overwrite.
                RegistryKeyEntity key = ProcessListToAdd(selection, uxExplorer.CurrentKey);
                // Selects the imported key on idle, without renaming it.
                if (key != null)
                    CommandController.AsyncScheduler.Add(new EntitySelectAndEditHandler(SelectEntityInTreeView), new object[] { key, false });
            };
            popup.ShowPopup(uxToolbar);
        }

        #endregion

        /// <summary>
        /// Builds the toolbar, with one "Add value" menu item per value type (the type in its Tag),
        /// and the layout: toolbar, explorer and its height grip at the top, and the sub-section
        /// panel filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            uxToolbar = new ToolStripEx();
            uxAddKeyTS = new ToolStripButton();
            uxAddValueTS = new ToolStripDropDownButton();
            uxRemTS = new ToolStripButton();
            uxLocalRegistryTS = new ToolStripButton();
            uxPickLocalValueTS = new ToolStripButton();
            uxExplorer = new RegistryExplorer();
            uxExplorerSplit = new ControlSizeGrip();
            uxSubSectionPanel = new Panel();
            uxToolbar.SuspendLayout();
            SuspendLayout();

            uxAddKeyTS.Name = "uxAddKeyTS";
            uxAddKeyTS.Image = Properties.Resources.Add24;
            uxAddKeyTS.Text = "Add key";
            uxAddKeyTS.Click += new EventHandler(uxAddKeyTS_Click);
            uxAddValueTS.Name = "uxAddValueTS";
            uxAddValueTS.Image = Properties.Resources.Add24;
            uxAddValueTS.Text = "Add value";
            foreach (KeyValuePair<string, RegistryValueEntity.RegValueType> type in new Dictionary<string, RegistryValueEntity.RegValueType> {
                { "String (REG_SZ)", RegistryValueEntity.RegValueType.String }, { "DWORD (REG_DWORD)", RegistryValueEntity.RegValueType.Int },
                { "Binary (REG_BINARY)", RegistryValueEntity.RegValueType.Binary }, { "Multi-string (REG_MULTI_SZ)", RegistryValueEntity.RegValueType.MultiString },
                { "Expandable string (REG_EXPAND_SZ)", RegistryValueEntity.RegValueType.ExString } })
                uxAddValueTS.DropDownItems.Add(new ToolStripMenuItem(type.Key, null, new EventHandler(uxAddValueItem_Click)) { Tag = type.Value });
            uxRemTS.Name = "uxRemTS";
            uxRemTS.Image = Properties.Resources.Remove24;
            uxRemTS.Text = "Remove";
            uxRemTS.Click += new EventHandler(uxRemTS_Click);
            uxLocalRegistryTS.Name = "uxLocalRegistryTS";
            uxLocalRegistryTS.CheckOnClick = true;
            uxLocalRegistryTS.Text = "Registry of this computer";
            uxLocalRegistryTS.Click += new EventHandler(uxLocalRegistryTS_Click);
            uxPickLocalValueTS.Name = "uxPickLocalValueTS";
            uxPickLocalValueTS.Text = "Add value of this computer...";
            uxPickLocalValueTS.Click += new EventHandler(uxPickLocalValueTS_Click);
            uxToolbar.Name = "uxToolbar";
            uxToolbar.ImageScalingSize = new Size(24, 24);
            uxToolbar.Items.AddRange(new ToolStripItem[] { uxAddKeyTS, uxAddValueTS, uxRemTS, new ToolStripSeparator(), uxLocalRegistryTS, uxPickLocalValueTS });

            uxExplorer.Name = "uxExplorer";
            uxExplorer.Dock = DockStyle.Top;
            uxExplorer.Height = 280;
            uxExplorerSplit.Name = "uxExplorerSplit";
            uxExplorerSplit.Dock = DockStyle.Top;
            uxExplorerSplit.Height = 7;
            uxExplorerSplit.SizeType = ControlSizeGrip.SizeTypeEnum.Height;
            uxExplorerSplit.ControlToSize = uxExplorer;
            uxExplorerSplit.OtherControl = uxSubSectionPanel;
            uxSubSectionPanel.Name = "uxSubSectionPanel";
            uxSubSectionPanel.Dock = DockStyle.Fill;
            uxSubSectionPanel.AutoScroll = true;

            // docked in reverse order: toolbar, explorer, splitter at the top, the rest fills
            Controls.Add(uxSubSectionPanel);
            Controls.Add(uxExplorerSplit);
            Controls.Add(uxExplorer);
            Controls.Add(uxToolbar);
            Name = "RegistrySection";
            Size = new Size(860, 600);
            uxToolbar.ResumeLayout(false);
            uxToolbar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
