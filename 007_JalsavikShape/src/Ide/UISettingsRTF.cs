/*
 * Settings section for a rich-text resource that shows a read-only preview above the inherited
 * open button. On load it reads the resource data into the preview as RTF.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
namespace Jalsavik.Shape.Ide
{
    class UISettingsRTF : UISettingsResourceBase
    {
        private IContainer components;
        private Jalsavik.Controls.RichTextBoxEx uxRTFPreview;

        public UISettingsRTF(UIControlEntity ctrl, Context context) : base(ctrl, context)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Casts the base's resource entity, so it is only valid when the control's resource is an
        /// RTF resource.
        /// </summary>
        private RTFResourceEntity _entity
        {
            get
            {
                return (RTFResourceEntity)_resEntityBase;
            }
        }
        protected override void _Load()
        {
            base._Load();
            try
            {
                uxRTFPreview.LoadFile(_entity.GetResourceData(), RichTextBoxStreamType.RichText);
            }
            catch
            {
                uxRTFPreview.Text = "Unable to load RTF from resource / file.";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxRTFPreview = new Jalsavik.Controls.RichTextBoxEx();
            this.uxSettingsP.Panel.SuspendLayout();
            this.uxSettingsP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOpen
            // 
            this.uxOpen.Location = new Point(8, 105);
            this.uxOpen.TabIndex = 1;
            // 
            // uxSettingsP
            // 
            this.uxSettingsP.Panel.Controls.Add(this.uxRTFPreview);
            this.uxSettingsP.Panel.Size = new Size(298, 134);
            this.uxSettingsP.Size = new Size(300, 157);
            // 
            // uxRTFPreview
            // 
            this.uxRTFPreview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxRTFPreview.BackColor = SystemColors.Window;
            this.uxRTFPreview.ExtendRichTextBoxEx = false;
            this.uxRTFPreview.Location = new Point(8, 12);
            this.uxRTFPreview.Multiline = true;
            this.uxRTFPreview.Name = "uxRTFPreview";
            this.uxRTFPreview.ReadOnly = true;
            this.uxRTFPreview.ScrollBars = RichTextBoxScrollBars.Both;
            this.uxRTFPreview.ShortcutsEnabled = false;
            this.uxRTFPreview.Size = new Size(284, 90);
            this.uxRTFPreview.TabIndex = 0;
            // 
            // UISettingsRTF
            // 
            this.Name = "UISettingsRTF";
            this.uxSettingsP.Panel.ResumeLayout(false);
            this.uxSettingsP.Panel.PerformLayout();
            this.uxSettingsP.ResumeLayout(false);
            this.uxSettingsP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
