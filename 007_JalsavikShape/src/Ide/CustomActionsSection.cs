/*
 * A list-and-detail editor for custom actions. The static constructor maps each custom action
 * entity type to the subsection type that edits it, and the instance constructor passes that map,
 * a path string and the context to ListEntitySectionBase. The constructor then adds a drop-down
 * button for creating actions to the front of the toolbar, defines one list group per action kind,
 * and gives the list the button's image list. _CreateSubEntityListItem files each entity under the
 * group named after its runtime type and gives it an icon key. A newly created action is selected
 * through the async scheduler, and the Remove button shows only while items are selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Properties;

namespace Jalsavik.Shape.Ide
{
    internal class CustomActionsSection : ListEntitySectionBase
    {
        #region Property Section Map

        /// <summary>
        /// Keys are entity types and values are the subsection types that edit them; the field is
        /// static, so every instance shares the one map filled by the static constructor.
        /// </summary>
        static Dictionary<Type, Type> _propertyToSectionMap;

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each of the six entity types can appear
        /// only once here.
        /// </summary>
        static CustomActionsSection()
        {
            _propertyToSectionMap = new Dictionary<Type, Type>();
            _propertyToSectionMap.Add(typeof(ErrorMsgCustomActionEntity), typeof(ErrorMsgCustomActionSubsection));
            _propertyToSectionMap.Add(typeof(SetDirectoryCustomActionEntity), typeof(SetDirectoryCustomActionSubsection));
            _propertyToSectionMap.Add(typeof(SetPropertyCustomActionEntity), typeof(SetPropertyCustomActionSubsection));
            _propertyToSectionMap.Add(typeof(ScriptCustomActionEntity), typeof(ScriptCustomActionSubsection));
            _propertyToSectionMap.Add(typeof(ExeCustomActionEntity), typeof(ExeCustomActionSubsection));
            _propertyToSectionMap.Add(typeof(DLLCustomActionEntity), typeof(DLLCustomActionSubsection));
        }

        #endregion // Property Section Map

        Jalsavik.Controls.ToolStripEx uxToolbar;
        private ToolStripButton uxRemTS;
        NewCADropDownButton uxNewCADropDownButton;

        public CustomActionsSection(CustomActionsEntity customActionsEntity, Context context)
            : base(customActionsEntity, "/reference/advanced/ca", _propertyToSectionMap, context)
        {
            InitializeComponent();

            // The button is built after InitializeComponent because uxToolbar must already exist
            // for Insert(0, …) to place it ahead of the Remove button.
            uxNewCADropDownButton = new NewCADropDownButton(customActionsEntity);
            uxNewCADropDownButton.CreateSchedule = true;
            uxNewCADropDownButton.NewEntityCreated += new SubEntitiesDropDownButton.NewEntityCreatedHandler(uxNewCADropDownButton_NewEntityCreated);
            uxToolbar.Items.Insert(0, uxNewCADropDownButton);

            // Group keys must equal the entity classes' Type.Name, because
            // _CreateSubEntityListItem looks groups up by entity.GetType().Name; a key that
            // matches no group gives a null Group and an ungrouped item.
            uxSubEntityList.Groups.AddRange(
                new ListViewGroup[]
                {
                    new ListViewGroup("ErrorMsgCustomActionEntity", "Error message"),
                    new ListViewGroup("SetDirectoryCustomActionEntity", "Set directory"),
                    new ListViewGroup("SetPropertyCustomActionEntity", "Set property"),
                    new ListViewGroup("ScriptCustomActionEntity", "Execute scripts"),
                    new ListViewGroup("ExeCustomActionEntity", "Execute EXE"),
                    new ListViewGroup("DLLCustomActionEntity", "Execute DLL"),
                }
            );

            // The ImageKey values set in _CreateSubEntityListItem ("dll", "msg" and so on) are
            // looked up in this shared image list.
            uxSubEntityList.SmallImageList = uxNewCADropDownButton.Images;
        }

        void uxNewCADropDownButton_NewEntityCreated(EntityBase entity)
        {
            // Rather than switching directly, this queues _ChangeSubEntityAndSubSection with the
            // new entity on CommandController.AsyncScheduler.
            CommandController.AsyncScheduler.Add(new EntitySelectHandler(_ChangeSubEntityAndSubSection), entity);
        }

        protected override string _CommandPrefix
        {
            get { return "Commands.CustomActions."; }
        }

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            // The cast throws InvalidCastException for any entity that is not a
            // CustomActionBaseEntity; the item text is the action's name.
            ListViewItem item = new ListViewItem(((CustomActionBaseEntity)entity).CustomActionName.Value);
            item.Group = uxSubEntityList.Groups[entity.GetType().Name];
            // These are separate ifs, not else-ifs, so an entity matching several checks keeps the
            // key from the last match; one matching none keeps no image key.
            if (entity as DLLCustomActionEntity != null)
            {
                item.ImageKey = "dll";
            }
            if (entity as ErrorMsgCustomActionEntity != null)
            {
                item.ImageKey = "msg";
            }
            if (entity as ExeCustomActionEntity != null)
            {
                item.ImageKey = "exe";
            }
            if (entity as ScriptCustomActionEntity != null)
            {
                item.ImageKey = "scr";
            }
            if (entity as SetDirectoryCustomActionEntity != null)
            {
                item.ImageKey = "dir";
            }
            if (entity as SetPropertyCustomActionEntity != null)
            {
                item.ImageKey = "pro";
            }
            return item;
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove is hidden whenever nothing is selected, so _RemoveSelection is reached only
            // with at least one selected item.
            uxRemTS.Visible = uxSubEntityList.SelectedIndices.Count > 0;
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        #region Windows Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// The toolbar sits at y=5 with height 31, so the list, splitter and subsection panel start
        /// at y=36; their widths 258 + 7 + 571 add up to the 836-pixel toolbar width.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.uxToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _uxSubEntityList
            // 
            this.uxSubEntityList.Location = new System.Drawing.Point(0, 36);
            this.uxSubEntityList.Size = new System.Drawing.Size(258, 513);
            // 
            // _uxSplit
            // 
            this.uxSplit.Location = new System.Drawing.Point(258, 36);
            this.uxSplit.Size = new System.Drawing.Size(7, 513);
            // 
            // _uxSubSectionPanel
            // 
            this.uxSubSectionPanel.Location = new System.Drawing.Point(265, 36);
            this.uxSubSectionPanel.Size = new System.Drawing.Size(571, 513);
            // 
            // uxToolbar
            // 
            this.uxToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxRemTS});
            this.uxToolbar.Location = new System.Drawing.Point(0, 5);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(836, 31);
            this.uxToolbar.TabIndex = 72;
            // 
            // uxRemTS
            // 
            this.uxRemTS.Image = global::Jalsavik.Shape.Properties.Resources.Remove24;
            this.uxRemTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemTS.Name = "uxRemTS";
            this.uxRemTS.Size = new System.Drawing.Size(74, 28);
            this.uxRemTS.Text = "Remove";
            this.uxRemTS.Click += new System.EventHandler(this.uxRemTS_Click);
            // 
            // CustomActionsSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxToolbar);
            this.Name = "CustomActionsSection";
            this.Size = new System.Drawing.Size(836, 549);
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
