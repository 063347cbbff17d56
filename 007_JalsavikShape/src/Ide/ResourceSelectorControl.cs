/*
 * Shows a large-icon list of the project's resources of one type, with "from file" and cancel
 * buttons, and reports the user's choice as a ResourceSelectorResult through Finished without
 * changing the project. Init fills the list with a null entry at image index 0, followed by one
 * entry per matching resource, using previews for image resources. Clicking or activating an item,
 * choosing a file, pressing Cancel and pressing Escape all end in _Finish. The static
 * ParseResourceSelectorResult later maps a result to a value. It returns current, null, an
 * existing entity or a target file directly. For a file or a PE icon it creates a new resource of
 * the type with a unique name and adds it through a command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Lets the user pick a resource of one type: none, one of the project's resources, or a new one from
    /// a file; reports the choice through <see cref="Finished"/>. <see cref="ParseResourceSelectorResult"/>
    /// turns the choice into the resource (adding a new one to the project).
    /// </summary>
    internal class ResourceSelectorControl : UserControl
    {
        public delegate void FinishedHandler(ResourceSelectorControl sender, ResourceSelectorResult result);

        public event FinishedHandler Finished;

        private ListView uxList;
        private FlowLayoutPanel uxButtons;
        private Button uxFromFile;
        private Button uxCancel;
        private ImageList _images;
        private Type _resourceType;

        public ResourceSelectorControl()
        {
            uxList = new ListView();
            uxButtons = new FlowLayoutPanel();
            uxFromFile = new Button();
            uxCancel = new Button();
            _images = new ImageList();
            _images.ColorDepth = ColorDepth.Depth32Bit;
            SuspendLayout();
            uxList.Name = "uxList";
            uxList.Dock = DockStyle.Fill;
            uxList.View = View.LargeIcon;
            uxList.MultiSelect = false;
            uxList.LargeImageList = _images;
            uxList.ItemActivate += new EventHandler(uxList_ItemActivate);
            // Click is wired to the same handler, so a single click finishes the choice, not only
            // a double-click or Enter.
            uxList.Click += new EventHandler(uxList_ItemActivate);
            uxFromFile.Name = "uxFromFile";
            uxFromFile.AutoSize = true;
            uxFromFile.Text = new LocString("ResourceSelector.FromFile");
            uxFromFile.Click += new EventHandler(uxFromFile_Click);
            uxCancel.Name = "uxCancel";
            uxCancel.AutoSize = true;
            uxCancel.Text = new LocString("General.Cancel");
            uxCancel.Click += delegate { _Finish(new ResourceSelectorResultAborted()); };
            uxButtons.Dock = DockStyle.Bottom;
            uxButtons.AutoSize = true;
            // With right-to-left flow, Cancel (added first) sits at the right edge and "from file"
            // sits to its left.
            uxButtons.FlowDirection = FlowDirection.RightToLeft;
            uxButtons.Controls.Add(uxCancel);
            uxButtons.Controls.Add(uxFromFile);
            Controls.Add(uxList);
            Controls.Add(uxButtons);
            Size = new Size(320, 240);
            ResumeLayout(false);
        }

        /// <summary>Lists the null entry and the project's resources of the type; the current one selected.</summary>
        public void Init(ProjectData projectData, Type resourceType, ResourceEntityBase current, Image nullImage, string nullText, Size previewSize)
        {
            _resourceType = resourceType;
            // All images in the list share one size; an empty preview size falls back to 32x32.
            _images.ImageSize = previewSize.IsEmpty ? new Size(32, 32) : previewSize;
            _images.Images.Clear();
            uxList.Items.Clear();
            // The null entry always uses image index 0, with a blank bitmap of the list's size
            // when no image is given.
            _images.Images.Add(nullImage ?? new Bitmap(_images.ImageSize.Width, _images.ImageSize.Height));
            // The null entry starts selected only when there is no current resource.
            uxList.Items.Add(new ListViewItem(nullText ?? "", 0) { Tag = null, Selected = current == null });
            foreach (EntityBase e in projectData.Resources.SubEntitiesAsBase)
            {
                if (!resourceType.IsInstanceOfType(e))
                    continue;
                ImageResourceEntity image = e as ImageResourceEntity;
                // Only image resources supply a preview; other resources get a blank bitmap.
                Image preview = image == null ? null : image.GetPreviewImage(_images.ImageSize);
                _images.Images.Add(preview ?? new Bitmap(_images.ImageSize.Width, _images.ImageSize.Height));
                // The image just added has index Count - 1, so each item is paired with its own
                // image.
                uxList.Items.Add(new ListViewItem(e.DisplayName, _images.Images.Count - 1) { Tag = e, Selected = ReferenceEquals(e, current) });
            }
        }

        private void uxList_ItemActivate(object sender, EventArgs e)
        {
            // Clicking empty space leaves no item selected, and that click is ignored.
            if (uxList.SelectedItems.Count != 1)
                return;
            ResourceEntityBase resource = uxList.SelectedItems[0].Tag as ResourceEntityBase;
            // A null tag, which only the null entry has, becomes a None result.
            _Finish(resource == null ? (ResourceSelectorResult)new ResourceSelectorResultNone() : new ResourceSelectorResultResource(resource));
        }

        private void uxFromFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter(_resourceType);
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    _Finish(new ResourceSelectorResultFile(dialog.FileName));
            }
        }

        /// <summary>The file dialog filter of a resource type.</summary>
        public static string FileFilter(Type resourceType)
        {
            // the filter is a constant of the resource type; no entity is made for it
            return resourceType != null && !resourceType.IsAbstract && typeof(ResourceEntityBase).IsAssignableFrom(resourceType)
                ? ((ResourceEntityBase)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(resourceType)).ResourceFileExtensionFilter
                : "All files (*.*)|*.*";
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape cancels in the same way as the Cancel button, and returning true marks the
            // key as handled.
            if (keyData == Keys.Escape)
            {
                _Finish(new ResourceSelectorResultAborted());
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void _Finish(ResourceSelectorResult result)
        {
            // With no subscriber the choice is simply dropped.
            if (Finished != null)
                Finished(this, result);
        }

        /// <summary>
        /// The resource a choice stands for: aborted keeps current, none is null, a file or PE icon becomes a
        /// new resource of the type (added to the project by a command), a target file is returned as it is.
        /// </summary>
        public static object ParseResourceSelectorResult(ResourceSelectorResult result, ResourcesEntity resources, Type resourceType, ResourceEntityBase current)
        {
            if (result is ResourceSelectorResultAborted)
                return current;
            if (result is ResourceSelectorResultNone)
                return null;
            if (result is ResourceSelectorResultResource)
                return ((ResourceSelectorResultResource)result).ResourceEntity;
            if (result is ResourceSelectorResultTarget)
                return ((ResourceSelectorResultTarget)result).TargetFile;
            // The remaining result kinds each supply a base name and the bytes of the new
            // resource.
            string name;
            byte[] data;
            if (result is ResourceSelectorResultFile)
            {
                string file = ((ResourceSelectorResultFile)result).FileName;
                // The file name without its extension becomes the base name; for example,
                // "C:\img\logo.png" gives "logo".
                name = Path.GetFileNameWithoutExtension(file);
                data = File.ReadAllBytes(file);
            }
            else if (result is ResourceSelectorResultPEIcon)
            {
                ResourceSelectorResultPEIcon pe = (ResourceSelectorResultPEIcon)result;
                // For example, icon 3 of "setup.exe" gives "setup_3".
                name = Path.GetFileNameWithoutExtension(pe.PeFileName) + "_" + pe.IconIndex;
                data = pe.IconData;
            }
            else
                throw new ProgrammingException("unknown ResourceSelectorResult");

            // The resource type must have a constructor that takes a SerializationContext and a
            // ResourcesEntity, otherwise Activator throws.
            ResourceEntityBase resource = (ResourceEntityBase)Activator.CreateInstance(resourceType, SerializationContext.Empty, resources);
            // The name and data are set directly on the new entity before it joins the project, so
            // only the addition itself is an undoable command.
            resource.ResourceName.SetValue(_GetUniqueName(resources, name));
            resource.StaticResourceData.SetValue(data);
            // The command gets a new root context with a "ResourceSelector" sub context, rather
            // than one tied to an editing section.
            resources.CommandController.ExecuteCommand(new AddSubEntityCommand<ResourcesEntity, ResourceEntityBase>(resource, resources,
                (string)new LocString("Commands.Resources.Add", resource.ResourceName.Value), Context.CreateRootContext().NewSubContext("ResourceSelector")));
            return resource;
        }

        private static string _GetUniqueName(ResourcesEntity resources, string name)
        {
            List<string> used = new List<string>();
            foreach (EntityBase e in resources.SubEntitiesAsBase)
                used.Add(e.ElementName);
            string candidate = name;
            // Names are compared with the ElementName of every resource of any type,
            // case-sensitively. The first free name wins, with numbering starting at 2 and no
            // separator: if "logo" is taken, the next tries are "logo2", then "logo3".
            for (int i = 2; used.Contains(candidate); i++)
                candidate = name + i;
            return candidate;
        }
    }
}
