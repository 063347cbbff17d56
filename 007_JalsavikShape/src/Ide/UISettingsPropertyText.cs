/*
 * Settings section that edits a property's default value through a single localizable text box
 * with a help button beside it. Loading binds the box to the boxed default value. Saving passes
 * the box text to a change helper under the modify-attribute command label. Edits raise validation
 * only while the section is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;
namespace Jalsavik.Shape.Ide
{
    class UISettingsPropertyText : UISettingsBase
    {
        private IContainer components;
        private ShapeTextBox uxText;
        private HelpButton helpButton8;

        public UISettingsPropertyText(PropertyEntity prop, Context c) : base(prop, c)
        {
            InitializeComponent();
        }
        public override void ActivateSection()
        {
            base.ActivateSection();
            // Attached here and detached in DeactivateSection; activations must stay paired with
            // deactivations, since each extra subscription makes the handler run once more.
            uxText.Validated += _OnValidated;
        }
        public override void DeactivateSection()
        {
            uxText.Validated -= _OnValidated;
            base.DeactivateSection();
        }
        /// <summary>
        /// Hides the base _entity with a PropertyEntity-typed view; the cast throws if the editing
        /// entity is of another kind.
        /// </summary>
        public new PropertyEntity _entity { get { return (PropertyEntity)_editingEntity; } }
        protected override void _Load()
        {
            base._Load();
            uxText.SetLocBoxed(_entity.DefaultValue.Value, _entity.DefaultValue,
                new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
        }
        protected override void _Save()
        {
            base._Save();
            // The control name is passed along with the new text, so the change can be tied back
            // to this box.
            ChangeBoxedHelper.ChangeBoxed("Commands.UI.Modify.Attribute", _entity.DefaultValue, uxText.Text,
                uxText.Name);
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
            this.helpButton8 = new HelpButton();
            this.uxSettingsP.SuspendLayout();
            ((ISupportInitialize)(this.uxText)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSettingsP
            // 
            this.uxSettingsP.Panel.Controls.Add(this.helpButton8);
            this.uxSettingsP.Panel.Controls.Add(this.uxText);
            this.uxSettingsP.Size = new Size(300, 64);
            // 
            // uxText
            // 
            this.uxText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxText.Location = new Point(10, 30);
            this.uxText.Margin = new Padding(0);
            this.uxText.Name = "uxText";
            this.uxText.Size = new Size(255, 21);
            this.uxText.TabIndex = 1;
            // 
            // helpButton8
            // 
            this.helpButton8.AssociatedControl = this.uxText;
            this.helpButton8.Location = new Point(268, 30);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new Size(22, 22);
            this.helpButton8.TabIndex = 12;
            // 
            // UISettingsPropertyText
            // 
            this.Name = "UISettingsPropertyText";
            this.uxSettingsP.ResumeLayout(false);
            ((ISupportInitialize)(this.uxText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
