/*
 * Edits an installation's target file system: a folder tree on the left, the selected folder's
 * files in a list, and an editor sub-section for the chosen folder or file. The editor type comes
 * from a type map built once per process. The base class drives refills through _LoadSubEntityList
 * and selection through _SelectSubEntityInList, while user clicks in the tree or list switch the
 * current sub-entity through _ChangeSubEntityAndSubSection. The _filling flag keeps selection
 * events raised by code from feeding back. Adding, removing and renaming all run as commands, and
 * the resulting entity changes reload the tree and list through OnEntityDataHasChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The target file system: the folder tree on the left, the files of the selected folder on the right, and
    /// below them the sub-section of the selected folder or file. Folders and files are renamed in place.
    /// </summary>
    internal class FilesSection : SubEntitySectionBase
    {
        /// <summary>
        /// Maps entity types to sub-section types; the static constructor fills it, and all
        /// instances share it.
        /// </summary>
        private static Dictionary<Type, Type> _entToSectionMap;

        private ToolStripEx uxToolStrip;
        private ToolStripButton uxAddFolderTS, uxAddFilesTS, uxRemTS, uxSelfRegTS;
        private ToolStripDropDownButton uxAddMoreTS;
        private TreeView uxFolders;
        private ListViewEx uxFiles;
        private Panel uxSubSectionPanel;
        private bool _filling;

        static FilesSection()
        {
            // The built-in pairs come first, so attribute-marked types found below replace them
            // for the same entity type.
            _entToSectionMap = new Dictionary<Type, Type>()
            {
                { typeof(FolderInstallEntity), typeof(FolderInstallSubSection) },
                { typeof(FolderPropertyEntity), typeof(FolderPropertySubSection) },
                { typeof(FolderRemoveEntity), typeof(FolderRemoveSubSection) },
                { typeof(FileInstallEntity), typeof(FileBaseSubSection) },
                { typeof(FileShortcutEntity), typeof(FileShortcutSubSection) },
                { typeof(FileTargetChangeEntity), typeof(FileTargetChangeSubSection) },
                { typeof(InternetShortcutEntity), typeof(InternetShortcutSubSection) },
            };
            // sub-sections that name their entity type themselves
            foreach (Type type in typeof(FilesSection).Assembly.GetTypes())
                foreach (SubSectionAttribute attribute in type.GetCustomAttributes(typeof(SubSectionAttribute), false))
                    _entToSectionMap[attribute.EntityType] = type;
        }

        public FilesSection(FileSystemEntity fileSystem, Context context)
            : base(fileSystem, "/reference/installation/files", _entToSectionMap, context)
        {
            InitializeComponent();
            _subSectionContainer = uxSubSectionPanel;
        }

        /// <summary>
        /// The root folder is never offered for removal; Remove is disabled for it when no file is
        /// selected.
        /// </summary>
        private FolderPropertyEntity _rootFolder { get { return ((FileSystemEntity)_editingEntity).RootFolder; } }

        /// <summary>The folder shown in the tree (that of the selected file when a file is selected).</summary>
        private FolderEntityBase _currentFolder
        {
            // Falls back to the root folder when nothing is selected in the tree. Selecting a file
            // does not change it, since files appear only in the list.
            get { return uxFolders.SelectedNode != null ? (FolderEntityBase)uxFolders.SelectedNode.Tag : _rootFolder; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Shows the root folder's editor on first activation.
            if (_currentSubEntity == null)
                _ChangeSubEntityAndSubSection(_rootFolder);
        }

        /// <summary>Any folder or file of the tree changed: fill the tree and list again.</summary>
        protected override void OnEntityDataHasChanged(EntityBase sender)
        {
            // Reloads only while the section is activated, and only for changes to folders, files
            // or the file system itself.
            if (IsSectionActivated && (sender is FolderEntityBase || sender is FileEntityBase || sender == _editingEntity))
                Load();
        }

        #region Tree and list

        /// <summary>
        /// Rebuilds the folder tree, then repairs the editor if its entity disappeared. When a
        /// folder (or a file's folder) has no node, the editor falls back to the root. When a
        /// file's folder remains but no longer lists the file, the editor falls back to that
        /// folder. Example: undoing the addition of file F in folder D shows D's editor.
        /// </summary>
        protected override void _LoadSubEntityList()
        {
            // Keeps AfterSelect from switching editors while the nodes are recreated.
            _filling = true;
            try
            {
                uxFolders.BeginUpdate();
                uxFolders.Nodes.Clear();
                uxFolders.Nodes.Add(_CreateFolderNode(_rootFolder));
                // Every folder is expanded after each refill; collapsed branches are not kept.
                uxFolders.ExpandAll();
                uxFolders.EndUpdate();
            }
            finally
            {
                _filling = false;
            }
            // the shown entity was removed (or its removal redone): show its folder
            if (_currentSubEntity != null && _FindNode(uxFolders.Nodes, _currentSubEntity is FileEntityBase ? _currentSubEntity.ParentEntity : _currentSubEntity) == null)
                _ChangeSubEntityAndSubSection(_rootFolder);
            else if (_currentSubEntity is FileEntityBase && !((FolderEntityBase)_currentSubEntity.ParentEntity).Files.Contains((FileEntityBase)_currentSubEntity))
                _ChangeSubEntityAndSubSection(_currentSubEntity.ParentEntity);
        }

        private static TreeNode _CreateFolderNode(FolderEntityBase folder)
        {
            // Folders of the remove kind get a prefix so they stand apart from installed folders.
            TreeNode node = new TreeNode(folder is FolderRemoveEntity ? "(remove) " + folder.DisplayName : folder.DisplayName);
            node.Tag = folder;
            foreach (FolderEntityBase sub in folder.SubFolders)
                node.Nodes.Add(_CreateFolderNode(sub));
            return node;
        }

        /// <summary>
        /// Depth-first search, matching the Tag by reference identity.
        /// </summary>
        private static TreeNode _FindNode(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (ReferenceEquals(node.Tag, tag))
                    return node;
                TreeNode found = _FindNode(node.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Each row shows the name, the entity type name without "Entity" (FileInstallEntity shows
        /// as FileInstall), and a source: the source path for installed files, the URL for internet
        /// shortcuts, otherwise empty.
        /// </summary>
        private void _FillFileList(FolderEntityBase folder)
        {
            uxFiles.BeginUpdate();
            uxFiles.Items.Clear();
            foreach (FileEntityBase file in folder.Files)
            {
                ListViewItem item = new ListViewItem(file.DisplayName);
                item.Tag = file;
                item.SubItems.Add(file.GetType().Name.Replace("Entity", ""));
                FileInstallEntity install = file as FileInstallEntity;
                item.SubItems.Add(install != null ? install.SourceFilepath.Value : file is InternetShortcutEntity ? ((InternetShortcutEntity)file).Url.Value : "");
                uxFiles.Items.Add(item);
            }
            uxFiles.EndUpdate();
        }

        protected override bool _SelectSubEntityInList(EntityBase subEntityToSelect)
        {
            FileEntityBase file = subEntityToSelect as FileEntityBase;
            // A file is located through its parent folder's node, a folder through its own node;
            // with no node, false is returned and the selection is unchanged.
            TreeNode node = _FindNode(uxFolders.Nodes, file != null ? file.ParentEntity : subEntityToSelect);
            if (node == null)
                return false;
            _filling = true;
            try
            {
                uxFolders.SelectedNode = node;
                // The list is refilled for that folder, then only the matching file row is
                // selected; for a folder, file is null, so no row stays selected.
                _FillFileList((FolderEntityBase)node.Tag);
                foreach (ListViewItem item in uxFiles.Items)
                {
                    item.Selected = ReferenceEquals(item.Tag, file);
                    if (item.Selected)
                        item.Focused = true;
                }
            }
            finally
            {
                _filling = false;
            }
            return true;
        }

        private void uxFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only user selections switch the editor; a click on a folder shows that folder's
            // editor.
            if (!_filling && e.Node != null)
                _ChangeSubEntityAndSubSection((EntityBase)e.Node.Tag);
        }

        private void uxFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_filling)
                return;
            // One selected file shows its editor, and clearing the list selection goes back to the
            // folder's editor; several selected files keep the current editor.
            if (uxFiles.SelectedItems.Count == 1)
                _ChangeSubEntityAndSubSection((EntityBase)uxFiles.SelectedItems[0].Tag);
            else if (uxFiles.SelectedItems.Count == 0)
                _ChangeSubEntityAndSubSection(_currentFolder);
            // Button states follow every list selection change, including multi-selection.
            _SetEntityDependantControlStates();
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove acts on the selected files, or else on the selected folder when it is not the
            // root; self-registration needs exactly one installed file.
            uxRemTS.Enabled = uxFiles.SelectedItems.Count > 0 || _currentFolder != _rootFolder;
            uxSelfRegTS.Enabled = uxFiles.SelectedItems.Count == 1 && uxFiles.SelectedItems[0].Tag is FileInstallEntity;
        }

        #endregion

        #region Rename in place

        private void uxFolders_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only installed folders are renamed in place; other folder kinds, including the
            // root's property folder, refuse the edit.
            e.CancelEdit = !(e.Node.Tag is FolderInstallEntity);
        }

        private void uxFolders_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            _EndLabelEdit((EntityBase)e.Node.Tag, e.Label);
            // the node gets the new name when the tree is filled again
            e.CancelEdit = true;
        }

        private void uxFiles_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // e.Item is the row index. As with folders, the edit is always cancelled, and the new
            // name arrives with the refill.
            _EndLabelEdit((EntityBase)uxFiles.Items[e.Item].Tag, e.Label);
            e.CancelEdit = true;
        }

        /// <summary>
        /// Checks the name at once but defers the rename through BeginInvoke until the label-edit
        /// event has returned. A refused name is dropped without a message, and the old name stays.
        /// </summary>
        private void _EndLabelEdit(EntityBase entity, string newName)
        {
            if (newName == null)
                return;
            // renamed once the edit is over (renaming fills the tree and list again)
            if (_CheckRename(entity, newName))
                BeginInvoke(new MethodInvoker(delegate { _Rename(entity, newName); }));
        }

        /// <summary>A folder is renamed when no sibling folder has the name, a file when no file of its folder has it; both need a valid file name.</summary>
        internal static bool _CheckRename(EntityBase entity, string newName)
        {
            // Any entity that is neither an installed folder nor a file is never renamed here.
            if (entity is FolderInstallEntity)
                return ((FolderInstallEntity)entity).CheckFolderRename(newName);
            return entity is FileEntityBase && ((FileEntityBase)entity).CheckFileRename(newName);
        }

        internal void _Rename(EntityBase entity, string newName)
        {
            // Changes the folder's static name or the file's name through ChangeBoxed, tagged with
            // the control the edit came from.
            if (entity is FolderInstallEntity)
                ChangeBoxedHelper.ChangeBoxed("Commands.Folders.Modify.Foldername", ((FolderInstallEntity)entity).StaticFolderName, newName, SectionContext.NewSubContext(uxFolders.Name));
            else
                ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.Filename", ((FileEntityBase)entity).Filename, newName, SectionContext.NewSubContext(uxFiles.Name));
        }

        #endregion

        #region Add / remove

        /// <summary>Adds a new folder or file (made with the folder as parent) to the folder in one undoable step and shows it.</summary>
        internal void _AddToFolder(FolderEntityBase folder, EntityBase entity)
        {
            // The localised description names the new entity; after the command runs, the entity's
            // editor is shown.
            string description = new LocString("Commands.Files.Add", entity.DisplayName);
            CommandController.ExecuteCommand(new AddSubEntityCommand<FolderEntityBase, EntityBase>(entity, folder, description,
                SectionContext.NewSubContext(entity is FolderEntityBase ? uxFolders.Name : uxFiles.Name)));
            _ChangeSubEntityAndSubSection(entity);
        }

        /// <summary>
        /// Appends 2, 3, and so on until no installed sibling folder has the name, ignoring case;
        /// other folder kinds do not block a name. Example: "New Folder" and "New Folder 2" exist,
        /// so "New Folder 3" is returned.
        /// </summary>
        private static string _UniqueFolderName(FolderEntityBase parent, string name)
        {
            string candidate = name;
            for (int i = 2; parent.SubFolders.Exists(f => f is FolderInstallEntity && string.Equals(f.DisplayName, candidate, StringComparison.OrdinalIgnoreCase)); i++)
                candidate = name + " " + i;
            return candidate;
        }

        private void uxAddFolderTS_Click(object sender, EventArgs e)
        {
            FolderEntityBase parent = _currentFolder;
            // The new folder is created inside the current folder, which is the selected one or
            // else the root.
            _AddToFolder(parent, new FolderInstallEntity(SerializationContext.Empty, parent, _UniqueFolderName(parent, "New Folder")));
        }

        private void uxAddFilesTS_Click(object sender, EventArgs e)
        {
            FolderEntityBase folder = _currentFolder;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string path in dialog.FileNames)
                {
                    // Each chosen file becomes an installed file named after the file part of its
                    // path and is added by its own command.
                    FileInstallEntity file = new FileInstallEntity(SerializationContext.Empty, folder, Path.GetFileName(path));
                    // a file of that name is in the folder already
                    if (!file.CheckFileRename(file.Filename.Value))
                        continue;
                    // The source path is set before adding, so the entity already carries it when
                    // the add command runs.
                    file.SourceFilepath.SetValue(path);
                    _AddToFolder(folder, file);
                }
            }
        }

        private void uxAddMore_Click(object sender, EventArgs e)
        {
            FolderEntityBase folder = _currentFolder;
            // The drop-down items share this handler and are told apart by Name; each adds a new
            // entity with a default name or pattern.
            switch (((ToolStripItem)sender).Name)
            {
                case "uxAddDynamicTS": _AddToFolder(folder, new FileDynamicEntity(SerializationContext.Empty, folder, "*.*")); break;
                case "uxAddShortcutTS": _AddToFolder(folder, new FileShortcutEntity(SerializationContext.Empty, folder, "New Shortcut")); break;
                case "uxAddUrlTS": _AddToFolder(folder, new InternetShortcutEntity(SerializationContext.Empty, folder, "New Link.url", "http://")); break;
                case "uxAddFileActionTS": _AddToFolder(folder, new FileTargetChangeEntity(SerializationContext.Empty, folder, "file.txt")); break;
                case "uxAddRemoveFolderTS": _AddToFolder(folder, new FolderRemoveEntity(SerializationContext.Empty, folder)); break;
            }
        }

        /// <summary>Removes the selected files, or else the selected folder (not the root), with what refers to them, in one undoable step.</summary>
        protected override void _RemoveSelection()
        {
            // Selected files take precedence over the folder; with neither, nothing is removed.
            List<EntityBase> toRemove = new List<EntityBase>();
            foreach (ListViewItem item in uxFiles.SelectedItems)
                toRemove.Add((EntityBase)item.Tag);
            if (toRemove.Count == 0 && _currentFolder != _rootFolder)
                toRemove.Add(_currentFolder);
            if (toRemove.Count == 0)
                return;
            // All listed files belong to the current folder, so the first one's parent serves for
            // all; for a folder, this is its parent folder.
            FolderEntityBase parent = (FolderEntityBase)toRemove[0].ParentEntity;
            // When _RemoveWithReferences reports success, the parent's editor is shown in place of
            // the removed entities.
            if (_RemoveWithReferences(_editingEntity, toRemove, "Commands.Files.", null, description =>
                new RemoveSubEntityCommand<FolderEntityBase, EntityBase>(parent, toRemove, description, SectionContext.NewSubContext(uxFolders.Name))))
                _ChangeSubEntityAndSubSection(parent);
        }

        private void uxSelfRegTS_Click(object sender, EventArgs e)
        {
            // Reached only through the enabled button, which requires exactly one installed file
            // to be selected.
            using (SelfRegDataForm form = new SelfRegDataForm((FileInstallEntity)uxFiles.SelectedItems[0].Tag))
                form.ShowDialog(this);
        }

        public override EditMenuType GetCurrentEditMenuTypeMask()
        {
            // Delete is offered only when Remove is enabled and the tree or list has focus.
            return base.GetCurrentEditMenuTypeMask() | (uxRemTS.Enabled && (uxFolders.Focused || uxFiles.Focused) ? EditMenuType.Delete : EditMenuType.None);
        }

        #endregion

        /// <summary>
        /// Docking is resolved in reverse order of adding: the toolbar at the top, then the folder
        /// tree and its splitter on the left, and the right panel fills the rest, with the file
        /// list above a splitter and the sub-section area.
        /// </summary>
        private void InitializeComponent()
        {
            uxToolStrip = new ToolStripEx();
            uxAddFolderTS = new ToolStripButton("Add folder", Properties.Resources.Folder16, new EventHandler(uxAddFolderTS_Click), "uxAddFolderTS");
            uxAddFilesTS = new ToolStripButton("Add files...", Properties.Resources.Add24, new EventHandler(uxAddFilesTS_Click), "uxAddFilesTS");
            uxAddMoreTS = new ToolStripDropDownButton("Add", Properties.Resources.Add24);
            uxAddMoreTS.Name = "uxAddMoreTS";
            uxAddMoreTS.DropDownItems.Add(new ToolStripMenuItem("Dynamic files", null, new EventHandler(uxAddMore_Click), "uxAddDynamicTS"));
            uxAddMoreTS.DropDownItems.Add(new ToolStripMenuItem("Shortcut", null, new EventHandler(uxAddMore_Click), "uxAddShortcutTS"));
            uxAddMoreTS.DropDownItems.Add(new ToolStripMenuItem("Internet shortcut", null, new EventHandler(uxAddMore_Click), "uxAddUrlTS"));
            uxAddMoreTS.DropDownItems.Add(new ToolStripMenuItem("Remove, copy or move a file", null, new EventHandler(uxAddMore_Click), "uxAddFileActionTS"));
            uxAddMoreTS.DropDownItems.Add(new ToolStripMenuItem("Remove a folder", null, new EventHandler(uxAddMore_Click), "uxAddRemoveFolderTS"));
            uxRemTS = new ToolStripButton("Remove", Properties.Resources.Remove24, delegate { _RemoveSelection(); }, "uxRemTS");
            uxSelfRegTS = new ToolStripButton("Self-registration...", null, new EventHandler(uxSelfRegTS_Click), "uxSelfRegTS");
            uxToolStrip.ImageScalingSize = new Size(24, 24);
            uxToolStrip.Items.AddRange(new ToolStripItem[] { uxAddFolderTS, uxAddFilesTS, uxAddMoreTS, uxRemTS, new ToolStripSeparator(), uxSelfRegTS });
            uxToolStrip.Name = "uxToolStrip";

            uxFolders = new TreeView();
            uxFolders.Name = "uxFolders";
            uxFolders.Dock = DockStyle.Left;
            uxFolders.Width = 220;
            uxFolders.HideSelection = false;
            uxFolders.LabelEdit = true;
            uxFolders.AfterSelect += new TreeViewEventHandler(uxFolders_AfterSelect);
            uxFolders.BeforeLabelEdit += new NodeLabelEditEventHandler(uxFolders_BeforeLabelEdit);
            uxFolders.AfterLabelEdit += new NodeLabelEditEventHandler(uxFolders_AfterLabelEdit);

            uxFiles = new ListViewEx();
            uxFiles.Name = "uxFiles";
            uxFiles.Dock = DockStyle.Top;
            uxFiles.Height = 150;
            uxFiles.View = View.Details;
            uxFiles.FullRowSelect = true;
            uxFiles.HideSelection = false;
            uxFiles.LabelEdit = true;
            uxFiles.Columns.Add("Name", 180);
            uxFiles.Columns.Add("Kind", 110);
            uxFiles.Columns.Add("Source", 300);
            uxFiles.SelectedIndexChanged += new EventHandler(uxFiles_SelectedIndexChanged);
            uxFiles.AfterLabelEdit += new LabelEditEventHandler(uxFiles_AfterLabelEdit);

            uxSubSectionPanel = new Panel();
            uxSubSectionPanel.Name = "uxSubSectionPanel";
            uxSubSectionPanel.Dock = DockStyle.Fill;
            uxSubSectionPanel.AutoScroll = true;

            Panel right = new Panel();
            right.Dock = DockStyle.Fill;
            right.Controls.Add(uxSubSectionPanel);
            right.Controls.Add(new Splitter() { Dock = DockStyle.Top });
            right.Controls.Add(uxFiles);

            SuspendLayout();
            Controls.Add(right);
            Controls.Add(new Splitter() { Dock = DockStyle.Left });
            Controls.Add(uxFolders);
            Controls.Add(uxToolStrip);
            Name = "FilesSection";
            Size = new Size(700, 500);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
