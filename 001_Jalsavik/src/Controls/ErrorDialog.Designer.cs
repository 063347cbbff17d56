using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using Jalsavik.Advanced.Properties;

namespace Jalsavik.Controls
{
	partial class ErrorDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog));
			this.uxHeader = new System.Windows.Forms.Label();
			this.uxDescription = new System.Windows.Forms.Label();
			this.uxFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.uxOK = new Jalsavik.Controls.GlassButton();
			this.uxDescriptionPanel = new System.Windows.Forms.Panel();
			this.uxBottomPanel = new System.Windows.Forms.Panel();
			this.uxBottomLeftPanel = new System.Windows.Forms.Panel();
			this.uxReportIcon = new System.Windows.Forms.PictureBox();
			this.uxReportLink = new System.Windows.Forms.LinkLabel();
			this.uxCopyIcon = new System.Windows.Forms.PictureBox();
			this.uxCopyLink = new System.Windows.Forms.LinkLabel();
			this.uxBottomRightPanel = new System.Windows.Forms.Panel();
			this.uxSizeGrip = new Jalsavik.Controls.FormEdgeSizeGrip();
			this.uxSupportMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.uxMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.uxMenuReport = new System.Windows.Forms.ToolStripMenuItem();
			this.uxPicture = new System.Windows.Forms.PictureBox();
			this.uxFlowLayoutPanel.SuspendLayout();
			this.uxDescriptionPanel.SuspendLayout();
			this.uxBottomPanel.SuspendLayout();
			this.uxBottomLeftPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxReportIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxCopyIcon)).BeginInit();
			this.uxBottomRightPanel.SuspendLayout();
			this.uxSupportMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// uxHeader
			// 
			this.uxHeader.AutoSize = true;
			this.uxHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxHeader.Location = new System.Drawing.Point(91, 9);
			this.uxHeader.MaximumSize = new System.Drawing.Size(620, 20);
			this.uxHeader.Name = "uxHeader";
			this.uxHeader.Size = new System.Drawing.Size(77, 16);
			this.uxHeader.TabIndex = 1;
			this.uxHeader.Text = "<Header>";
			this.uxHeader.Click += new System.EventHandler(this.ErrorDialog_Click);
			// 
			// uxDescription
			// 
			this.uxDescription.AutoSize = true;
			this.uxDescription.ForeColor = System.Drawing.Color.DimGray;
			this.uxDescription.Location = new System.Drawing.Point(0, 0);
			this.uxDescription.Margin = new System.Windows.Forms.Padding(0);
			this.uxDescription.MaximumSize = new System.Drawing.Size(680, 550);
			this.uxDescription.Name = "uxDescription";
			this.uxDescription.Size = new System.Drawing.Size(76, 13);
			this.uxDescription.TabIndex = 1;
			this.uxDescription.Text = "<Description>";
			this.uxDescription.Click += new System.EventHandler(this.ErrorDialog_Click);
			// 
			// uxFlowLayoutPanel
			// 
			this.uxFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
			this.uxFlowLayoutPanel.Controls.Add(this.uxOK);
			this.uxFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.uxFlowLayoutPanel.Location = new System.Drawing.Point(136, 0);
			this.uxFlowLayoutPanel.Name = "uxFlowLayoutPanel";
			this.uxFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 7, 3, 0);
			this.uxFlowLayoutPanel.Size = new System.Drawing.Size(205, 58);
			this.uxFlowLayoutPanel.TabIndex = 2;
			this.uxFlowLayoutPanel.WrapContents = false;
			// 
			// uxOK
			// 
			this.uxOK.AutoSize = true;
			this.uxOK.Location = new System.Drawing.Point(97, 10);
			this.uxOK.Name = "uxOK";
			this.uxOK.Size = new System.Drawing.Size(102, 25);
			this.uxOK.TabIndex = 0;
			this.uxOK.Text = "<OK>";
			this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
			// 
			// uxDescriptionPanel
			// 
			this.uxDescriptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)); 
			this.uxDescriptionPanel.AutoScroll = true;
			this.uxDescriptionPanel.AutoSize = true;
			this.uxDescriptionPanel.Controls.Add(this.uxDescription);
			this.uxDescriptionPanel.Location = new System.Drawing.Point(92, 32);
			this.uxDescriptionPanel.Margin = new System.Windows.Forms.Padding(0);
			this.uxDescriptionPanel.MaximumSize = new System.Drawing.Size(700, 550);
			this.uxDescriptionPanel.Name = "uxDescriptionPanel";
			this.uxDescriptionPanel.Size = new System.Drawing.Size(247, 73);
			this.uxDescriptionPanel.TabIndex = 4;
			this.uxDescriptionPanel.Click += new System.EventHandler(this.ErrorDialog_Click);
			// 
			// uxBottomPanel
			// 
			this.uxBottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.uxBottomPanel.Controls.Add(this.uxFlowLayoutPanel);
			this.uxBottomPanel.Controls.Add(this.uxBottomLeftPanel);
			this.uxBottomPanel.Controls.Add(this.uxBottomRightPanel);
			this.uxBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uxBottomPanel.Location = new System.Drawing.Point(0, 118);
			this.uxBottomPanel.Name = "uxBottomPanel";
			this.uxBottomPanel.Size = new System.Drawing.Size(361, 58);
			this.uxBottomPanel.TabIndex = 5;
			// 
			// uxBottomLeftPanel
			// 
			this.uxBottomLeftPanel.AutoSize = true;
			this.uxBottomLeftPanel.Controls.Add(this.uxReportIcon);
			this.uxBottomLeftPanel.Controls.Add(this.uxReportLink);
			this.uxBottomLeftPanel.Controls.Add(this.uxCopyIcon);
			this.uxBottomLeftPanel.Controls.Add(this.uxCopyLink);
			this.uxBottomLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxBottomLeftPanel.Location = new System.Drawing.Point(0, 0);
			this.uxBottomLeftPanel.Name = "uxBottomLeftPanel";
			this.uxBottomLeftPanel.Size = new System.Drawing.Size(136, 58);
			this.uxBottomLeftPanel.TabIndex = 5;
			// 
			// uxReportIcon
			// 
			this.uxReportIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uxReportIcon.Image = ((System.Drawing.Image)(resources.GetObject("uxReportIcon.Image")));
			this.uxReportIcon.Location = new System.Drawing.Point(8, 29);
			this.uxReportIcon.Name = "uxReportIcon";
			this.uxReportIcon.Size = new System.Drawing.Size(24, 24);
			this.uxReportIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.uxReportIcon.TabIndex = 4;
			this.uxReportIcon.TabStop = false;
			this.uxReportIcon.Click += new System.EventHandler(this.uxReportIcon_Click);
			// 
			// uxReportLink
			// 
			this.uxReportLink.AutoSize = true;
			this.uxReportLink.Location = new System.Drawing.Point(34, 35);
			this.uxReportLink.Name = "uxReportLink";
			this.uxReportLink.Size = new System.Drawing.Size(99, 13);
			this.uxReportLink.TabIndex = 3;
			this.uxReportLink.TabStop = true;
			this.uxReportLink.Text = "Report this error...";
			this.uxReportLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.uxReportLink.VisitedLinkColor = System.Drawing.Color.Blue;
			this.uxReportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxReportLink_LinkClicked);
			// 
			// uxCopyIcon
			// 
			this.uxCopyIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uxCopyIcon.Image = ((System.Drawing.Image)(resources.GetObject("uxCopyIcon.Image")));
			this.uxCopyIcon.Location = new System.Drawing.Point(8, 5);
			this.uxCopyIcon.Name = "uxCopyIcon";
			this.uxCopyIcon.Size = new System.Drawing.Size(24, 24);
			this.uxCopyIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.uxCopyIcon.TabIndex = 2;
			this.uxCopyIcon.TabStop = false;
			this.uxCopyIcon.Click += new System.EventHandler(this.uxCopyIcon_Click);
			// 
			// uxCopyLink
			// 
			this.uxCopyLink.AutoSize = true;
			this.uxCopyLink.Location = new System.Drawing.Point(34, 11);
			this.uxCopyLink.Name = "uxCopyLink";
			this.uxCopyLink.Size = new System.Drawing.Size(91, 13);
			this.uxCopyLink.TabIndex = 1;
			this.uxCopyLink.TabStop = true;
			this.uxCopyLink.Text = "Copy to clipboard";
			this.uxCopyLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.uxCopyLink.VisitedLinkColor = System.Drawing.Color.Blue;
			this.uxCopyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxCopyLink_LinkClicked);
			// 
			// uxBottomRightPanel
			// 
			this.uxBottomRightPanel.Controls.Add(this.uxSizeGrip);
			this.uxBottomRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.uxBottomRightPanel.Location = new System.Drawing.Point(341, 0);
			this.uxBottomRightPanel.Name = "uxBottomRightPanel";
			this.uxBottomRightPanel.Size = new System.Drawing.Size(20, 58);
			this.uxBottomRightPanel.TabIndex = 4;
			// 
			// uxSizeGrip
			// 
			this.uxSizeGrip.Location = new System.Drawing.Point(3, 43);
			this.uxSizeGrip.Name = "uxSizeGrip";
			this.uxSizeGrip.Size = new System.Drawing.Size(16, 16);
			this.uxSizeGrip.TabIndex = 3;
			// 
			// uxSupportMenu
			// 
			this.uxSupportMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMenuCopy,
            this.uxMenuReport});
			this.uxSupportMenu.Name = "uxSupportMenu";
			this.uxSupportMenu.Size = new System.Drawing.Size(178, 48);
			// 
			// uxMenuCopy
			// 
			this.uxMenuCopy.Image = ((System.Drawing.Image)(resources.GetObject("uxMenuCopy.Image")));
			this.uxMenuCopy.Name = "uxMenuCopy";
			this.uxMenuCopy.Size = new System.Drawing.Size(177, 22);
			this.uxMenuCopy.Text = "Copy to clipboard";
			this.uxMenuCopy.Click += new System.EventHandler(this.uxMenuCopy_Click);
			// 
			// uxMenuReport
			// 
			this.uxMenuReport.Image = ((System.Drawing.Image)(resources.GetObject("uxMenuReport.Image")));
			this.uxMenuReport.Name = "uxMenuReport";
			this.uxMenuReport.Size = new System.Drawing.Size(177, 22);
			this.uxMenuReport.Text = "Report this error...";
			this.uxMenuReport.Click += new System.EventHandler(this.uxMenuReport_Click);
			// 
			// uxPicture
			// 
			this.uxPicture.ErrorImage = null;
			this.uxPicture.Location = new System.Drawing.Point(12, 13);
			this.uxPicture.Name = "uxPicture";
			this.uxPicture.Size = new System.Drawing.Size(48, 48);
			this.uxPicture.TabIndex = 0;
			this.uxPicture.TabStop = false;
			// 
			// ErrorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(361, 176);
			this.Controls.Add(this.uxBottomPanel);
			this.Controls.Add(this.uxDescriptionPanel);
			this.Controls.Add(this.uxHeader);
			this.Controls.Add(this.uxPicture);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(367, 193);
			this.Name = "ErrorDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "<DialogTitle>";
			this.Click += new System.EventHandler(this.ErrorDialog_Click);
			this.uxFlowLayoutPanel.ResumeLayout(false);
			this.uxFlowLayoutPanel.PerformLayout();
			this.uxDescriptionPanel.ResumeLayout(false);
			this.uxDescriptionPanel.PerformLayout();
			this.uxBottomPanel.ResumeLayout(false);
			this.uxBottomPanel.PerformLayout();
			this.uxBottomLeftPanel.ResumeLayout(false);
			this.uxBottomLeftPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxReportIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxCopyIcon)).EndInit();
			this.uxBottomRightPanel.ResumeLayout(false);
			this.uxSupportMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uxPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private PictureBox uxPicture;
		private Label uxHeader;
		private Label uxDescription;
		private FlowLayoutPanel uxFlowLayoutPanel;
		private GlassButton uxOK;
		private Panel uxDescriptionPanel;
		private Panel uxBottomPanel;
		private Panel uxBottomRightPanel;
		private FormEdgeSizeGrip uxSizeGrip;
		private Panel uxBottomLeftPanel;
		private LinkLabel uxCopyLink;
		private PictureBox uxReportIcon;
		private LinkLabel uxReportLink;
		private PictureBox uxCopyIcon;
		private ContextMenuStrip uxSupportMenu;
		private ToolStripMenuItem uxMenuCopy;
		private ToolStripMenuItem uxMenuReport;
	}
}
