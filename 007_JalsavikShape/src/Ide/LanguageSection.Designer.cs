using Jalsavik.Shape.Ide.LocGrid;
namespace Jalsavik.Shape.Ide
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
	using System.Collections.Generic;

	using Jalsavik.Controls;
	using Jalsavik.Shape.Project;
	using Jalsavik.Project;
	using Jalsavik.Misc;

	partial class LanguageSection
	{
		private IContainer components = null;

		private Label label1;
		private Label label2;
		private LanguageComboBox uxDefaultLng;
		private LanguageComboBox uxCurrentLng;
		private IyPanel uxLngSettings;
		private IyPanel uxImportP;
		private ControlSizeGrip controlSizeGrip1;
		
		private IyPanel uxProjectDataTextsP;
		private ListViewEx uxAllLngs;
		private ColumnHeader uxColCulture;
		private ToolStripEx toolStrip2;
		private ToolStripButton uxRem;
		private ToolStripButton uxReImport;
		private MenuStrip menuStrip1;
		private ToolStripTextBox addNewUITextToolStripMenuItem;
		private MainSectionPanel mainSectionPanel1;
		private ToolStripDropDownButton uxAddLng;
		private ControlSizeGrip uxSizeImportP;
		private LocalizationGrid uxLocGridUIText;
		private ToolStripEx toolStripEx1;
		private ToolStripDropDownButton uxLngFilter;
		private ToolStripButton uxFilterEmpty;
		private Panel uxTextsP;
		private LocalizationGrid uxLocGridProject;
		private Label label4;
		private Panel uxErrP;
		private Label label3;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uxProjectDataTextsP = new Jalsavik.Controls.IyPanel();
			this.uxTextsP = new System.Windows.Forms.Panel();
			this.uxLocGridProject = new Jalsavik.Shape.Ide.LocGrid.LocalizationGrid();
			this.label4 = new System.Windows.Forms.Label();
			this.controlSizeGrip1 = new Jalsavik.Controls.ControlSizeGrip();
			this.uxErrP = new System.Windows.Forms.Panel();
			this.uxLocGridUIText = new Jalsavik.Shape.Ide.LocGrid.LocalizationGrid();
			this.label3 = new System.Windows.Forms.Label();
			this.toolStripEx1 = new Jalsavik.Controls.ToolStripEx();
			this.uxLngFilter = new System.Windows.Forms.ToolStripDropDownButton();
			this.uxFilterEmpty = new System.Windows.Forms.ToolStripButton();
			this.uxImportP = new Jalsavik.Controls.IyPanel();
			this.uxAllLngs = new Jalsavik.Controls.ListViewEx();
			this.uxColCulture = new System.Windows.Forms.ColumnHeader();
			this.toolStrip2 = new Jalsavik.Controls.ToolStripEx();
			this.uxAddLng = new System.Windows.Forms.ToolStripDropDownButton();
			this.uxRem = new System.Windows.Forms.ToolStripButton();
			this.uxReImport = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.addNewUITextToolStripMenuItem = new System.Windows.Forms.ToolStripTextBox();
			this.mainSectionPanel1 = new Jalsavik.Shape.Ide.MainSectionPanel();
			this.uxSizeImportP = new Jalsavik.Controls.ControlSizeGrip();
			this.uxLngSettings = new Jalsavik.Controls.IyPanel();
			this.uxCurrentLng = new Jalsavik.Controls.LanguageComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.uxDefaultLng = new Jalsavik.Controls.LanguageComboBox();
			this.uxProjectDataTextsP.Panel.SuspendLayout();
			this.uxProjectDataTextsP.SuspendLayout();
			this.uxTextsP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLocGridProject)).BeginInit();
			this.uxErrP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLocGridUIText)).BeginInit();
			this.toolStripEx1.SuspendLayout();
			this.uxImportP.Panel.SuspendLayout();
			this.uxImportP.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.mainSectionPanel1.SuspendLayout();
			this.uxLngSettings.Panel.SuspendLayout();
			this.uxLngSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxProjectDataTextsP
			// 
			this.uxProjectDataTextsP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxProjectDataTextsP.Location = new System.Drawing.Point(5, 198);
			this.uxProjectDataTextsP.Name = "uxProjectDataTextsP";
			// 
			// uxProjectDataTextsP.Panel
			// 
			this.uxProjectDataTextsP.Panel.AutoScroll = true;
			this.uxProjectDataTextsP.Panel.AutoScrollMinSize = new System.Drawing.Size(0, 400);
			this.uxProjectDataTextsP.Panel.Controls.Add(this.uxTextsP);
			this.uxProjectDataTextsP.Panel.Controls.Add(this.controlSizeGrip1);
			this.uxProjectDataTextsP.Panel.Controls.Add(this.uxErrP);
			this.uxProjectDataTextsP.Panel.Controls.Add(this.toolStripEx1);
			this.uxProjectDataTextsP.Panel.Location = new System.Drawing.Point(1, 20);
			this.uxProjectDataTextsP.Panel.Size = new System.Drawing.Size(324, 338);
			this.uxProjectDataTextsP.Size = new System.Drawing.Size(326, 361);
			this.uxProjectDataTextsP.TabIndex = 5;
			this.uxProjectDataTextsP.Text = "Localizable texts from project";
			// 
			// uxTextsP
			// 
			this.uxTextsP.Controls.Add(this.uxLocGridProject);
			this.uxTextsP.Controls.Add(this.label4);
			this.uxTextsP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxTextsP.Location = new System.Drawing.Point(3, 155);
			this.uxTextsP.Name = "uxTextsP";
			this.uxTextsP.Size = new System.Drawing.Size(301, 242);
			this.uxTextsP.TabIndex = 7;
			// 
			// uxLocGridProject
			// 
			this.uxLocGridProject.AllowUserToAddRows = false;
			this.uxLocGridProject.AllowUserToDeleteRows = false;
			this.uxLocGridProject.AllowUserToResizeRows = false;
			this.uxLocGridProject.BackgroundColor = System.Drawing.SystemColors.Window;
			this.uxLocGridProject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxLocGridProject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxLocGridProject.FilterEmptyRows = false;
			this.uxLocGridProject.Location = new System.Drawing.Point(0, 19);
			this.uxLocGridProject.MultiSelect = false;
			this.uxLocGridProject.Name = "uxLocGridProject";
			this.uxLocGridProject.RowHeadersVisible = false;
			this.uxLocGridProject.Size = new System.Drawing.Size(301, 223);
			this.uxLocGridProject.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.label4.Size = new System.Drawing.Size(179, 19);
			this.label4.TabIndex = 4;
			this.label4.Text = "Localizable texts from project:";
			// 
			// controlSizeGrip1
			// 
			this.controlSizeGrip1.ControlToSize = this.uxErrP;
			this.controlSizeGrip1.Dock = System.Windows.Forms.DockStyle.Top;
			this.controlSizeGrip1.Location = new System.Drawing.Point(3, 148);
			this.controlSizeGrip1.Name = "controlSizeGrip1";
			this.controlSizeGrip1.OtherControl = this.uxTextsP;
			this.controlSizeGrip1.Size = new System.Drawing.Size(301, 7);
			this.controlSizeGrip1.TabIndex = 5;
			// 
			// uxErrP
			// 
			this.uxErrP.Controls.Add(this.uxLocGridUIText);
			this.uxErrP.Controls.Add(this.label3);
			this.uxErrP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxErrP.Location = new System.Drawing.Point(3, 28);
			this.uxErrP.Name = "uxErrP";
			this.uxErrP.Size = new System.Drawing.Size(301, 120);
			this.uxErrP.TabIndex = 6;
			this.uxErrP.Resize += new System.EventHandler(this.uxErrP_Resize);
			// 
			// uxLocGridUIText
			// 
			this.uxLocGridUIText.AllowUserToAddRows = false;
			this.uxLocGridUIText.AllowUserToDeleteRows = false;
			this.uxLocGridUIText.AllowUserToResizeRows = false;
			this.uxLocGridUIText.BackgroundColor = System.Drawing.SystemColors.Window;
			this.uxLocGridUIText.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.uxLocGridUIText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxLocGridUIText.FilterEmptyRows = false;
			this.uxLocGridUIText.Location = new System.Drawing.Point(0, 19);
			this.uxLocGridUIText.MultiSelect = false;
			this.uxLocGridUIText.Name = "uxLocGridUIText";
			this.uxLocGridUIText.RowHeadersVisible = false;
			this.uxLocGridUIText.Size = new System.Drawing.Size(301, 101);
			this.uxLocGridUIText.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.label3.Size = new System.Drawing.Size(111, 19);
			this.label3.TabIndex = 3;
			this.label3.Text = "Error and UI texts:";
			// 
			// toolStripEx1
			// 
			this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxLngFilter,
            this.uxFilterEmpty});
			this.toolStripEx1.Location = new System.Drawing.Point(3, 3);
			this.toolStripEx1.Name = "toolStripEx1";
			this.toolStripEx1.Size = new System.Drawing.Size(301, 25);
			this.toolStripEx1.TabIndex = 1;
			this.toolStripEx1.Text = "toolStripEx1";
			// 
			// uxLngFilter
			// 
			this.uxLngFilter.Image = global::Jalsavik.Shape.Properties.Resources.Star16;
			this.uxLngFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxLngFilter.Name = "uxLngFilter";
			this.uxLngFilter.Size = new System.Drawing.Size(122, 22);
			this.uxLngFilter.Text = "Show languages";
			this.uxLngFilter.Click += new System.EventHandler(this.uxLngFilter_Click);
			// 
			// uxFilterEmpty
			// 
			this.uxFilterEmpty.CheckOnClick = true;
			this.uxFilterEmpty.Image = global::Jalsavik.Shape.Ide.ShapeResources.Filter16;
			this.uxFilterEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxFilterEmpty.Name = "uxFilterEmpty";
			this.uxFilterEmpty.Size = new System.Drawing.Size(121, 22);
			this.uxFilterEmpty.Text = "Show empty rows";
			this.uxFilterEmpty.CheckedChanged += new System.EventHandler(this.uxFilterEmpty_CheckedChanged);
			// 
			// uxImportP
			// 
			this.uxImportP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxImportP.Location = new System.Drawing.Point(5, 82);
			this.uxImportP.Name = "uxImportP";
			// 
			// uxImportP.Panel
			// 
			this.uxImportP.Panel.Controls.Add(this.uxAllLngs);
			this.uxImportP.Panel.Controls.Add(this.toolStrip2);
			this.uxImportP.Panel.Location = new System.Drawing.Point(1, 20);
			this.uxImportP.Panel.Size = new System.Drawing.Size(324, 86);
			this.uxImportP.Size = new System.Drawing.Size(326, 109);
			this.uxImportP.TabIndex = 1;
			this.uxImportP.Text = "Choose supported languages";
			this.uxImportP.UserCanFoldaway = true;
			// 
			// uxAllLngs
			// 
			this.uxAllLngs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.uxColCulture
            });
			this.uxAllLngs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxAllLngs.FullRowSelect = true;
			this.uxAllLngs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.uxAllLngs.HideSelection = false;
			this.uxAllLngs.Location = new System.Drawing.Point(3, 28);
			this.uxAllLngs.Name = "uxAllLngs";
			this.uxAllLngs.Size = new System.Drawing.Size(318, 55);
			this.uxAllLngs.TabIndex = 1;
			this.uxAllLngs.UseCompatibleStateImageBehavior = false;
			this.uxAllLngs.View = System.Windows.Forms.View.List;
			this.uxAllLngs.AllItemsDeselected += new ListViewEx.ItemsDeselectedHandler(this.uxAllLngs_AllItemsDeselected);
			this.uxAllLngs.ItemSelectionCommited += new ListViewEx.ItemSelectedHandler(this.uxAllLngs_ItemSelectionCommited);
			// 
			// uxColCulture
			// 
			this.uxColCulture.Text = "Language";
			this.uxColCulture.Width = 185;
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxAddLng,
            this.uxRem,
            this.uxReImport});
			this.toolStrip2.Location = new System.Drawing.Point(3, 3);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(318, 25);
			this.toolStrip2.TabIndex = 0;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// uxAddLng
			// 
			this.uxAddLng.Image = global::Jalsavik.Shape.Properties.Resources.Add16;
			this.uxAddLng.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxAddLng.Name = "uxAddLng";
			this.uxAddLng.Size = new System.Drawing.Size(115, 22);
			this.uxAddLng.Text = "Add languages";
			this.uxAddLng.Click += new System.EventHandler(this.uxAddLng_Click);
			// 
			// uxRem
			// 
			this.uxRem.Image = global::Jalsavik.Shape.Properties.Resources.Remove16;
			this.uxRem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxRem.Name = "uxRem";
			this.uxRem.Size = new System.Drawing.Size(70, 22);
			this.uxRem.Text = "Remove";
			this.uxRem.Click += new System.EventHandler(this.uxRem_Click);
			// 
			// uxReImport
			// 
			this.uxReImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.uxReImport.Name = "uxReImport";
			this.uxReImport.Size = new System.Drawing.Size(96, 22);
			this.uxReImport.Text = "Reimport texts...";
			this.uxReImport.Click += new System.EventHandler(this.uxReImport_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewUITextToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(336, 27);
			this.menuStrip1.TabIndex = 15;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// addNewUITextToolStripMenuItem
			// 
			this.addNewUITextToolStripMenuItem.Name = "addNewUITextToolStripMenuItem";
			this.addNewUITextToolStripMenuItem.Size = new System.Drawing.Size(100, 23);
			this.addNewUITextToolStripMenuItem.Text = "Add new UI Text";
			this.addNewUITextToolStripMenuItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addNewUITextToolStripMenuItem_KeyPress);
			// 
			// mainSectionPanel1
			// 
            this.mainSectionPanel1.AutoScrollMargin = new System.Drawing.Size(0, 125);
			this.mainSectionPanel1.AutoScrollMinSize = new System.Drawing.Size(315, 0);
			this.mainSectionPanel1.Controls.Add(this.uxProjectDataTextsP);
			this.mainSectionPanel1.Controls.Add(this.uxSizeImportP);
			this.mainSectionPanel1.Controls.Add(this.uxImportP);
			this.mainSectionPanel1.Controls.Add(this.uxLngSettings);
			this.mainSectionPanel1.Location = new System.Drawing.Point(0, 27);
			this.mainSectionPanel1.Name = "mainSectionPanel1";
			this.mainSectionPanel1.Size = new System.Drawing.Size(336, 564);
			this.mainSectionPanel1.TabIndex = 4;
			// 
			// uxSizeImportP
			// 
			this.uxSizeImportP.ControlToSize = this.uxImportP;
			this.uxSizeImportP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSizeImportP.Location = new System.Drawing.Point(5, 191);
			this.uxSizeImportP.Name = "uxSizeImportP";
			this.uxSizeImportP.OtherControl = this.uxProjectDataTextsP;
			this.uxSizeImportP.Size = new System.Drawing.Size(326, 7);
			this.uxSizeImportP.TabIndex = 2;
			// 
			// uxLngSettings
			// 
			this.uxLngSettings.AutoSize = true;
			this.uxLngSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxLngSettings.HeaderImage = Jalsavik.Shape.Ide.ShapeResources.Language32;
			this.uxLngSettings.Location = new System.Drawing.Point(5, 5);
			this.uxLngSettings.Name = "uxLngSettings";
			this.uxLngSettings.Panel.Controls.Add(this.uxCurrentLng);
			this.uxLngSettings.Panel.Controls.Add(this.label2);
			this.uxLngSettings.Panel.Controls.Add(this.label1);
			this.uxLngSettings.Panel.Controls.Add(this.uxDefaultLng);
			this.uxLngSettings.Panel.Location = new System.Drawing.Point(1, 37);
			this.uxLngSettings.Panel.Size = new System.Drawing.Size(324, 37);
			this.uxLngSettings.Size = new System.Drawing.Size(326, 77);
			this.uxLngSettings.TabIndex = 0;
			this.uxLngSettings.Text = "Language settings";
			// 
			// uxCurrentLng
			// 
			this.uxCurrentLng.DropDownHeight = 1;
			this.uxCurrentLng.FormattingEnabled = true;
			this.uxCurrentLng.IntegralHeight = false;
			this.uxCurrentLng.Location = new System.Drawing.Point(122, 9);
			this.uxCurrentLng.Name = "uxCurrentLng";
			this.uxCurrentLng.Size = new System.Drawing.Size(158, 22);
			this.uxCurrentLng.TabIndex = 3;
			this.uxCurrentLng.TextDisplayStyle = Jalsavik.Controls.LanguageComboBox.DisplayStyles.EnglishNameWithoutCulture;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(95, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Current language:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(304, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Default language:";
			this.label1.Visible = false;
			// 
			// uxDefaultLng
			// 
			this.uxDefaultLng.DropDownHeight = 1;
			this.uxDefaultLng.FormattingEnabled = true;
			this.uxDefaultLng.IntegralHeight = false;
			this.uxDefaultLng.Location = new System.Drawing.Point(413, 9);
			this.uxDefaultLng.Name = "uxDefaultLng";
			this.uxDefaultLng.Size = new System.Drawing.Size(158, 22);
			this.uxDefaultLng.TabIndex = 1;
			this.uxDefaultLng.TextDisplayStyle = Jalsavik.Controls.LanguageComboBox.DisplayStyles.EnglishNameWithoutCulture;
			this.uxDefaultLng.Visible = false;
			// 
			// LanguageSection
			// 
			this.Controls.Add(this.mainSectionPanel1);
			this.Controls.Add(this.menuStrip1);
			this.Name = "LanguageSection";
			this.Size = new System.Drawing.Size(336, 591);
			this.uxProjectDataTextsP.Panel.ResumeLayout(false);
			this.uxProjectDataTextsP.Panel.PerformLayout();
			this.uxProjectDataTextsP.ResumeLayout(false);
			this.uxProjectDataTextsP.PerformLayout();
			this.uxTextsP.ResumeLayout(false);
			this.uxTextsP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLocGridProject)).EndInit();
			this.uxErrP.ResumeLayout(false);
			this.uxErrP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLocGridUIText)).EndInit();
			this.toolStripEx1.ResumeLayout(false);
			this.toolStripEx1.PerformLayout();
			this.uxImportP.Panel.ResumeLayout(false);
			this.uxImportP.Panel.PerformLayout();
			this.uxImportP.ResumeLayout(false);
			this.uxImportP.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.mainSectionPanel1.ResumeLayout(false);
			this.mainSectionPanel1.PerformLayout();
			this.uxLngSettings.Panel.ResumeLayout(false);
			this.uxLngSettings.Panel.PerformLayout();
			this.uxLngSettings.ResumeLayout(false);
			this.uxLngSettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
