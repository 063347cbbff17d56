/*
 * Edits the name of one verb of a file extension in a single text box. The Validated handler is
 * attached only while the section is active. On save the text is checked against the extension's
 * other verbs and for emptiness or a backslash; a rejected text is reset to the stored verb, and a
 * valid one is stored through ChangeBoxed.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>A verb of a file extension (e.g. "open"). Its name must be given, hold no backslash and be new for the extension.</summary>
    internal class VerbSubsection : EntitySectionBase
    {
        private IyPanel uxVerbP;
        private Label uxVerbL;
        private ShapeTextBox uxVerb;

        public VerbSubsection(VerbEntity entity, Context context)
            : base(entity, "/reference/advanced/filetypes", context)
        {
            uxVerbP = new IyPanel() { Name = "uxVerbP", Text = "Verb", Dock = DockStyle.Top };
            uxVerbL = new Label() { AutoSize = true, Location = new Point(10, 10), Text = "Verb:" };
            // The pattern needs at least one character and no backslash: "open" passes, "a\b" does
            // not.
            uxVerb = new ShapeTextBox() { Name = "uxVerb", Location = new Point(80, 7), Size = new Size(150, 21), RegexUse = true, RegexPattern = @"^[^\\]+$" };
            uxVerbP.Panel.Controls.Add(uxVerb);
            uxVerbP.Panel.Controls.Add(uxVerbL);
            Controls.Add(uxVerbP);
        }

        private VerbEntity _verb
        {
            get { return (VerbEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // The handler is attached on activation and removed on deactivation, so a section that
            // is not active does not react to validation.
            uxVerb.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxVerb.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            uxVerb.Text = _verb.Verb.Value;
        }

        protected override void _Save()
        {
            // Sibling verbs are read from the parent, which is cast to ExtensionEntity.
            ExtensionEntity extension = (ExtensionEntity)_verb.ParentEntity;
            foreach (VerbEntity other in extension.SubEntities)
            {
                // Names are compared without case, so "Open" clashes with another verb's "open"
                // and the box goes back to the stored name.
                if (other != _verb && string.Equals(other.Verb.Value, uxVerb.Text, System.StringComparison.OrdinalIgnoreCase))
                {
                    uxVerb.Text = _verb.Verb.Value;
                    return;
                }
            }
            // Checked again here, because the text box's pattern does not keep the text from
            // reaching save.
            if (uxVerb.Text.Length == 0 || uxVerb.Text.Contains("\\"))
            {
                uxVerb.Text = _verb.Verb.Value;
                return;
            }
            // The change is a command with its own undo label, and its context is named after the
            // text box.
            _verb.Verb.ChangeBoxed("Commands.FileExt.Modify.Verb", uxVerb.Text, SectionContext.NewSubContext(uxVerb.Name));
        }
    }
}
