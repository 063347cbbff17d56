using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Jalsavik.Controls;

namespace Jalsavik.Controls.DebugWindows
{
	partial class CommandDebugWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CommandDebugWindow ) );
			this.uxToolBar = new ToolStripEx();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.uxFilterText = new System.Windows.Forms.ToolStripLabel();
			this.uxFilter = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.uxInstant = new System.Windows.Forms.ToolStripButton();
			this.uxClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.uxAlwaysOnTop = new System.Windows.Forms.ToolStripButton();
			this.uxImageList = new System.Windows.Forms.ImageList( this.components );
			this.uxUndoList = new ListViewEx();
			this.uxUndoColStatus = new System.Windows.Forms.ColumnHeader();
			this.uxUndoColDescription = new System.Windows.Forms.ColumnHeader();
			this.uxUndoColFaulty = new System.Windows.Forms.ColumnHeader();
			this.uxUndoColCount = new System.Windows.Forms.ColumnHeader();
			this.uxUndoColType = new System.Windows.Forms.ColumnHeader();
			this.uxUndoColContext = new System.Windows.Forms.ColumnHeader();
			this.uxRedoList = new ListViewEx();
			this.uxRedoColStatus = new System.Windows.Forms.ColumnHeader();
			this.uxRedoColDescription = new System.Windows.Forms.ColumnHeader();
			this.uxRedoColFaulty = new System.Windows.Forms.ColumnHeader();
			this.uxRedoColCount = new System.Windows.Forms.ColumnHeader();
			this.uxRedoColType = new System.Windows.Forms.ColumnHeader();
			this.uxRedoColContext = new System.Windows.Forms.ColumnHeader();
			this.uxTopSplit = new ControlSizeGrip();
			this.uxTopPanel = new System.Windows.Forms.Panel();
			this.uxSplit = new ControlSizeGrip();
			this.uxBottomPanel = new System.Windows.Forms.Panel();
			this.uxBottomRightPanel = new System.Windows.Forms.Panel();
			this.uxLogList = new ListViewEx();
			this.uxLogColImage = new System.Windows.Forms.ColumnHeader();
			this.uxLogColSender = new System.Windows.Forms.ColumnHeader();
			this.uxLogColType = new System.Windows.Forms.ColumnHeader();
			this.uxLogColDescription = new System.Windows.Forms.ColumnHeader();
			this.uxLogToolBar = new ToolStripEx();
			this.uxLogListText = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.uxClearLog = new System.Windows.Forms.ToolStripButton();
			this.uxBottomSplit = new ControlSizeGrip();
			this.uxBottomLeftPanel = new System.Windows.Forms.Panel();
			this.uxTree = new System.Windows.Forms.TreeView();
			this.uxTreeImageList = new System.Windows.Forms.ImageList( this.components );
			this.uxTreeStateImageList = new System.Windows.Forms.ImageList( this.components );
			this.uxTreeToolBar = new ToolStripEx();
			this.uxTreeText = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.uxInstantTree = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.uxUpdateTree = new System.Windows.Forms.ToolStripButton();
			this.uxToolBar.SuspendLayout();
			this.uxTopPanel.SuspendLayout();
			this.uxBottomPanel.SuspendLayout();
			this.uxBottomRightPanel.SuspendLayout();
			this.uxLogToolBar.SuspendLayout();
			this.uxBottomLeftPanel.SuspendLayout();
			this.uxTreeToolBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxToolBar
			// 
			this.uxToolBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.uxFilterText,
            this.uxFilter,
            this.toolStripSeparator6,
            this.uxInstant,
            this.uxClear,
            this.toolStripSeparator1,
            this.uxAlwaysOnTop} );
			this.uxToolBar.Location = new System.Drawing.Point( 0, 0 );
			this.uxToolBar.Name = "uxToolBar";
			this.uxToolBar.Size = new System.Drawing.Size( 1352, 25 );
			this.uxToolBar.TabIndex = 1;
			this.uxToolBar.Text = "uxToolbar";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
			// 
			// uxFilterText
			// 
			this.uxFilterText.Name = "uxFilterText";
			this.uxFilterText.Size = new System.Drawing.Size( 35, 22 );
			this.uxFilterText.Text = "Filter:";
			// 
			// uxFilter
			// 
			this.uxFilter.Name = "uxFilter";
			this.uxFilter.Size = new System.Drawing.Size( 100, 25 );
			this.uxFilter.TextChanged += new System.EventHandler( this.uxFilter_TextChanged );
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size( 6, 25 );
			// 
			// uxInstant
			// 
			this.uxInstant.Checked = true;
			this.uxInstant.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uxInstant.ForeColor = System.Drawing.Color.Blue;
			this.uxInstant.Image = ( (System.Drawing.Image)( resources.GetObject( "uxInstant.Image" ) ) );
			this.uxInstant.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxInstant.Name = "uxInstant";
			this.uxInstant.Size = new System.Drawing.Size( 132, 22 );
			this.uxInstant.Text = "Instant Update (slow)";
			this.uxInstant.Click += new System.EventHandler( this.uxInstant_Click );
			// 
			// uxClear
			// 
			this.uxClear.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.uxClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.uxClear.Image = ( (System.Drawing.Image)( resources.GetObject( "uxClear.Image" ) ) );
			this.uxClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxClear.Name = "uxClear";
			this.uxClear.Size = new System.Drawing.Size( 23, 22 );
			this.uxClear.Text = "Clear";
			this.uxClear.Click += new System.EventHandler( this.uxClear_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
			// 
			// uxAlwaysOnTop
			// 
			this.uxAlwaysOnTop.Checked = true;
			this.uxAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uxAlwaysOnTop.ForeColor = System.Drawing.Color.Blue;
			this.uxAlwaysOnTop.Image = ( (System.Drawing.Image)( resources.GetObject( "uxAlwaysOnTop.Image" ) ) );
			this.uxAlwaysOnTop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxAlwaysOnTop.Name = "uxAlwaysOnTop";
			this.uxAlwaysOnTop.Size = new System.Drawing.Size( 97, 22 );
			this.uxAlwaysOnTop.Text = "Always on Top";
			this.uxAlwaysOnTop.Click += new System.EventHandler( this.uxAlwaysOnTop_Click );
			// 
			// uxImageList
			// 
			this.uxImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "uxImageList.ImageStream" ) ) );
			this.uxImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.uxImageList.Images.SetKeyName( 0, "bullet_star.png" );
			this.uxImageList.Images.SetKeyName( 1, "cog.png" );
			this.uxImageList.Images.SetKeyName( 2, "accept.png" );
			this.uxImageList.Images.SetKeyName( 3, "stop.png" );
			this.uxImageList.Images.SetKeyName( 4, "asterisk_orange.png" );
			this.uxImageList.Images.SetKeyName( 5, "lightning.png" );
			// 
			// uxUndoList
			// 
			this.uxUndoList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.uxUndoColStatus,
            this.uxUndoColDescription,
            this.uxUndoColFaulty,
            this.uxUndoColCount,
            this.uxUndoColType,
            this.uxUndoColContext} );
			this.uxUndoList.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxUndoList.FullRowSelect = true;
			this.uxUndoList.Location = new System.Drawing.Point( 0, 0 );
			this.uxUndoList.Name = "uxUndoList";
			this.uxUndoList.Size = new System.Drawing.Size( 670, 326 );
			this.uxUndoList.SmallImageList = this.uxImageList;
			this.uxUndoList.TabIndex = 0;
			this.uxUndoList.UseCompatibleStateImageBehavior = false;
			this.uxUndoList.View = System.Windows.Forms.View.Details;
			// 
			// uxUndoColStatus
			// 
			this.uxUndoColStatus.Text = "";
			this.uxUndoColStatus.Width = 22;
			// 
			// uxUndoColDescription
			// 
			this.uxUndoColDescription.Text = "Description";
			this.uxUndoColDescription.Width = 367;
			// 
			// uxUndoColFaulty
			// 
			this.uxUndoColFaulty.Text = "Faulty";
			this.uxUndoColFaulty.Width = 45;
			// 
			// uxUndoColCount
			// 
			this.uxUndoColCount.Text = "Count";
			this.uxUndoColCount.Width = 50;
			// 
			// uxUndoColType
			// 
			this.uxUndoColType.Text = "Type";
			this.uxUndoColType.Width = 145;
			// 
			// uxUndoColContext
			// 
			this.uxUndoColContext.Text = "Context";
			this.uxUndoColContext.Width = 207;
			// 
			// uxRedoList
			// 
			this.uxRedoList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.uxRedoColStatus,
            this.uxRedoColDescription,
            this.uxRedoColFaulty,
            this.uxRedoColCount,
            this.uxRedoColType,
            this.uxRedoColContext} );
			this.uxRedoList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxRedoList.FullRowSelect = true;
			this.uxRedoList.Location = new System.Drawing.Point( 675, 0 );
			this.uxRedoList.Name = "uxRedoList";
			this.uxRedoList.Size = new System.Drawing.Size( 677, 326 );
			this.uxRedoList.SmallImageList = this.uxImageList;
			this.uxRedoList.TabIndex = 1;
			this.uxRedoList.UseCompatibleStateImageBehavior = false;
			this.uxRedoList.View = System.Windows.Forms.View.Details;
			// 
			// uxRedoColStatus
			// 
			this.uxRedoColStatus.Text = "";
			this.uxRedoColStatus.Width = 22;
			// 
			// uxRedoColDescription
			// 
			this.uxRedoColDescription.Text = "Description";
			this.uxRedoColDescription.Width = 367;
			// 
			// uxRedoColFaulty
			// 
			this.uxRedoColFaulty.Text = "Faulty";
			this.uxRedoColFaulty.Width = 45;
			// 
			// uxRedoColCount
			// 
			this.uxRedoColCount.Text = "Count";
			this.uxRedoColCount.Width = 50;
			// 
			// uxRedoColType
			// 
			this.uxRedoColType.Text = "Type";
			this.uxRedoColType.Width = 150;
			// 
			// uxRedoColContext
			// 
			this.uxRedoColContext.Text = "Context";
			this.uxRedoColContext.Width = 207;
			// 
			// uxTopSplit
			// 
			this.uxTopSplit.ControlToSize = this.uxUndoList;
			this.uxTopSplit.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxTopSplit.Location = new System.Drawing.Point( 670, 0 );
			this.uxTopSplit.Name = "uxTopSplit";
			this.uxTopSplit.OtherControl = this.uxRedoList;
			this.uxTopSplit.Padding = new System.Windows.Forms.Padding( 0 );
			this.uxTopSplit.Size = new System.Drawing.Size( 5, 326 );
			this.uxTopSplit.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Percent;
			this.uxTopSplit.TabIndex = 2;
			// 
			// uxTopPanel
			// 
			this.uxTopPanel.Controls.Add( this.uxRedoList );
			this.uxTopPanel.Controls.Add( this.uxTopSplit );
			this.uxTopPanel.Controls.Add( this.uxUndoList );
			this.uxTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxTopPanel.Location = new System.Drawing.Point( 0, 25 );
			this.uxTopPanel.Name = "uxTopPanel";
			this.uxTopPanel.Size = new System.Drawing.Size( 1352, 326 );
			this.uxTopPanel.TabIndex = 3;
			// 
			// uxSplit
			// 
			this.uxSplit.ControlToSize = this.uxTopPanel;
			this.uxSplit.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSplit.Location = new System.Drawing.Point( 0, 351 );
			this.uxSplit.Name = "uxSplit";
			this.uxSplit.OtherControl = this.uxBottomPanel;
			this.uxSplit.Padding = new System.Windows.Forms.Padding( 0 );
			this.uxSplit.Size = new System.Drawing.Size( 1352, 5 );
			this.uxSplit.TabIndex = 4;
			// 
			// uxBottomPanel
			// 
			this.uxBottomPanel.Controls.Add( this.uxBottomRightPanel );
			this.uxBottomPanel.Controls.Add( this.uxBottomSplit );
			this.uxBottomPanel.Controls.Add( this.uxBottomLeftPanel );
			this.uxBottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxBottomPanel.Location = new System.Drawing.Point( 0, 356 );
			this.uxBottomPanel.Name = "uxBottomPanel";
			this.uxBottomPanel.Size = new System.Drawing.Size( 1352, 343 );
			this.uxBottomPanel.TabIndex = 5;
			// 
			// uxBottomRightPanel
			// 
			this.uxBottomRightPanel.Controls.Add( this.uxLogList );
			this.uxBottomRightPanel.Controls.Add( this.uxLogToolBar );
			this.uxBottomRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxBottomRightPanel.Location = new System.Drawing.Point( 675, 0 );
			this.uxBottomRightPanel.Name = "uxBottomRightPanel";
			this.uxBottomRightPanel.Size = new System.Drawing.Size( 677, 343 );
			this.uxBottomRightPanel.TabIndex = 5;
			// 
			// uxLogList
			// 
			this.uxLogList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.uxLogColImage,
            this.uxLogColSender,
            this.uxLogColType,
            this.uxLogColDescription} );
			this.uxLogList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxLogList.FullRowSelect = true;
			this.uxLogList.Location = new System.Drawing.Point( 0, 25 );
			this.uxLogList.Name = "uxLogList";
			this.uxLogList.Size = new System.Drawing.Size( 677, 318 );
			this.uxLogList.SmallImageList = this.uxImageList;
			this.uxLogList.TabIndex = 4;
			this.uxLogList.UseCompatibleStateImageBehavior = false;
			this.uxLogList.View = System.Windows.Forms.View.Details;
			// 
			// uxLogColImage
			// 
			this.uxLogColImage.Text = "";
			this.uxLogColImage.Width = 22;
			// 
			// uxLogColSender
			// 
			this.uxLogColSender.Text = "Sender";
			this.uxLogColSender.Width = 193;
			// 
			// uxLogColType
			// 
			this.uxLogColType.Text = "Type";
			this.uxLogColType.Width = 141;
			// 
			// uxLogColDescription
			// 
			this.uxLogColDescription.Text = "Description";
			this.uxLogColDescription.Width = 604;
			// 
			// uxLogToolBar
			// 
			this.uxLogToolBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.uxLogListText,
            this.toolStripSeparator2,
            this.uxClearLog} );
			this.uxLogToolBar.Location = new System.Drawing.Point( 0, 0 );
			this.uxLogToolBar.Name = "uxLogToolBar";
			this.uxLogToolBar.Size = new System.Drawing.Size( 677, 25 );
			this.uxLogToolBar.TabIndex = 0;
			this.uxLogToolBar.Text = "toolStrip1";
			// 
			// uxLogListText
			// 
			this.uxLogListText.Name = "uxLogListText";
			this.uxLogListText.Size = new System.Drawing.Size( 97, 22 );
			this.uxLogListText.Text = "Command Log List:";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
			// 
			// uxClearLog
			// 
			this.uxClearLog.Image = ( (System.Drawing.Image)( resources.GetObject( "uxClearLog.Image" ) ) );
			this.uxClearLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxClearLog.Name = "uxClearLog";
			this.uxClearLog.Size = new System.Drawing.Size( 52, 22 );
			this.uxClearLog.Text = "Clear";
			this.uxClearLog.Click += new System.EventHandler( this.uxClearLog_Click );
			// 
			// uxBottomSplit
			// 
			this.uxBottomSplit.ControlToSize = this.uxBottomLeftPanel;
			this.uxBottomSplit.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxBottomSplit.Location = new System.Drawing.Point( 670, 0 );
			this.uxBottomSplit.Name = "uxBottomSplit";
			this.uxBottomSplit.OtherControl = this.uxBottomRightPanel;
			this.uxBottomSplit.Padding = new System.Windows.Forms.Padding( 0 );
			this.uxBottomSplit.Size = new System.Drawing.Size( 5, 343 );
			this.uxBottomSplit.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Percent;
			this.uxBottomSplit.TabIndex = 3;
			// 
			// uxBottomLeftPanel
			// 
			this.uxBottomLeftPanel.Controls.Add( this.uxTree );
			this.uxBottomLeftPanel.Controls.Add( this.uxTreeToolBar );
			this.uxBottomLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxBottomLeftPanel.Location = new System.Drawing.Point( 0, 0 );
			this.uxBottomLeftPanel.Name = "uxBottomLeftPanel";
			this.uxBottomLeftPanel.Size = new System.Drawing.Size( 670, 343 );
			this.uxBottomLeftPanel.TabIndex = 6;
			// 
			// uxTree
			// 
			this.uxTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxTree.ImageIndex = 0;
			this.uxTree.ImageList = this.uxTreeImageList;
			this.uxTree.Location = new System.Drawing.Point( 0, 25 );
			this.uxTree.Name = "uxTree";
			this.uxTree.SelectedImageIndex = 0;
			this.uxTree.Size = new System.Drawing.Size( 670, 318 );
			this.uxTree.StateImageList = this.uxTreeStateImageList;
			this.uxTree.TabIndex = 0;
			// 
			// uxTreeImageList
			// 
			this.uxTreeImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "uxTreeImageList.ImageStream" ) ) );
			this.uxTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.uxTreeImageList.Images.SetKeyName( 0, "Impressions_Data_Database_16_Up.png" );
			this.uxTreeImageList.Images.SetKeyName( 1, "Impressions_Data_Database_16_Down.png" );
			this.uxTreeImageList.Images.SetKeyName( 2, "text_list_bullets.png" );
			this.uxTreeImageList.Images.SetKeyName( 3, "RealVista_VistaTransportation_PinionGears_16_Normal.png" );
			this.uxTreeImageList.Images.SetKeyName( 4, "error.png" );
			// 
			// uxTreeStateImageList
			// 
			this.uxTreeStateImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "uxTreeStateImageList.ImageStream" ) ) );
			this.uxTreeStateImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.uxTreeStateImageList.Images.SetKeyName( 0, "State_Error.png" );
			this.uxTreeStateImageList.Images.SetKeyName( 1, "State_Pause.png" );
			this.uxTreeStateImageList.Images.SetKeyName( 2, "State_OK.png" );
			// 
			// uxTreeToolBar
			// 
			this.uxTreeToolBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.uxTreeText,
            this.toolStripSeparator3,
            this.uxInstantTree,
            this.toolStripSeparator4,
            this.uxUpdateTree} );
			this.uxTreeToolBar.Location = new System.Drawing.Point( 0, 0 );
			this.uxTreeToolBar.Name = "uxTreeToolBar";
			this.uxTreeToolBar.Size = new System.Drawing.Size( 670, 25 );
			this.uxTreeToolBar.TabIndex = 1;
			this.uxTreeToolBar.Text = "toolStrip2";
			// 
			// uxTreeText
			// 
			this.uxTreeText.Name = "uxTreeText";
			this.uxTreeText.Size = new System.Drawing.Size( 152, 22 );
			this.uxTreeText.Text = "Current Command State Tree:";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
			// 
			// uxInstantTree
			// 
			this.uxInstantTree.Checked = true;
			this.uxInstantTree.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uxInstantTree.ForeColor = System.Drawing.Color.Blue;
			this.uxInstantTree.Image = ( (System.Drawing.Image)( resources.GetObject( "uxInstantTree.Image" ) ) );
			this.uxInstantTree.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxInstantTree.Name = "uxInstantTree";
			this.uxInstantTree.Size = new System.Drawing.Size( 296, 22 );
			this.uxInstantTree.Text = "Autoupdate Tree with instant Update (really very slow!)";
			this.uxInstantTree.Click += new System.EventHandler( this.uxInstantTree_Click );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
			// 
			// uxUpdateTree
			// 
			this.uxUpdateTree.Image = ( (System.Drawing.Image)( resources.GetObject( "uxUpdateTree.Image" ) ) );
			this.uxUpdateTree.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxUpdateTree.Name = "uxUpdateTree";
			this.uxUpdateTree.Size = new System.Drawing.Size( 86, 22 );
			this.uxUpdateTree.Text = "Update Now";
			this.uxUpdateTree.Click += new System.EventHandler( this.uxUpdateTree_Click );
			// 
			// CommandDebugWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1352, 699 );
			this.Controls.Add( this.uxBottomPanel );
			this.Controls.Add( this.uxSplit );
			this.Controls.Add( this.uxTopPanel );
			this.Controls.Add( this.uxToolBar );
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "CommandDebugWindow";
			this.Text = "CommandController Debug Window";
			this.TopMost = true;
			this.uxToolBar.ResumeLayout( false );
			this.uxToolBar.PerformLayout();
			this.uxTopPanel.ResumeLayout( false );
			this.uxBottomPanel.ResumeLayout( false );
			this.uxBottomRightPanel.ResumeLayout( false );
			this.uxBottomRightPanel.PerformLayout();
			this.uxLogToolBar.ResumeLayout( false );
			this.uxLogToolBar.PerformLayout();
			this.uxBottomLeftPanel.ResumeLayout( false );
			this.uxBottomLeftPanel.PerformLayout();
			this.uxTreeToolBar.ResumeLayout( false );
			this.uxTreeToolBar.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private ToolStripEx uxToolBar;
		private ListViewEx uxUndoList;
		private System.Windows.Forms.ColumnHeader uxUndoColDescription;
		private System.Windows.Forms.ToolStripButton uxInstant;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripLabel uxFilterText;
		private System.Windows.Forms.ToolStripTextBox uxFilter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton uxClear;
		private System.Windows.Forms.ColumnHeader uxUndoColStatus;
		private System.Windows.Forms.ColumnHeader uxUndoColFaulty;
		private System.Windows.Forms.ColumnHeader uxUndoColContext;
		private System.Windows.Forms.ImageList uxImageList;
		private ListViewEx uxRedoList;
		private System.Windows.Forms.ColumnHeader uxRedoColStatus;
		private System.Windows.Forms.ColumnHeader uxRedoColDescription;
		private System.Windows.Forms.ColumnHeader uxRedoColFaulty;
		private System.Windows.Forms.ColumnHeader uxRedoColContext;
		private System.Windows.Forms.ColumnHeader uxUndoColCount;
		private System.Windows.Forms.ColumnHeader uxUndoColType;
		private System.Windows.Forms.ColumnHeader uxRedoColCount;
		private System.Windows.Forms.ColumnHeader uxRedoColType;
		private ControlSizeGrip uxTopSplit;
		private System.Windows.Forms.Panel uxTopPanel;
		private ControlSizeGrip uxSplit;
		private System.Windows.Forms.Panel uxBottomPanel;
		private ListViewEx uxLogList;
		private System.Windows.Forms.ColumnHeader uxLogColType;
		private ControlSizeGrip uxBottomSplit;
		private System.Windows.Forms.TreeView uxTree;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton uxAlwaysOnTop;
		private System.Windows.Forms.ColumnHeader uxLogColDescription;
		private System.Windows.Forms.ColumnHeader uxLogColImage;
		private System.Windows.Forms.Panel uxBottomRightPanel;
		private ToolStripEx uxLogToolBar;
		private System.Windows.Forms.ToolStripButton uxClearLog;
		private System.Windows.Forms.ToolStripLabel uxLogListText;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ColumnHeader uxLogColSender;
		private System.Windows.Forms.Panel uxBottomLeftPanel;
		private ToolStripEx uxTreeToolBar;
		private System.Windows.Forms.ToolStripLabel uxTreeText;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton uxUpdateTree;
		private System.Windows.Forms.ToolStripButton uxInstantTree;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ImageList uxTreeImageList;
		private System.Windows.Forms.ImageList uxTreeStateImageList;
	}
}
