/*
 * A start page that fills one list with two groups: project templates under "new" and recent
 * project files under "recent". Each item's Tag holds a file path, and that path goes to the
 * ProjectManager when the item is clicked or Return is pressed. The list is built once by the
 * constructor, after localization, and the version label is set at the same time. The side panels
 * link to an update check, the local help viewer and a website.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using Jalsavik.Misc;
using Jalsavik.Shape;
using Jalsavik.Shape.Project;
using Jalsavik.Controls;
using Jalsavik.Shape.Properties;
using Jalsavik.Help;

namespace Jalsavik.Shape.Ide
{
    internal class StartpageControl : ControlBase
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private PictureBox uxLogo;
        private ListViewEx uxRecentProjectList;
        private ColumnHeader uxRPLColFileName;
        private IyPanel uxShapeP;
        private Label label2;
        private Label uxVer;
        private LinkLabel uxUpdateCheck;
        private IyPanel IyPanel1;
        private LinkLabel uxWebsite;
        private LinkLabel uxLocalHelp;
        private Label label3;
        private ImageList uxProjImgList;
        private ColumnHeader uxRPLColProjectName;
        private ColumnHeader uxRPLColModifiedDate;

        public StartpageControl()
        {
            InitializeComponent();
            // The group keys "new" and "recent" are used again in _ActivateStartcontrol and
            // _LoadSelected, and _LoadSelected tells templates from projects by these groups.
            uxRecentProjectList.Groups.Add("new", "Create a new project");
            uxRecentProjectList.Groups.Add("recent", "Open your recent projects");
            PM.Get.Localization.LocalizeControl(this);
            _ActivateStartcontrol();

        }
        

        /// <summary>
        /// Clearing the list first removes the blank placeholder item that InitializeComponent
        /// adds.
        /// </summary>
        private void _ActivateStartcontrol() {
            uxVer.Text = PM.Get.ApplicationVersionString;
            uxRecentProjectList.AutoFillColumn = uxRPLColFileName;

            uxRecentProjectList.Items.Clear();

            //Add Templates
            foreach (ProjectTemplateInfo i in PM.Get.Options.ProjectTemplates)
            {
                ListViewItem lvi = new ListViewItem("New " + i.TemplateName + "...");
                lvi.Group = uxRecentProjectList.Groups["new"];
                // Image index 0 is the "New.png" image and index 1 the logo, matching the key
                // names set in InitializeComponent.
                lvi.ImageIndex = 0;
                lvi.Tag = i.TemplateFile;
                // A template whose name contains "Standard" is inserted at the top, so if there
                // are two such templates, the later one ends up first.
                if (i.TemplateName.Contains("Standard"))
                {
                    uxRecentProjectList.Items.Insert(0, lvi);
                }
                else
                {
                    uxRecentProjectList.Items.Add(lvi);
                }
            }

            //Add RecentProjects
            int maxFileWidth = Math.Max(40, PM.Get.Options.MainFormSize.Width / 13);
            if (PM.Get.Options.RecentProjectFileList != null)
            {
                foreach (string f in PM.Get.Options.RecentProjectFileList)
                {
                    try
                    {
                        // Missing files are skipped. Any exception while opening the container or
                        // reading its summary is swallowed by the empty catch, so an unreadable
                        // project just does not appear.
                        if (!File.Exists(f)) continue;

                        ContainerFile cf = ContainerFile.FromFile(f, "Jalsavik.Shape.Project");
                        SummaryInformationEntry sum = cf.GetEntryObject<SummaryInformationEntry>("SummaryInformation");

                        ListViewItem lvi = new ListViewItem(sum.Title);
                        lvi.Group = uxRecentProjectList.Groups["recent"];
                        lvi.ImageIndex = 1;
                        lvi.Tag = f;
                        // maxFileWidth is at least 40. For example, a main form 1040 wide gives
                        // 1040/13 = 80, and a form 390 wide gives 30, which is raised to 40.
                        lvi.SubItems.Add(TextHelper.ShortenFileName(f, maxFileWidth));
                        lvi.SubItems.Add(sum.LastSaveTimeDate.ToString());
                        uxRecentProjectList.Items.Add(lvi);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// With HoverSelection and one-click activation, releasing the mouse over an item loads it
        /// at once.
        /// </summary>
        private void uxRecentProjectList_MouseUp(object sender, MouseEventArgs e)
        {
            _LoadSelected();
        }

        private void uxRecentProjectList_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
                _LoadSelected();
        }

        private void _LoadSelected() {
            // MultiSelect is false, so at most one item is selected. A mouse-up with no selection
            // does nothing.
            if (uxRecentProjectList.SelectedIndices.Count < 1) return;
            string s = uxRecentProjectList.SelectedItems[0].Tag as string;
            // Items outside "new" are recent files, and their Tag path goes to Load. Template
            // items pass their template file to New. The second argument to SetCurrentProject is
            // false for a loaded project and true for a new one.
            if (uxRecentProjectList.SelectedItems[0].Group != uxRecentProjectList.Groups["new"])
            {
                PM.Get.SetCurrentProject(ProjectManager.Load(s, true), false);

            }
            else
            {
                PM.Get.SetCurrentProject(ProjectManager.New(s), true);
            }

        }

        private void uxUpdateCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PM.Get.IdeManager.CheckForUpdates();
        }

        private void uxWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.jalsavik.example");
        }

        private void uxLocalHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpViewer.ShowViewer(PM.Get.IdeManager.HelpFile,null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ListViewItem listViewItem1 = new ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartpageControl));
            label1 = new Label();
            uxRecentProjectList = new ListViewEx();
            uxRPLColProjectName = new ColumnHeader();
            uxRPLColFileName = new ColumnHeader();
            uxRPLColModifiedDate = new ColumnHeader();
            uxProjImgList = new ImageList(components);
            IyPanel1 = new IyPanel();
            uxLocalHelp = new LinkLabel();
            uxWebsite = new LinkLabel();
            label3 = new Label();
            uxShapeP = new IyPanel();
            uxUpdateCheck = new LinkLabel();
            uxVer = new Label();
            label2 = new Label();
            uxLogo = new PictureBox();
            IyPanel1.Panel.SuspendLayout();
            IyPanel1.SuspendLayout();
            uxShapeP.Panel.SuspendLayout();
            uxShapeP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uxLogo).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 16F);
            label1.Location = new Point(90, 30);
            label1.Name = "label1";
            label1.Size = new Size(269, 27);
            label1.TabIndex = 0;
            label1.Text = "Welcome to DravaFen";
            // 
            // uxRecentProjectList
            // 
            uxRecentProjectList.Activation = ItemActivation.OneClick;
            uxRecentProjectList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uxRecentProjectList.BorderStyle = BorderStyle.None;
            uxRecentProjectList.Columns.AddRange(new ColumnHeader[] { uxRPLColProjectName, uxRPLColFileName, uxRPLColModifiedDate });
            uxRecentProjectList.Cursor = Cursors.Hand;
            uxRecentProjectList.FullRowSelect = true;
            uxRecentProjectList.HeaderStyle = ColumnHeaderStyle.None;
            uxRecentProjectList.HoverSelection = true;
            uxRecentProjectList.Items.AddRange(new ListViewItem[] { listViewItem1 });
            uxRecentProjectList.Location = new Point(15, 109);
            uxRecentProjectList.MinimumSize = new Size(200, 50);
            uxRecentProjectList.MultiSelect = false;
            uxRecentProjectList.Name = "uxRecentProjectList";
            uxRecentProjectList.Size = new Size(321, 223);
            uxRecentProjectList.SmallImageList = uxProjImgList;
            uxRecentProjectList.TabIndex = 3;
            uxRecentProjectList.UseCompatibleStateImageBehavior = false;
            uxRecentProjectList.View = View.Details;
            uxRecentProjectList.MouseUp += new MouseEventHandler(uxRecentProjectList_MouseUp);
            uxRecentProjectList.KeyUp += new KeyEventHandler(uxRecentProjectList_KeyUp);
            // 
            // uxRPLColProjectName
            // 
            uxRPLColProjectName.Text = "ProjectName";
            uxRPLColProjectName.Width = 194;
            // 
            // uxRPLColFileName
            // 
            uxRPLColFileName.Text = "FileName";
            uxRPLColFileName.Width = 61;
            // 
            // uxRPLColModifiedDate
            // 
            uxRPLColModifiedDate.Text = "Last Modified";
            uxRPLColModifiedDate.Width = 117;
            // 
            // uxProjImgList
            // 
            uxProjImgList.ImageStream = (ImageListStreamer)resources.GetObject("uxProjImgList.ImageStream");
            uxProjImgList.TransparentColor = Color.Transparent;
            uxProjImgList.Images.SetKeyName(0, "New.png");
            uxProjImgList.Images.SetKeyName(1, "JalsavikLogo16.png");
            // 
            // IyPanel1
            // 
            IyPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            IyPanel1.AutoSize = true;
            IyPanel1.HeaderImage = Resources.Help24;
            IyPanel1.Location = new Point(360, 215);
            IyPanel1.Name = "IyPanel1";
            IyPanel1.Panel.Controls.Add(uxLocalHelp);
            IyPanel1.Panel.Controls.Add(uxWebsite);
            IyPanel1.Panel.Controls.Add(label3);
            IyPanel1.Panel.Size = new Size(219, 85);
            IyPanel1.Size = new Size(221, 117);
            IyPanel1.TabIndex = 4;
            IyPanel1.Text = "Getting help";
            // 
            // uxLocalHelp
            // 
            uxLocalHelp.ActiveLinkColor = Color.Blue;
            uxLocalHelp.AutoSize = true;
            uxLocalHelp.Location = new Point(10, 44);
            uxLocalHelp.Name = "uxLocalHelp";
            uxLocalHelp.Size = new Size(80, 13);
            uxLocalHelp.TabIndex = 2;
            uxLocalHelp.TabStop = true;
            uxLocalHelp.Text = "Open local help";
            uxLocalHelp.VisitedLinkColor = Color.Blue;
            uxLocalHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(uxLocalHelp_LinkClicked);
            // 
            // uxWebsite
            // 
            uxWebsite.ActiveLinkColor = Color.Blue;
            uxWebsite.AutoSize = true;
            uxWebsite.Location = new Point(10, 64);
            uxWebsite.Name = "uxWebsite";
            uxWebsite.Size = new Size(122, 13);
            uxWebsite.TabIndex = 2;
            uxWebsite.TabStop = true;
            uxWebsite.Text = "Go to www.jalsavik.example";
            uxWebsite.VisitedLinkColor = Color.Blue;
            uxWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(uxWebsite_LinkClicked);
            // 
            // label3
            // 
            label3.Location = new Point(8, 8);
            label3.Name = "label3";
            label3.Size = new Size(205, 30);
            label3.TabIndex = 0;
            label3.Text = "To get context specific help, just press F1 whenever you need help.";
            // 
            // uxShapeP
            // 
            uxShapeP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            uxShapeP.AutoSize = true;
            uxShapeP.HeaderImage = Resources.JalsavikLogo24;
            uxShapeP.Location = new Point(360, 109);
            uxShapeP.Name = "uxShapeP";
            uxShapeP.Panel.Controls.Add(uxUpdateCheck);
            uxShapeP.Panel.Controls.Add(uxVer);
            uxShapeP.Panel.Controls.Add(label2);
            uxShapeP.Panel.Size = new Size(219, 58);
            uxShapeP.Size = new Size(221, 90);
            uxShapeP.TabIndex = 4;
            uxShapeP.Text = "About DravaFen";
            // 
            // uxUpdateCheck
            // 
            uxUpdateCheck.ActiveLinkColor = Color.Blue;
            uxUpdateCheck.AutoSize = true;
            uxUpdateCheck.Location = new Point(10, 35);
            uxUpdateCheck.Name = "uxUpdateCheck";
            uxUpdateCheck.Size = new Size(155, 13);
            uxUpdateCheck.TabIndex = 2;
            uxUpdateCheck.TabStop = true;
            uxUpdateCheck.Text = "Click here to check for updates";
            uxUpdateCheck.VisitedLinkColor = Color.Blue;
            uxUpdateCheck.LinkClicked += new LinkLabelLinkClickedEventHandler(uxUpdateCheck_LinkClicked);
            // 
            // uxVer
            // 
            uxVer.AutoSize = true;
            uxVer.Location = new Point(130, 12);
            uxVer.Name = "uxVer";
            uxVer.Size = new Size(23, 13);
            uxVer.TabIndex = 1;
            uxVer.Text = "0.0";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 12);
            label2.Name = "label2";
            label2.Size = new Size(114, 13);
            label2.TabIndex = 0;
            label2.Text = "You are using version:";
            // 
            // uxLogo
            // 
            uxLogo.Image = Resources.JalsavikLogo64;
            uxLogo.Location = new Point(15, 15);
            uxLogo.Name = "uxLogo";
            uxLogo.Size = new Size(64, 64);
            uxLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            uxLogo.TabIndex = 1;
            uxLogo.TabStop = false;
            // 
            // StartpageControl
            // 
            Controls.Add(IyPanel1);
            Controls.Add(uxShapeP);
            Controls.Add(uxRecentProjectList);
            Controls.Add(uxLogo);
            Controls.Add(label1);
            Name = "StartpageControl";
            Size = new Size(600, 345);
            IyPanel1.Panel.ResumeLayout(false);
            IyPanel1.Panel.PerformLayout();
            IyPanel1.ResumeLayout(false);
            IyPanel1.PerformLayout();
            uxShapeP.Panel.ResumeLayout(false);
            uxShapeP.Panel.PerformLayout();
            uxShapeP.ResumeLayout(false);
            uxShapeP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)uxLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
