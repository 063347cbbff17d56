/*
 * Provides the editor panel for a file shortcut entity. _Load copies the entity's boxed values
 * into the controls. _Save writes them back through ChangeBoxedHelper.ChangeBoxed, one named
 * command per property. ActivateSection routes edits in each control to _OnValidated, and
 * DeactivateSection detaches the same handlers before the base teardown. The icon is changed
 * separately, through a resource selector popup whose result is written straight to the entity.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Ide {
    internal partial class FileShortcutSubSection : FileBaseSubSection {
        public FileShortcutSubSection(FileShortcutEntity entity, Context context) : base(entity, context)
        {
            // The designer must create the controls before the target combo boxes are initialized
            // and the advertised rule is applied to them.
            this.InitializeComponent();

            uxWorkDir.Init(this, true);
            uxTargetFile.Init(this);
            _CheckAdvertisedShrtcut();
        }


        /// <summary>
        /// Both text validation and combo commit are hooked for uxShow, so a dropdown choice is
        /// handled without waiting for focus to leave.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();

            uxArguments.Validated += new EventHandler(_OnValidated);
            uxDescription.Validated += new EventHandler(_OnValidated);
            uxName.Validated += new EventHandler(_OnValidated);
            uxShow.Validated += new EventHandler(_OnValidated);
            uxShow.SelectionChangeCommitted += new EventHandler(_OnValidated);

            uxWorkDir.SelectedFolderHasChanged += new TargetFolderComboBox.SelectedFolderHasChangedHandler(_OnValidated);
            uxAdvertised.Click += new EventHandler(_OnValidated);
            uxTargetFile.SelectedFileHasChanged += new TargetFileComboBox.SelectedFileHasChangedHandler(_OnValidated);
            uxHotKey.ShortCutChanged += new VoidHandler(_OnValidated);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates with the same target and
        /// method compare equal, so each handler added in ActivateSection is taken off here.
        /// </summary>
        public override void DeactivateSection()
        {
            uxArguments.Validated -= new EventHandler(_OnValidated);
            uxDescription.Validated -= new EventHandler(_OnValidated);
            uxName.Validated -= new EventHandler(_OnValidated);
            uxShow.Validated -= new EventHandler(_OnValidated);
            uxShow.SelectionChangeCommitted -= new EventHandler(_OnValidated);

            uxWorkDir.SelectedFolderHasChanged -= new TargetFolderComboBox.SelectedFolderHasChangedHandler(_OnValidated);
            uxAdvertised.Click -= new EventHandler(_OnValidated);
            uxTargetFile.SelectedFileHasChanged -= new TargetFileComboBox.SelectedFileHasChangedHandler(_OnValidated);
            uxHotKey.ShortCutChanged -= new VoidHandler(_OnValidated);

            base.DeactivateSection();
        }


        /// <summary>
        /// Casts the base's editing entity on every access; an entity of any other type throws
        /// InvalidCastException.
        /// </summary>
        private FileShortcutEntity _entity {
            get { return (FileShortcutEntity)_editingEntity; }
        }


        protected override void _Load()
        {
            base._Load();

            uxAdvertised.Checked = _entity.Advertised.Value;
            uxArguments.Text = _entity.Arguments.Value;
            uxName.Text = _entity.Filename.Value;

            uxDescription.SetLocBoxed(_entity.Description.Value, _entity.Description, _OnShapeTextBoxDeleteCurrentLanguage);

            // Indices 0 to 2 follow the designer's item order Normal, Minimized, Maximized; any
            // other ShowCmd value leaves the selection unchanged.
            switch (_entity.ShowCmd.Value) {
                case WixAET_Shortcut_Show_Enum.normal:
                    uxShow.SelectedIndex = 0;
                    break;
                case WixAET_Shortcut_Show_Enum.minimized:
                    uxShow.SelectedIndex = 1;
                    break;
                case WixAET_Shortcut_Show_Enum.maximized:
                    uxShow.SelectedIndex = 2;
                    break;
            }

            // An explicit icon is rendered at 16x16, matching the picture box, with a placeholder
            // when it can't be rendered; with no icon the entity supplies a preview.
            if (_entity.Icon.Value != null) {
                uxIcon.Image = _entity.Icon.Value.GetResourceAsImage(new System.Drawing.Size(16, 16)) ?? ShapeResources.NoResource72;
            } else {
                uxIcon.Image = _entity.GetShortcutIconPreview();
            }

            uxWorkDir.SelectedFolder = _entity.WorkingDir.Value;
            uxTargetFile.SelectedFile = _entity.TargetFileOrFolder.Value;

            // A stored hotkey of 0 means none and clears the input box; _Save writes 0 back when
            // the box is empty.
            uxHotKey.ShortCut = _entity.HotKey.Value == 0 ? null : new HotKeyInputBox.HotKeyShortCut(_entity.HotKey.Value);

            // Runs after SelectedFile is set, so a folder target loaded for an advertised shortcut
            // is cleared.
            _CheckAdvertisedShrtcut();
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.FileAction.Modify.Advertised", _entity.Advertised, uxAdvertised.Checked, (Context)uxAdvertised.Name);
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.FileAction.Modify.Arguments", _entity.Arguments, uxArguments.Text, (Context)uxArguments.Name);

            // If the entity rejects the new name, the box reverts to the stored name and no rename
            // command is issued.
            if (_entity.CheckFileRename(uxName.Text)) {
                ChangeBoxedHelper.ChangeBoxed<string>("Commands.FileAction.Modify.Filename", _entity.Filename, uxName.Text, (Context)uxName.Name);
            } else {
                uxName.Text = _entity.Filename.Value;
            }

            ChangeBoxedHelper.ChangeBoxed<string>("Commands.FileAction.Modify.Description", _entity.Description, uxDescription.Text, (Context)uxDescription.Name);

            // A SelectedIndex of -1 falls through the switch and keeps normal.
            WixAET_Shortcut_Show_Enum showCmd = WixAET_Shortcut_Show_Enum.normal;
            switch (uxShow.SelectedIndex) {
                case 0:
                    showCmd = WixAET_Shortcut_Show_Enum.normal;
                    break;
                case 1:
                    showCmd = WixAET_Shortcut_Show_Enum.minimized;
                    break;
                case 2:
                    showCmd = WixAET_Shortcut_Show_Enum.maximized;
                    break;
            }
            ChangeBoxedHelper.ChangeBoxed<WixAET_Shortcut_Show_Enum>("Commands.FileAction.Modify.ShowCmd", _entity.ShowCmd, showCmd, (Context)uxShow.Name);
            ChangeBoxedHelper.ChangeBoxed<FolderEntityBase>("Commands.FileAction.Modify.WorkDir", _entity.WorkingDir, uxWorkDir.SelectedFolder, (Context)uxWorkDir.Name);
            // The && binds tighter than ||, so the target is cleared if it is the shortcut itself,
            // or if it is neither a FileInstallEntity nor a FolderEntityBase.
            if (uxTargetFile.SelectedFile == _entity || (!(uxTargetFile.SelectedFile is FileInstallEntity)) && (!(uxTargetFile.SelectedFile is FolderEntityBase))) {
                uxTargetFile.SelectedFile = null;
            }
            ChangeBoxedHelper.ChangeBoxed<EntityBase>("Commands.FileAction.Modify.ShortcutTarget", _entity.TargetFileOrFolder, uxTargetFile.SelectedFile, (Context)uxTargetFile.Name);

            ChangeBoxedHelper.ChangeBoxed<int>("Commands.FileAction.Modify.ShortcutHotkey", _entity.HotKey, uxHotKey.ShortCut == null ? 0 : uxHotKey.ShortCut.ToWiX(), (Context)uxHotKey.Name);
        }

        /// <summary>
        /// Reads the entity's stored Advertised value, not the checkbox, so it reflects the state
        /// after the last save.
        /// </summary>
        private void _CheckAdvertisedShrtcut()
        {
            uxTargetFile.AllowFolderSelection = !_entity.Advertised.Value;

            if (_entity.Advertised.Value && uxTargetFile.SelectedFile is FolderEntityBase) {
                uxTargetFile.SelectedFile = null;
            }
        }


        protected override void _PrepareComponentSubsection(EntityBase entity)
        {
            base._PrepareComponentSubsection(entity);
        }

        /// <summary>
        /// Builds a new popup on each click and preselects the current icon; the field keeps it so
        /// the Finished handler can close it.
        /// </summary>
        private void uxSelectIcon_Click(object sender, EventArgs e)
        {
            _resourceSelectorPopup = new ResourceSelectorPopup();
            _resourceSelectorPopup.uxResourceSelector.Finished += uxResourceSelector_Finished;
            _resourceSelectorPopup.ShowPopup(uxSelectIcon, _entity.ProjectData, typeof(ImageResourceEntity), _entity.Icon.Value);
        }

        void uxResourceSelector_Finished(ResourceSelectorControl sender, ResourceSelectorResult result)
        {
            _resourceSelectorPopup.ClosePopupSafely();

            // A result that isn't an ImageResourceEntity turns into null through the as cast
            // before it is stored as the icon.
            ImageResourceEntity newIcon = ResourceSelectorControl.ParseResourceSelectorResult(result, _entity.ProjectData.Resources, typeof(ImageResourceEntity), _entity.Icon.Value) as ImageResourceEntity;
            ChangeBoxedHelper.ChangeBoxed<ImageResourceEntity>("Commands.FileAction.Modify.Icon", _entity.Icon, newIcon, (Context)uxSelectIcon.Name);
        }

        private ResourceSelectorPopup _resourceSelectorPopup;
    }
}
