namespace Jalsavik.Shape.Ide
{
    partial class AddPrerequisitePopupForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Local prerequisites", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("prerequisite-portal.example", System.Windows.Forms.HorizontalAlignment.Left);
            this.uxPrereqNewList = new Jalsavik.Controls.ListViewEx();
            this.uxPrereqNewName = new System.Windows.Forms.ColumnHeader();
            this.uxPrereqNewDesc = new System.Windows.Forms.ColumnHeader();
            this.hLineControl1 = new Jalsavik.Controls.HLineControl();
            this.uxTopP = new Jalsavik.Controls.GradientPanel();
            this.uxCustom = new Jalsavik.Controls.GlassButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageButton1 = new Jalsavik.Controls.ImageButton();
            this.uxFind = new System.Windows.Forms.TextBox();
            this.transparentLabel1 = new Jalsavik.Controls.TransparentLabel();
            this.formBottomSizeGrip1 = new Jalsavik.Controls.FormBottomSizeGrip();
            this.uxTopP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxPrereqNewList
            // 
            this.uxPrereqNewList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxPrereqNewList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.uxPrereqNewName,
            this.uxPrereqNewDesc});
            this.uxPrereqNewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxPrereqNewList.EnableAutoFillColumn = true;
            this.uxPrereqNewList.FullRowSelect = true;
            listViewGroup1.Header = "Local prerequisites";
            listViewGroup1.Name = "uxPrereqNewGroupLocal";
            listViewGroup2.Header = "prerequisite-portal.example";
            listViewGroup2.Name = "uxPrereqNewGroupWeb";
            this.uxPrereqNewList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.uxPrereqNewList.Location = new System.Drawing.Point(0, 27);
            this.uxPrereqNewList.MultiSelect = false;
            this.uxPrereqNewList.Name = "uxPrereqNewList";
            this.uxPrereqNewList.ShowGroups = false;
            this.uxPrereqNewList.Size = new System.Drawing.Size(650, 215);
            this.uxPrereqNewList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.uxPrereqNewList.TabIndex = 1;
            this.uxPrereqNewList.UseCompatibleStateImageBehavior = false;
            this.uxPrereqNewList.View = System.Windows.Forms.View.Details;
            this.uxPrereqNewList.ItemSelectionCommited += new Jalsavik.Controls.ListViewEx.ItemSelectedHandler(this.uxPrereqNewList_ItemSelectionCommited);
            // 
            // uxPrereqNewName
            // 
            this.uxPrereqNewName.Text = "Prerequisite";
            this.uxPrereqNewName.Width = 150;
            // 
            // uxPrereqNewDesc
            // 
            this.uxPrereqNewDesc.Text = "Description";
            this.uxPrereqNewDesc.Width = 250;
            // 
            // hLineControl1
            // 
            this.hLineControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hLineControl1.Location = new System.Drawing.Point(0, 25);
            this.hLineControl1.LowerColor = System.Drawing.SystemColors.ControlDark;
            this.hLineControl1.Name = "hLineControl1";
            this.hLineControl1.Size = new System.Drawing.Size(650, 2);
            this.hLineControl1.TabIndex = 3;
            this.hLineControl1.UpperColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // uxTopP
            // 
            this.uxTopP.Controls.Add(this.uxCustom);
            this.uxTopP.Controls.Add(this.panel1);
            this.uxTopP.Controls.Add(this.imageButton1);
            this.uxTopP.Controls.Add(this.uxFind);
            this.uxTopP.Controls.Add(this.transparentLabel1);
            this.uxTopP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTopP.Location = new System.Drawing.Point(0, 0);
            this.uxTopP.Name = "uxTopP";
            this.uxTopP.Padding = new System.Windows.Forms.Padding(2);
            this.uxTopP.Size = new System.Drawing.Size(650, 25);
            this.uxTopP.TabIndex = 0;
            // 
            // uxCustom
            // 
            this.uxCustom.Dock = System.Windows.Forms.DockStyle.Left;
            this.uxCustom.Location = new System.Drawing.Point(145, 2);
            this.uxCustom.Name = "uxCustom";
            this.uxCustom.Size = new System.Drawing.Size(75, 21);
            this.uxCustom.TabIndex = 2;
            this.uxCustom.Text = "Custom...";
            this.uxCustom.Click += new System.EventHandler(this.uxCustom_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(133, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 21);
            this.panel1.TabIndex = 1;
            // 
            // imageButton1
            // 
            this.imageButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.imageButton1.Image = Jalsavik.Shape.Properties.Resources.Cancel16;
            this.imageButton1.Location = new System.Drawing.Point(629, 2);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(19, 21);
            this.imageButton1.TabIndex = 3;
            this.imageButton1.Text = "imageButton1";
            this.imageButton1.Click += new System.EventHandler(this.uxCancel_Click);
            // 
            // uxFind
            // 
            this.uxFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.uxFind.Location = new System.Drawing.Point(33, 2);
            this.uxFind.Name = "uxFind";
            this.uxFind.Size = new System.Drawing.Size(100, 21);
            this.uxFind.TabIndex = 0;
            this.uxFind.TextChanged += new System.EventHandler(this.uxFind_TextChanged);
            // 
            // transparentLabel1
            // 
            this.transparentLabel1.AutoSize = true;
            this.transparentLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.transparentLabel1.Location = new System.Drawing.Point(2, 2);
            this.transparentLabel1.Name = "transparentLabel1";
            this.transparentLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.transparentLabel1.Size = new System.Drawing.Size(31, 16);
            this.transparentLabel1.TabIndex = 3;
            this.transparentLabel1.Text = "Find:";
            // 
            // formBottomSizeGrip1
            // 
            this.formBottomSizeGrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomSizeGrip1.Location = new System.Drawing.Point(0, 242);
            this.formBottomSizeGrip1.Name = "formBottomSizeGrip1";
            this.formBottomSizeGrip1.Size = new System.Drawing.Size(650, 5);
            this.formBottomSizeGrip1.TabIndex = 5;
            // 
            // AddPrerequisitePopupForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 247);
            this.Controls.Add(this.uxPrereqNewList);
            this.Controls.Add(this.formBottomSizeGrip1);
            this.Controls.Add(this.hLineControl1);
            this.Controls.Add(this.uxTopP);
            this.Name = "AddPrerequisitePopupForm";
            this.uxTopP.ResumeLayout(false);
            this.uxTopP.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Jalsavik.Controls.ListViewEx uxPrereqNewList;
        private System.Windows.Forms.ColumnHeader uxPrereqNewName;
        private System.Windows.Forms.ColumnHeader uxPrereqNewDesc;
        private Jalsavik.Controls.HLineControl hLineControl1;
        private Jalsavik.Controls.GradientPanel uxTopP;
        private System.Windows.Forms.TextBox uxFind;
        private Jalsavik.Controls.TransparentLabel transparentLabel1;
        private Jalsavik.Controls.FormBottomSizeGrip formBottomSizeGrip1;
        private Jalsavik.Controls.ImageButton imageButton1;
        private Jalsavik.Controls.GlassButton uxCustom;
        private System.Windows.Forms.Panel panel1;
    }
}
