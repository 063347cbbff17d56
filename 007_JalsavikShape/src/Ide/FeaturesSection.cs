/*
 * Edits the project's feature tree and the global install level. The constructor wires the
 * designer controls and gives the tree its root feature. ActivateSection subscribes the tree, text
 * box and property events and restores the splitter ratio; DeactivateSection saves the ratio and
 * removes the same handlers. Adding, moving and removing features run as commands through
 * CommandController, and selecting a node routes through _ChangeSubEntityAndSubSection to show the
 * feature's subsection in uxSubsectionP. The install level is stored as the INSTALLLEVEL project
 * property, which _Load reads and _Save writes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using System.Collections.Generic;
using static Jalsavik.Controls.TreeViewRearrange;
using Jalsavik.Project;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    partial class FeaturesSection : SubEntitySectionBase
    {
        #region Constructors
        /// <summary>
        /// The root feature is the entity this section edits; the base also gets a path string, the
        /// entity type and the subsection type.
        /// </summary>
        public FeaturesSection(FeatureEntity featuresRoot, Context context)
            : base(featuresRoot, "/reference/installation/features", typeof(FeatureEntity), typeof(FeatureSubSection), context)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because uxSubsectionP is only created there.
            _subSectionContainer = this.uxSubsectionP;
            // Accepts one or more digits only, so "3" or "10" match while "", "-1" or "2a" do not.
            uxInstallLevel.RegexPattern = "^(\\d+)$";
            this.uxFeatures.Init(featuresRoot);
        }

        /// <summary>
        /// Every handler added here is removed in DeactivateSection; without that pairing, a second
        /// activation would make each event fire its handler twice.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();

            this.uxFeatures.FeatureSelected += uxFeatures_FeatureSelected;

            this.uxFeatures.AfterLabelEdit += uxFeatures_AfterLabelEdit;
            this.uxFeatures.RADragOver += uxFeatures_RADragOver;
            this.uxFeatures.RADragStart += uxFeatures_RADragStart;
            this.uxFeatures.BeforeLabelEdit += uxFeatures_BeforeLabelEdit;
            this.uxFeatures.RADrop += uxFeatures_RADrop;
            this.uxInstallLevel.Validated += _OnValidated;
            // The global install level is a property, not under the root feature.
            this._editingEntity.ProjectData.Properties.HasChanged += _OnPropertiesHasChanged;

            // Restores the tree width as a fraction of the panel, keyed by this section's type
            // name; 0.25 applies when nothing is stored yet.
            uxSplit.RelativeControlSizeFactor = ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.Options.Splitters.Get(GetType().Name, 0.25);
        }

        public override void DeactivateSection()
        {
            // Stored under the same key that ActivateSection reads, so the next activation
            // restores this width.
            ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.Options.Splitters.Set(GetType().Name, uxSplit.RelativeControlSizeFactor);

            this.uxFeatures.FeatureSelected -= uxFeatures_FeatureSelected;

            this.uxFeatures.AfterLabelEdit -= uxFeatures_AfterLabelEdit;
            this.uxFeatures.RADragOver -= uxFeatures_RADragOver;
            this.uxFeatures.RADragStart -= uxFeatures_RADragStart;
            this.uxFeatures.BeforeLabelEdit -= uxFeatures_BeforeLabelEdit;
            this.uxFeatures.RADrop -= uxFeatures_RADrop;
            this.uxInstallLevel.Validated -= _OnValidated;
            this._editingEntity.ProjectData.Properties.HasChanged -= _OnPropertiesHasChanged;

            base.DeactivateSection();
        }
        #endregion

        #region Event Handlers

        #region mouse events

        #region Branch contextmenu + middle-mouse handling

        /// <summary>
        /// Adds under the selected node, or under the root when nothing is selected.
        /// </summary>
        void uxAddAsChild_Click(object sender, EventArgs e)
        {
            Log.CI();

            FeatureEntity featureParent = _rootFeature;
            if (this.uxFeatures.SelectedNode != null)
            {
                featureParent = (FeatureEntity)this.uxFeatures.SelectedNode.Tag;
            }
            _AddFeature(featureParent);
        }

        /// <summary>
        /// Builds the feature already linked to its parent and titles it after the parent, so a
        /// parent titled "Core" gives "Child Feature of Core". The index is SubFeatures.Count, so a
        /// parent with 3 children receives it at index 3. Selecting and focusing the new feature
        /// are queued on AsyncScheduler after the command runs, not done inline.
        /// </summary>
        private void _AddFeature(FeatureEntity featureParent)
        {
            FeatureEntity newFeature = new FeatureEntity(SerializationContext.Empty, _rootFeature.ProjectData, featureParent);
            newFeature.Title.SetValue("Child Feature of " + ((FeatureEntity)newFeature.ParentEntity).Title.Value);
            AddFeatureCommand cmd = new AddFeatureCommand(newFeature, featureParent, featureParent.SubFeatures.Count, // Add as new Feature at last position.
                                                    SectionContext.NewSubContext("AddFeatureCommand"));

            this.CommandController.ExecuteCommand(cmd);
            this.CommandController.AsyncScheduler.Add(new EntitySectionBase.EntitySelectHandler(this._ChangeSubEntityAndSubSection), newFeature);
            this.CommandController.AsyncScheduler.Add(new VoidHandler(this._FocusFeature));
        }

        #endregion

        /// <summary>
        /// Adds a sibling of the selected node. When the root is selected, its parent is not a
        /// FeatureEntity, so the "as" cast yields null and the ?? falls back to the root, making
        /// the new feature a root child.
        /// </summary>
        void uxAddOnSameLevel_Click(object sender, EventArgs e)
        {
            FeatureEntity feature = _rootFeature;
            if (this.uxFeatures.SelectedNode != null)
            {
                feature = (((FeatureEntity)this.uxFeatures.SelectedNode.Tag).ParentEntity as FeatureEntity);
            }
            _AddFeature(feature ?? _rootFeature);
        }

        void uxRemFeature_Click(object sender, EventArgs e)
        {
            Log.CI();
            _RemoveSelectedFeature();
        }

        #region universal TreeNode Edit handling

        void uxFeatures_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A node without a parent node is the root, whose label cannot be edited.
            if(e.Node.Parent == null) {
                e.CancelEdit = true;
                return;
            }
            Log.Debug("User initiated label edit for feature {0}", e.Label);
        }

        void uxFeatures_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null or empty label ends the edit as cancelled, so the node keeps its previous
            // text and the title is not changed.
            if(e.Label == null || e.Label.Length == 0) {
                e.Node.EndEdit(true);
                return;
            }

            FeatureEntity currentFeature = e.Node.Tag as FeatureEntity;
            if(currentFeature == null)
                throw new ProgrammingException("Node is not having valid Tag as Featureentity or is not _currentfeature");

            Log.Debug("User finished label edit. Setting title text box with value {0}.", e.Label);

            e.Node.EndEdit(false);

            // The title change goes through ChangeBoxedHelper with the section context rather than
            // being set on the node directly.
            ChangeBoxedHelper.ChangeBoxed("Commands.Features.Modify.Title", currentFeature.Title,
                e.Label, this.SectionContext);
        }

        #endregion

        void uxFeatures_RADragStart(object sender, RADragStartEventArgs e)
        {
            // The root can never be dragged; for every other node the drag is allowed.
            if(e.DragNode.Tag != _rootFeature) e.StartDrag = true;
        }

        void uxFeatures_RADragOver(object sender, RADragOverEventArgs e)
        {
            // A null DropNode means the drop is over empty space, which is treated as the root.
            FeatureEntity dragFeature = (FeatureEntity)e.DragNode.Tag,
                dropFeature = e.DropNode != null ? (FeatureEntity)e.DropNode.Tag : _rootFeature;

            FeatureEntity featureNewParent; int pos;
            // The root only accepts Inside. Before or after it, _GetRADropNewParent would cast the
            // root's parent.
            if(dropFeature == _rootFeature && e.DropNodeInsertionPosition != NodeHitPosition.Inside) {
                e.Action = DragDropEffects.None;
                return;
            }
            _GetRADropNewParent(e.DropNodeInsertionPosition, dropFeature, out featureNewParent, out pos);

            // These tests stop a feature becoming its own parent or landing under a feature that
            // SearchInSubFeatures finds below it.
            if(dragFeature.SearchInSubFeatures(featureNewParent) || featureNewParent == dragFeature) {
                e.Action = DragDropEffects.None; 
                return;
            }

            // Exact equality, so Control held with any other key still gives Move.
            if(e.KeyState == (int)Keys.Control)
                e.Action = DragDropEffects.Copy;
            else e.Action = DragDropEffects.Move;
        }

        /// <summary>
        /// Example: with parent P, dropping Below its child at index 1 yields P and position 2,
        /// Above yields P and 1, and Inside yields the drop feature and its current child count.
        /// Any other hit value appends to the root.
        /// </summary>
        void _GetRADropNewParent(NodeHitPosition hitPos, FeatureEntity dropFeature, out FeatureEntity featureNewParent, out int position)
        {
            switch(hitPos) {
                case NodeHitPosition.Inside :
                    featureNewParent = dropFeature;
                    position = featureNewParent.SubFeatures.Count;
                    break;
                case NodeHitPosition.Below:
                    featureNewParent = (FeatureEntity)dropFeature.ParentEntity;
                    position = featureNewParent.SubFeatures.IndexOf(dropFeature)+1;
                    break;
                case NodeHitPosition.Above:
                    featureNewParent = (FeatureEntity)dropFeature.ParentEntity;
                    position = featureNewParent.SubFeatures.IndexOf(dropFeature);
                    break;
                default:
                    featureNewParent = _rootFeature;
                    position = featureNewParent.SubFeatures.Count;
                    break;
            }
        }

        void uxFeatures_RADrop(object sender, RADropEventArgs e)
        {
            FeatureEntity dragFeature = (FeatureEntity)e.DragNode.Tag;

            // None is the value RADragOver sets for rejected targets, so nothing is moved.
            if(e.Action == DragDropEffects.None) return;

            FeatureEntity featureNewParent; int position;

            // Same computation as in RADragOver, so the feature lands where the drag-over check
            // approved it.
            _GetRADropNewParent(e.DropNodeInsertionPosition, (FeatureEntity)e.DropNode.Tag, out featureNewParent, out position);

            Log.Debug("Moving feature {0} to {1}, position {2}", dragFeature.DisplayName, featureNewParent.DisplayName, position);

            MoveFeatureCommand command = new MoveFeatureCommand(dragFeature, featureNewParent, position, SectionContext.NewSubContext("MoveFeatureCommand"));

            this.CommandController.ExecuteCommand(command);
        }

        #endregion

        /// <summary>
        /// Any change to the project properties reloads the section, so the install level box
        /// reflects the stored value, including changes made by undo.
        /// </summary>
        void _OnPropertiesHasChanged(EntityBase sender)
        {
            Load();
        }

        void uxFeatures_FeatureSelected(FeaturesTreeView sender, FeatureEntity featureToLoad)
        {
            this._ChangeSubEntityAndSubSection(featureToLoad);
        }
        #endregion

        /// <summary>
        /// This method focuses the first textbox of the feature.
        /// </summary>
        void _FocusFeature()
        {
            _currentSubSection.FocusSection();
        }

        /// <summary>
        /// The root feature is the section's edited entity itself.
        /// </summary>
        FeatureEntity _rootFeature { get { return (FeatureEntity)this._editingEntity; }}

        protected override void _Load()
        {
            PropertyEntity globallevel = this._editingEntity.ProjectData.Properties.GetSubEntityById("INSTALLLEVEL");
            // A missing INSTALLLEVEL property is shown as "1".
            uxInstallLevel.Text = globallevel == null ? "1" : globallevel.DefaultValue.Value;
        }

        /// <summary>
        /// An existing property is changed via ChangeBoxedHelper. A missing one is created only
        /// when the text differs from "1", so saving "1" leaves it absent, which matches the
        /// fallback in _Load.
        /// </summary>
        protected override void _Save()
        {
            PropertyEntity globallevel = this._editingEntity.ProjectData.Properties.GetSubEntityById("INSTALLLEVEL");
            if(globallevel != null)
                ChangeBoxedHelper.ChangeBoxed("Commands.Features.Modify.Level",
                    globallevel.DefaultValue, 
                    uxInstallLevel.Text, SectionContext);
            else {
                if(uxInstallLevel.Text != "1") {
                    globallevel = new PropertyEntity(SerializationContext.Empty,
                        this._editingEntity.ProjectData.Properties, "INSTALLLEVEL");
                    globallevel.DefaultValue.SetValue(uxInstallLevel.Text);
                    // Added through a command so the new property enters the command history like
                    // the other edits.
                    this.CommandController.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(
                        globallevel, this._editingEntity.ProjectData.Properties,
                        new LocString("Commands.Features.Modify.Level", uxInstallLevel.Text), this.SectionContext));
                }
            }
        }

        /// <summary>
        /// Selecting in the tree is done through SelectedFeature; the method always reports
        /// success.
        /// </summary>
        protected override bool _SelectSubEntityInList(EntityBase subEntityToSelect)
        {
            this.uxFeatures.SelectedFeature = subEntityToSelect as FeatureEntity;
            return true;
        }

        /// <summary>
        /// Hides Remove for the root and for no selection, the same cases _RemoveSelectedFeature
        /// ignores.
        /// </summary>
        protected override void _SetEntityDependantControlStates()
        {
            // Branch removeable?
            uxRemTS.Visible = uxFeatures.SelectedFeature != _rootFeature && uxFeatures.SelectedFeature != null;
        }

        void _RemoveSelectedFeature()
        {
            if(this.uxFeatures.SelectedFeature == null || this.uxFeatures.SelectedFeature == this._rootFeature) {
                return; // Abort if nothing to remove
            }

            // CheckBeforeDeleting returns the commands that clear references to the feature; null
            // aborts the removal, while an empty list still lets it proceed.
            List<CommandBase> toClear = this._editingEntity.ProjectData.ReferencesManager.CheckBeforeDeleting(this.uxFeatures.SelectedFeature);
            if(toClear == null)
                return;
            // Save the list. toClear is used in both commands. OR toClear is empty.
            this.CommandController.AddCommandsToList(toClear);

            // Select parent if there is one after removing of the selected node
            
                FeatureEntity parent = (FeatureEntity)this.uxFeatures.SelectedFeature.ParentEntity;

                // The clearing commands are queued first, then the removal, so both run in one
                // ExecuteCommandList call under a single title.
                this.CommandController.AddCommandToList(new RemoveFeatureCommand(this.uxFeatures.SelectedFeature, parent,
                    SectionContext.NewSubContext("RemoveFeatureCommand")));
                this.CommandController.ExecuteCommandList(new LocString("Commands.Features.Remove", 
                    (this.uxFeatures.SelectedFeature.Title.Value))); // Executes toClear & main list command together.


                // The parent was read before the commands ran and is shown afterwards, so the
                // section never points at the removed feature.
                this._ChangeSubEntityAndSubSection(parent);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if one was set, before the base disposes the
            // control.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
