namespace Jalsavik.Controls.DebugWindows
{
    partial class LogDebugWindow
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDebugWindow));
            this.uxImageList = new System.Windows.Forms.ImageList(this.components);
            this.uxList = new Jalsavik.Controls.ListViewEx();
            this.uxColIcon = new System.Windows.Forms.ColumnHeader();
            this.uxColTime = new System.Windows.Forms.ColumnHeader();
            this.uxColDuration = new System.Windows.Forms.ColumnHeader();
            this.uxColSource1 = new System.Windows.Forms.ColumnHeader();
            this.uxColSource = new System.Windows.Forms.ColumnHeader();
            this.uxColDescription = new System.Windows.Forms.ColumnHeader();
            this.uxContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxGetCallingStackInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.uxToolStrip = new Jalsavik.Controls.ToolStripEx();
            this.uxFatal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxError = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxWarning = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.uxInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.uxDebug = new System.Windows.Forms.ToolStripButton();
            this.uxClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.uxFilterText = new System.Windows.Forms.ToolStripLabel();
            this.uxFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.uxAlwaysOnTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.uxAutoSeparate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.uxDecode = new System.Windows.Forms.ToolStripButton();
            this.uxContextMenu.SuspendLayout();
            this.uxToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxImageList
            // 
            this.uxImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxImageList.ImageStream")));
            this.uxImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.uxImageList.Images.SetKeyName(0, "application_delete.png");
            this.uxImageList.Images.SetKeyName(1, "cancel.png");
            this.uxImageList.Images.SetKeyName(2, "error.png");
            this.uxImageList.Images.SetKeyName(3, "information.png");
            this.uxImageList.Images.SetKeyName(4, "bullet_toggle_plus.png");
            // 
            // uxList
            // 
            this.uxList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.uxColIcon,
            this.uxColTime,
            this.uxColDuration,
            this.uxColSource1,
            this.uxColSource,
            this.uxColDescription});
            this.uxList.ContextMenuStrip = this.uxContextMenu;
            this.uxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxList.FullRowSelect = true;
            this.uxList.Location = new System.Drawing.Point(0, 25);
            this.uxList.Name = "uxList";
            this.uxList.ShowItemToolTips = true;
            this.uxList.Size = new System.Drawing.Size(1322, 349);
            this.uxList.SmallImageList = this.uxImageList;
            this.uxList.TabIndex = 1;
            this.uxList.UseCompatibleStateImageBehavior = false;
            this.uxList.View = System.Windows.Forms.View.Details;
            // 
            // uxColIcon
            // 
            this.uxColIcon.Text = "";
            this.uxColIcon.Width = 22;
            // 
            // uxColTime
            // 
            this.uxColTime.Text = "Time";
            this.uxColTime.Width = 79;
            // 
            // uxColDuration
            // 
            this.uxColDuration.Text = "Duration";
            this.uxColDuration.Width = 62;
            // 
            // uxColSource1
            // 
            this.uxColSource1.Text = "Source-1";
            // 
            // uxColSource
            // 
            this.uxColSource.Text = "Source";
            this.uxColSource.Width = 250;
            // 
            // uxColDescription
            // 
            this.uxColDescription.Text = "Desription";
            this.uxColDescription.Width = 1175;
            // 
            // uxContextMenu
            // 
            this.uxContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxGetCallingStackInfo});
            this.uxContextMenu.Name = "uxContextMenu";
            this.uxContextMenu.Size = new System.Drawing.Size(189, 26);
            // 
            // uxGetCallingStackInfo
            // 
            this.uxGetCallingStackInfo.Image = ((System.Drawing.Image)(resources.GetObject("uxGetCallingStackInfo.Image")));
            this.uxGetCallingStackInfo.Name = "uxGetCallingStackInfo";
            this.uxGetCallingStackInfo.Size = new System.Drawing.Size(188, 22);
            this.uxGetCallingStackInfo.Text = "Get Calling Stack Info";
            this.uxGetCallingStackInfo.Click += new System.EventHandler(this.uxGetCallingStackInfo_Click);
            // 
            // uxToolStrip
            // 
            this.uxToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxFatal,
            this.toolStripSeparator1,
            this.uxError,
            this.toolStripSeparator2,
            this.uxWarning,
            this.toolStripSeparator3,
            this.uxInfo,
            this.toolStripSeparator4,
            this.uxDebug,
            this.uxClear,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.uxFilterText,
            this.uxFilter,
            this.toolStripSeparator6,
            this.uxAlwaysOnTop,
            this.toolStripSeparator8,
            this.uxAutoSeparate,
            this.toolStripSeparator9,
            this.uxDecode});
            this.uxToolStrip.Location = new System.Drawing.Point(0, 0);
            this.uxToolStrip.Name = "uxToolStrip";
            this.uxToolStrip.Size = new System.Drawing.Size(1322, 25);
            this.uxToolStrip.TabIndex = 0;
            this.uxToolStrip.Text = "toolStrip1";
            // 
            // uxFatal
            // 
            this.uxFatal.Checked = true;
            this.uxFatal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxFatal.ForeColor = System.Drawing.Color.Blue;
            this.uxFatal.Image = ((System.Drawing.Image)(resources.GetObject("uxFatal.Image")));
            this.uxFatal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxFatal.Name = "uxFatal";
            this.uxFatal.Size = new System.Drawing.Size(51, 22);
            this.uxFatal.Text = "Fatal";
            this.uxFatal.Click += new System.EventHandler(this.uxFatal_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // uxError
            // 
            this.uxError.Checked = true;
            this.uxError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxError.ForeColor = System.Drawing.Color.Blue;
            this.uxError.Image = ((System.Drawing.Image)(resources.GetObject("uxError.Image")));
            this.uxError.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxError.Name = "uxError";
            this.uxError.Size = new System.Drawing.Size(51, 22);
            this.uxError.Text = "Error";
            this.uxError.Click += new System.EventHandler(this.uxError_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // uxWarning
            // 
            this.uxWarning.Checked = true;
            this.uxWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxWarning.ForeColor = System.Drawing.Color.Blue;
            this.uxWarning.Image = ((System.Drawing.Image)(resources.GetObject("uxWarning.Image")));
            this.uxWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxWarning.Name = "uxWarning";
            this.uxWarning.Size = new System.Drawing.Size(67, 22);
            this.uxWarning.Text = "Warning";
            this.uxWarning.Click += new System.EventHandler(this.uxWarning_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // uxInfo
            // 
            this.uxInfo.Checked = true;
            this.uxInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxInfo.ForeColor = System.Drawing.Color.Blue;
            this.uxInfo.Image = ((System.Drawing.Image)(resources.GetObject("uxInfo.Image")));
            this.uxInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxInfo.Name = "uxInfo";
            this.uxInfo.Size = new System.Drawing.Size(47, 22);
            this.uxInfo.Text = "Info";
            this.uxInfo.Click += new System.EventHandler(this.uxInfo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // uxDebug
            // 
            this.uxDebug.Checked = true;
            this.uxDebug.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxDebug.ForeColor = System.Drawing.Color.Blue;
            this.uxDebug.Image = ((System.Drawing.Image)(resources.GetObject("uxDebug.Image")));
            this.uxDebug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxDebug.Name = "uxDebug";
            this.uxDebug.Size = new System.Drawing.Size(58, 22);
            this.uxDebug.Text = "Debug";
            this.uxDebug.Click += new System.EventHandler(this.uxDebug_Click);
            // 
            // uxClear
            // 
            this.uxClear.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxClear.Image = ((System.Drawing.Image)(resources.GetObject("uxClear.Image")));
            this.uxClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxClear.Name = "uxClear";
            this.uxClear.Size = new System.Drawing.Size(72, 22);
            this.uxClear.Text = "Clear Log";
            this.uxClear.Click += new System.EventHandler(this.uxClear_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(25, 22);
            this.toolStripLabel1.Text = "      ";
            // 
            // uxFilterText
            // 
            this.uxFilterText.Name = "uxFilterText";
            this.uxFilterText.Size = new System.Drawing.Size(35, 22);
            this.uxFilterText.Text = "Filter:";
            // 
            // uxFilter
            // 
            this.uxFilter.Name = "uxFilter";
            this.uxFilter.Size = new System.Drawing.Size(100, 25);
            this.uxFilter.TextChanged += new System.EventHandler(this.uxFilter_TextChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // uxAlwaysOnTop
            // 
            this.uxAlwaysOnTop.Image = ((System.Drawing.Image)(resources.GetObject("uxAlwaysOnTop.Image")));
            this.uxAlwaysOnTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAlwaysOnTop.Name = "uxAlwaysOnTop";
            this.uxAlwaysOnTop.Size = new System.Drawing.Size(97, 22);
            this.uxAlwaysOnTop.Text = "Always on Top";
            this.uxAlwaysOnTop.Click += new System.EventHandler(this.uxAlwaysOnTop_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // uxAutoSeparate
            // 
            this.uxAutoSeparate.Checked = true;
            this.uxAutoSeparate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxAutoSeparate.ForeColor = System.Drawing.Color.Blue;
            this.uxAutoSeparate.Image = ((System.Drawing.Image)(resources.GetObject("uxAutoSeparate.Image")));
            this.uxAutoSeparate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxAutoSeparate.Name = "uxAutoSeparate";
            this.uxAutoSeparate.Size = new System.Drawing.Size(97, 22);
            this.uxAutoSeparate.Text = "Auto Separate";
            this.uxAutoSeparate.Click += new System.EventHandler(this.uxAutoSeparate_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // uxDecode
            // 
            this.uxDecode.Image = ((System.Drawing.Image)(resources.GetObject("uxDecode.Image")));
            this.uxDecode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uxDecode.Name = "uxDecode";
            this.uxDecode.Size = new System.Drawing.Size(107, 22);
            this.uxDecode.Text = "Decode ErrorLog";
            this.uxDecode.Click += new System.EventHandler(this.uxDecode_Click);
            // 
            // LogDebugWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1322, 374);
            this.Controls.Add(this.uxList);
            this.Controls.Add(this.uxToolStrip);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "LogDebugWindow";
            this.Text = "LogDebugWindow";
            this.Resize += new System.EventHandler(this.LogDebugWindow_Resize);
            this.uxContextMenu.ResumeLayout(false);
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private ToolStripEx uxToolStrip;
        private ListViewEx uxList;
        private System.Windows.Forms.ToolStripButton uxFatal;
        private System.Windows.Forms.ToolStripButton uxError;
        private System.Windows.Forms.ToolStripButton uxWarning;
        private System.Windows.Forms.ToolStripButton uxInfo;
        private System.Windows.Forms.ToolStripButton uxDebug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton uxClear;
        private System.Windows.Forms.ColumnHeader uxColIcon;
        private System.Windows.Forms.ColumnHeader uxColDescription;
        private System.Windows.Forms.ImageList uxImageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel uxFilterText;
        private System.Windows.Forms.ToolStripTextBox uxFilter;
        private System.Windows.Forms.ColumnHeader uxColTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton uxAlwaysOnTop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton uxAutoSeparate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ColumnHeader uxColDuration;
        private System.Windows.Forms.ColumnHeader uxColSource;
        private System.Windows.Forms.ToolStripButton uxDecode;
        private System.Windows.Forms.ContextMenuStrip uxContextMenu;
        private System.Windows.Forms.ToolStripMenuItem uxGetCallingStackInfo;
        private System.Windows.Forms.ColumnHeader uxColSource1;
    }
}
