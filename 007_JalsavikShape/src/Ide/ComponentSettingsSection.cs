/*
 * Shows a foldable panel with an inherit check box, a check-box tree of the project's feature
 * hierarchy and the read-only component ID. _Load rebuilds the tree from the root feature and
 * checks the component's effective features, its own or inherited. _Save collects the checked
 * nodes and compares them with the component's own list as a set. Only when they differ, and
 * BeforeChangingFeatureList agrees, does it run one ChangeBoxedValueCommand. A null own list means
 * the component has no features of its own. _filling keeps checks made while loading from counting
 * as edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The component side of an entity that becomes a WiX component: the features it is installed with
    /// (its own, or those of the parent folder) and its component ID.
    /// </summary>
    internal class ComponentSettingsSection : EntitySectionBase
    {
        /// <summary>
        /// Returns false to cancel a pending change to the feature list.
        /// </summary>
        public delegate bool BeforeChangingFeatureListHandler();

        /// <summary>Asked before the feature list is changed; false keeps it.</summary>
        public event BeforeChangingFeatureListHandler BeforeChangingFeatureList;

        private IyPanel uxComponentP;
        private CheckBox uxInheritFeatures;
        private TreeView uxFeatures;
        private Label uxComponentIdL;
        private TextBox uxComponentId;
        private bool _enableGuidEdit = true;
        /// <summary>
        /// True only while _Load fills the controls.
        /// </summary>
        private bool _filling;

        public ComponentSettingsSection(EntityBase entity, Context context)
            : base(entity, "/reference/installation/features", context)
        {
            uxComponentP = new IyPanel();
            uxInheritFeatures = new CheckBox();
            uxFeatures = new TreeView();
            uxComponentIdL = new Label();
            uxComponentId = new TextBox();
            uxComponentP.SuspendLayout();
            SuspendLayout();

            uxInheritFeatures.Name = "uxInheritFeatures";
            uxInheritFeatures.AutoSize = true;
            uxInheritFeatures.Location = new Point(10, 8);
            uxInheritFeatures.Text = new LocString("ComponentSettings.InheritFeatures");
            // The tree can be edited only while the features are not inherited.
            uxInheritFeatures.CheckedChanged += delegate { uxFeatures.Enabled = !uxInheritFeatures.Checked; };
            uxFeatures.Name = "uxFeatures";
            uxFeatures.CheckBoxes = true;
            uxFeatures.Location = new Point(10, 32);
            uxFeatures.Size = new Size(350, 110);
            uxFeatures.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uxComponentIdL.Name = "uxComponentIdL";
            uxComponentIdL.AutoSize = true;
            uxComponentIdL.Location = new Point(10, 152);
            uxComponentIdL.Text = new LocString("ComponentSettings.ComponentId");
            uxComponentId.Name = "uxComponentId";
            uxComponentId.ReadOnly = true;
            uxComponentId.Location = new Point(110, 149);
            uxComponentId.Size = new Size(250, 21);
            uxComponentId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            uxComponentP.Name = "uxComponentP";
            uxComponentP.Text = new LocString("ComponentSettings.Title");
            uxComponentP.Dock = DockStyle.Top;
            uxComponentP.UserCanFoldaway = true;
            uxComponentP.InitiallyExpanded = false;
            uxComponentP.Panel.Controls.AddRange(new Control[] { uxInheritFeatures, uxFeatures, uxComponentIdL, uxComponentId });
            uxComponentP.Size = new Size(370, 200);
            uxComponentP.AutoSize = true;
            Controls.Add(uxComponentP);
            // the section is as high as its (foldable) panel
            uxComponentP.SizeChanged += delegate { Height = uxComponentP.Height; };
            Height = uxComponentP.Height;
            // the owners add it on top of their own settings without docking it themselves
            Dock = DockStyle.Top;
            uxComponentP.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Whether the component ID is shown (an entity whose component is made by its parent has none of its own).</summary>
        public bool EnableGuidEdit
        {
            // Setting this shows or hides the ID label and the ID box together.
            get { return _enableGuidEdit; }
            set
            {
                _enableGuidEdit = value;
                uxComponentIdL.Visible = value;
                uxComponentId.Visible = value;
            }
        }

        /// <summary>The component's options (feature inheritance); hidden where the entity has no parent component.</summary>
        internal Control uxOptionsP { get { return uxInheritFeatures; } }

        private ComponentEntity _component
        {
            // Null when the edited entity is not a ComponentEntity; _Load and _Save then do
            // nothing.
            get { return _editingEntity as ComponentEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Click, unlike CheckedChanged, is not raised by setting Checked in _Load.
            uxInheritFeatures.Click += _OnValidated;
            uxFeatures.AfterCheck += uxFeatures_AfterCheck;
        }

        public override void DeactivateSection()
        {
            uxInheritFeatures.Click -= _OnValidated;
            uxFeatures.AfterCheck -= uxFeatures_AfterCheck;
            base.DeactivateSection();
        }

        private void uxFeatures_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set while the tree is being built are not saved as user edits.
            if (!_filling)
                _OnValidated();
        }

        protected override void _Load()
        {
            ComponentEntity component = _component;
            if (component == null)
                return;
            _filling = true;
            try
            {
                // With no effective features the tree shows no checked node.
                List<FeatureEntity> features = component.Features.Value ?? new List<FeatureEntity>();
                // only a component inside another (a file in a folder) has features to inherit
                uxInheritFeatures.Checked = component.Features.OwnValue == null && component.ParentEntity is ComponentEntity;
                uxFeatures.Enabled = !uxInheritFeatures.Checked;
                uxFeatures.BeginUpdate();
                // The whole tree is rebuilt on every load.
                uxFeatures.Nodes.Clear();
                FeatureEntity root = component.ProjectData.Features;
                if (root != null)
                    uxFeatures.Nodes.Add(_CreateNode(root, features));
                uxFeatures.ExpandAll();
                uxFeatures.EndUpdate();
                uxComponentId.Text = component.WixComponentId ?? "";
            }
            finally
            {
                // Reset in finally, so a failed load cannot leave later edits ignored.
                _filling = false;
            }
        }

        private static TreeNode _CreateNode(FeatureEntity feature, List<FeatureEntity> checkedFeatures)
        {
            TreeNode node = new TreeNode(feature.DisplayName);
            node.Tag = feature;
            node.Checked = checkedFeatures.Contains(feature);
            // The recursion follows the feature nesting, one tree level per sub-feature level.
            foreach (FeatureEntity sub in feature.SubFeatures)
                node.Nodes.Add(_CreateNode(sub, checkedFeatures));
            return node;
        }

        /// <summary>
        /// Walks depth-first and takes each checked node independently; a checked sub-feature under
        /// an unchecked parent is still collected.
        /// </summary>
        private static void _CollectChecked(TreeNodeCollection nodes, List<FeatureEntity> list)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    list.Add((FeatureEntity)node.Tag);
                _CollectChecked(node.Nodes, list);
            }
        }

        protected override void _Save()
        {
            ComponentEntity component = _component;
            if (component == null)
                return;
            // Stays null while inheriting, which clears the component's own list.
            List<FeatureEntity> newOwn = null;
            if (!uxInheritFeatures.Checked)
            {
                newOwn = new List<FeatureEntity>();
                _CollectChecked(uxFeatures.Nodes, newOwn);
                // outside a folder no feature chosen is the same as none of its own (the build puts it into the root feature)
                if (newOwn.Count == 0 && !(component.ParentEntity is ComponentEntity))
                    newOwn = null;
            }
            List<FeatureEntity> own = component.Features.OwnValue;
            // The order is ignored: own [A, B] and new [B, A] have equal counts and every own
            // feature is in the new list, so they count as the same.
            bool same = (own == null && newOwn == null)
                || (own != null && newOwn != null && own.Count == newOwn.Count && own.TrueForAll(f => newOwn.Contains(f)));
            // Nothing changed, so no command is run.
            if (same)
                return;
            // Asked only when a change would be made; false returns without touching the entity.
            if (BeforeChangingFeatureList != null && !BeforeChangingFeatureList())
                return;
            // One command replaces the whole list, or sets it to null, with a sub-context named
            // after the tree.
            CommandController.ExecuteCommand(new ChangeBoxedValueCommand<List<FeatureEntity>>(component.Features, newOwn,
                new LocString("Commands.Component.Modify.Features", component.DisplayName), SectionContext.NewSubContext(uxFeatures.Name)));
        }
    }
}
