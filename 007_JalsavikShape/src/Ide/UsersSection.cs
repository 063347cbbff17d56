/*
 * List section for user accounts: the toolbar adds a UserEntity or removes the selected entries
 * through the base class's methods. Each entry is listed by its username in the "users" group, and
 * selecting one opens a UserSubsection, as the map says. The Remove button is shown only while
 * something is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>The user accounts the setup creates or changes; the selected one is edited by <see cref="UserSubsection"/>.</summary>
    internal class UsersSection : ListEntitySectionBase
    {
        /// <summary>
        /// The base class uses this map to choose the editor for the selected entity type.
        /// </summary>
        private static readonly Dictionary<Type, Type> _entToSectionMap = new Dictionary<Type, Type> { { typeof(UserEntity), typeof(UserSubsection) } };
        private ToolStripEx uxToolbar;
        private ToolStripButton uxAddTS;
        private ToolStripButton uxRemTS;

        public UsersSection(UsersEntity users, Context context)
            : base(users, "/reference/advanced/users", _entToSectionMap, context)
        {
            uxToolbar = new ToolStripEx();
            uxToolbar.Name = "uxToolbar";
            uxToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            uxAddTS = new ToolStripButton("Add user", Properties.Resources.Add24, delegate { _AddSubEntityByType(typeof(UserEntity), "NewUser"); }, "uxAddTS");
            uxRemTS = new ToolStripButton("Remove", Properties.Resources.Remove24, delegate { _RemoveSelection(); }, "uxRemTS");
            uxToolbar.Items.AddRange(new ToolStripItem[] { uxAddTS, uxRemTS });
            Controls.Add(uxToolbar);
            // The group key "users" must match the key looked up when list items are created.
            uxSubEntityList.Groups.Add(new ListViewGroup("users", "Users"));
        }

        protected override string _CommandPrefix
        {
            get { return "Commands.Users."; }
        }

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            // The entity is cast to UserEntity, because only that type is added here.
            return new ListViewItem(((UserEntity)entity).Username.Value) { Group = uxSubEntityList.Groups["users"] };
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // The base class updates its controls first; then Remove is hidden while the list has
            // no selection.
            uxRemTS.Visible = uxSubEntityList.SelectedIndices.Count > 0;
        }
    }
}
