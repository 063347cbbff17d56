using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Base of the settings panels of a dialog control (or property): one panel <see cref="uxSettingsP"/> at the top.</summary>
    internal class UISettingsBase : EntitySectionBase
    {
        protected IyPanel uxSettingsP;

        public UISettingsBase(EntityBase entity, Context context)
            : base(entity, "/reference/setupdesign/dialogeditor", context)
        {
            uxSettingsP = new IyPanel();
            uxSettingsP.SuspendLayout();
            SuspendLayout();
            uxSettingsP.Name = "uxSettingsP";
            uxSettingsP.Dock = DockStyle.Top;
            uxSettingsP.Text = "Settings";
            uxSettingsP.Size = new Size(300, 100);
            Controls.Add(uxSettingsP);
            AutoScroll = true;
            uxSettingsP.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>The entity edited (the derived panels hide it with their own type).</summary>
        public EntityBase _entity
        {
            get { return _editingEntity; }
        }

        protected override void _Load()
        {
        }

        protected override void _Save()
        {
        }
    }
}
