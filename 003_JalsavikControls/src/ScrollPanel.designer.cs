namespace Jalsavik.Controls {
    partial class ScrollPanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.uxPanel = new System.Windows.Forms.Panel();
            this.uxHScroll = new System.Windows.Forms.HScrollBar();
            this.uxVScroll = new System.Windows.Forms.VScrollBar();
            this.uxBottom = new System.Windows.Forms.Panel();
            this.uxEdge = new System.Windows.Forms.Panel();
            this.uxBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxPanel
            // 
            this.uxPanel.Location = new System.Drawing.Point(0, 0);
            this.uxPanel.Name = "uxPanel";
            this.uxPanel.Size = new System.Drawing.Size(183, 183);
            this.uxPanel.TabIndex = 0;
            this.uxPanel.SizeChanged += new System.EventHandler(this.uxPanel_SizeChanged);
            // 
            // uxHScroll
            // 
            this.uxHScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxHScroll.Location = new System.Drawing.Point(0, 0);
            this.uxHScroll.Name = "uxHScroll";
            this.uxHScroll.Size = new System.Drawing.Size(183, 17);
            this.uxHScroll.TabIndex = 1;
            this.uxHScroll.ValueChanged += new System.EventHandler(this.uxHScroll_ValueChanged);
            // 
            // uxVScroll
            // 
            this.uxVScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxVScroll.Location = new System.Drawing.Point(183, 0);
            this.uxVScroll.Name = "uxVScroll";
            this.uxVScroll.Size = new System.Drawing.Size(17, 183);
            this.uxVScroll.TabIndex = 2;
            this.uxVScroll.ValueChanged += new System.EventHandler(this.uxVScroll_ValueChanged);
            // 
            // uxBottom
            // 
            this.uxBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxBottom.Controls.Add(this.uxHScroll);
            this.uxBottom.Controls.Add(this.uxEdge);
            this.uxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxBottom.Location = new System.Drawing.Point(0, 183);
            this.uxBottom.Name = "uxBottom";
            this.uxBottom.Size = new System.Drawing.Size(200, 17);
            this.uxBottom.TabIndex = 3;
            // 
            // uxEdge
            // 
            this.uxEdge.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxEdge.Location = new System.Drawing.Point(183, 0);
            this.uxEdge.Name = "uxEdge";
            this.uxEdge.Size = new System.Drawing.Size(17, 17);
            this.uxEdge.TabIndex = 4;
            // 
            // ScrollPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxVScroll);
            this.Controls.Add(this.uxPanel);
            this.Controls.Add(this.uxBottom);
            this.Name = "ScrollPanel";
            this.Size = new System.Drawing.Size(200, 200);
            this.uxBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel uxPanel;
        private System.Windows.Forms.HScrollBar uxHScroll;
        private System.Windows.Forms.VScrollBar uxVScroll;
        private System.Windows.Forms.Panel uxBottom;
        private System.Windows.Forms.Panel uxEdge;
    }
}
