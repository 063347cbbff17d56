/*
 * Lists a project's UI dialogs as thumbnail icons and shows the selected dialog in a designer
 * subsection. Adding dialogs, importing them and removing them all go through CommandController as
 * queued commands. Each dialog's thumbnail is kept current in two ways: an event from the current
 * dialog swaps its icon in place, and a background worker refreshes the whole list. Test compiles
 * one dialog and starts the resulting MSI file. Export writes the selected dialogs to a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Jalsavik.Shape.Project;
using Jalsavik.WindowsAPI;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Compiler;



namespace Jalsavik.Shape.Ide
{
    internal class UIDialogsSection : ListEntitySectionBase
    {
        /// <summary>
        /// This map is filled once per type and passed to the base class. Its only entry maps
        /// UIDialogEntity to UIDialogDesignerSubsection, which is why _RemoveSelection and the
        /// thumbnail test handler can cast _currentSubSection to that type.
        /// </summary>
        private static Dictionary<System.Type, System.Type> _entityToSectionMap;

        private UIDesignerGridConfigPopup uiDesignerGridConfigPopup;
        private System.ComponentModel.IContainer components;
        private Jalsavik.Controls.ToolStripEx uxToolbar;
        private System.Windows.Forms.ToolStripButton uxRemoveS;
        private System.Windows.Forms.ToolStripButton uxTestDlg;
        private System.Windows.Forms.ToolStripSeparator uxSepDlg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSplitButton uxToolGrid;
        private System.Windows.Forms.MenuStrip uxAdvMenu;
        private System.Windows.Forms.ToolStripMenuItem importFromWiXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromSCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToSCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testPreviewImageCtestpngToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox uxFilter;
        private System.Windows.Forms.ToolStripDropDownButton uxAddDialog;
        private System.Windows.Forms.ToolStripMenuItem updateAllIconsToolStripMenuItem;
        /// <summary>
        /// DoWork runs on a worker thread and RunWorkerCompleted reloads the list. UpdateThumbnails
        /// starts it only when it is idle.
        /// </summary>
        private System.ComponentModel.BackgroundWorker uxBgWorkerUpdateThumbnails;
        
        static UIDialogsSection()
        {
            _entityToSectionMap = new Dictionary<System.Type, System.Type>();
            _entityToSectionMap.Add(typeof(UIDialogEntity), typeof(UIDialogDesignerSubsection));
        }

        public UIDialogsSection()
        {
            _EnsureDesignTime();
            this.InitializeComponent();
        }

        public UIDialogsSection(UIDialogsEntity entity, Context context): base(entity, "/reference/setupdesign/dialogeditor", _entityToSectionMap, context)
        {
            this.InitializeComponent();        

            // The ImageList is handed to the components container, so Dispose frees it along with
            // the other components. Its 90x60 size is the size every list icon is scaled to, and
            // 32-bit depth keeps the icons' alpha channel.
            if (components == null)
                components = new System.ComponentModel.Container();
            uxSubEntityList.LargeImageList = new System.Windows.Forms.ImageList(this.components);
            uxSubEntityList.LargeImageList.ImageSize = new System.Drawing.Size(90, 60);
            uxSubEntityList.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;

            // Supplies _Remove_ReferenceHandling as the default policy for what happens to
            // references that point at a dialog being removed.
            _defaultRemove_NewReferenceHandler = new ReferencesManager.GetNewReferenceHandler(_Remove_ReferenceHandling);            
        }
        
        private UIDialogsEntity _entity
        {
            get {return (UIDialogsEntity)_editingEntity; }
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove needs at least one selected list item. Test and Grid need only a current
            // dialog, even if the list has no selection.
            uxRemoveS.Enabled = (uxSubEntityList.SelectedIndices.Count > 0);
            uxTestDlg.Enabled = (_currentSubEntity != null);
            uxToolGrid.Enabled = (_currentSubEntity != null);
        }
        
        protected override void _ChangeSubEntityAndSubSection(EntityBase subEntity)
        {
            // The old dialog is unhooked before the base call replaces _currentSubEntity.
            // Otherwise the old dialog would keep updating icons after it stops being current.
            if(_currentSubEntity != null && _currentSubEntity is UIDialogEntityBase)
                ((UIDialogEntityBase)_currentSubEntity).ThumbnailUpdated -= _UpdateThumbnailInSubEntityList;
            
            base._ChangeSubEntityAndSubSection(subEntity);
            
            if(_currentSubEntity != null && _currentSubEntity is UIDialogEntityBase)
            {
                ((UIDialogEntityBase)_currentSubEntity).ThumbnailUpdated += _UpdateThumbnailInSubEntityList;
                // A refresh is requested only while the section is active. Its results come back
                // through the handler subscribed just above.
                if(this.IsSectionActivated)
                    ((UIDialogEntityBase)_currentSubEntity).UpdateThumbnails();
            }
        }

        /// <summary>
        /// Looks for the list item whose Tag is that exact dialog object and replaces the image at
        /// that item's index in the shared ImageList. It stops at the first match, and does nothing
        /// if no item matches.
        /// </summary>
        private void _UpdateThumbnailInSubEntityList(UIDialogEntityBase dialog)
        {
            foreach(ListViewItem item in uxSubEntityList.Items)
            {
                if(item.Tag == dialog)
                {
                    uxSubEntityList.LargeImageList.Images[item.ImageIndex] = dialog.ThumbnailImage90;
                    uxSubEntityList.Invalidate();
                    break;
                }
            }
        }

        protected override string _CommandPrefix
        {
            get {return "Commands.UI."; }
        }
        
        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            ListViewItem item = new ListViewItem(entity.DisplayName);
            // Dialogs without a 90-pixel thumbnail get a generic icon. Each call appends a new
            // image, and the item keeps the index that Add returns.
            Image image = ((UIDialogEntityBase)entity).ThumbnailImage90 ?? ShapeResources.MsiExec32;
            item.ImageIndex = uxSubEntityList.LargeImageList.Images.Add(image, Color.Transparent);
            return item;
        }

        protected override void _RemoveSelection()
        {
            // When the designer has controls selected and the selection is not just the dialog
            // itself, Delete removes those controls. Otherwise it falls through to removing the
            // selected dialogs in the list.
            if(_currentSubSection != null &&
                ((UIDialogDesignerSubsection)_currentSubSection).uxUIDesigner.SelectedControlsManager.SelectedControlsInfos.Count > 0 &&
                !((UIDialogDesignerSubsection)_currentSubSection).uxUIDesigner.SelectedControlsManager.IsRootDialogSelected)
            {
                ((UIDialogDesignerSubsection)_currentSubSection).RemoveSelectedControls();
            }
            else
            {
                base._RemoveSelection();
            }
        }

        public override EditMenuType GetCurrentEditMenuTypeMask()
        {            
            // Cut, Copy and Delete are enabled whenever a list item is selected. Paste is enabled
            // only when the clipboard holds data in _internalFormat.
            EditMenuType mask = base.GetCurrentEditMenuTypeMask();
            if(uxSubEntityList.SelectedIndices.Count > 0)
                mask |= EditMenuType.Cut | EditMenuType.Copy;;
            if(uxSubEntityList.SelectedIndices.Count > 0)
                mask |= EditMenuType.Delete;
            if (Clipboard.GetDataObject().GetDataPresent(_internalFormat))
                mask |= EditMenuType.Paste;
            return mask;
        }

        /// <summary>
        /// Decides what happens to an entity that references a removed dialog. A ShowSequenceEntity
        /// is kept and its reference is cleared to null. A UIControlPublish is removed. Any other
        /// referencing type throws a ProgrammingException.
        /// </summary>
        private void _Remove_ReferenceHandling(EntityBase referenceSource, EntityBase oldReferenceTo, out EntityBase newReference, out bool removeRefSource)
        {
            if (!(referenceSource is ShowSequenceEntity) && !(referenceSource is UIControlPublish))
                throw new ProgrammingException(new ArgumentException("unknown reference type used for dialog"));

            removeRefSource = referenceSource is UIControlPublish;
            newReference = null;
        }

        private void uxTestDlg_Click(object sender, EventArgs e)
        {
            // On success this compiles only the current dialog, starts the MSI file and returns.
            // An error result or an exception, which is logged, falls through to the error dialog.
            // The finally block runs on every path.
            ProgressTask task = ProgramManagerAdvancedBase.Get.ProgressDialogManager.StartTask(new LocString("UIDialogsSection.TestDialog", _currentSubEntity.DisplayName));
            ShapeCompiler compiler = new ShapeCompiler(_currentSubEntity.ProjectData);
            try
            {
                ShapeCompilerResult result = compiler.CompileTest(task, ShapeCompiler.WhatToCompileEnum.SingleDialog, ((UIDialogEntity)_currentSubEntity).Id);
                task.Finished();
                if(!result.Messages.HasErrors)
                {
                    result.StartMSIFile();
                    return;            
                }
            }
            catch(Exception exc)
            {
                Log.Error("Unexpected exception while creating UI test dialog: " + exc.Message);
            }
            finally
            {
                task.Finished();
            }
            
            ErrorDialog.Show(FindForm(), ErrorDialog.Type.Error, "UIDialogsSection.Errors.TestDialogCompilerFailed", _currentSubEntity.DisplayName);
        }
        
        private NewDialogPopup _newDialogPopup;
        
        private void uxAddDialog_Click(object sender, EventArgs e)
        {       
            // A new popup is created on each click and subscribed to directly. It is shown just
            // below the Add button, in screen coordinates.
            _newDialogPopup = new NewDialogPopup();
            _newDialogPopup.DialogSelectionFinished += uxAddDialog_DialogSelectionFinished;
            _newDialogPopup.ShowPopup(uxToolbar, uxAddDialog.Owner.PointToScreen(new Point(uxAddDialog.Bounds.Left, uxAddDialog.Bounds.Bottom)), _editingEntity.ProjectData);
        }
        
        private void uxAddDialog_DialogSelectionFinished(NewDialogPopup sender, List<CommandBase> commands, List<UIDialogEntity> importedDialogs)
        {
            // An empty command list means nothing was chosen. Otherwise each imported dialog is
            // given a new Id from the IDManager before the queued commands run, all as one named
            // command list. The first imported dialog is then selected through the async
            // scheduler.
            if(commands.Count > 0)
            {
                CommandController.AddCommandsToList(commands);
                foreach(UIDialogEntity dlg in importedDialogs)
                    dlg.SetAttributeDirectly("Id", _entity.IDManager.GetNewId(dlg.Id));
                CommandController.ExecuteCommandList(new LocString("Commands.UI.Add.UIDialogEntity"));
                CommandController.AsyncScheduler.Add(new EntitySelectHandler(_ChangeSubEntityAndSubSection), importedDialogs[0]);
            }
        }
        
        private void uxRemoveS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();            
        }

        [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
        private void uxToolGrid_Click(object sender, EventArgs e)
        {          
            // A new popup is created on each click. Its ConfigChanged event re-applies grid
            // options to the open designer, if a designer is open.
            uiDesignerGridConfigPopup = new UIDesignerGridConfigPopup();
            uiDesignerGridConfigPopup.ConfigChanged += uiDesignerGridConfigPopup_ConfigChanged;
            uiDesignerGridConfigPopup.ShowPopup(uxToolGrid);
        }

        private void uiDesignerGridConfigPopup_ConfigChanged()
        {
            UIDialogDesignerSubsection section = _currentSubSection as UIDialogDesignerSubsection;
            if (section != null)
            {
                section.ApplyOptionsToDesigner();
            }
        }

        private void uxFilter_TextChanged(object sender, EventArgs e)
        {
            // Stores the text as the base's list filter and rebuilds the whole list on every text
            // change.
            _listFilter = uxFilter.Text;
            _LoadSubEntityList();
        }
        
        /// <summary>
        /// Regenerates thumbnails off the UI thread, and the list is rebuilt when the work
        /// completes. A call made while a run is still busy is ignored.
        /// </summary>
        public void UpdateThumbnails()
        {
            if (!uxBgWorkerUpdateThumbnails.IsBusy)
                uxBgWorkerUpdateThumbnails.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread. The list is reloaded afterwards in RunWorkerCompleted, not here.
        /// </summary>
        private void uxBgWorkerUpdateThumbnails_DoWork(object sender, DoWorkEventArgs e)
        {
            _entity.UpdateThumbnails(false);
        }

        private void uxBgWorkerUpdateThumbnails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _LoadSubEntityList();
        }


        private void uxImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "WiX Files (*.wxs)|*.wxs|All Files|*.*";
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                // Reads the dialogs from the chosen WiX source and adds them all to this
                // collection with a single AddSubEntityCommand.
                UIDecompiler uidec = new UIDecompiler(openDlg.FileName, _editingEntity.ProjectData);
                List<UIDialogEntity> dialogList = uidec.DecompileDialogs();
                AddSubEntityCommand<UIDialogsEntity, UIDialogEntity> createIconCommand = 
                    new AddSubEntityCommand<UIDialogsEntity, UIDialogEntity>(dialogList, _entity, "Import dialogs", SectionContext.NewSubContext("Import"));
                CommandController.ExecuteCommand(createIconCommand);
            }
        }

        private void uxImportSC_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = ImportExportUIDialogs.DlgImportExportFileFilter;
            if (openDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The importer returns commands rather than changing the project directly. They are
            // all queued and then executed together as one command list.
            List<CommandBase> commandList = ImportExportUIDialogs.ImportDialogsFromFile(openDlg.FileName, _editingEntity.ProjectData, SectionContext.NewSubContext("ImportDialogs"));
            foreach (CommandBase curCommand in commandList)
            {
                CommandController.AddCommandToList(curCommand);
            }
            CommandController.ExecuteCommandList(new LocString("Commands.UI.Import"));
        }

        private void uxExportSC_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = ImportExportUIDialogs.DlgImportExportFileFilter;
            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            List<UIDialogEntity> dialogList = new List<UIDialogEntity>();
            // Only the dialogs selected in the list are exported, read from each item's Tag. The
            // show-sequence list is passed with no entries.
            foreach (int index in uxSubEntityList.SelectedIndices)
            {
                dialogList.Add((UIDialogEntity)uxSubEntityList.Items[index].Tag);
            }
            List<ShowSequenceEntity> showSeqList = new List<ShowSequenceEntity>();
            ImportExportUIDialogs.ExportDialogsToFile(dialogList, showSeqList, _editingEntity.ProjectData, saveDlg.FileName);           
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Uses the first selected item. It saves that dialog's 200-pixel thumbnail next to an
            // image drawn by the open designer at the dialog's size converted from dialog units to
            // pixels.
            UIDialogEntity dlg = (UIDialogEntity)uxSubEntityList.SelectedItems[0].Tag;
            Size size = WinAPIHelper.Measure.DialogUnitsToPixels(dlg.Size);
            Image i1 = dlg.ThumbnailImage200;
            i1.Save("C:\\test Ohne DialogDesigner width200.png", System.Drawing.Imaging.ImageFormat.Png);
            Image i2 = ((UIDialogDesignerSubsection)_currentSubSection).uxUIDesigner.uiDesignerDialog.GetThumbnailImage(size);
            i2.Save("C:\\test Mit DialogDesigner.png", System.Drawing.Imaging.ImageFormat.Png);
        }

        private void updateAllIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateThumbnails();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container also owns the ImageList created in the entity constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // a section that is gone must not hear of its dialog's thumbnails any more
            if (disposing && _currentSubEntity is UIDialogEntityBase)
                ((UIDialogEntityBase)_currentSubEntity).ThumbnailUpdated -= _UpdateThumbnailInSubEntityList;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restyles the base class's list, splitter and sub-section panel, builds the toolbar and
        /// the menu, and wires their click handlers. The Grid button and the separator before it
        /// start hidden. The background worker's two events are wired here, linking
        /// UpdateThumbnails to the list reload.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAddDialog = new System.Windows.Forms.ToolStripDropDownButton();
            this.uxRemoveS = new System.Windows.Forms.ToolStripButton();
            this.uxSepDlg = new System.Windows.Forms.ToolStripSeparator();
            this.uxTestDlg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxToolGrid = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.uxFilter = new System.Windows.Forms.ToolStripTextBox();
            this.uxAdvMenu = new System.Windows.Forms.MenuStrip();
            this.importFromWiXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromSCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToSCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testPreviewImageCtestpngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAllIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxBgWorkerUpdateThumbnails = new System.ComponentModel.BackgroundWorker();
            this.uxMainSectionP.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.uxAdvMenu.SuspendLayout();
            this.SuspendLayout();

            this.uxSubEntityList.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSubEntityList.Size = new System.Drawing.Size(523, 96);
            this.uxSubEntityList.View = System.Windows.Forms.View.LargeIcon;

            this.uxSplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSplit.Location = new System.Drawing.Point(5, 101);
            this.uxSplit.Size = new System.Drawing.Size(523, 7);
            this.uxSplit.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Height;

            this.uxSubSectionPanel.Location = new System.Drawing.Point(5, 108);
            this.uxSubSectionPanel.Size = new System.Drawing.Size(523, 287);

            this.uxMainSectionP.AutoScrollMargin = new System.Drawing.Size(0, 50);
            this.uxMainSectionP.AutoScrollMinSize = new System.Drawing.Size(400, 350);
            this.uxMainSectionP.Location = new System.Drawing.Point(0, 79);
            this.uxMainSectionP.Size = new System.Drawing.Size(550, 328);

            this.uxToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddDialog,
            this.uxRemoveS,
            this.uxSepDlg,
            this.uxTestDlg,
            this.toolStripSeparator2,
            this.uxToolGrid,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.uxFilter});
            this.uxToolbar.Location = new System.Drawing.Point(0, 48);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(550, 31);
            this.uxToolbar.TabIndex = 71;
            this.uxToolbar.Text = "uxToolbar";

            this.uxAddDialog.Image = global::Jalsavik.Shape.Properties.Resources.Add24;
            this.uxAddDialog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddDialog.Name = "uxAddDialog";
            this.uxAddDialog.Size = new System.Drawing.Size(94, 28);
            this.uxAddDialog.Text = "Add dialog";
            this.uxAddDialog.Click += new System.EventHandler(this.uxAddDialog_Click);

            this.uxRemoveS.Image = global::Jalsavik.Shape.Properties.Resources.Remove24;
            this.uxRemoveS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemoveS.Name = "uxRemoveS";
            this.uxRemoveS.Size = new System.Drawing.Size(74, 28);
            this.uxRemoveS.Text = "Remove";
            this.uxRemoveS.Click += new System.EventHandler(this.uxRemoveS_Click);

            this.uxSepDlg.Name = "uxSepDlg";
            this.uxSepDlg.Size = new System.Drawing.Size(6, 31);

            this.uxTestDlg.Image = global::Jalsavik.Shape.Properties.Resources.Ok24;
            this.uxTestDlg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxTestDlg.Name = "uxTestDlg";
            this.uxTestDlg.Size = new System.Drawing.Size(87, 28);
            this.uxTestDlg.Text = "Test dialog";
            this.uxTestDlg.Click += new System.EventHandler(this.uxTestDlg_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            this.toolStripSeparator2.Visible = false;

            this.uxToolGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxToolGrid.Name = "uxToolGrid";
            this.uxToolGrid.Size = new System.Drawing.Size(42, 28);
            this.uxToolGrid.Text = "Grid";
            this.uxToolGrid.Visible = false;
            this.uxToolGrid.Click += new System.EventHandler(this.uxToolGrid_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);

            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(31, 28);
            this.toolStripLabel1.Text = "Find:";

            this.uxFilter.Name = "uxFilter";
            this.uxFilter.Size = new System.Drawing.Size(121, 31);
            this.uxFilter.TextChanged += new System.EventHandler(this.uxFilter_TextChanged);

            this.uxAdvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importFromWiXToolStripMenuItem,
            this.importFromSCToolStripMenuItem,
            this.exportToSCToolStripMenuItem,
            this.testPreviewImageCtestpngToolStripMenuItem,
            this.updateAllIconsToolStripMenuItem});
            this.uxAdvMenu.Location = new System.Drawing.Point(0, 24);
            this.uxAdvMenu.Name = "uxAdvMenu";
            this.uxAdvMenu.Size = new System.Drawing.Size(550, 24);
            this.uxAdvMenu.TabIndex = 75;
            this.uxAdvMenu.Text = "menuStrip1";

            this.importFromWiXToolStripMenuItem.Name = "importFromWiXToolStripMenuItem";
            this.importFromWiXToolStripMenuItem.Size = new System.Drawing.Size(97, 20);
            this.importFromWiXToolStripMenuItem.Text = "Import from WiX";
            this.importFromWiXToolStripMenuItem.Click += new System.EventHandler(this.uxImport_Click);

            this.importFromSCToolStripMenuItem.Name = "importFromSCToolStripMenuItem";
            this.importFromSCToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.importFromSCToolStripMenuItem.Text = "Import from SC";
            this.importFromSCToolStripMenuItem.Click += new System.EventHandler(this.uxImportSC_Click);

            this.exportToSCToolStripMenuItem.Name = "exportToSCToolStripMenuItem";
            this.exportToSCToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.exportToSCToolStripMenuItem.Text = "Export to SC";
            this.exportToSCToolStripMenuItem.Click += new System.EventHandler(this.uxExportSC_Click);

            this.testPreviewImageCtestpngToolStripMenuItem.Name = "testPreviewImageCtestpngToolStripMenuItem";
            this.testPreviewImageCtestpngToolStripMenuItem.Size = new System.Drawing.Size(209, 20);
            this.testPreviewImageCtestpngToolStripMenuItem.Text = "Create Thumbnail() image (C:\\test.png)";
            this.testPreviewImageCtestpngToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton1_Click);

            this.updateAllIconsToolStripMenuItem.Name = "updateAllIconsToolStripMenuItem";
            this.updateAllIconsToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
            this.updateAllIconsToolStripMenuItem.Text = "Update all icons";
            this.updateAllIconsToolStripMenuItem.Click += new System.EventHandler(this.updateAllIconsToolStripMenuItem_Click);

            this.uxBgWorkerUpdateThumbnails.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxBgWorkerUpdateThumbnails_DoWork);
            this.uxBgWorkerUpdateThumbnails.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uxBgWorkerUpdateThumbnails_RunWorkerCompleted);

            this.Controls.Add(this.uxToolbar);
            this.Controls.Add(this.uxAdvMenu);
            this.Name = "UIDialogsSection";
            this.Size = new System.Drawing.Size(550, 407);
            this.Controls.SetChildIndex(this.uxAdvMenu, 0);
            this.Controls.SetChildIndex(this.uxToolbar, 0);
            this.Controls.SetChildIndex(this.uxMainSectionP, 0);
            this.uxMainSectionP.ResumeLayout(false);
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.uxAdvMenu.ResumeLayout(false);
            this.uxAdvMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
