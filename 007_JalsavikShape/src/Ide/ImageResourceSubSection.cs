/*
 * An editor panel for an image resource that shows a preview of the entity's image and lets the
 * user set its static data. On load it fills the preview and sizes the preview panel. A file is
 * accepted only if the analyzer recognizes it as an image of a known format. Static data picked
 * from a PE file is queued as commands and run as one named list, while a directly chosen file
 * goes to the base import routine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Design;

using Jalsavik.Project;
using Jalsavik.FileAnalyzerNS;
using Jalsavik.Shape.Project;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    internal class ImageResourceSubSection : ResourceBaseSubSection
    {
        IContainer components;

        public IyPanel uxPreviewP;
        protected PictureBox uxPreview;


        public ImageResourceSubSection(ImageResourceEntity entity, Context context)
            : base(entity, context)
        {
            InitializeComponent();
        }

        protected ImageResourceEntity _entity { get { return (ImageResourceEntity)_editingEntity; } }

        protected override void _Load()
        {
            base._Load();
            Image preview = _entity.GetPreviewImage(Size.Empty);
            uxPreview.Image = preview == null ? null : preview;
            // The PictureBox auto-sizes to the image, so the panel height follows it, capped at
            // 150 plus the padding. For example, a 200 pixel tall image with padding 5 and 5 gives
            // a height of 160.
            uxPreviewP.Height =
                Math.Min(uxPreview.Height, 150) + uxPreviewP.Padding.Top + uxPreviewP.Padding.Bottom;
        }


        /// <summary>
        /// Returns true if the passed filename is a valid image file
        /// </summary>
        protected override bool IsValidFileSelected(string filename)
        {
            if (File.Exists(filename))
            {
                ImageFileTypeBase type = FileAnalyzer.Analyze(filename) as ImageFileTypeBase;
                // The analyzer result must be an image file type and also have a known format.
                // Anything else is rejected.
                return (type != null && type.ImageFileType != ImageFileFormat.Unknown);
            }
            return false;
        }


        #region event handlers

        #region uxSelectStatic
        protected override void uxSelectStatic_Click(object sender, EventArgs e)
        {
            PEFileIconSelectorForm dlg = new PEFileIconSelectorForm(null, _entity.ResourceFileExtensionFilter);
            dlg.FinishedDirect += new PEFileIconSelectorForm.FinishedDirectHandler(dlg_FinishedDirect);
            dlg.FinishedFromPE += new PEFileIconSelectorForm.FinishedFromPEHandler(dlg_FinishedFromPE);
            // The dialog is modal, and its result arrives through whichever of the two events it
            // raises.
            dlg.ShowDialog(this);
        }

        void dlg_FinishedFromPE(byte[] data)
        {
            CommandController.AddCommandToList(new ChangeBoxedValueCommand<byte[]>(
                _entity.StaticResourceData, data, "set static", uxSelectStatic.Name));
            // The dynamic source is cleared only when it is set, so no empty command is queued.
            // Both commands then run together under one label naming the resource.
            if (_entity.DynamicSourcefile.Value != "")
            {
                CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(
                    _entity.DynamicSourcefile, "", "set dynamic to empty", uxSelectStatic.Name));
            }
            CommandController.ExecuteCommandList(new LocString(
                "Commands.Resources.Modify.StaticData",
                _entity.ResourceName.Value));
        }

        void dlg_FinishedDirect(string filename)
        {
            _ImportStaticFromFile(filename);
        }

        #endregion uxSelectStatic

        #endregion event handlers

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never creates components, so it may be null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.uxPreviewP = new Jalsavik.Controls.IyPanel();
            this.uxPreview = new System.Windows.Forms.PictureBox();
            this.uxResNameP.SuspendLayout();
            this.uxResDataP.Panel.SuspendLayout();
            this.uxResDataP.SuspendLayout();
            this.uxPreviewP.Panel.SuspendLayout();
            this.uxPreviewP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // uxResNameP
            // 
            this.uxResNameP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxResNameP.Panel.Size = new System.Drawing.Size(398, 34);
            this.uxResNameP.Size = new System.Drawing.Size(400, 57);
            // 
            // uxResDataP
            // 
            this.uxResDataP.Location = new System.Drawing.Point(0, 81);
            this.uxResDataP.Panel.Controls.Add(this.uxPreviewP);
            this.uxResDataP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxResDataP.Panel.Size = new System.Drawing.Size(398, 221);
            this.uxResDataP.Size = new System.Drawing.Size(400, 244);
            this.uxResDataP.UserCanFoldaway = true;
            // 
            // uxPreviewP
            // 
            this.uxPreviewP.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.uxPreviewP.DrawBorder = false;
            this.uxPreviewP.ExpandedMinimumSize = new System.Drawing.Size(110, 75);
            this.uxPreviewP.InitiallyExpanded = false;
            this.uxPreviewP.Location = new System.Drawing.Point(11, 139);
            this.uxPreviewP.Name = "uxPreviewP";
            // 
            // uxPreviewP.Panel
            // 
            this.uxPreviewP.Panel.Controls.Add(this.uxPreview);
            this.uxPreviewP.Panel.Location = new System.Drawing.Point(0, 20);
            this.uxPreviewP.Panel.Size = new System.Drawing.Size(372, 55);
            this.uxPreviewP.Size = new System.Drawing.Size(372, 77);
            this.uxPreviewP.TabIndex = 6;
            this.uxPreviewP.Text = "Image Preview";
            this.uxPreviewP.UserCanFoldaway = true;
            // 
            // uxPreview
            // 
            this.uxPreview.Location = new System.Drawing.Point(0, 3);
            this.uxPreview.Name = "uxPreview";
            this.uxPreview.Size = new System.Drawing.Size(15, 15);
            this.uxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.uxPreview.TabIndex = 2;
            this.uxPreview.TabStop = false;
            // 
            // ImageResourceSubSection
            // 
            this.Name = "ImageResourceSubSection";
            this.Size = new System.Drawing.Size(400, 560);
            this.uxResNameP.ResumeLayout(false);
            this.uxResNameP.PerformLayout();
            this.uxResDataP.Panel.ResumeLayout(false);
            this.uxResDataP.Panel.PerformLayout();
            this.uxResDataP.ResumeLayout(false);
            this.uxResDataP.PerformLayout();
            this.uxPreviewP.Panel.ResumeLayout(false);
            this.uxPreviewP.Panel.PerformLayout();
            this.uxPreviewP.ResumeLayout(false);
            this.uxPreviewP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
