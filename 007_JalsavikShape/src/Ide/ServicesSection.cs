/*
 * A list-and-detail editor section for service actions, with a toolbar to add and remove them. A
 * static map ties each service entity type to the subsection type that edits it, and it is handed
 * to the base class with the entity and context. List items are grouped by the entity's runtime
 * type name, so the group keys added in the constructor must match those class names. The Add
 * drop-down creates either an install or a control entry, and the Remove button is shown only
 * while a list row is selected.
 */
using Jalsavik.Controls;
using Jalsavik.Shape.Project;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    internal class ServicesSection : ListEntitySectionBase
    {
        /// <summary>
        /// Built once per process in the static constructor and shared by every instance; it holds
        /// exactly the two service entity types.
        /// </summary>
        private static Dictionary<System.Type, System.Type> _entToSectionMap;
        private System.ComponentModel.IContainer components;
        private ToolStripEx uxToolbar;
        private System.Windows.Forms.ToolStripButton uxRemTS;
        private ToolStripDropDownButton uxAdd;
        private ToolStripMenuItem uxInstall;
        private ToolStripMenuItem uxControl;

        static ServicesSection()
        {
            _entToSectionMap = new Dictionary<System.Type, System.Type>();
            // Dictionary.Add throws on a duplicate key, so each entity type may appear only once
            // here.
            _entToSectionMap.Add(typeof(InstallServiceEntity), typeof(InstallServiceSubsection));
            _entToSectionMap.Add(typeof(ControlServiceEntity), typeof(ControlServiceSubsection));
        }

        #region Override properties

        protected override string _CommandPrefix { get { return "Commands.Services."; } }

        #endregion

        #region Constructor

        public ServicesSection(ServicesEntity entity, Context context)
            : base(entity, "/reference/advanced/services", _entToSectionMap, context)
        {
            // The group keys below are the entity class names that _CreateSubEntityListItem uses
            // for lookup; renaming an entity class without changing its key leaves its items
            // ungrouped.
            InitializeComponent();

            // make sure list is sorted the way we want
            uxSubEntityList.Groups.AddRange
                (new ListViewGroup[]
                {
                    new ListViewGroup("InstallServiceEntity", "Install services"), 
                    new ListViewGroup("ControlServiceEntity", "Change service settings") 
                });
        }

        #endregion

        #region Implementation of abstract virtual methods
        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            // The cast throws for any entity not derived from ServiceEntityBase; for example, an
            // InstallServiceEntity is placed in the "InstallServiceEntity" group.
            return new ListViewItem(((ServiceEntityBase)entity).DisplayName) { Group = uxSubEntityList.Groups[entity.GetType().Name] };
        }

        protected override void _SetEntityDependantControlStates()
        {
            // The base call runs first, so this visibility setting for Remove takes precedence
            // over any state the base sets.
            base._SetEntityDependantControlStates();
            // remove is visible only when we have a sub entity selected
            uxRemTS.Visible = uxSubEntityList.SelectedIndices.Count > 0;
        }
        #endregion

        #region Private methods

        // remove a sub entity action
        private void uxRemTS_Click(object sender, System.EventArgs e)
        {
            _RemoveSelection();
        }

        #endregion

        #region Standard Form Code

        private void uxInstall_Click(object sender, System.EventArgs e)
        {
            // The type picks the subsection from the shared map, and the string is passed along
            // with it.
            _AddSubEntityByType(typeof(InstallServiceEntity), "MyService");
        }

        private void uxControl_Click(object sender, System.EventArgs e)
        {
            _AddSubEntityByType(typeof(ControlServiceEntity), "ControlService");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.uxInstall = new System.Windows.Forms.ToolStripMenuItem();
            this.uxControl = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.uxMainSectionP.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSubEntityList
            // 
            this.uxSubEntityList.Size = new System.Drawing.Size(175, 484);
            // 
            // uxSplit
            // 
            this.uxSplit.Location = new System.Drawing.Point(180, 5);
            this.uxSplit.Size = new System.Drawing.Size(7, 484);
            // 
            // uxSubSectionPanel
            // 
            this.uxSubSectionPanel.Location = new System.Drawing.Point(187, 5);
            this.uxSubSectionPanel.Size = new System.Drawing.Size(644, 484);
            // 
            // uxMainSectionP
            // 
            this.uxMainSectionP.Location = new System.Drawing.Point(0, 55);
            this.uxMainSectionP.Size = new System.Drawing.Size(836, 494);
            // 
            // uxToolbar
            // 
            this.uxToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAdd,
            this.uxRemTS});
            this.uxToolbar.Location = new System.Drawing.Point(0, 24);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(836, 31);
            this.uxToolbar.TabIndex = 72;
            // 
            // uxAdd
            // 
            this.uxAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxInstall,
            this.uxControl});
            this.uxAdd.Image = global::Jalsavik.Shape.Properties.Resources.Add24;
            this.uxAdd.Name = "uxAdd";
            this.uxAdd.Size = new System.Drawing.Size(132, 28);
            this.uxAdd.Text = "Add service action";
            // 
            // uxInstall
            // 
            this.uxInstall.Image = global::Jalsavik.Shape.Ide.ShapeResources.ServiceAdd24;
            this.uxInstall.Name = "uxInstall";
            this.uxInstall.Size = new System.Drawing.Size(218, 22);
            this.uxInstall.Text = "Install a new Windows service";
            this.uxInstall.Click += new System.EventHandler(this.uxInstall_Click);
            // 
            // uxControl
            // 
            this.uxControl.Image = global::Jalsavik.Shape.Ide.ShapeResources.Modify24;
            this.uxControl.Name = "uxControl";
            this.uxControl.Size = new System.Drawing.Size(218, 22);
            this.uxControl.Text = "Control a Service";
            this.uxControl.Click += new System.EventHandler(this.uxControl_Click);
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
            // ServicesSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxToolbar);
            this.Name = "ServicesSection";
            this.Size = new System.Drawing.Size(836, 549);
            this.Controls.SetChildIndex(this.uxToolbar, 0);
            this.Controls.SetChildIndex(this.uxMainSectionP, 0);
            this.uxMainSectionP.ResumeLayout(false);
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
