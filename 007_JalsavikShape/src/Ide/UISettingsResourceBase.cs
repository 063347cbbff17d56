/*
 * Base page for controls that show a resource: on each load it looks through the project's
 * resources for one of _ResourceType whose element name equals the control's text. The open button
 * either replaces an existing resource's bytes with a file's bytes or creates a resource from the
 * file and points the control's text at it. All changes go through commands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Settings panel of a control showing a resource (RTF text, an image): the resource of <see cref="_ResourceType"/>
    /// named by the control's text is <see cref="_resEntityBase"/>; <see cref="uxOpen"/> loads a file into it (creating it when missing).
    /// </summary>
    internal class UISettingsResourceBase : UISettingsBase
    {
        protected Button uxOpen;
        /// <summary>
        /// Null when no resource of the page's type is named by the control's text.
        /// </summary>
        protected ResourceEntityBase _resEntityBase;

        public UISettingsResourceBase(UIControlEntity control, Context context)
            : base(control, context)
        {
            // The button is built in the base constructor, which runs before a derived page's
            // InitializeComponent, so derived pages can position it.
            uxOpen = new Button();
            uxOpen.Name = "uxOpen";
            uxOpen.AutoSize = true;
            uxOpen.Text = new LocString("UISettings.OpenFile");
            uxOpen.Click += new EventHandler(uxOpen_Click);
            uxSettingsP.Panel.Controls.Add(uxOpen);
        }

        private UIControlEntity _control
        {
            get { return (UIControlEntity)_editingEntity; }
        }

        /// <summary>The kind of resource the page shows and makes.</summary>
        protected virtual Type _ResourceType
        {
            // RTF by default; the image page overrides this.
            get { return typeof(RTFResourceEntity); }
        }

        protected override void _Load()
        {
            base._Load();
            // Reset on every load so a renamed or removed resource does not stay selected; if
            // several resources match, the loop keeps the last.
            _resEntityBase = null;
            foreach (EntityBase e in _control.ProjectData.Resources.SubEntitiesAsBase)
                if (_ResourceType.IsInstanceOfType(e) && e.ElementName == _control.Text)
                    _resEntityBase = (ResourceEntityBase)e;
        }

        private void uxOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The file filter follows the page's resource type.
                dialog.Filter = ResourceSelectorControl.FileFilter(_ResourceType);
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                // An existing resource only gets new data bytes in one command; the control's text
                // stays the same.
                if (_resEntityBase != null)
                {
                    CommandController.ExecuteCommand(new ChangeBoxedValueCommand<byte[]>(_resEntityBase.StaticResourceData,
                        System.IO.File.ReadAllBytes(dialog.FileName), new LocString("Commands.Resources.Modify.StaticData", _resEntityBase.ResourceName.Value),
                        SectionContext.NewSubContext(uxOpen.Name)));
                    return;
                }
                // Without a matching resource, one of _ResourceType is made from the file in the
                // project's resources, and the control's text is then set to its name.
                ResourceEntityBase created = (ResourceEntityBase)ResourceSelectorControl.ParseResourceSelectorResult(new ResourceSelectorResultFile(dialog.FileName),
                    _control.ProjectData.Resources, _ResourceType, null);
                _ChangeText(created.ResourceName.Value, uxOpen.Name);
            }
        }

        /// <summary>Names another resource in the control's text (a command).</summary>
        protected void _ChangeText(string text, string contextName)
        {
            // Only the Text attribute is sent, and the undo label carries the new text.
            Dictionary<string, object> attributes = new Dictionary<string, object>();
            attributes.Add("Text", text);
            CommandController.ExecuteCommand(new ChangeUIControlAttributesCommand(_control, attributes,
                new LocString("Commands.UI.Modify.Attribute", text), SectionContext.NewSubContext(contextName)));
        }
    }
}
