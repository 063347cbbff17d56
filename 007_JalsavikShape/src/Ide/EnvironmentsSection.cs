/*
 * A settings-page section that lists a project's environment-variable actions, built on
 * ListEntitySectionBase. The static type map, a help path and the context go to the base
 * constructor. Each listed item is put in one "env" group. Toolbar buttons add a new
 * EnvironmentEntity or remove the selection through base helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jalsavik.Controls;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Properties;

namespace Jalsavik.Shape.Ide
{
    internal class EnvironmentsSection : ListEntitySectionBase
    {
        #region Members
        /// <summary>
        /// Static, so every instance shares it; the static constructor fills it before any instance
        /// constructor passes it to the base.
        /// </summary>
        private static Dictionary<Type, Type> _envSectionMap;
        private System.ComponentModel.IContainer components;
        private ToolStripEx toolStrip1;
        private ToolStripButton uxAddTS;
        private ToolStripButton uxRemTS;
        
        #endregion

        #region Constructors
        static EnvironmentsSection() {
            _envSectionMap = new Dictionary<Type, Type>();
            // EnvironmentEntity is the map's only key, and it is the type that uxAddTS_Click adds.
            _envSectionMap.Add(typeof(EnvironmentEntity), typeof(EnvironmentSubSection));
            
        }

        public EnvironmentsSection(EnvironmentsEntity environments, Context context)
            : base(environments, "/reference/advanced/env", _envSectionMap, context)
        {
            InitializeComponent();
            // The key "env" must match the lookup in _CreateSubEntityListItem; if the group were
            // missing, that lookup would give null and items would be shown ungrouped.
            uxSubEntityList.Groups.Add(new ListViewGroup("env","Environment Actions"));
        }
        
        #endregion

        #region Overrides
        protected override string _CommandPrefix {
            get { return "Commands.Environments."; }
        }

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            ListViewItem lvi = new ListViewItem(entity.DisplayName); 
            lvi.Group = uxSubEntityList.Groups["env"];

            return lvi;
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Runs after the base update, so the Remove button shows only while at least one item
            // is selected.
            uxRemTS.Visible = uxSubEntityList.SelectedIndices.Count >= 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion

        private void uxAddTS_Click(object sender, EventArgs e)
        {
            // Passes an empty argument array along with the type, so the base helper gets the
            // entity type and no arguments.
            _AddSubEntityByType(typeof(EnvironmentEntity), new object[0]);
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        private void InitializeComponent()
        {
            toolStrip1 = new ToolStripEx();
            uxAddTS = new ToolStripButton();
            uxRemTS = new ToolStripButton();
            uxMainSectionP.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // uxSubEntityList
            // 
            uxSubEntityList.Size = new Size(206, 362);
            // 
            // uxSplit
            // 
            uxSplit.Size = new Size(7, 362);
            // 
            // uxSubSectionPanel
            // 
            uxSubSectionPanel.Size = new Size(455, 362);
            // 
            // uxMainSectionP
            // 
            uxMainSectionP.Location = new Point(0, 31);
            uxMainSectionP.Size = new Size(678, 372);
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { uxAddTS, uxRemTS });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(678, 31);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // uxAddTS
            // 
            uxAddTS.Image = Properties.Resources.Add24;
            uxAddTS.ImageTransparentColor = Color.Magenta;
            uxAddTS.Name = "uxAddTS";
            uxAddTS.Size = new Size(190, 28);
            uxAddTS.Text = "Add environment variable action";
            uxAddTS.Click += new EventHandler(uxAddTS_Click);
            // 
            // uxRemTS
            // 
            uxRemTS.Image = Properties.Resources.Remove24;
            uxRemTS.ImageTransparentColor = Color.Magenta;
            uxRemTS.Name = "uxRemTS";
            uxRemTS.Size = new Size(74, 28);
            uxRemTS.Text = "Remove";
            uxRemTS.Click += new EventHandler(uxRemTS_Click);
            // 
            // EnvironmentsSection
            // 
            Controls.Add(toolStrip1);
            Name = "EnvironmentsSection";
            Controls.SetChildIndex(toolStrip1, 0);
            Controls.SetChildIndex(uxMainSectionP, 0);
            uxMainSectionP.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
