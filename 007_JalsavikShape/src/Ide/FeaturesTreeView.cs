/*
 * Shows a feature hierarchy as a tree and rebuilds it completely whenever the root feature reports
 * a change. Init binds the root, moving the HasChanged subscription away from any previous root,
 * and builds the first tree. Reload remembers the selected feature and the collapsed branches,
 * recreates every node, then restores both. Selection changes are reported through
 * FeatureSelected, except those caused by the rebuild. If the rebuild loses the selected feature,
 * the event is raised later through the command controller's scheduler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>The project's feature tree (node Tag = FeatureEntity); rebuilt whenever a feature changes.</summary>
    internal class FeaturesTreeView : TreeViewRearrange
    {
        public delegate void FeatureSelectedHandler(FeaturesTreeView sender, FeatureEntity feature);

        /// <summary>Raised when the user (or code) selects another feature.</summary>
        public event FeatureSelectedHandler FeatureSelected;

        private FeatureEntity _rootFeature;
        /// <summary>
        /// Composite format for node texts. A template that uses any placeholder other than {0}
        /// makes string.Format throw in _CreateNode.
        /// </summary>
        private string _displayTemplate = "{0}";
        /// <summary>
        /// True while Reload rebuilds, so OnAfterSelect does not report the selection it restores.
        /// </summary>
        private bool _filling;

        public FeaturesTreeView()
        {
            HideSelection = false;
        }

        /// <summary>Format of a node's text; {0} is the feature's title.</summary>
        [DefaultValue("{0}")]
        public string DisplayTemplate
        {
            get { return _displayTemplate; }
            set { _displayTemplate = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FeatureEntity SelectedFeature
        {
            get { return SelectedNode == null ? null : SelectedNode.Tag as FeatureEntity; }
            set
            {
                TreeNode node = value == null ? null : FindNodeByTag(value);
                if (node != SelectedNode)
                    SelectedNode = node;
            }
        }

        public void Init(FeatureEntity rootFeature)
        {
            // Unsubscribes the previous root, so only one feature tree triggers reloads.
            if (_rootFeature != null)
                _rootFeature.HasChanged -= new EntityBase.HasChangedHandler(_rootFeature_HasChanged);
            _rootFeature = rootFeature;
            _rootFeature.HasChanged += new EntityBase.HasChangedHandler(_rootFeature_HasChanged);
            Reload();
        }

        /// <summary>Builds the tree again from the features, keeping the selection and the folded branches.</summary>
        public void Reload()
        {
            // Does nothing before Init, and while a label is being edited, so a rename in progress
            // keeps its node.
            if (_rootFeature == null || InLabelEdit)
                return;
            FeatureEntity selected = SelectedFeature;
            // Collapsed branches are remembered by their feature (the node Tag), because the nodes
            // themselves are thrown away.
            List<object> collapsed = new List<object>();
            _CollectCollapsed(Nodes, collapsed);
            _filling = true;
            try
            {
                BeginUpdate();
                Nodes.Clear();
                Nodes.Add(_CreateNode(_rootFeature, collapsed));
                // Restores the selection by Tag; if the feature is no longer in the tree, nothing
                // is selected.
                SelectedNode = selected == null ? null : FindNodeByTag(selected);
                EndUpdate();
            }
            finally
            {
                _filling = false;
            }
            // the selected feature is gone (e.g. undone): tell it once the running command is over
            if (selected != null && SelectedFeature != selected)
                _rootFeature.CommandController.AsyncScheduler.Add(new VoidHandler(_RaiseFeatureSelected));
        }

        private TreeNode _CreateNode(FeatureEntity feature, List<object> collapsed)
        {
            // Any feature not in the collapsed list starts expanded, including features that are
            // new since the last build.
            TreeNode node = new TreeNode(string.Format(_displayTemplate, feature.DisplayName));
            node.Tag = feature;
            foreach (FeatureEntity sub in feature.SubFeatures)
                node.Nodes.Add(_CreateNode(sub, collapsed));
            if (!collapsed.Contains(feature))
                node.Expand();
            return node;
        }

        private static void _CollectCollapsed(TreeNodeCollection nodes, List<object> collapsed)
        {
            foreach (TreeNode node in nodes)
            {
                // Only nodes with children count; a leaf is never expanded, but there is nothing
                // to fold.
                if (node.Nodes.Count > 0 && !node.IsExpanded)
                    collapsed.Add(node.Tag);
                _CollectCollapsed(node.Nodes, collapsed);
            }
        }

        private void _rootFeature_HasChanged(EntityBase sender)
        {
            Reload();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Selections set during Reload are not reported.
            if (!_filling)
                _RaiseFeatureSelected();
        }

        private void _RaiseFeatureSelected()
        {
            if (FeatureSelected != null)
                FeatureSelected(this, SelectedFeature);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the root feature from triggering reloads on the disposed tree.
            if (disposing && _rootFeature != null)
                _rootFeature.HasChanged -= new EntityBase.HasChangedHandler(_rootFeature_HasChanged);
            base.Dispose(disposing);
        }
    }
}
