namespace Jalsavik.Shape.Ide {
	partial class InfoForm {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoForm));
			this.uxVersion = new Jalsavik.Controls.TransparentLabel();
			this.uxCopyrights = new Jalsavik.Controls.TransparentLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.uxClose = new Jalsavik.Controls.GlassButton();
			this.uxWebLink = new System.Windows.Forms.LinkLabel();
			this.transparentLabel1 = new Jalsavik.Controls.TransparentLabel();
			this.uxLic = new Jalsavik.Controls.TransparentLabel();
			this.uxVer = new Jalsavik.Controls.TransparentLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.uxTrademark = new Jalsavik.Help.HelpHtmlControl();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// uxVersion
			// 
			this.uxVersion.AutoSize = true;
			this.uxVersion.Location = new System.Drawing.Point(204, 108);
			this.uxVersion.Name = "uxVersion";
			this.uxVersion.Size = new System.Drawing.Size(46, 13);
			this.uxVersion.TabIndex = 2;
			this.uxVersion.Text = "Version:";
			// 
			// uxCopyrights
			// 
			this.uxCopyrights.AutoSize = true;
			this.uxCopyrights.Location = new System.Drawing.Point(204, 91);
			this.uxCopyrights.Name = "uxCopyrights";
			this.uxCopyrights.Size = new System.Drawing.Size(181, 13);
			this.uxCopyrights.TabIndex = 2;
			this.uxCopyrights.Text = "Copyright © 2009 Jalsavik Software";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(201, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(229, 36);
			this.label1.TabIndex = 3;
			this.label1.Text = "DravaFen";
			// 
			// uxClose
			// 
			this.uxClose.ForeColor = System.Drawing.Color.Black;
			this.uxClose.InnerBorderColor = System.Drawing.Color.DarkGray;
			this.uxClose.Location = new System.Drawing.Point(487, 163);
			this.uxClose.Name = "uxClose";
			this.uxClose.ShineColor = System.Drawing.Color.WhiteSmoke;
			this.uxClose.Size = new System.Drawing.Size(75, 23);
			this.uxClose.TabIndex = 4;
			this.uxClose.Text = "Ok";
			this.uxClose.Click += new System.EventHandler(this.uxOK_Click);
			// 
			// uxWebLink
			// 
			this.uxWebLink.AutoSize = true;
			this.uxWebLink.LinkColor = System.Drawing.Color.DeepSkyBlue;
			this.uxWebLink.Location = new System.Drawing.Point(204, 147);
			this.uxWebLink.Name = "uxWebLink";
			this.uxWebLink.Size = new System.Drawing.Size(93, 13);
			this.uxWebLink.TabIndex = 5;
			this.uxWebLink.TabStop = true;
			this.uxWebLink.Text = "www.setuptool.example";
			this.uxWebLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxWebLink_LinkClicked);
			// 
			// transparentLabel1
			// 
			this.transparentLabel1.AutoSize = true;
			this.transparentLabel1.Location = new System.Drawing.Point(204, 125);
			this.transparentLabel1.Name = "transparentLabel1";
			this.transparentLabel1.Size = new System.Drawing.Size(46, 13);
			this.transparentLabel1.TabIndex = 2;
			this.transparentLabel1.Text = "License:";
			// 
			// uxLic
			// 
			this.uxLic.AutoSize = true;
			this.uxLic.Location = new System.Drawing.Point(251, 125);
			this.uxLic.Name = "uxLic";
			this.uxLic.Size = new System.Drawing.Size(9, 13);
			this.uxLic.TabIndex = 2;
			this.uxLic.Text = "l";
			// 
			// uxVer
			// 
			this.uxVer.AutoSize = true;
			this.uxVer.Location = new System.Drawing.Point(251, 108);
			this.uxVer.Name = "uxVer";
			this.uxVer.Size = new System.Drawing.Size(13, 13);
			this.uxVer.TabIndex = 2;
			this.uxVer.Text = "v";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(39, 37);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// uxTrademark
			// 
			this.uxTrademark.AllowWebBrowserDrop = false;
			this.uxTrademark.IsWebBrowserContextMenuEnabled = false;
			this.uxTrademark.Location = new System.Drawing.Point(39, 205);
			this.uxTrademark.MinimumSize = new System.Drawing.Size(20, 20);
			this.uxTrademark.Name = "uxTrademark";
			this.uxTrademark.ScriptErrorsSuppressed = true;
			this.uxTrademark.Size = new System.Drawing.Size(523, 116);
			this.uxTrademark.TabIndex = 7;
			// 
			// InfoForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.SlateGray;
			this.ClientSize = new System.Drawing.Size(594, 341);
			this.Controls.Add(this.uxTrademark);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.uxWebLink);
			this.Controls.Add(this.uxClose);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.uxCopyrights);
			this.Controls.Add(this.uxLic);
			this.Controls.Add(this.transparentLabel1);
			this.Controls.Add(this.uxVer);
			this.Controls.Add(this.uxVersion);
			this.ForeColor = System.Drawing.Color.Azure;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InfoForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About DravaFen";
			this.Click += new System.EventHandler(this.uxOK_Click);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Jalsavik.Controls.TransparentLabel uxVersion;
		private Jalsavik.Controls.TransparentLabel uxCopyrights;
		private System.Windows.Forms.Label label1;
		private Jalsavik.Controls.GlassButton uxClose;
		private System.Windows.Forms.LinkLabel uxWebLink;
		private Jalsavik.Controls.TransparentLabel transparentLabel1;
		private Jalsavik.Controls.TransparentLabel uxLic;
		private Jalsavik.Controls.TransparentLabel uxVer;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Jalsavik.Help.HelpHtmlControl uxTrademark;
	}
}
