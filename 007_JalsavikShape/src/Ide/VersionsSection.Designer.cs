using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using System.ComponentModel;
using System.Drawing;
using Jalsavik.Shape.Properties;

namespace Jalsavik.Shape.Ide
{
	partial class VersionsSection
	{
		#region Designer Region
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
			this.uxUpgradePathsP = new Jalsavik.Controls.IyPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStrip3 = new Jalsavik.Controls.ToolStripEx();
			this.uxAdd = new System.Windows.Forms.ToolStripButton();
			this.uxRemove = new System.Windows.Forms.ToolStripButton();
			this.uxPreviousVersionsP = new Jalsavik.Controls.IyPanel();
			this.uxVersions = new System.Windows.Forms.ListView();
			this.colProductVersion = new System.Windows.Forms.ColumnHeader();
			this.colPackageCode = new System.Windows.Forms.ColumnHeader();
			this.colProductCode = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip2 = new Jalsavik.Controls.ToolStripEx();
			this.uxNewVer = new System.Windows.Forms.ToolStripButton();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.uxCurrentVersionP = new Jalsavik.Controls.IyPanel();
			this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
			this.uxProductVersion = new Jalsavik.Shape.Ide.ShapeTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.uxGuidsP = new Jalsavik.Controls.IyPanel();
			this.newGuidButton3 = new Jalsavik.Controls.NewGuidButton();
			this.uxUpgradeCode = new Jalsavik.Shape.Ide.ShapeTextBox();
			this.newGuidButton2 = new Jalsavik.Controls.NewGuidButton();
			this.uxProductCode = new Jalsavik.Shape.Ide.ShapeTextBox();
			this.newGuidButton1 = new Jalsavik.Controls.NewGuidButton();
			this.uxPackageCode = new Jalsavik.Shape.Ide.ShapeTextBox();
			this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
			this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
			this.helpButton2 = new Jalsavik.Shape.Ide.HelpButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.uxSplitPrevVers = new Jalsavik.Controls.ControlSizeGrip();
			this.uxVerH = new System.Windows.Forms.ToolStripButton();
			this.uxMainSectionP.SuspendLayout();
			this.uxUpgradePathsP.Panel.SuspendLayout();
			this.uxUpgradePathsP.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.uxPreviousVersionsP.Panel.SuspendLayout();
			this.uxPreviousVersionsP.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.uxCurrentVersionP.Panel.SuspendLayout();
			this.uxCurrentVersionP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxProductVersion)).BeginInit();
			this.uxGuidsP.Panel.SuspendLayout();
			this.uxGuidsP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxUpgradeCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxProductCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxPackageCode)).BeginInit();
			this.SuspendLayout();
			// 
			// uxSubEntityList
			// 
			this.uxSubEntityList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
			this.uxSubEntityList.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSubEntityList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.uxSubEntityList.Location = new System.Drawing.Point(3, 33);
			this.uxSubEntityList.Size = new System.Drawing.Size(494, 75);
			this.uxSubEntityList.TabIndex = 2;
			// 
			// uxSplit
			// 
			this.uxSplit.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSplit.Location = new System.Drawing.Point(3, 108);
			this.uxSplit.Size = new System.Drawing.Size(494, 6);
			this.uxSplit.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Fixed;
			this.uxSplit.TabIndex = 3;
			// 
			// uxSubSectionPanel
			// 
			this.uxSubSectionPanel.Location = new System.Drawing.Point(3, 114);
			this.uxSubSectionPanel.MinimumSize = new System.Drawing.Size(50, 50);
			this.uxSubSectionPanel.Size = new System.Drawing.Size(494, 142);
			this.uxSubSectionPanel.TabIndex = 4;
			// 
			// uxMainSectionP
			// 
			this.uxMainSectionP.AutoScrollMinSize = new System.Drawing.Size(475, 300);
			this.uxMainSectionP.Controls.Add(this.uxUpgradePathsP);
			this.uxMainSectionP.Controls.Add(this.uxGuidsP);
			this.uxMainSectionP.Controls.Add(this.uxCurrentVersionP);
			this.uxMainSectionP.Controls.Add(this.uxPreviousVersionsP);
			this.uxMainSectionP.Controls.Add(this.uxSplitPrevVers);
			this.uxMainSectionP.Size = new System.Drawing.Size(512, 676);
			// 
			// uxUpgradePathsP
			// 
			this.uxUpgradePathsP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxUpgradePathsP.Location = new System.Drawing.Point(5, 389);
			this.uxUpgradePathsP.Name = "uxUpgradePathsP";
			this.uxUpgradePathsP.Panel.Controls.Add(this.uxSubSectionPanel);
			this.uxUpgradePathsP.Panel.Controls.Add(this.uxSplit);
			this.uxUpgradePathsP.Panel.Controls.Add(this.uxSubEntityList);
			this.uxUpgradePathsP.Panel.Controls.Add(this.panel2);
			this.uxUpgradePathsP.Panel.Controls.Add(this.toolStrip3);
			this.uxUpgradePathsP.Panel.Location = new System.Drawing.Point(1, 20);
			this.uxUpgradePathsP.Panel.Size = new System.Drawing.Size(500, 259);
			this.uxUpgradePathsP.Size = new System.Drawing.Size(502, 282);
			this.uxUpgradePathsP.TabIndex = 5;
			this.uxUpgradePathsP.Text = "Remove other products/versions (Upgrade Paths)";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 28);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(494, 5);
			this.panel2.TabIndex = 1;
			// 
			// toolStrip3
			// 
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAdd,
            this.uxRemove,
			this.uxVerH});
			this.toolStrip3.Location = new System.Drawing.Point(3, 3);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(494, 25);
			this.toolStrip3.TabIndex = 0;
			// 
			// uxAdd
			// 
			this.uxAdd.Image = global::Jalsavik.Shape.Properties.Resources.Add16;
			this.uxAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxAdd.Name = "uxAdd";
			this.uxAdd.Size = new System.Drawing.Size(89, 22);
			this.uxAdd.Text = "Add upgrade";
			this.uxAdd.Click += new System.EventHandler(this.uxAdd_Click);
			// 
			// uxRemove
			// 
			this.uxRemove.Image = global::Jalsavik.Shape.Properties.Resources.Remove16;
			this.uxRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxRemove.Name = "uxRemove";
			this.uxRemove.Size = new System.Drawing.Size(66, 22);
			this.uxRemove.Text = "Remove";
			this.uxRemove.Click += new System.EventHandler(this.uxRemove_Click);
			// 
			// uxPreviousVersionsP
			// 
			this.uxPreviousVersionsP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxPreviousVersionsP.InitiallyExpanded = false;
			this.uxPreviousVersionsP.Location = new System.Drawing.Point(5, 12);
			this.uxPreviousVersionsP.Name = "uxPreviousVersionsP";
			// 
			// uxPreviousVersionsP.Panel
			// 
			this.uxPreviousVersionsP.Panel.Controls.Add(this.uxVersions);
			this.uxPreviousVersionsP.Panel.Controls.Add(this.panel1);
			this.uxPreviousVersionsP.Panel.Controls.Add(this.toolStrip2);
			this.uxPreviousVersionsP.Panel.Location = new System.Drawing.Point(1, 20);
			this.uxPreviousVersionsP.Panel.Size = new System.Drawing.Size(500, 158);
			this.uxPreviousVersionsP.Size = new System.Drawing.Size(502, 181);
			this.uxPreviousVersionsP.TabIndex = 1;
			this.uxPreviousVersionsP.Text = "Previous product versions";
			this.uxPreviousVersionsP.UserCanFoldaway = true;
			this.uxPreviousVersionsP.Visible = false;
			// 
			// uxVersions
			// 
			this.uxVersions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProductVersion,
            this.colPackageCode,
            this.colProductCode});
			this.uxVersions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxVersions.FullRowSelect = true;
			this.uxVersions.Location = new System.Drawing.Point(3, 33);
			this.uxVersions.Name = "uxVersions";
			this.uxVersions.Size = new System.Drawing.Size(494, 122);
			this.uxVersions.Sorting = System.Windows.Forms.SortOrder.Descending;
			this.uxVersions.TabIndex = 2;
			this.uxVersions.UseCompatibleStateImageBehavior = false;
			this.uxVersions.View = System.Windows.Forms.View.Details;
			// 
			// colProductVersion
			// 
			this.colProductVersion.Text = "Product Version";
			this.colProductVersion.Width = 118;
			// 
			// colPackageCode
			// 
			this.colPackageCode.Text = "Package Code";
			this.colPackageCode.Width = 250;
			// 
			// colProductCode
			// 
			this.colProductCode.Text = "ProductCode";
			this.colProductCode.Width = 245;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(494, 5);
			this.panel1.TabIndex = 1;
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxNewVer});
			this.toolStrip2.Location = new System.Drawing.Point(3, 3);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(494, 25);
			this.toolStrip2.TabIndex = 0;
			// 
			// uxNewVer
			// 
			this.uxNewVer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxNewVer.Name = "uxNewVer";
			this.uxNewVer.Size = new System.Drawing.Size(117, 22);
			this.uxNewVer.Text = "Create new version...";
			this.uxNewVer.Click += new System.EventHandler(this.uxCreateNewVersion_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Upgrade Code";
			this.columnHeader1.Width = 272;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Minimum Version";
			this.columnHeader2.Width = 101;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Maximum Version";
			this.columnHeader3.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Languages";
			this.columnHeader4.Width = 1;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Property";
			this.columnHeader5.Width = 126;
			// 
			// uxCurrentVersionP
			// 
			this.uxCurrentVersionP.AutoSize = true;
			this.uxCurrentVersionP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uxCurrentVersionP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxCurrentVersionP.HeaderImage = ShapeResources.Versions32;
			this.uxCurrentVersionP.Location = new System.Drawing.Point(5, 193);
			this.uxCurrentVersionP.Name = "uxCurrentVersionP";
			// 
			// uxCurrentVersionP.Panel
			// 
			this.uxCurrentVersionP.Panel.Controls.Add(this.helpButton1);
			this.uxCurrentVersionP.Panel.Controls.Add(this.uxProductVersion);
			this.uxCurrentVersionP.Panel.Controls.Add(this.label3);
			this.uxCurrentVersionP.Panel.Location = new System.Drawing.Point(1, 37);
			this.uxCurrentVersionP.Panel.Size = new System.Drawing.Size(500, 35);
			this.uxCurrentVersionP.Size = new System.Drawing.Size(502, 75);
			this.uxCurrentVersionP.TabIndex = 3;
			this.uxCurrentVersionP.Text = "Current product version";
			// 
			// helpButton1
			// 
			this.helpButton1.AssociatedControl = uxProductVersion;
			this.helpButton1.Location = new System.Drawing.Point(469, 7);
			this.helpButton1.Name = "helpButton1";
			this.helpButton1.Size = new System.Drawing.Size(22, 22);
			this.helpButton1.TabIndex = 6;
			// 
			// uxProductVersion
			// 
			this.uxProductVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxProductVersion.Location = new System.Drawing.Point(134, 8);
			this.uxProductVersion.Margin = new System.Windows.Forms.Padding(0);
			this.uxProductVersion.Name = "uxProductVersion";
			this.uxProductVersion.RegexForce = true;
			this.uxProductVersion.RegexUse = true;
			this.uxProductVersion.Size = new System.Drawing.Size(332, 21);
			this.uxProductVersion.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Current version number:";
			// 
			// uxGuidsP
			// 
			this.uxGuidsP.AutoSize = true;
			this.uxGuidsP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxGuidsP.InitiallyExpanded = false;
			this.uxGuidsP.Location = new System.Drawing.Point(5, 268);
			this.uxGuidsP.Name = "uxGuidsP";
			// 
			// uxGuidsP.Panel
			// 
			this.uxGuidsP.Panel.Controls.Add(this.newGuidButton3);
			this.uxGuidsP.Panel.Controls.Add(this.newGuidButton2);
			this.uxGuidsP.Panel.Controls.Add(this.newGuidButton1);
			this.uxGuidsP.Panel.Controls.Add(this.helpButton3);
			this.uxGuidsP.Panel.Controls.Add(this.helpButton4);
			this.uxGuidsP.Panel.Controls.Add(this.helpButton2);
			this.uxGuidsP.Panel.Controls.Add(this.label1);
			this.uxGuidsP.Panel.Controls.Add(this.label5);
			this.uxGuidsP.Panel.Controls.Add(this.uxUpgradeCode);
			this.uxGuidsP.Panel.Controls.Add(this.uxPackageCode);
			this.uxGuidsP.Panel.Controls.Add(this.label6);
			this.uxGuidsP.Panel.Controls.Add(this.uxProductCode);
			this.uxGuidsP.Panel.Location = new System.Drawing.Point(1, 20);
			this.uxGuidsP.Panel.Size = new System.Drawing.Size(500, 98);
			this.uxGuidsP.Size = new System.Drawing.Size(502, 121);
			this.uxGuidsP.TabIndex = 4;
			this.uxGuidsP.Text = "MSI Installation/Product GUIDs";
			this.uxGuidsP.UserCanFoldaway = true;
			// 
			// newGuidButton3
			// 
			this.newGuidButton3.AssociatedTextControl = this.uxUpgradeCode;
			this.newGuidButton3.Image = null;
			this.newGuidButton3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.newGuidButton3.Location = new System.Drawing.Point(443, 69);
			this.newGuidButton3.Name = "newGuidButton3";
			this.newGuidButton3.Size = new System.Drawing.Size(23, 23);
			this.newGuidButton3.TabIndex = 10;
			// 
			// uxUpgradeCode
			// 
			this.uxUpgradeCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxUpgradeCode.Location = new System.Drawing.Point(87, 71);
			this.uxUpgradeCode.Margin = new System.Windows.Forms.Padding(0);
			this.uxUpgradeCode.Name = "uxUpgradeCode";
			this.uxUpgradeCode.RegexForce = true;
			this.uxUpgradeCode.RegexUse = true;
			this.uxUpgradeCode.Size = new System.Drawing.Size(353, 21);
			this.uxUpgradeCode.TabIndex = 9;
			// 
			// newGuidButton2
			// 
			this.newGuidButton2.AssociatedTextControl = this.uxProductCode;
			this.newGuidButton2.Image = null;
			this.newGuidButton2.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.newGuidButton2.Location = new System.Drawing.Point(443, 36);
			this.newGuidButton2.Name = "newGuidButton2";
			this.newGuidButton2.Size = new System.Drawing.Size(23, 23);
			this.newGuidButton2.TabIndex = 6;
			// 
			// uxProductCode
			// 
			this.uxProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxProductCode.Location = new System.Drawing.Point(87, 38);
			this.uxProductCode.Margin = new System.Windows.Forms.Padding(0);
			this.uxProductCode.Name = "uxProductCode";
			this.uxProductCode.RegexForce = true;
			this.uxProductCode.RegexUse = true;
			this.uxProductCode.Size = new System.Drawing.Size(353, 21);
			this.uxProductCode.TabIndex = 5;
			// 
			// newGuidButton1
			// 
			this.newGuidButton1.AssociatedTextControl = this.uxPackageCode;
			this.newGuidButton1.Image = null;
			this.newGuidButton1.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.newGuidButton1.Location = new System.Drawing.Point(443, 4);
			this.newGuidButton1.Name = "newGuidButton1";
			this.newGuidButton1.Size = new System.Drawing.Size(23, 23);
			this.newGuidButton1.TabIndex = 2;
			// 
			// uxPackageCode
			// 
			this.uxPackageCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.uxPackageCode.Location = new System.Drawing.Point(87, 6);
			this.uxPackageCode.Margin = new System.Windows.Forms.Padding(0);
			this.uxPackageCode.Name = "uxPackageCode";
			this.uxPackageCode.RegexForce = true;
			this.uxPackageCode.RegexUse = true;
			this.uxPackageCode.Size = new System.Drawing.Size(353, 21);
			this.uxPackageCode.TabIndex = 1;
			// 
			// helpButton3
			// 
			this.helpButton3.AssociatedControl = this.uxProductCode;
			this.helpButton3.Location = new System.Drawing.Point(469, 37);
			this.helpButton3.Name = "helpButton3";
			this.helpButton3.Size = new System.Drawing.Size(22, 22);
			this.helpButton3.TabIndex = 7;
			// 
			// helpButton4
			// 
			this.helpButton4.AssociatedControl = this.uxUpgradeCode;
			this.helpButton4.Location = new System.Drawing.Point(469, 70);
			this.helpButton4.Name = "helpButton4";
			this.helpButton4.Size = new System.Drawing.Size(22, 22);
			this.helpButton4.TabIndex = 11;
			// 
			// helpButton2
			// 
			this.helpButton2.AssociatedControl = this.uxPackageCode;
			this.helpButton2.Location = new System.Drawing.Point(469, 5);
			this.helpButton2.Name = "helpButton2";
			this.helpButton2.Size = new System.Drawing.Size(22, 22);
			this.helpButton2.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 74);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "UpgradeCode:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "PackageCode:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 41);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "ProductCode:";
			// 
			// uxSplitPrevVers
			// 
			this.uxSplitPrevVers.ControlToSize = this.uxUpgradePathsP;
			this.uxSplitPrevVers.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSplitPrevVers.Location = new System.Drawing.Point(5, 5);
			this.uxSplitPrevVers.Name = "uxSplitPrevVers";
			this.uxSplitPrevVers.OtherControl = this.uxPreviousVersionsP;
			this.uxSplitPrevVers.Size = new System.Drawing.Size(502, 7);
			this.uxSplitPrevVers.TabIndex = 0;
			this.uxSplitPrevVers.Visible = false;
			// 
			// uxVerH
			// 
			this.uxVerH.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.uxVerH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxVerH.Image = global::Jalsavik.Shape.Properties.Resources.Help16;
			this.uxVerH.Name = "uxVerH";
			this.uxVerH.Size = new System.Drawing.Size(23, 22);
			this.uxVerH.Click += new System.EventHandler(this.uxVerH_Click);
			// 
			// VersionsSection
			// 
			this.Name = "VersionsSection";
			this.Size = new System.Drawing.Size(512, 700);
			this.uxMainSectionP.ResumeLayout(false);
			this.uxMainSectionP.PerformLayout();
			this.uxUpgradePathsP.Panel.ResumeLayout(false);
			this.uxUpgradePathsP.Panel.PerformLayout();
			this.uxUpgradePathsP.ResumeLayout(false);
			this.uxUpgradePathsP.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.uxPreviousVersionsP.Panel.ResumeLayout(false);
			this.uxPreviousVersionsP.Panel.PerformLayout();
			this.uxPreviousVersionsP.ResumeLayout(false);
			this.uxPreviousVersionsP.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.uxCurrentVersionP.Panel.ResumeLayout(false);
			this.uxCurrentVersionP.Panel.PerformLayout();
			this.uxCurrentVersionP.ResumeLayout(false);
			this.uxCurrentVersionP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxProductVersion)).EndInit();
			this.uxGuidsP.Panel.ResumeLayout(false);
			this.uxGuidsP.Panel.PerformLayout();
			this.uxGuidsP.ResumeLayout(false);
			this.uxGuidsP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxUpgradeCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxProductCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxPackageCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Designer-assigned Member variables
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView uxVersions;
		private System.Windows.Forms.ColumnHeader colProductCode;
		private System.Windows.Forms.ColumnHeader colProductVersion;
		private System.Windows.Forms.ColumnHeader colPackageCode;
		private Jalsavik.Controls.IyPanel uxPreviousVersionsP;
		private Jalsavik.Controls.IyPanel uxUpgradePathsP;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private Jalsavik.Controls.IyPanel uxCurrentVersionP;
		private Jalsavik.Shape.Ide.HelpButton helpButton1;
		private Jalsavik.Shape.Ide.ShapeTextBox uxProductVersion;
		private Jalsavik.Controls.IyPanel uxGuidsP;
		private Jalsavik.Shape.Ide.HelpButton helpButton3;
		private Jalsavik.Shape.Ide.ShapeTextBox uxProductCode;
		private Jalsavik.Shape.Ide.HelpButton helpButton4;
		private Jalsavik.Shape.Ide.ShapeTextBox uxUpgradeCode;
		private Jalsavik.Shape.Ide.HelpButton helpButton2;
		private Jalsavik.Shape.Ide.ShapeTextBox uxPackageCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private Jalsavik.Controls.ControlSizeGrip uxSplitPrevVers;
		private Jalsavik.Controls.ToolStripEx toolStrip2;
		private System.Windows.Forms.ToolStripButton uxNewVer;
		private Panel panel1;
		private Panel panel2;
		private Jalsavik.Controls.ToolStripEx toolStrip3;
		private System.Windows.Forms.ToolStripButton uxAdd;
		private System.Windows.Forms.ToolStripButton uxRemove;
		private Jalsavik.Controls.NewGuidButton newGuidButton1;
		private Jalsavik.Controls.NewGuidButton newGuidButton3;
		private Jalsavik.Controls.NewGuidButton newGuidButton2;
		private ToolStripButton uxVerH;
		#endregion
	}
}
