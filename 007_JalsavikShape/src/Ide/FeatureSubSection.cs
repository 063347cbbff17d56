/*
 * Builds an editing panel for one feature, made of a header panel with a title label and a text
 * box, and moves the title between that box and the feature entity. The box's Validated event is
 * wired to _OnValidated only between ActivateSection and DeactivateSection. Loading gives the box
 * the title's value, its boxed property and a delete handler. Saving passes the text to
 * ChangeBoxedHelper under a sub-context named after the box.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Edits the feature selected in the features tree: its (localised) title.</summary>
    internal class FeatureSubSection : EntitySectionBase
    {
        private IyPanel uxFeatureP;
        private ShapeTextBox uxTitle;

        public FeatureSubSection(FeatureEntity feature, Context context)
            : base(feature, "/reference/installation/features", context)
        {
            uxFeatureP = new IyPanel();
            uxTitle = new ShapeTextBox();
            // Layout is suspended while the controls are created and placed, then resumed without
            // an immediate layout pass.
            uxFeatureP.SuspendLayout();
            SuspendLayout();
            uxTitle.Name = "uxTitle";
            uxTitle.Location = new Point(110, 10);
            uxTitle.Size = new Size(250, 21);
            uxTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uxFeatureP.Name = "uxFeatureP";
            uxFeatureP.Text = "Feature";
            uxFeatureP.HeaderImage = ShapeResources.Features32;
            uxFeatureP.Dock = DockStyle.Top;
            uxFeatureP.Size = new Size(380, 85);
            uxFeatureP.Panel.Controls.Add(new Label { Text = "Title:", AutoSize = true, Location = new Point(10, 13) });
            uxFeatureP.Panel.Controls.Add(uxTitle);
            Controls.Add(uxFeatureP);
            uxFeatureP.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The entity passed to the base constructor, viewed as a feature.
        /// </summary>
        private FeatureEntity _entity
        {
            get { return (FeatureEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Paired with the removal in DeactivateSection, so repeated activation does not stack
            // handlers as long as the two calls alternate.
            uxTitle.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxTitle.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        public override void FocusSection()
        {
            uxTitle.Focus();
        }

        protected override void _Load()
        {
            uxTitle.SetLocBoxed(_entity.Title.Value, _entity.Title, new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
        }

        protected override void _Save()
        {
            // The sub-context carries the box's name, so the change is tied to the control it came
            // from.
            ChangeBoxedHelper.ChangeBoxed("Commands.Features.Modify.Title", _entity.Title, uxTitle.Text, SectionContext.NewSubContext(uxTitle.Name));
        }
    }
}
