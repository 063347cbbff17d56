/*
 * Edits a resource's name and lets the user replace its data with the bytes of a chosen file. The
 * constructor builds two top-docked panels by hand. The name box is bound through _Load and _Save,
 * and its Validated handler is attached only between ActivateSection and DeactivateSection. The
 * data button opens a file dialog filtered by the resource's own extension filter, and
 * _ImportStaticFromFile turns the chosen file into queued commands that run as one list.
 * Subclasses can override IsValidFileSelected and the click handler, and they reuse the protected
 * panels and controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Editor of one resource: its name (<see cref="uxResNameP"/>) and its data (<see cref="uxResDataP"/>),
    /// which <see cref="uxSelectStatic"/> loads from a file into the project.
    /// </summary>
    internal class ResourceBaseSubSection : EntitySectionBase
    {
        protected IyPanel uxResNameP;
        protected IyPanel uxResDataP;
        protected Button uxSelectStatic;
        protected ShapeTextBox uxResName;
        private Label uxResNameL;

        public ResourceBaseSubSection(ResourceEntityBase entity, Context context)
            : base(entity, "", context)
        {
            uxResNameP = new IyPanel();
            uxResDataP = new IyPanel();
            uxSelectStatic = new Button();
            uxResName = new ShapeTextBox();
            uxResNameL = new Label();
            // Layout is suspended for both panels and the section while they are filled; all three
            // are resumed at the end of the constructor.
            uxResNameP.SuspendLayout();
            uxResDataP.SuspendLayout();
            SuspendLayout();

            uxResNameL.AutoSize = true;
            uxResNameL.Location = new Point(10, 10);
            uxResNameL.Text = "Name:";
            uxResName.Name = "uxResName";
            uxResName.Location = new Point(110, 7);
            uxResName.Size = new Size(250, 21);
            uxResName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uxResName.RegexUse = true;
            // "^.+$" needs at least one character, so an empty name does not match.
            uxResName.RegexPattern = "^.+$";
            uxResNameP.Name = "uxResNameP";
            uxResNameP.Text = "Resource";
            uxResNameP.Dock = DockStyle.Top;
            uxResNameP.Panel.Controls.Add(uxResName);
            uxResNameP.Panel.Controls.Add(uxResNameL);

            uxSelectStatic.Name = "uxSelectStatic";
            uxSelectStatic.AutoSize = true;
            uxSelectStatic.Location = new Point(10, 10);
            uxSelectStatic.Text = new LocString("ResourceSection.SelectFile");
            uxSelectStatic.Click += new EventHandler(uxSelectStatic_Click);
            uxResDataP.Name = "uxResDataP";
            uxResDataP.Text = "Data";
            uxResDataP.Dock = DockStyle.Top;
            uxResDataP.Panel.Controls.Add(uxSelectStatic);

            // Both panels dock to the top, and the later-added name panel docks first, so it sits
            // above the data panel.
            Controls.Add(uxResDataP);
            Controls.Add(uxResNameP);
            AutoScroll = true;
            uxResNameP.ResumeLayout(false);
            uxResDataP.ResumeLayout(false);
            ResumeLayout(false);
        }

        private ResourceEntityBase _resource
        {
            get { return (ResourceEntityBase)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxResName.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxResName.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            uxResName.Text = _resource.ResourceName.Value;
        }

        protected override void _Save()
        {
            // Unlike the file import, the context here is just the text box's name.
            ChangeBoxedHelper.ChangeBoxed("Commands.Resources.Modify.Name", _resource.ResourceName, uxResName.Text, uxResName.Name);
        }

        /// <summary>Whether a chosen file can be loaded into the resource.</summary>
        protected virtual bool IsValidFileSelected(string filename)
        {
            // The base check only requires that the file exists; subclasses can narrow it to
            // particular file kinds.
            return File.Exists(filename);
        }

        protected virtual void uxSelectStatic_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = _resource.ResourceFileExtensionFilter;
                // Cancelling the dialog leaves the resource untouched.
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    _ImportStaticFromFile(dialog.FileName);
            }
        }

        /// <summary>Stores the file's content in the resource (clearing a dynamic source) as one undo step; refuses an unsuitable file.</summary>
        protected void _ImportStaticFromFile(string filename)
        {
            if (!IsValidFileSelected(filename))
            {
                // An unsuitable file only produces a warning naming it, and no command is queued.
                MessageBox.Show(FindForm(), new LocString("ResourceSection.InvalidFile", filename), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The whole file is read into memory and becomes the new static data.
            CommandController.AddCommandToList(new ChangeBoxedValueCommand<byte[]>(_resource.StaticResourceData, File.ReadAllBytes(filename),
                "set static", SectionContext.NewSubContext(uxSelectStatic.Name)));
            // The dynamic source is cleared only when it is set, so an unchanged value adds no
            // command. Both changes run in one ExecuteCommandList call, so a single undo restores
            // both.
            if (_resource.DynamicSourcefile.Value != "")
                CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_resource.DynamicSourcefile, "",
                    "set dynamic to empty", SectionContext.NewSubContext(uxSelectStatic.Name)));
            CommandController.ExecuteCommandList(new LocString("Commands.Resources.Modify.StaticData", _resource.ResourceName.Value));
        }
    }
}
