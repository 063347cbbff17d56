namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    partial class FieldSelectorCondition : Jalsavik.Shape.Ide.ShapeTextBoxNS.FieldSelectorBase
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldSelectorCondition));
			this.uxSizeGrip = new Jalsavik.Controls.FormBottomSizeGrip();
			this.uxSplitPanel = new System.Windows.Forms.Panel();
			this.uxToolStrip = new Jalsavik.Controls.CategoryToolStrip();
			this.uxToolProperties = new System.Windows.Forms.ToolStripButton();
			this.uxToolFeatures = new System.Windows.Forms.ToolStripButton();
			this.uxToolEnvironments = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.uxToolComponents = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.uxToolOperators = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.uxToolInstallstates = new System.Windows.Forms.ToolStripButton();
			this.uxToolIntegerLiteral = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.uxClose = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.uxToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxSizeGrip
			// 
			this.uxSizeGrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uxSizeGrip.Location = new System.Drawing.Point(0, 409);
			this.uxSizeGrip.Name = "uxSizeGrip";
			this.uxSizeGrip.Size = new System.Drawing.Size(721, 5);
			this.uxSizeGrip.TabIndex = 4;
			// 
			// uxSplitPanel
			// 
			this.uxSplitPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.uxSplitPanel.Location = new System.Drawing.Point(720, 0);
			this.uxSplitPanel.Name = "uxSplitPanel";
			this.uxSplitPanel.Size = new System.Drawing.Size(1, 409);
			this.uxSplitPanel.TabIndex = 5;
			// 
			// uxToolStrip
			// 
			this.uxToolStrip.Font = new System.Drawing.Font("Tahoma", 9F);
			this.uxToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxClose,
            this.toolStripSeparator5,
            this.uxToolProperties,
            this.uxToolFeatures,
            this.uxToolEnvironments,
            this.toolStripSeparator4,
            this.uxToolComponents,
            this.toolStripSeparator1,
            this.uxToolOperators,
            this.toolStripSeparator2,
            this.uxToolInstallstates,
            this.uxToolIntegerLiteral,
            this.toolStripSeparator3});
			this.uxToolStrip.Location = new System.Drawing.Point(606, 0);
			this.uxToolStrip.Name = "uxToolStrip";
			this.uxToolStrip.Size = new System.Drawing.Size(114, 409);
			this.uxToolStrip.TabIndex = 6;
			this.uxToolStrip.Text = "categoryToolStrip1";
			this.uxToolStrip.SelectionChanged += new Jalsavik.Controls.CategoryToolStrip.SelectionChangedHandler(this.uxToolStrip_SelectionChanged);
			// 
			// uxToolProperties
			// 
			this.uxToolProperties.Image = ((System.Drawing.Image)(resources.GetObject("uxToolProperties.Image")));
			this.uxToolProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolProperties.Name = "uxToolProperties";
			this.uxToolProperties.Size = new System.Drawing.Size(111, 28);
			this.uxToolProperties.Text = "Properties";
			this.uxToolProperties.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// uxToolFeatures
			// 
			this.uxToolFeatures.Image = ((System.Drawing.Image)(resources.GetObject("uxToolFeatures.Image")));
			this.uxToolFeatures.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolFeatures.Name = "uxToolFeatures";
			this.uxToolFeatures.Size = new System.Drawing.Size(111, 28);
			this.uxToolFeatures.Text = "Features";
			this.uxToolFeatures.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// uxToolEnvironments
			// 
			this.uxToolEnvironments.Image = ((System.Drawing.Image)(resources.GetObject("uxToolEnvironments.Image")));
			this.uxToolEnvironments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolEnvironments.Name = "uxToolEnvironments";
			this.uxToolEnvironments.Size = new System.Drawing.Size(111, 28);
			this.uxToolEnvironments.Text = "Environments";
			this.uxToolEnvironments.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(111, 6);
			// 
			// uxToolComponents
			// 
			this.uxToolComponents.Image = ((System.Drawing.Image)(resources.GetObject("uxToolComponents.Image")));
			this.uxToolComponents.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolComponents.Name = "uxToolComponents";
			this.uxToolComponents.Size = new System.Drawing.Size(111, 28);
			this.uxToolComponents.Text = "Components";
			this.uxToolComponents.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
			// 
			// uxToolOperators
			// 
			this.uxToolOperators.Image = ((System.Drawing.Image)(resources.GetObject("uxToolOperators.Image")));
			this.uxToolOperators.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolOperators.Name = "uxToolOperators";
			this.uxToolOperators.Size = new System.Drawing.Size(111, 28);
			this.uxToolOperators.Text = "Operators";
			this.uxToolOperators.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(111, 6);
			// 
			// uxToolInstallstates
			// 
			this.uxToolInstallstates.Image = ((System.Drawing.Image)(resources.GetObject("uxToolInstallstates.Image")));
			this.uxToolInstallstates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolInstallstates.Name = "uxToolInstallstates";
			this.uxToolInstallstates.Size = new System.Drawing.Size(111, 28);
			this.uxToolInstallstates.Text = "Installstates";
			this.uxToolInstallstates.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// uxToolIntegerLiteral
			// 
			this.uxToolIntegerLiteral.Image = ((System.Drawing.Image)(resources.GetObject("uxToolIntegerLiteral.Image")));
			this.uxToolIntegerLiteral.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.uxToolIntegerLiteral.Name = "uxToolIntegerLiteral";
			this.uxToolIntegerLiteral.Size = new System.Drawing.Size(111, 28);
			this.uxToolIntegerLiteral.Text = "Integer/Literal";
			this.uxToolIntegerLiteral.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(111, 6);
			// 
			// uxClose
			// 
			this.uxClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxClose.Image = ((System.Drawing.Image)(resources.GetObject("uxClose.Image")));
			this.uxClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.uxClose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.uxClose.Name = "uxClose";
			this.uxClose.Size = new System.Drawing.Size(111, 16);
			this.uxClose.Click += new System.EventHandler(this.uxClose_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(111, 6);
			// 
			// FieldSelectorCondition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(721, 414);
			this.Controls.Add(this.uxToolStrip);
			this.Controls.Add(this.uxSplitPanel);
			this.Controls.Add(this.uxSizeGrip);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FieldSelectorCondition";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.uxToolStrip.ResumeLayout(false);
			this.uxToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
    }
}
