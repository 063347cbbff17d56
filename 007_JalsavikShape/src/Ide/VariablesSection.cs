/*
 * List section for project variables: the toolbar adds a StaticVariableEntity or removes the
 * selection. Entries are listed by display name in the "var" group, and the selected one is edited
 * in a StaticVariableSubSection. The Remove button is shown only while something is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>The project's variables (replaced in texts at build time); the selected one is edited by <see cref="StaticVariableSubSection"/>.</summary>
    internal class VariablesSection : ListEntitySectionBase
    {
        private static readonly Dictionary<Type, Type> _entToSectionMap = new Dictionary<Type, Type> { { typeof(StaticVariableEntity), typeof(StaticVariableSubSection) } };
        private ToolStripEx uxToolbar;
        private ToolStripButton uxRemTS;

        public VariablesSection(VariablesEntity variables, Context context)
            : base(variables, "/reference/advanced/properties", _entToSectionMap, context)
        {
            uxToolbar = new ToolStripEx { Name = "uxVarToolbar" };
            uxRemTS = new ToolStripButton("Remove variable", Properties.Resources.Remove16, delegate { _RemoveSelection(); }, "uxRemVarTS");
            // The add button is not kept in a field, because its state never changes; only Remove
            // is shown or hidden.
            uxToolbar.Items.AddRange(new ToolStripItem[] { new ToolStripButton("Add variable", Properties.Resources.Add16, delegate { _AddSubEntityByType(typeof(StaticVariableEntity)); }, "uxAddVarTS"), uxRemTS });
            Controls.Add(uxToolbar);
            // The key "var" is the one _CreateSubEntityListItem looks up.
            uxSubEntityList.Groups.Add(new ListViewGroup("var", "Variables"));
        }

        protected override string _CommandPrefix
        {
            get { return "Commands.Variables."; }
        }

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            return new ListViewItem(entity.DisplayName) { Group = uxSubEntityList.Groups["var"] };
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove is hidden when no entry is selected, after the base class has updated its own
            // controls.
            uxRemTS.Visible = uxSubEntityList.SelectedIndices.Count > 0;
        }
    }
}
