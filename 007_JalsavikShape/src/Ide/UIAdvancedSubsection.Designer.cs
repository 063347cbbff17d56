namespace Jalsavik.Shape.Ide
{
    partial class UIAdvancedSubsection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uxAdvTree = new Jalsavik.Controls.TreeViewRearrange();
            this.uxAddMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxAdd_Publish = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAdd_Subscribe = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAdd_Condition = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSubsectionPanel = new System.Windows.Forms.Panel();
            this.controlSizeGrip1 = new Jalsavik.Controls.ControlSizeGrip();
            this.uxToolbar = new Jalsavik.Controls.ToolStripEx();
            this.uxAddTS = new System.Windows.Forms.ToolStripButton();
            this.uxRemTS = new System.Windows.Forms.ToolStripButton();
            this.uxAddMenu.SuspendLayout();
            this.uxToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxAdvTree
            // 
            this.uxAdvTree.AllowDrop = true;
            this.uxAdvTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxAdvTree.EnableRearrange = true;
            this.uxAdvTree.HideSelection = false;
            this.uxAdvTree.Location = new System.Drawing.Point(0, 25);
            this.uxAdvTree.Name = "uxAdvTree";
            this.uxAdvTree.Size = new System.Drawing.Size(243, 58);
            this.uxAdvTree.TabIndex = 3;
            this.uxAdvTree.RADragOver += new Jalsavik.Controls.TreeViewRearrange.RADragOverEventHandler(this.uxAdvTree_RADragOver);
            this.uxAdvTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.uxAdvTree_AfterSelect);
            this.uxAdvTree.RADragStart += new Jalsavik.Controls.TreeViewRearrange.RADragStartEventHandler(this.uxAdvTree_RADragStart);
            this.uxAdvTree.RADrop += new Jalsavik.Controls.TreeViewRearrange.RADropEventHandler(this.uxAdvTree_RADrop);
            // 
            // uxAddMenu
            // 
            this.uxAddMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAdd_Publish,
            this.uxAdd_Subscribe,
            this.uxAdd_Condition});
            this.uxAddMenu.Name = "uxAddMenu";
            this.uxAddMenu.Size = new System.Drawing.Size(121, 70);
            // 
            // uxAdd_Publish
            // 
            this.uxAdd_Publish.Name = "uxAdd_Publish";
            this.uxAdd_Publish.Size = new System.Drawing.Size(120, 22);
            this.uxAdd_Publish.Text = "Publish";
            this.uxAdd_Publish.Click += new System.EventHandler(this.uxAdd_Publish_Click);
            // 
            // uxAdd_Subscribe
            // 
            this.uxAdd_Subscribe.Name = "uxAdd_Subscribe";
            this.uxAdd_Subscribe.Size = new System.Drawing.Size(120, 22);
            this.uxAdd_Subscribe.Text = "Subscribe";
            this.uxAdd_Subscribe.Click += new System.EventHandler(this.uxAdd_Subscribe_Click);
            // 
            // uxAdd_Condition
            // 
            this.uxAdd_Condition.Name = "uxAdd_Condition";
            this.uxAdd_Condition.Size = new System.Drawing.Size(120, 22);
            this.uxAdd_Condition.Text = "Condition";
            this.uxAdd_Condition.Click += new System.EventHandler(this.uxAdd_Condition_Click);
            // 
            // uxSubsectionPanel
            // 
            this.uxSubsectionPanel.AutoSize = true;
            this.uxSubsectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSubsectionPanel.Location = new System.Drawing.Point(0, 90);
            this.uxSubsectionPanel.Name = "uxSubsectionPanel";
            this.uxSubsectionPanel.Size = new System.Drawing.Size(243, 0);
            this.uxSubsectionPanel.TabIndex = 6;
            // 
            // controlSizeGrip1
            // 
            this.controlSizeGrip1.ControlToSize = this.uxAdvTree;
            this.controlSizeGrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlSizeGrip1.Location = new System.Drawing.Point(0, 83);
            this.controlSizeGrip1.Name = "controlSizeGrip1";
            this.controlSizeGrip1.OtherControl = this.uxSubsectionPanel;
            this.controlSizeGrip1.Size = new System.Drawing.Size(243, 7);
            this.controlSizeGrip1.TabIndex = 65;
            // 
            // uxToolbar
            // 
            this.uxToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddTS,
            this.uxRemTS});
            this.uxToolbar.Location = new System.Drawing.Point(0, 0);
            this.uxToolbar.Name = "uxToolbar";
            this.uxToolbar.Size = new System.Drawing.Size(243, 25);
            this.uxToolbar.TabIndex = 72;
            this.uxToolbar.Text = "toolStrip1";
            // 
            // uxAddTS
            // 
            this.uxAddTS.Image = global::Jalsavik.Shape.Properties.Resources.Add16;
            this.uxAddTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAddTS.Name = "uxAddTS";
            this.uxAddTS.Size = new System.Drawing.Size(58, 22);
            this.uxAddTS.Text = "Add...";
            this.uxAddTS.Click += new System.EventHandler(this.uxAddTS_Click);
            // 
            // uxRemTS
            // 
            this.uxRemTS.Image = global::Jalsavik.Shape.Properties.Resources.Remove16;
            this.uxRemTS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxRemTS.Name = "uxRemTS";
            this.uxRemTS.Size = new System.Drawing.Size(66, 22);
            this.uxRemTS.Text = "Remove";
            this.uxRemTS.Click += new System.EventHandler(this.uxRemTS_Click);
            // 
            // UIAdvancedSubsection
            // 
            this.Controls.Add(this.uxSubsectionPanel);
            this.Controls.Add(this.controlSizeGrip1);
            this.Controls.Add(this.uxAdvTree);
            this.Controls.Add(this.uxToolbar);
            this.Name = "UIAdvancedSubsection";
            this.Size = new System.Drawing.Size(243, 112);
            this.uxAddMenu.ResumeLayout(false);
            this.uxToolbar.ResumeLayout(false);
            this.uxToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Jalsavik.Controls.TreeViewRearrange uxAdvTree;
        private System.Windows.Forms.ContextMenuStrip uxAddMenu;
        private System.Windows.Forms.ToolStripMenuItem uxAdd_Publish;
        private System.Windows.Forms.ToolStripMenuItem uxAdd_Subscribe;
        private System.Windows.Forms.ToolStripMenuItem uxAdd_Condition;
        private System.Windows.Forms.Panel uxSubsectionPanel;
        private Jalsavik.Controls.ControlSizeGrip controlSizeGrip1;
        private Jalsavik.Controls.ToolStripEx uxToolbar;
        private System.Windows.Forms.ToolStripButton uxAddTS;
        private System.Windows.Forms.ToolStripButton uxRemTS;
    }
}
