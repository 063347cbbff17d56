/*
 * Adds a top-docked "Internet Shortcut" panel with a URL text box to the file sub-section the base
 * builds for the same entity. It fills the box from the entity's Url after the base load and
 * writes it back through ChangeBoxed when the box is validated while the section is active.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>An internet shortcut (.url file): its address, below the component settings.</summary>
    internal class InternetShortcutSubSection : FileBaseSubSection
    {
        private IyPanel uxUrlP;
        private Label uxUrlL;
        private TextBox uxUrl;

        public InternetShortcutSubSection(InternetShortcutEntity entity, Context context)
            : base(entity, context)
        {
            uxUrlP = new IyPanel();
            uxUrlL = new Label();
            uxUrl = new TextBox();
            uxUrlL.AutoSize = true;
            uxUrlL.Location = new Point(10, 12);
            uxUrlL.Text = "URL:";
            uxUrl.Name = "uxUrl";
            uxUrl.Location = new Point(110, 9);
            uxUrl.Size = new Size(300, 21);
            // Anchored left and right, so the text box widens with the panel.
            uxUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uxUrlP.Name = "uxUrlP";
            uxUrlP.Text = "Internet Shortcut";
            uxUrlP.Dock = DockStyle.Top;
            uxUrlP.Size = new Size(420, 70);
            uxUrlP.Panel.Controls.AddRange(new Control[] { uxUrlL, uxUrl });
            Controls.Add(uxUrlP);
        }

        private InternetShortcutEntity _entity { get { return (InternetShortcutEntity)_editingEntity; } }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Hooked after base activation and unhooked before base deactivation, mirroring the
            // order.
            uxUrl.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxUrl.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            // The base loads the inherited fields first.
            base._Load();
            uxUrl.Text = _entity.Url.Value;
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.Url", _entity.Url, uxUrl.Text, SectionContext.NewSubContext(uxUrl.Name));
        }
    }
}
