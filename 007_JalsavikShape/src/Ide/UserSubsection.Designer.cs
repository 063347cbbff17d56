namespace Jalsavik.Shape.Ide
{
    internal partial class UserSubsection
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
            this.uxUserP = new Jalsavik.Controls.IyPanel();
            this.uxGroups = new Jalsavik.Controls.DataGridMove();
            this.uxGroupname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxGroupDomain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxDomain = new ShapeTextBox();
            this.uxPwd = new ShapeTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.uxName = new Jalsavik.Controls.ListViewComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.helpButton1 = new HelpButton();
            this.label1 = new System.Windows.Forms.Label();
            this.uxUpdateUsernameList = new System.ComponentModel.BackgroundWorker();
            this.uxSettingsP = new Jalsavik.Controls.IyPanel();
            this.uxPwdDoesNotExpire = new System.Windows.Forms.CheckBox();
            this.uxUserMustSetPwd = new System.Windows.Forms.CheckBox();
            this.uxLogonAsService = new System.Windows.Forms.CheckBox();
            this.helpButton4 = new HelpButton();
            this.uxDisabledUser = new System.Windows.Forms.CheckBox();
            this.uxUserCannotChangePwd = new System.Windows.Forms.CheckBox();
            this.uxInstallSettingsP = new Jalsavik.Controls.IyPanel();
            this.uxUpdateIfExists = new System.Windows.Forms.CheckBox();
            this.uxCreateUser = new System.Windows.Forms.CheckBox();
            this.uxFailIfExists = new System.Windows.Forms.CheckBox();
            this.helpButton5 = new HelpButton();
            this.uxRemoveOnUninstall = new System.Windows.Forms.CheckBox();
            this.uxUserP.Panel.SuspendLayout();
            this.uxUserP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPwd)).BeginInit();
            this.uxSettingsP.Panel.SuspendLayout();
            this.uxSettingsP.SuspendLayout();
            this.uxInstallSettingsP.Panel.SuspendLayout();
            this.uxInstallSettingsP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxUserP
            // 
            this.uxUserP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxUserP.Location = new System.Drawing.Point(0, 0);
            this.uxUserP.Name = "uxUserP";
            this.uxUserP.Panel.Controls.Add(this.uxGroups);
            this.uxUserP.Panel.Controls.Add(this.uxDomain);
            this.uxUserP.Panel.Controls.Add(this.uxPwd);
            this.uxUserP.Panel.Controls.Add(this.label4);
            this.uxUserP.Panel.Controls.Add(this.label3);
            this.uxUserP.Panel.Controls.Add(this.uxName);
            this.uxUserP.Panel.Controls.Add(this.label2);
            this.uxUserP.Panel.Controls.Add(this.helpButton1);
            this.uxUserP.Panel.Controls.Add(this.label1);
            this.uxUserP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxUserP.Panel.Size = new System.Drawing.Size(298, 187);
            this.uxUserP.Size = new System.Drawing.Size(300, 210);
            this.uxUserP.TabIndex = 0;
            this.uxUserP.Text = "Add or modify user";
            this.uxUserP.UserCanFoldaway = true;
            // 
            // uxGroups
            // 
            this.uxGroups.AllowUserToResizeRows = false;
            this.uxGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxGroups.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uxGroups.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.uxGroups.BackgroundColor = System.Drawing.SystemColors.Window;
            this.uxGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxGroups.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.uxGroups.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.uxGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uxGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxGroupname,
            this.uxGroupDomain});
            this.uxGroups.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.uxGroups.Location = new System.Drawing.Point(94, 92);
            this.uxGroups.MultiSelect = false;
            this.uxGroups.Name = "uxGroups";
            this.uxGroups.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.uxGroups.RowHeadersVisible = false;
            this.uxGroups.Size = new System.Drawing.Size(170, 86);
            this.uxGroups.TabIndex = 9;
            this.uxGroups.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.uxGroups_UserAddedDeletedRow);
            this.uxGroups.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.uxGroups_UserAddedDeletedRow);
            this.uxGroups.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.uxGroups_CellEndEdit);
            // 
            // uxGroupname
            // 
            this.uxGroupname.HeaderText = "Group";
            this.uxGroupname.Name = "uxGroupname";
            // 
            // uxGroupDomain
            // 
            this.uxGroupDomain.HeaderText = "Domain";
            this.uxGroupDomain.Name = "uxGroupDomain";
            // 
            // uxDomain
            // 
            this.uxDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxDomain.Location = new System.Drawing.Point(94, 35);
            this.uxDomain.Margin = new System.Windows.Forms.Padding(0);
            this.uxDomain.Name = "uxDomain";
            this.uxDomain.Size = new System.Drawing.Size(170, 21);
            this.uxDomain.TabIndex = 7;
            // 
            // uxPwd
            // 
            this.uxPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPwd.Location = new System.Drawing.Point(94, 62);
            this.uxPwd.Margin = new System.Windows.Forms.Padding(0);
            this.uxPwd.Name = "uxPwd";
            this.uxPwd.Size = new System.Drawing.Size(170, 21);
            this.uxPwd.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Groups:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Password:";
            // 
            // uxName
            // 
            this.uxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxName.DropDownHeight = 1;
            this.uxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.uxName.FormattingEnabled = true;
            this.uxName.IntegralHeight = false;
            this.uxName.Location = new System.Drawing.Point(94, 8);
            this.uxName.MinHeight = 250;
            this.uxName.Name = "uxName";
            this.uxName.Size = new System.Drawing.Size(170, 22);
            this.uxName.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Domain:";
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxUserP;
            this.helpButton1.Location = new System.Drawing.Point(270, 8);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Username:";
            // 
            // uxUpdateUsernameList
            // 
            this.uxUpdateUsernameList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxUpdateUsernameList_DoWork);
            this.uxUpdateUsernameList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uxUpdateUsernameList_RunWorkerCompleted);
            // 
            // uxSettingsP
            // 
            this.uxSettingsP.AutoSize = true;
            this.uxSettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSettingsP.Location = new System.Drawing.Point(0, 210);
            this.uxSettingsP.Name = "uxSettingsP";
            this.uxSettingsP.Panel.Controls.Add(this.uxPwdDoesNotExpire);
            this.uxSettingsP.Panel.Controls.Add(this.uxUserMustSetPwd);
            this.uxSettingsP.Panel.Controls.Add(this.uxLogonAsService);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton4);
            this.uxSettingsP.Panel.Controls.Add(this.uxDisabledUser);
            this.uxSettingsP.Panel.Controls.Add(this.uxUserCannotChangePwd);
            this.uxSettingsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxSettingsP.Panel.Size = new System.Drawing.Size(298, 127);
            this.uxSettingsP.Size = new System.Drawing.Size(300, 150);
            this.uxSettingsP.TabIndex = 1;
            this.uxSettingsP.Text = "Settings";
            this.uxSettingsP.UserCanFoldaway = true;
            // 
            // uxPwdDoesNotExpire
            // 
            this.uxPwdDoesNotExpire.AutoSize = true;
            this.uxPwdDoesNotExpire.Location = new System.Drawing.Point(16, 58);
            this.uxPwdDoesNotExpire.Name = "uxPwdDoesNotExpire";
            this.uxPwdDoesNotExpire.Size = new System.Drawing.Size(141, 17);
            this.uxPwdDoesNotExpire.TabIndex = 2;
            this.uxPwdDoesNotExpire.Text = "Password never expires";
            this.uxPwdDoesNotExpire.UseVisualStyleBackColor = true;
            // 
            // uxUserMustSetPwd
            // 
            this.uxUserMustSetPwd.AutoSize = true;
            this.uxUserMustSetPwd.Location = new System.Drawing.Point(16, 12);
            this.uxUserMustSetPwd.Name = "uxUserMustSetPwd";
            this.uxUserMustSetPwd.Size = new System.Drawing.Size(228, 17);
            this.uxUserMustSetPwd.TabIndex = 0;
            this.uxUserMustSetPwd.Text = "User must change password at next logon";
            this.uxUserMustSetPwd.UseVisualStyleBackColor = true;
            // 
            // uxLogonAsService
            // 
            this.uxLogonAsService.AutoSize = true;
            this.uxLogonAsService.Location = new System.Drawing.Point(16, 104);
            this.uxLogonAsService.Name = "uxLogonAsService";
            this.uxLogonAsService.Size = new System.Drawing.Size(177, 17);
            this.uxLogonAsService.TabIndex = 4;
            this.uxLogonAsService.Text = "Allow user to logon as a service";
            this.uxLogonAsService.UseVisualStyleBackColor = true;
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxSettingsP;
            this.helpButton4.Location = new System.Drawing.Point(270, 7);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 2;
            // 
            // uxDisabledUser
            // 
            this.uxDisabledUser.AutoSize = true;
            this.uxDisabledUser.Location = new System.Drawing.Point(16, 81);
            this.uxDisabledUser.Name = "uxDisabledUser";
            this.uxDisabledUser.Size = new System.Drawing.Size(117, 17);
            this.uxDisabledUser.TabIndex = 3;
            this.uxDisabledUser.Text = "Account is disabled";
            this.uxDisabledUser.UseVisualStyleBackColor = true;
            // 
            // uxUserCannotChangePwd
            // 
            this.uxUserCannotChangePwd.AutoSize = true;
            this.uxUserCannotChangePwd.Location = new System.Drawing.Point(16, 35);
            this.uxUserCannotChangePwd.Name = "uxUserCannotChangePwd";
            this.uxUserCannotChangePwd.Size = new System.Drawing.Size(171, 17);
            this.uxUserCannotChangePwd.TabIndex = 1;
            this.uxUserCannotChangePwd.Text = "User cannot change password";
            this.uxUserCannotChangePwd.UseVisualStyleBackColor = true;
            // 
            // uxInstallSettingsP
            // 
            this.uxInstallSettingsP.AutoSize = true;
            this.uxInstallSettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxInstallSettingsP.Location = new System.Drawing.Point(0, 360);
            this.uxInstallSettingsP.Name = "uxInstallSettingsP";
            this.uxInstallSettingsP.Panel.Controls.Add(this.uxUpdateIfExists);
            this.uxInstallSettingsP.Panel.Controls.Add(this.uxCreateUser);
            this.uxInstallSettingsP.Panel.Controls.Add(this.uxFailIfExists);
            this.uxInstallSettingsP.Panel.Controls.Add(this.helpButton5);
            this.uxInstallSettingsP.Panel.Controls.Add(this.uxRemoveOnUninstall);
            this.uxInstallSettingsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxInstallSettingsP.Panel.Size = new System.Drawing.Size(298, 101);
            this.uxInstallSettingsP.Size = new System.Drawing.Size(300, 124);
            this.uxInstallSettingsP.TabIndex = 2;
            this.uxInstallSettingsP.Text = "Installation settings";
            this.uxInstallSettingsP.UserCanFoldaway = true;
            // 
            // uxUpdateIfExists
            // 
            this.uxUpdateIfExists.AutoSize = true;
            this.uxUpdateIfExists.Location = new System.Drawing.Point(16, 55);
            this.uxUpdateIfExists.Name = "uxUpdateIfExists";
            this.uxUpdateIfExists.Size = new System.Drawing.Size(190, 17);
            this.uxUpdateIfExists.TabIndex = 1;
            this.uxUpdateIfExists.Text = "Update account if it exists already";
            this.uxUpdateIfExists.UseVisualStyleBackColor = true;
            // 
            // uxCreateUser
            // 
            this.uxCreateUser.AutoSize = true;
            this.uxCreateUser.Location = new System.Drawing.Point(16, 9);
            this.uxCreateUser.Name = "uxCreateUser";
            this.uxCreateUser.Size = new System.Drawing.Size(124, 17);
            this.uxCreateUser.TabIndex = 0;
            this.uxCreateUser.Text = "Create user account";
            this.uxCreateUser.UseVisualStyleBackColor = true;
            // 
            // uxFailIfExists
            // 
            this.uxFailIfExists.AutoSize = true;
            this.uxFailIfExists.Location = new System.Drawing.Point(16, 78);
            this.uxFailIfExists.Name = "uxFailIfExists";
            this.uxFailIfExists.Size = new System.Drawing.Size(235, 17);
            this.uxFailIfExists.TabIndex = 2;
            this.uxFailIfExists.Text = "Fail installation if the account exists already";
            this.uxFailIfExists.UseVisualStyleBackColor = true;
            // 
            // helpButton5
            // 
            this.helpButton5.AssociatedControl = this.uxInstallSettingsP;
            this.helpButton5.Location = new System.Drawing.Point(270, 9);
            this.helpButton5.Name = "helpButton5";
            this.helpButton5.Size = new System.Drawing.Size(22, 22);
            this.helpButton5.TabIndex = 2;
            // 
            // uxRemoveOnUninstall
            // 
            this.uxRemoveOnUninstall.AutoSize = true;
            this.uxRemoveOnUninstall.Location = new System.Drawing.Point(16, 32);
            this.uxRemoveOnUninstall.Name = "uxRemoveOnUninstall";
            this.uxRemoveOnUninstall.Size = new System.Drawing.Size(187, 17);
            this.uxRemoveOnUninstall.TabIndex = 3;
            this.uxRemoveOnUninstall.Text = "Remove account on uninstallation";
            this.uxRemoveOnUninstall.UseVisualStyleBackColor = true;
            // 
            // UserSubsection
            // 
            this.Controls.Add(this.uxInstallSettingsP);
            this.Controls.Add(this.uxSettingsP);
            this.Controls.Add(this.uxUserP);
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "UserSubsection";
            this.Size = new System.Drawing.Size(300, 552);
            this.uxUserP.Panel.ResumeLayout(false);
            this.uxUserP.Panel.PerformLayout();
            this.uxUserP.ResumeLayout(false);
            this.uxUserP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPwd)).EndInit();
            this.uxSettingsP.Panel.ResumeLayout(false);
            this.uxSettingsP.Panel.PerformLayout();
            this.uxSettingsP.ResumeLayout(false);
            this.uxSettingsP.PerformLayout();
            this.uxInstallSettingsP.Panel.ResumeLayout(false);
            this.uxInstallSettingsP.Panel.PerformLayout();
            this.uxInstallSettingsP.ResumeLayout(false);
            this.uxInstallSettingsP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private HelpButton helpButton1;
        private Jalsavik.Controls.ListViewComboBox uxName;
        private System.ComponentModel.BackgroundWorker uxUpdateUsernameList;
        private Jalsavik.Controls.IyPanel uxSettingsP;
        private ShapeTextBox uxPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Jalsavik.Controls.IyPanel uxUserP;
        private ShapeTextBox uxDomain;
        private System.Windows.Forms.CheckBox uxPwdDoesNotExpire;
        private System.Windows.Forms.CheckBox uxUserMustSetPwd;
        private System.Windows.Forms.CheckBox uxLogonAsService;
        private System.Windows.Forms.CheckBox uxDisabledUser;
        private System.Windows.Forms.CheckBox uxUserCannotChangePwd;
        private Jalsavik.Controls.IyPanel uxInstallSettingsP;
        private System.Windows.Forms.CheckBox uxUpdateIfExists;
        private System.Windows.Forms.CheckBox uxCreateUser;
        private System.Windows.Forms.CheckBox uxFailIfExists;
        private System.Windows.Forms.CheckBox uxRemoveOnUninstall;
        private Jalsavik.Controls.DataGridMove uxGroups;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxGroupname;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxGroupDomain;
        private System.Windows.Forms.Label label4;
        private HelpButton helpButton4;
        private HelpButton helpButton5;
    }
}
