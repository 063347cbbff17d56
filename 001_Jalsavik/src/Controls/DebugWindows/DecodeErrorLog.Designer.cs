namespace Jalsavik.Controls.DebugWindows {
	partial class DecodeErrorLog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox uxIn;
		private ControlSizeGrip uxSize;
		private System.Windows.Forms.TextBox uxOut;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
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
			this.uxIn = new System.Windows.Forms.TextBox();
			this.uxSize = new Jalsavik.Controls.ControlSizeGrip();
			this.uxOut = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// uxIn
			// 
			this.uxIn.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxIn.Font = new System.Drawing.Font("Lucida Console", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxIn.Location = new System.Drawing.Point(10, 10);
			this.uxIn.MaxLength = 327670000;
			this.uxIn.Multiline = true;
			this.uxIn.Name = "uxIn";
			this.uxIn.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.uxIn.Size = new System.Drawing.Size(414, 682);
			this.uxIn.TabIndex = 0;
			this.uxIn.TextChanged += new System.EventHandler(this.uxIn_TextChanged);
			// 
			// uxSize
			// 
			this.uxSize.ControlToSize = this.uxIn;
			this.uxSize.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxSize.Location = new System.Drawing.Point(424, 10);
			this.uxSize.Name = "uxSize";
			this.uxSize.OtherControl = this.uxOut;
			this.uxSize.Size = new System.Drawing.Size(5, 682);
			this.uxSize.SizeType = Jalsavik.Controls.ControlSizeGrip.SizeTypeEnum.Width;
			this.uxSize.TabIndex = 1;
			// 
			// uxOut
			// 
			this.uxOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uxOut.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uxOut.Location = new System.Drawing.Point(429, 10);
			this.uxOut.Multiline = true;
			this.uxOut.Name = "uxOut";
			this.uxOut.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.uxOut.Size = new System.Drawing.Size(1080, 682);
			this.uxOut.TabIndex = 2;
			// 
			// DecodeErrorLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1519, 702);
			this.Controls.Add(this.uxOut);
			this.Controls.Add(this.uxSize);
			this.Controls.Add(this.uxIn);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "DecodeErrorLog";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Text = "Decode ErrorLog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
