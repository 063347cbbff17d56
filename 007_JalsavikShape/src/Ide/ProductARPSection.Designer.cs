namespace Jalsavik.Shape.Ide {
    partial class ProductARPSection {
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.Label uxIconL;
        
        private System.Windows.Forms.Label uxContactL;
        
        private System.Windows.Forms.Label uxSupportTelL;
        
        private System.Windows.Forms.Label uxCommentsL;
        
        private System.Windows.Forms.Label uxReadmeL;
        
        private System.Windows.Forms.Label uxPublisherL;
        
        private System.Windows.Forms.Label uxSupportURLL;
        
        private System.Windows.Forms.Label uxUpdatesL;
        
        private System.Windows.Forms.CheckBox uxNoRepair;
        
        private System.Windows.Forms.CheckBox uxNoRemove;
        
        private System.Windows.Forms.CheckBox uxNoModify;
        
        private System.Windows.Forms.CheckBox uxHide;
        
        private ShapeTextBox uxContact;
        
        private ShapeTextBox uxSupportTel;
        
        private ShapeTextBox uxComments;
        
        private ShapeTextBox uxReadme;
        
        private ShapeTextBox uxPublisherUrl;
        
        private ShapeTextBox uxSupportUrl;
        
        private ShapeTextBox uxUpdatesUrl;
        
        private Jalsavik.Controls.IyPanel uxButtonsP;
        
        private Jalsavik.Controls.IyPanel uxSupportInfoP;
        
        private System.Windows.Forms.PictureBox uxIcoPreview;
        
        private Jalsavik.Controls.IyPanel uxDisplaySettingsP;
        
        private Jalsavik.Controls.GlassButton uxSelectIcon;
        
        private HelpButton helpButton1;
        
        private HelpButton helpButton8;
        
        private System.Drawing.Image _msiDefault32 = ShapeResources.MsiExec32;
        
        private System.Drawing.Image _msiDefault16 = ShapeResources.MsiExec16;
        
        private MainSectionPanel mainSectionPanel1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.uxIconL = new System.Windows.Forms.Label();
            this.uxContactL = new System.Windows.Forms.Label();
            this.uxSupportTelL = new System.Windows.Forms.Label();
            this.uxCommentsL = new System.Windows.Forms.Label();
            this.uxReadmeL = new System.Windows.Forms.Label();
            this.uxPublisherL = new System.Windows.Forms.Label();
            this.uxSupportURLL = new System.Windows.Forms.Label();
            this.uxUpdatesL = new System.Windows.Forms.Label();
            this.uxNoRepair = new System.Windows.Forms.CheckBox();
            this.uxNoRemove = new System.Windows.Forms.CheckBox();
            this.uxNoModify = new System.Windows.Forms.CheckBox();
            this.uxHide = new System.Windows.Forms.CheckBox();
            this.uxContact = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxSupportTel = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxComments = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxReadme = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxPublisherUrl = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxSupportUrl = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxUpdatesUrl = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxButtonsP = new Jalsavik.Controls.IyPanel();
            this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxSupportInfoP = new Jalsavik.Controls.IyPanel();
            this.uxIcoPreview = new System.Windows.Forms.PictureBox();
            this.uxDisplaySettingsP = new Jalsavik.Controls.IyPanel();
            this.helpButton8 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxSelectIcon = new Jalsavik.Controls.GlassButton();
            this.mainSectionPanel1 = new Jalsavik.Shape.Ide.MainSectionPanel();

            ((System.ComponentModel.ISupportInitialize)(this.uxContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSupportTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReadme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPublisherUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSupportUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpdatesUrl)).BeginInit();
            this.uxButtonsP.Panel.SuspendLayout();
            this.uxButtonsP.SuspendLayout();
            this.uxSupportInfoP.Panel.SuspendLayout();
            this.uxSupportInfoP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcoPreview)).BeginInit();
            this.uxDisplaySettingsP.Panel.SuspendLayout();
            this.uxDisplaySettingsP.SuspendLayout();
            this.mainSectionPanel1.SuspendLayout();

            this.SuspendLayout();
            //
            // uxIconL
            //
            this.uxIconL.AutoSize = true;
            this.uxIconL.Location = new System.Drawing.Point(5, 48);
            this.uxIconL.Name = "uxIconL";
            this.uxIconL.Size = new System.Drawing.Size(173, 13);
            this.uxIconL.TabIndex = 1;
            this.uxIconL.Text = "Icon in list of installed applications:";
            //
            // uxContactL
            //
            this.uxContactL.AutoSize = true;
            this.uxContactL.Location = new System.Drawing.Point(8, 34);
            this.uxContactL.Name = "uxContactL";
            this.uxContactL.Size = new System.Drawing.Size(57, 13);
            this.uxContactL.TabIndex = 2;
            this.uxContactL.Text = "\"Contact\":";
            //
            // uxSupportTelL
            //
            this.uxSupportTelL.AutoSize = true;
            this.uxSupportTelL.Location = new System.Drawing.Point(8, 86);
            this.uxSupportTelL.Name = "uxSupportTelL";
            this.uxSupportTelL.Size = new System.Drawing.Size(110, 13);
            this.uxSupportTelL.TabIndex = 6;
            this.uxSupportTelL.Text = "\"Support Telephone\":";
            //
            // uxCommentsL
            //
            this.uxCommentsL.AutoSize = true;
            this.uxCommentsL.Location = new System.Drawing.Point(8, 164);
            this.uxCommentsL.Name = "uxCommentsL";
            this.uxCommentsL.Size = new System.Drawing.Size(69, 13);
            this.uxCommentsL.TabIndex = 12;
            this.uxCommentsL.Text = "\"Comments\":";
            //
            // uxReadmeL
            //
            this.uxReadmeL.AutoSize = true;
            this.uxReadmeL.Location = new System.Drawing.Point(8, 112);
            this.uxReadmeL.Name = "uxReadmeL";
            this.uxReadmeL.Size = new System.Drawing.Size(99, 13);
            this.uxReadmeL.TabIndex = 8;
            this.uxReadmeL.Text = "\"Readme\" Filepath:";
            //
            // uxPublisherL
            //
            this.uxPublisherL.AutoSize = true;
            this.uxPublisherL.Location = new System.Drawing.Point(8, 8);
            this.uxPublisherL.Name = "uxPublisherL";
            this.uxPublisherL.Size = new System.Drawing.Size(84, 13);
            this.uxPublisherL.TabIndex = 0;
            this.uxPublisherL.Text = "\"Publisher\" URL:";
            //
            // uxSupportURLL
            //
            this.uxSupportURLL.AutoSize = true;
            this.uxSupportURLL.Location = new System.Drawing.Point(8, 60);
            this.uxSupportURLL.Name = "uxSupportURLL";
            this.uxSupportURLL.Size = new System.Drawing.Size(138, 13);
            this.uxSupportURLL.TabIndex = 4;
            this.uxSupportURLL.Text = "\"Support Information\" URL:";
            //
            // uxUpdatesL
            //
            this.uxUpdatesL.AutoSize = true;
            this.uxUpdatesL.Location = new System.Drawing.Point(8, 138);
            this.uxUpdatesL.Name = "uxUpdatesL";
            this.uxUpdatesL.Size = new System.Drawing.Size(121, 13);
            this.uxUpdatesL.TabIndex = 10;
            this.uxUpdatesL.Text = "\"Product Updates\" URL:";
            //
            // uxNoRepair
            //
            this.uxNoRepair.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxNoRepair.AutoSize = true;
            this.uxNoRepair.Location = new System.Drawing.Point(7, 8);
            this.uxNoRepair.Name = "uxNoRepair";
            this.uxNoRepair.Size = new System.Drawing.Size(137, 17);
            this.uxNoRepair.TabIndex = 0;
            this.uxNoRepair.Text = "Disable \"Repair\" button";
            this.uxNoRepair.UseVisualStyleBackColor = true;
            //
            // uxNoRemove
            //
            this.uxNoRemove.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uxNoRemove.AutoSize = true;
            this.uxNoRemove.Location = new System.Drawing.Point(168, 8);
            this.uxNoRemove.Name = "uxNoRemove";
            this.uxNoRemove.Size = new System.Drawing.Size(145, 17);
            this.uxNoRemove.TabIndex = 1;
            this.uxNoRemove.Text = "Disable \"Remove\" button";
            this.uxNoRemove.UseVisualStyleBackColor = true;
            //
            // uxNoModify
            //
            this.uxNoModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxNoModify.AutoSize = true;
            this.uxNoModify.Location = new System.Drawing.Point(329, 8);
            this.uxNoModify.Name = "uxNoModify";
            this.uxNoModify.Size = new System.Drawing.Size(138, 17);
            this.uxNoModify.TabIndex = 2;
            this.uxNoModify.Text = "Disable \"Modify\" button";
            this.uxNoModify.UseVisualStyleBackColor = true;
            //
            // uxHide
            //
            this.uxHide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxHide.Location = new System.Drawing.Point(7, 6);
            this.uxHide.Name = "uxHide";
            this.uxHide.Size = new System.Drawing.Size(460, 43);
            this.uxHide.TabIndex = 0;
            this.uxHide.Text = "Hide application from \"Add/Remove Programs\" (Windows XP) / \"Programs and Feature" +
                "s\" (Windows Vista)";
            this.uxHide.UseVisualStyleBackColor = true;
            //
            // uxContact
            //
            this.uxContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxContact.Location = new System.Drawing.Point(167, 31);
            this.uxContact.Margin = new System.Windows.Forms.Padding(0);
            this.uxContact.Name = "uxContact";
            this.uxContact.Size = new System.Drawing.Size(324, 21);
            this.uxContact.TabIndex = 3;
            //
            // uxSupportTel
            //
            this.uxSupportTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSupportTel.Location = new System.Drawing.Point(167, 83);
            this.uxSupportTel.Margin = new System.Windows.Forms.Padding(0);
            this.uxSupportTel.Name = "uxSupportTel";
            this.uxSupportTel.Size = new System.Drawing.Size(324, 21);
            this.uxSupportTel.TabIndex = 7;
            //
            // uxComments
            //
            this.uxComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxComments.Location = new System.Drawing.Point(167, 161);
            this.uxComments.Margin = new System.Windows.Forms.Padding(0);
            this.uxComments.Name = "uxComments";
            this.uxComments.Size = new System.Drawing.Size(324, 21);
            this.uxComments.TabIndex = 13;
            //
            // uxReadme
            //
            this.uxReadme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxReadme.Location = new System.Drawing.Point(167, 109);
            this.uxReadme.Margin = new System.Windows.Forms.Padding(0);
            this.uxReadme.Name = "uxReadme";
            this.uxReadme.Size = new System.Drawing.Size(324, 21);
            this.uxReadme.TabIndex = 9;
            //
            // uxPublisherUrl
            //
            this.uxPublisherUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPublisherUrl.Location = new System.Drawing.Point(167, 5);
            this.uxPublisherUrl.Margin = new System.Windows.Forms.Padding(0);
            this.uxPublisherUrl.Name = "uxPublisherUrl";
            this.uxPublisherUrl.Size = new System.Drawing.Size(324, 21);
            this.uxPublisherUrl.TabIndex = 1;
            //
            // uxSupportUrl
            //
            this.uxSupportUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSupportUrl.Location = new System.Drawing.Point(167, 57);
            this.uxSupportUrl.Margin = new System.Windows.Forms.Padding(0);
            this.uxSupportUrl.Name = "uxSupportUrl";
            this.uxSupportUrl.Size = new System.Drawing.Size(324, 21);
            this.uxSupportUrl.TabIndex = 5;
            //
            // uxUpdatesUrl
            //
            this.uxUpdatesUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxUpdatesUrl.Location = new System.Drawing.Point(167, 135);
            this.uxUpdatesUrl.Margin = new System.Windows.Forms.Padding(0);
            this.uxUpdatesUrl.Name = "uxUpdatesUrl";
            this.uxUpdatesUrl.Size = new System.Drawing.Size(324, 21);
            this.uxUpdatesUrl.TabIndex = 11;
            //
            // uxButtonsP
            //
            this.uxButtonsP.AutoSize = true;
            this.uxButtonsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxButtonsP.Location = new System.Drawing.Point(5, 141);
            this.uxButtonsP.Name = "uxButtonsP";
            // 
            // uxButtonsP.Panel
            // 
            this.uxButtonsP.Panel.Controls.Add(this.helpButton1);
            this.uxButtonsP.Panel.Controls.Add(this.uxNoRepair);
            this.uxButtonsP.Panel.Controls.Add(this.uxNoRemove);
            this.uxButtonsP.Panel.Controls.Add(this.uxNoModify);
            this.uxButtonsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxButtonsP.Panel.Size = new System.Drawing.Size(498, 32);
            this.uxButtonsP.Size = new System.Drawing.Size(500, 55);
            this.uxButtonsP.TabIndex = 1;
            this.uxButtonsP.Text = "Buttons";
            //
            // helpButton1
            //
            this.helpButton1.AssociatedControl = this.uxButtonsP;
            this.helpButton1.Location = new System.Drawing.Point(469, 4);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 28;
            //
            // uxSupportInfoP
            //
            this.uxSupportInfoP.AutoSize = true;
            this.uxSupportInfoP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSupportInfoP.InitiallyExpanded = false;
            this.uxSupportInfoP.Location = new System.Drawing.Point(5, 196);
            this.uxSupportInfoP.Name = "uxSupportInfoP";
            // 
            // uxSupportInfoP.Panel
            // 
            this.uxSupportInfoP.Panel.Controls.Add(this.uxPublisherL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxContactL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxSupportTelL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxReadmeL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxSupportURLL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxUpdatesUrl);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxCommentsL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxUpdatesL);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxSupportUrl);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxContact);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxPublisherUrl);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxSupportTel);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxReadme);
            this.uxSupportInfoP.Panel.Controls.Add(this.uxComments);
            this.uxSupportInfoP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxSupportInfoP.Panel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.uxSupportInfoP.Panel.Size = new System.Drawing.Size(498, 188);
            this.uxSupportInfoP.Size = new System.Drawing.Size(500, 211);
            this.uxSupportInfoP.TabIndex = 2;
            this.uxSupportInfoP.Text = "Support information (optional)";
            this.uxSupportInfoP.UserCanFoldaway = true;
            //
            // uxIcoPreview
            //
            this.uxIcoPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxIcoPreview.Location = new System.Drawing.Point(17, 68);
            this.uxIcoPreview.Name = "uxIcoPreview";
            this.uxIcoPreview.Padding = new System.Windows.Forms.Padding(2);
            this.uxIcoPreview.Size = new System.Drawing.Size(20, 20);
            this.uxIcoPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.uxIcoPreview.TabIndex = 27;
            this.uxIcoPreview.TabStop = false;
            //
            // uxDisplaySettingsP
            //
            this.uxDisplaySettingsP.AutoSize = true;
            this.uxDisplaySettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxDisplaySettingsP.HeaderImage = ((System.Drawing.Image)(ShapeResources.Software32));
            this.uxDisplaySettingsP.Location = new System.Drawing.Point(5, 5);
            this.uxDisplaySettingsP.Name = "uxDisplaySettingsP";
            // 
            // uxDisplaySettingsP.Panel
            // 
            this.uxDisplaySettingsP.Panel.Controls.Add(this.helpButton8);
            this.uxDisplaySettingsP.Panel.Controls.Add(this.uxSelectIcon);
            this.uxDisplaySettingsP.Panel.Controls.Add(this.uxHide);
            this.uxDisplaySettingsP.Panel.Controls.Add(this.uxIcoPreview);
            this.uxDisplaySettingsP.Panel.Controls.Add(this.uxIconL);
            this.uxDisplaySettingsP.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxDisplaySettingsP.Panel.Size = new System.Drawing.Size(498, 96);
            this.uxDisplaySettingsP.Size = new System.Drawing.Size(500, 136);
            this.uxDisplaySettingsP.TabIndex = 0;
            this.uxDisplaySettingsP.Text = "Display settings";
            //
            // helpButton8
            //
            this.helpButton8.AssociatedControl = this.uxHide;
            this.helpButton8.Location = new System.Drawing.Point(469, 8);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new System.Drawing.Size(22, 22);
            this.helpButton8.TabIndex = 28;
            //
            // uxSelectIcon
            //
            this.uxSelectIcon.Location = new System.Drawing.Point(50, 67);
            this.uxSelectIcon.Name = "uxSelectIcon";
            this.uxSelectIcon.Size = new System.Drawing.Size(75, 23);
            this.uxSelectIcon.TabIndex = 2;
            this.uxSelectIcon.Text = "Select...";
            this.uxSelectIcon.Click += new System.EventHandler(this.uxSelectIcon_Click);
            //
            // mainSectionPanel1
            //
            this.mainSectionPanel1.AutoScrollMinSize = new System.Drawing.Size(490, 150);
            this.mainSectionPanel1.Controls.Add(this.uxSupportInfoP);
            this.mainSectionPanel1.Controls.Add(this.uxButtonsP);
            this.mainSectionPanel1.Controls.Add(this.uxDisplaySettingsP);
            this.mainSectionPanel1.Location = new System.Drawing.Point(0, 0);
            this.mainSectionPanel1.Name = "mainSectionPanel1";
            this.mainSectionPanel1.Size = new System.Drawing.Size(510, 475);
            this.mainSectionPanel1.TabIndex = 3;
            //
            // ProductARPSection
            //
            this.AutoSize = true;
            this.Controls.Add(this.mainSectionPanel1);
            this.Name = "ProductARPSection";
            this.Size = new System.Drawing.Size(510, 475);

            ((System.ComponentModel.ISupportInitialize)(this.uxContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSupportTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReadme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPublisherUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSupportUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpdatesUrl)).EndInit();
            this.uxButtonsP.Panel.ResumeLayout(false);
            this.uxButtonsP.Panel.PerformLayout();
            this.uxButtonsP.ResumeLayout(false);
            this.uxButtonsP.PerformLayout();
            this.uxSupportInfoP.Panel.ResumeLayout(false);
            this.uxSupportInfoP.Panel.PerformLayout();
            this.uxSupportInfoP.ResumeLayout(false);
            this.uxSupportInfoP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcoPreview)).EndInit();
            this.uxDisplaySettingsP.Panel.ResumeLayout(false);
            this.uxDisplaySettingsP.Panel.PerformLayout();
            this.uxDisplaySettingsP.ResumeLayout(false);
            this.uxDisplaySettingsP.PerformLayout();
            this.mainSectionPanel1.ResumeLayout(false);
            this.mainSectionPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
