/*
 * Settings section that edits a UI control's Text through one text box. Load copies the control's
 * text into the box. Save issues an attribute-change command through the command controller,
 * labelled with the modify-attribute string and the new text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
namespace Jalsavik.Shape.Ide
{
    class UISettingsText : UISettingsBase
    {
        private IContainer components;
        private ShapeTextBox uxText;

        public UISettingsText(UIControlEntity ctrl, Context context) : base(ctrl, context)
        {
            InitializeComponent();
        }
        public override void ActivateSection()
        {
            base.ActivateSection();
            // Attached on activation and removed on deactivation, so a hidden section does not
            // react to edits; unpaired activations add duplicate handlers.
            uxText.Validated += _OnValidated;
        }
        public override void DeactivateSection()
        {
            uxText.Validated -= _OnValidated;
            base.DeactivateSection();
        }
        public new UIControlEntity _entity { get { return (UIControlEntity)_editingEntity; } }
        protected override void _Load()
        {
            base._Load();
            uxText.Text = _entity.Text;
        }
        protected override void _Save()
        {
            base._Save();
            // A command is issued only when the text actually changed, so saving an untouched
            // section executes nothing.
            if (_entity.Text != uxText.Text)
            {
                // Only the Text key is sent, so the command changes no other attribute of the
                // control.
                Dictionary<string, object> Attributes = new Dictionary<string, object>();
                Attributes.Add("Text", uxText.Text);
                CommandController.ExecuteCommand(new ChangeUIControlAttributesCommand(_entity, Attributes, new LocString(
                    "Commands.UI.Modify.Attribute", uxText.Text), SectionContext)
                );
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
            this.uxText = new ShapeTextBox();
            this.uxSettingsP.Panel.SuspendLayout();
            this.uxSettingsP.SuspendLayout();
            ((ISupportInitialize)(this.uxText)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSettingsP
            // 
            this.uxSettingsP.Panel.Controls.Add(this.uxText);
            this.uxSettingsP.Panel.Size = new Size(298, 32);
            this.uxSettingsP.Size = new Size(300, 55);
            // 
            // uxText
            // 
            this.uxText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxText.Location = new Point(10, 8);
            this.uxText.Margin = new Padding(0);
            this.uxText.Name = "uxText";
            this.uxText.Size = new Size(280, 21);
            this.uxText.TabIndex = 0;
            // 
            // UISettingsText
            // 
            this.Name = "UISettingsText";
            this.uxSettingsP.Panel.ResumeLayout(false);
            this.uxSettingsP.ResumeLayout(false);
            this.uxSettingsP.PerformLayout();
            ((ISupportInitialize)(this.uxText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
