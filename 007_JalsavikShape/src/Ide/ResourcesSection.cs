/*
 * The project's image resources as a list section with its own toolbar. The base class gets a map
 * from ImageResourceEntity to ImageResourceSubSection, which decides the editor for the selected
 * item, plus a help path and the context. Only image entities get a list item, and they all go
 * into the single "images" group. The Add button creates a new ImageResourceEntity through the
 * base class, and the Remove button removes the current selection; Remove is enabled only while
 * something is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>The project's images (icons, bitmaps): the list, and the editor of the selected one.</summary>
    internal class ResourcesSection : ListEntitySectionBase
    {
        /// <summary>
        /// Entity type to editor-section type; a selected ImageResourceEntity is edited by an
        /// ImageResourceSubSection.
        /// </summary>
        private static readonly Dictionary<Type, Type> _entityToSectionMap = new Dictionary<Type, Type> { { typeof(ImageResourceEntity), typeof(ImageResourceSubSection) } };

        private ToolStripEx uxToolbar;
        private ToolStripButton uxAddTS;
        private ToolStripButton uxRemTS;

        public ResourcesSection(ResourcesEntity resources, Context context)
            : base(resources, "/reference/advanced/images", _entityToSectionMap, context)
        {
            uxToolbar = new ToolStripEx() { Name = "uxToolbar", ImageScalingSize = new Size(24, 24) };
            uxAddTS = new ToolStripButton("Add image", Properties.Resources.Add24, new EventHandler(uxAddTS_Click)) { Name = "uxAddTS" };
            uxRemTS = new ToolStripButton("Remove", Properties.Resources.Remove24, new EventHandler(uxRemTS_Click)) { Name = "uxRemTS" };
            uxToolbar.Items.AddRange(new ToolStripItem[] { uxAddTS, uxRemTS });
            Controls.Add(uxToolbar);
            // The group key "images" must match the key _CreateSubEntityListItem looks up in
            // Groups.
            uxSubEntityList.Groups.Add(new ListViewGroup("images", "Images"));
        }

        protected override string _CommandPrefix
        {
            // Command-name prefix the base class uses for this section's commands.
            get { return "Commands.Resources."; }
        }

        /// <summary>Images only; the other resources (RTF texts) are edited where they are used.</summary>
        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            // Returns null for any entity that is not an ImageResourceEntity.
            if (!(entity is ImageResourceEntity))
                return null;
            return new ListViewItem(entity.DisplayName) { Group = uxSubEntityList.Groups["images"] };
        }

        protected override void _SetEntityDependantControlStates()
        {
            // The base states are set first, then the Remove button follows the current selection
            // count.
            base._SetEntityDependantControlStates();
            uxRemTS.Enabled = uxSubEntityList.SelectedIndices.Count > 0;
        }

        private void uxAddTS_Click(object sender, EventArgs e)
        {
            _AddSubEntityByType(typeof(ImageResourceEntity));
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }
    }
}
