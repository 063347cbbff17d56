namespace Jalsavik.Shape.Ide {
	partial class DemoVersionInfoForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoVersionInfoForm));
			this.uxTitle = new System.Windows.Forms.Label();
			this.uxText11 = new System.Windows.Forms.Label();
			this.uxText12 = new System.Windows.Forms.Label();
			this.uxText22 = new System.Windows.Forms.Label();
			this.uxText13 = new System.Windows.Forms.Label();
			this.uxText21 = new System.Windows.Forms.Label();
			this.uxJalsavikLink = new System.Windows.Forms.LinkLabel();
			this.uxText23 = new System.Windows.Forms.Label();
			this.uxText24 = new System.Windows.Forms.Label();
			this.uxText31 = new System.Windows.Forms.Label();
			this.uxText32 = new System.Windows.Forms.Label();
			this.uxText33 = new System.Windows.Forms.Label();
			this.uxEMail = new System.Windows.Forms.LinkLabel();
			this.hLineControl1 = new Jalsavik.Controls.HLineControl();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.hLineControl2 = new Jalsavik.Controls.HLineControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.uxLogo = new System.Windows.Forms.PictureBox();
			this.uxLicense = new Jalsavik.Controls.GlassButton();
			this.uxOK = new Jalsavik.Controls.GlassButton();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// uxTitle
			// 
			this.uxTitle.AutoSize = true;
			this.uxTitle.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxTitle.Location = new System.Drawing.Point(100, 32);
			this.uxTitle.Name = "uxTitle";
			this.uxTitle.Size = new System.Drawing.Size(405, 33);
			this.uxTitle.TabIndex = 1;
			this.uxTitle.Text = "DravaFen Demo Version";
			// 
			// uxText11
			// 
			this.uxText11.AutoSize = true;
			this.uxText11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxText11.Location = new System.Drawing.Point(12, 113);
			this.uxText11.Name = "uxText11";
			this.uxText11.Size = new System.Drawing.Size(264, 13);
			this.uxText11.TabIndex = 2;
			this.uxText11.Text = "Welcome to the DravaFen Demo Version:";
			// 
			// uxText12
			// 
			this.uxText12.AutoSize = true;
			this.uxText12.Location = new System.Drawing.Point(12, 126);
			this.uxText12.Name = "uxText12";
			this.uxText12.Size = new System.Drawing.Size(340, 13);
			this.uxText12.TabIndex = 2;
			this.uxText12.Text = "You can fully use this application for testing and evaluation purposes.";
			// 
			// uxText22
			// 
			this.uxText22.AutoSize = true;
			this.uxText22.Location = new System.Drawing.Point(12, 199);
			this.uxText22.Name = "uxText22";
			this.uxText22.Size = new System.Drawing.Size(412, 13);
			this.uxText22.TabIndex = 2;
			this.uxText22.Text = "The only limitation is that you are not allowed to redistribute any created setup" +
				" files.";
			// 
			// uxText13
			// 
			this.uxText13.AutoSize = true;
			this.uxText13.Location = new System.Drawing.Point(12, 139);
			this.uxText13.Name = "uxText13";
			this.uxText13.Size = new System.Drawing.Size(205, 13);
			this.uxText13.TabIndex = 2;
			this.uxText13.Text = "If you like it, please consider buying it at:";
			// 
			// uxText21
			// 
			this.uxText21.AutoSize = true;
			this.uxText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxText21.Location = new System.Drawing.Point(12, 186);
			this.uxText21.Name = "uxText21";
			this.uxText21.Size = new System.Drawing.Size(154, 13);
			this.uxText21.TabIndex = 2;
			this.uxText21.Text = "Demo Version Limitations:";
			// 
			// uxJalsavikLink
			// 
			this.uxJalsavikLink.ActiveLinkColor = System.Drawing.Color.Blue;
			this.uxJalsavikLink.AutoSize = true;
			this.uxJalsavikLink.LinkColor = System.Drawing.Color.Blue;
			this.uxJalsavikLink.Location = new System.Drawing.Point(12, 152);
			this.uxJalsavikLink.Name = "uxJalsavikLink";
			this.uxJalsavikLink.Size = new System.Drawing.Size(125, 13);
			this.uxJalsavikLink.TabIndex = 0;
			this.uxJalsavikLink.TabStop = true;
			this.uxJalsavikLink.Text = "http://www.setuptool.example";
			this.uxJalsavikLink.VisitedLinkColor = System.Drawing.Color.Blue;
			this.uxJalsavikLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxJalsavikLink_LinkClicked);
			// 
			// uxText23
			// 
			this.uxText23.AutoSize = true;
			this.uxText23.Location = new System.Drawing.Point(12, 212);
			this.uxText23.Name = "uxText23";
			this.uxText23.Size = new System.Drawing.Size(503, 13);
			this.uxText23.TabIndex = 2;
			this.uxText23.Text = "The created setups will contain a label to inform that this setup was created wit" +
				"h an unlicensed version.";
			// 
			// uxText24
			// 
			this.uxText24.AutoSize = true;
			this.uxText24.Location = new System.Drawing.Point(12, 225);
			this.uxText24.Name = "uxText24";
			this.uxText24.Size = new System.Drawing.Size(253, 13);
			this.uxText24.TabIndex = 2;
			this.uxText24.Text = "These labels will not be included in the full versions.";
			// 
			// uxText31
			// 
			this.uxText31.AutoSize = true;
			this.uxText31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxText31.Location = new System.Drawing.Point(12, 257);
			this.uxText31.Name = "uxText31";
			this.uxText31.Size = new System.Drawing.Size(110, 13);
			this.uxText31.TabIndex = 2;
			this.uxText31.Text = "Customer Service:";
			// 
			// uxText32
			// 
			this.uxText32.AutoSize = true;
			this.uxText32.Location = new System.Drawing.Point(12, 270);
			this.uxText32.Name = "uxText32";
			this.uxText32.Size = new System.Drawing.Size(523, 13);
			this.uxText32.TabIndex = 2;
			this.uxText32.Text = "If you got some bugs or suggestions for improvements in our setup tool please don" +
				"\'t hesitate to contact us.";
			// 
			// uxText33
			// 
			this.uxText33.AutoSize = true;
			this.uxText33.Location = new System.Drawing.Point(12, 283);
			this.uxText33.Name = "uxText33";
			this.uxText33.Size = new System.Drawing.Size(351, 13);
			this.uxText33.TabIndex = 2;
			this.uxText33.Text = "Please use the Feedback Form in the help menu or contact us by e-mail.";
			// 
			// uxEMail
			// 
			this.uxEMail.ActiveLinkColor = System.Drawing.Color.Blue;
			this.uxEMail.AutoSize = true;
			this.uxEMail.LinkColor = System.Drawing.Color.Blue;
			this.uxEMail.Location = new System.Drawing.Point(12, 296);
			this.uxEMail.Name = "uxEMail";
			this.uxEMail.Size = new System.Drawing.Size(93, 13);
			this.uxEMail.TabIndex = 1;
			this.uxEMail.TabStop = true;
			this.uxEMail.Text = "info@setuptool.example";
			this.uxEMail.VisitedLinkColor = System.Drawing.Color.Blue;
			this.uxEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxEMail_LinkClicked);
			// 
			// hLineControl1
			// 
			this.hLineControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.hLineControl1.Location = new System.Drawing.Point(0, 394);
			this.hLineControl1.Name = "hLineControl1";
			this.hLineControl1.Size = new System.Drawing.Size(591, 2);
			this.hLineControl1.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(10, 329);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Help and Tutorials:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 342);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(533, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "If you are new to setup creation you can view the help files and learn about MSI " +
				"features and DravaFen.";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 355);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(419, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "To get quickly and successfully started you should participate the tutorials in th" +
				"e help.";
			// 
			// hLineControl2
			// 
			this.hLineControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.hLineControl2.Location = new System.Drawing.Point(0, 95);
			this.hLineControl2.Name = "hLineControl2";
			this.hLineControl2.Size = new System.Drawing.Size(591, 2);
			this.hLineControl2.TabIndex = 4;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.uxLogo);
			this.panel1.Controls.Add(this.uxTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(586, 95);
			this.panel1.TabIndex = 5;
			// 
			// uxLogo
			// 
			this.uxLogo.Image = ((System.Drawing.Image)(resources.GetObject("uxLogo.Image")));
			this.uxLogo.Location = new System.Drawing.Point(12, 12);
			this.uxLogo.Name = "uxLogo";
			this.uxLogo.Size = new System.Drawing.Size(72, 72);
			this.uxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.uxLogo.TabIndex = 0;
			this.uxLogo.TabStop = false;
			// 
			// uxLicense
			// 
			this.uxLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uxLicense.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxLicense.Image = global::Jalsavik.Shape.Properties.Resources.License24;
			this.uxLicense.Location = new System.Drawing.Point(12, 405);
			this.uxLicense.Name = "uxLicense";
			this.uxLicense.Size = new System.Drawing.Size(176, 35);
			this.uxLicense.TabIndex = 2;
			this.uxLicense.Text = " Enter License Code...";
			this.uxLicense.Click += new System.EventHandler(this.uxLicense_Click);
			// 
			// uxOK
			// 
			this.uxOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uxOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uxOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxOK.Image = global::Jalsavik.Shape.Properties.Resources.Ok24;
			this.uxOK.Location = new System.Drawing.Point(455, 405);
			this.uxOK.Name = "uxOK";
			this.uxOK.Size = new System.Drawing.Size(119, 35);
			this.uxOK.TabIndex = 3;
			this.uxOK.Text = " Accept";
			this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
			// 
			// DemoVersionInfoForm
			// 
			this.AcceptButton = this.uxJalsavikLink;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(586, 452);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.uxLicense);
			this.Controls.Add(this.uxOK);
			this.Controls.Add(this.hLineControl2);
			this.Controls.Add(this.hLineControl1);
			this.Controls.Add(this.uxEMail);
			this.Controls.Add(this.uxJalsavikLink);
			this.Controls.Add(this.uxText24);
			this.Controls.Add(this.uxText23);
			this.Controls.Add(this.uxText33);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.uxText32);
			this.Controls.Add(this.uxText22);
			this.Controls.Add(this.uxText13);
			this.Controls.Add(this.uxText12);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.uxText31);
			this.Controls.Add(this.uxText21);
			this.Controls.Add(this.uxText11);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DemoVersionInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DravaFen Demo Version";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox uxLogo;

		private System.Windows.Forms.Label uxTitle;
		private System.Windows.Forms.Label uxText11;
		private System.Windows.Forms.Label uxText12;
		private System.Windows.Forms.Label uxText22;
		private System.Windows.Forms.Label uxText13;
		private System.Windows.Forms.Label uxText21;
		private System.Windows.Forms.LinkLabel uxJalsavikLink;
		private System.Windows.Forms.Label uxText23;
		private System.Windows.Forms.Label uxText24;
		private System.Windows.Forms.Label uxText31;
		private System.Windows.Forms.Label uxText32;
		private System.Windows.Forms.Label uxText33;
		private System.Windows.Forms.LinkLabel uxEMail;
		private Jalsavik.Controls.HLineControl hLineControl1;
		private Jalsavik.Controls.GlassButton uxOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Jalsavik.Controls.GlassButton uxLicense;
		private Jalsavik.Controls.HLineControl hLineControl2;
		private System.Windows.Forms.Panel panel1;
	}
}
