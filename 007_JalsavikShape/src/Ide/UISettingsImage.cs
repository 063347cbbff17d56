/*
 * Image editor page for a Bitmap control: the base class finds the image resource named by the
 * control's text, and this page shows it in the selector and as a preview. Choosing another image
 * in the selector changes the control's text through a command, and the page shows the new image
 * when it is loaded again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The image of a Bitmap control (Image and GlobalImage settings): one of the project's images, chosen in the
    /// list, or one loaded with the inherited open button; a preview shows it.
    /// </summary>
    class UISettingsImage : UISettingsResourceBase
    {
        private IContainer components;
        private ResourceSelectorComboBox uxImage;
        private PictureBox uxPreview;

        public UISettingsImage(UIControlEntity ctrl, Context context) : base(ctrl, context)
        {
            InitializeComponent();
            // The selector lists only the project's image resources.
            uxImage.Init(typeof(ImageResourceEntity), ctrl.ProjectData);
            uxImage.ResourceSelectionCommited += new EventHandler(uxImage_ResourceSelectionCommited);
        }

        protected override Type _ResourceType
        {
            get { return typeof(ImageResourceEntity); }
        }

        protected override void _Load()
        {
            base._Load();
            uxImage.SelectedResource = _resEntityBase;
            // The old preview bitmap is disposed before it is replaced, so repeated loads do not
            // keep one bitmap each.
            if (uxPreview.Image != null)
                uxPreview.Image.Dispose();
            // No named image leaves the preview empty.
            uxPreview.Image = _resEntityBase == null ? null : ((ImageResourceEntity)_resEntityBase).GetPreviewImage(Size.Empty);
        }

        private void uxImage_ResourceSelectionCommited(object sender, EventArgs e)
        {
            ResourceEntityBase image = uxImage.SelectedResource as ResourceEntityBase;
            // Re-committing the image already shown issues no command. A selection that is not a
            // resource clears the control's text.
            if (!ReferenceEquals(image, _resEntityBase))
                _ChangeText(image == null ? "" : image.ResourceName.Value, uxImage.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inherited open button is moved to y = 135, below the 90-pixel preview that starts at
        /// y = 39.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxImage = new ResourceSelectorComboBox();
            this.uxPreview = new PictureBox();
            this.uxSettingsP.Panel.SuspendLayout();
            this.uxSettingsP.SuspendLayout();
            ((ISupportInitialize)(this.uxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // uxOpen
            // 
            this.uxOpen.Location = new Point(8, 135);
            this.uxOpen.TabIndex = 2;
            // 
            // uxSettingsP
            // 
            this.uxSettingsP.Panel.Controls.Add(this.uxImage);
            this.uxSettingsP.Panel.Controls.Add(this.uxPreview);
            this.uxSettingsP.Panel.Size = new Size(298, 164);
            this.uxSettingsP.Size = new Size(300, 187);
            // 
            // uxImage
            // 
            this.uxImage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxImage.Location = new Point(8, 12);
            this.uxImage.Name = "uxImage";
            this.uxImage.Size = new Size(284, 21);
            this.uxImage.TabIndex = 0;
            // 
            // uxPreview
            // 
            this.uxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxPreview.BorderStyle = BorderStyle.FixedSingle;
            this.uxPreview.Location = new Point(8, 39);
            this.uxPreview.Name = "uxPreview";
            this.uxPreview.Size = new Size(284, 90);
            this.uxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.uxPreview.TabIndex = 1;
            this.uxPreview.TabStop = false;
            // 
            // UISettingsImage
            // 
            this.Name = "UISettingsImage";
            this.Size = new Size(300, 190);
            this.uxSettingsP.Panel.ResumeLayout(false);
            this.uxSettingsP.ResumeLayout(false);
            this.uxSettingsP.PerformLayout();
            ((ISupportInitialize)(this.uxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
