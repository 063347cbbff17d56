namespace Jalsavik.Update
{
    partial class UpdaterWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterWindow));
            this.uxSectionDownloadProgress = new System.Windows.Forms.ProgressBar();
            this.uxLeft = new System.Windows.Forms.Panel();
            this.uxUpdateImage = new System.Windows.Forms.PictureBox();
            this.uxSectionUpdatesAvailable = new System.Windows.Forms.Panel();
            this.borderPanel1 = new Jalsavik.Controls.BorderPanel();
            this.uxSectionUpdatesAvailableDetails = new Jalsavik.Controls.RichTextBoxEx();
            this.uxSectionUpdatesAvailableDetailsText = new System.Windows.Forms.Label();
            this.uxSectionUpdatesAvailableNew = new System.Windows.Forms.Label();
            this.uxSectionUpdatesAvailableNewText = new System.Windows.Forms.Label();
            this.uxSectionUpdatesAvailableCurrent = new System.Windows.Forms.Label();
            this.uxSectionUpdatesAvailableCurrentText = new System.Windows.Forms.Label();
            this.uxSectionUpdatesAvailableLine1 = new System.Windows.Forms.Label();
            this.uxSectionUpdatesAvailableDownload = new Jalsavik.Controls.GlassButton();
            this.uxSectionUpdatesAvailableCancel = new Jalsavik.Controls.GlassButton();
            this.uxSectionSearching = new System.Windows.Forms.Panel();
            this.uxSectionSearchingLine2 = new System.Windows.Forms.Label();
            this.uxSectionSearchingLine1 = new System.Windows.Forms.Label();
            this.uxSectionSearchingCancel = new Jalsavik.Controls.GlassButton();
            this.uxSectionDownload = new System.Windows.Forms.Panel();
            this.uxSectionDownloadCancel = new Jalsavik.Controls.GlassButton();
            this.uxSectionDownloadProgressText = new System.Windows.Forms.Label();
            this.uxSectionDownloadLine2 = new System.Windows.Forms.Label();
            this.uxSectionDownloadLine1 = new System.Windows.Forms.Label();
            this.uxSectionNoUpdates = new System.Windows.Forms.Panel();
            this.uxSectionNoUpdatesLine2 = new System.Windows.Forms.Label();
            this.uxSectionNoUpdatesLine1 = new System.Windows.Forms.Label();
            this.uxSectionNoUpdatesClose = new Jalsavik.Controls.GlassButton();
            this.uxBWSearch = new System.ComponentModel.BackgroundWorker();
            this.uxSectionError = new System.Windows.Forms.Panel();
            this.uxSectionErrorLine1 = new System.Windows.Forms.Label();
            this.uxSectionErrorClose = new Jalsavik.Controls.GlassButton();
            this.uxSectionErrorDescription = new System.Windows.Forms.Label();
            this.uxStartTimer = new System.Windows.Forms.Timer(this.components);
            this.uxSectionInstall = new System.Windows.Forms.Panel();
            this.uxSectionInstallLine1 = new System.Windows.Forms.Label();
            this.uxSectionInstallCancel = new Jalsavik.Controls.GlassButton();
            this.uxSectionInstallLine2 = new System.Windows.Forms.Label();
            this.uxBWInstall = new System.ComponentModel.BackgroundWorker();
            this.uxLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpdateImage)).BeginInit();
            this.uxSectionUpdatesAvailable.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.uxSectionSearching.SuspendLayout();
            this.uxSectionDownload.SuspendLayout();
            this.uxSectionNoUpdates.SuspendLayout();
            this.uxSectionError.SuspendLayout();
            this.uxSectionInstall.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxSectionDownloadProgress
            // 
            this.uxSectionDownloadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionDownloadProgress.Location = new System.Drawing.Point(15, 74);
            this.uxSectionDownloadProgress.Name = "uxSectionDownloadProgress";
            this.uxSectionDownloadProgress.Size = new System.Drawing.Size(433, 17);
            this.uxSectionDownloadProgress.TabIndex = 0;
            // 
            // uxLeft
            // 
            this.uxLeft.Controls.Add(this.uxUpdateImage);
            this.uxLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.uxLeft.Location = new System.Drawing.Point(0, 0);
            this.uxLeft.Name = "uxLeft";
            this.uxLeft.Size = new System.Drawing.Size(84, 147);
            this.uxLeft.TabIndex = 3;
            // 
            // uxUpdateImage
            // 
            this.uxUpdateImage.Image = Jalsavik.Update.Properties.Resources.Progress64;
            this.uxUpdateImage.Location = new System.Drawing.Point(12, 12);
            this.uxUpdateImage.Name = "uxUpdateImage";
            this.uxUpdateImage.Size = new System.Drawing.Size(64, 64);
            this.uxUpdateImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.uxUpdateImage.TabIndex = 0;
            this.uxUpdateImage.TabStop = false;
            // 
            // uxSectionUpdatesAvailable
            // 
            this.uxSectionUpdatesAvailable.Controls.Add(this.borderPanel1);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableDetailsText);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableNew);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableNewText);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableCurrent);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableCurrentText);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableLine1);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableDownload);
            this.uxSectionUpdatesAvailable.Controls.Add(this.uxSectionUpdatesAvailableCancel);
            this.uxSectionUpdatesAvailable.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSectionUpdatesAvailable.Location = new System.Drawing.Point(84, 206);
            this.uxSectionUpdatesAvailable.Name = "uxSectionUpdatesAvailable";
            this.uxSectionUpdatesAvailable.Size = new System.Drawing.Size(460, 277);
            this.uxSectionUpdatesAvailable.TabIndex = 5;
            this.uxSectionUpdatesAvailable.Visible = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.Controls.Add(this.uxSectionUpdatesAvailableDetails);
            this.borderPanel1.Location = new System.Drawing.Point(15, 102);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(433, 122);
            this.borderPanel1.TabIndex = 7;
            // 
            // uxSectionUpdatesAvailableDetails
            // 
            this.uxSectionUpdatesAvailableDetails.BackColor = System.Drawing.SystemColors.Window;
            this.uxSectionUpdatesAvailableDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxSectionUpdatesAvailableDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSectionUpdatesAvailableDetails.ExtendRichTextBoxEx = false;
            this.uxSectionUpdatesAvailableDetails.Location = new System.Drawing.Point(1, 1);
            this.uxSectionUpdatesAvailableDetails.Multiline = true;
            this.uxSectionUpdatesAvailableDetails.Name = "uxSectionUpdatesAvailableDetails";
            this.uxSectionUpdatesAvailableDetails.ReadOnly = true;
            this.uxSectionUpdatesAvailableDetails.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.uxSectionUpdatesAvailableDetails.Size = new System.Drawing.Size(431, 120);
            this.uxSectionUpdatesAvailableDetails.TabIndex = 2;
            // 
            // uxSectionUpdatesAvailableDetailsText
            // 
            this.uxSectionUpdatesAvailableDetailsText.AutoSize = true;
            this.uxSectionUpdatesAvailableDetailsText.Location = new System.Drawing.Point(12, 86);
            this.uxSectionUpdatesAvailableDetailsText.Name = "uxSectionUpdatesAvailableDetailsText";
            this.uxSectionUpdatesAvailableDetailsText.Size = new System.Drawing.Size(80, 13);
            this.uxSectionUpdatesAvailableDetailsText.TabIndex = 6;
            this.uxSectionUpdatesAvailableDetailsText.Text = "Update details:";
            // 
            // uxSectionUpdatesAvailableNew
            // 
            this.uxSectionUpdatesAvailableNew.AutoSize = true;
            this.uxSectionUpdatesAvailableNew.Location = new System.Drawing.Point(138, 61);
            this.uxSectionUpdatesAvailableNew.Name = "uxSectionUpdatesAvailableNew";
            this.uxSectionUpdatesAvailableNew.Size = new System.Drawing.Size(19, 13);
            this.uxSectionUpdatesAvailableNew.TabIndex = 6;
            this.uxSectionUpdatesAvailableNew.Text = "...";
            // 
            // uxSectionUpdatesAvailableNewText
            // 
            this.uxSectionUpdatesAvailableNewText.AutoSize = true;
            this.uxSectionUpdatesAvailableNewText.Location = new System.Drawing.Point(12, 61);
            this.uxSectionUpdatesAvailableNewText.Name = "uxSectionUpdatesAvailableNewText";
            this.uxSectionUpdatesAvailableNewText.Size = new System.Drawing.Size(70, 13);
            this.uxSectionUpdatesAvailableNewText.TabIndex = 6;
            this.uxSectionUpdatesAvailableNewText.Text = "New version:";
            // 
            // uxSectionUpdatesAvailableCurrent
            // 
            this.uxSectionUpdatesAvailableCurrent.AutoSize = true;
            this.uxSectionUpdatesAvailableCurrent.Location = new System.Drawing.Point(138, 48);
            this.uxSectionUpdatesAvailableCurrent.Name = "uxSectionUpdatesAvailableCurrent";
            this.uxSectionUpdatesAvailableCurrent.Size = new System.Drawing.Size(19, 13);
            this.uxSectionUpdatesAvailableCurrent.TabIndex = 6;
            this.uxSectionUpdatesAvailableCurrent.Text = "...";
            // 
            // uxSectionUpdatesAvailableCurrentText
            // 
            this.uxSectionUpdatesAvailableCurrentText.AutoSize = true;
            this.uxSectionUpdatesAvailableCurrentText.Location = new System.Drawing.Point(12, 48);
            this.uxSectionUpdatesAvailableCurrentText.Name = "uxSectionUpdatesAvailableCurrentText";
            this.uxSectionUpdatesAvailableCurrentText.Size = new System.Drawing.Size(86, 13);
            this.uxSectionUpdatesAvailableCurrentText.TabIndex = 6;
            this.uxSectionUpdatesAvailableCurrentText.Text = "Current version:";
            // 
            // uxSectionUpdatesAvailableLine1
            // 
            this.uxSectionUpdatesAvailableLine1.AutoSize = true;
            this.uxSectionUpdatesAvailableLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSectionUpdatesAvailableLine1.Location = new System.Drawing.Point(12, 24);
            this.uxSectionUpdatesAvailableLine1.Name = "uxSectionUpdatesAvailableLine1";
            this.uxSectionUpdatesAvailableLine1.Size = new System.Drawing.Size(190, 13);
            this.uxSectionUpdatesAvailableLine1.TabIndex = 5;
            this.uxSectionUpdatesAvailableLine1.Text = "There is a  new version available";
            // 
            // uxSectionUpdatesAvailableDownload
            // 
            this.uxSectionUpdatesAvailableDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionUpdatesAvailableDownload.Image = Jalsavik.Update.Properties.Resources.Update16;
            this.uxSectionUpdatesAvailableDownload.Location = new System.Drawing.Point(207, 236);
            this.uxSectionUpdatesAvailableDownload.Name = "uxSectionUpdatesAvailableDownload";
            this.uxSectionUpdatesAvailableDownload.Size = new System.Drawing.Size(160, 25);
            this.uxSectionUpdatesAvailableDownload.TabIndex = 4;
            this.uxSectionUpdatesAvailableDownload.Text = "Download and Install...";
            this.uxSectionUpdatesAvailableDownload.Click += new System.EventHandler(this.uxSectionUpdatesAvailableDownload_Click);
            // 
            // uxSectionUpdatesAvailableCancel
            // 
            this.uxSectionUpdatesAvailableCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionUpdatesAvailableCancel.Location = new System.Drawing.Point(373, 236);
            this.uxSectionUpdatesAvailableCancel.Name = "uxSectionUpdatesAvailableCancel";
            this.uxSectionUpdatesAvailableCancel.Size = new System.Drawing.Size(75, 25);
            this.uxSectionUpdatesAvailableCancel.TabIndex = 4;
            this.uxSectionUpdatesAvailableCancel.Text = "Cancel";
            this.uxSectionUpdatesAvailableCancel.Click += new System.EventHandler(this.uxSectionUpdatesAvailableCancel_Click);
            // 
            // uxSectionSearching
            // 
            this.uxSectionSearching.Controls.Add(this.uxSectionSearchingLine2);
            this.uxSectionSearching.Controls.Add(this.uxSectionSearchingLine1);
            this.uxSectionSearching.Controls.Add(this.uxSectionSearchingCancel);
            this.uxSectionSearching.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSectionSearching.Location = new System.Drawing.Point(84, 0);
            this.uxSectionSearching.Name = "uxSectionSearching";
            this.uxSectionSearching.Size = new System.Drawing.Size(460, 103);
            this.uxSectionSearching.TabIndex = 6;
            // 
            // uxSectionSearchingLine2
            // 
            this.uxSectionSearchingLine2.AutoSize = true;
            this.uxSectionSearchingLine2.Location = new System.Drawing.Point(12, 48);
            this.uxSectionSearchingLine2.Name = "uxSectionSearchingLine2";
            this.uxSectionSearchingLine2.Size = new System.Drawing.Size(73, 13);
            this.uxSectionSearchingLine2.TabIndex = 0;
            this.uxSectionSearchingLine2.Text = "Please wait...";
            // 
            // uxSectionSearchingLine1
            // 
            this.uxSectionSearchingLine1.AutoSize = true;
            this.uxSectionSearchingLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSectionSearchingLine1.Location = new System.Drawing.Point(12, 24);
            this.uxSectionSearchingLine1.Name = "uxSectionSearchingLine1";
            this.uxSectionSearchingLine1.Size = new System.Drawing.Size(131, 13);
            this.uxSectionSearchingLine1.TabIndex = 0;
            this.uxSectionSearchingLine1.Text = "Searching for updates";
            // 
            // uxSectionSearchingCancel
            // 
            this.uxSectionSearchingCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionSearchingCancel.Location = new System.Drawing.Point(373, 64);
            this.uxSectionSearchingCancel.Name = "uxSectionSearchingCancel";
            this.uxSectionSearchingCancel.Size = new System.Drawing.Size(75, 25);
            this.uxSectionSearchingCancel.TabIndex = 1;
            this.uxSectionSearchingCancel.Text = "Cancel";
            this.uxSectionSearchingCancel.Click += new System.EventHandler(this.uxSectionSearchingCancel_Click);
            // 
            // uxSectionDownload
            // 
            this.uxSectionDownload.Controls.Add(this.uxSectionDownloadCancel);
            this.uxSectionDownload.Controls.Add(this.uxSectionDownloadProgressText);
            this.uxSectionDownload.Controls.Add(this.uxSectionDownloadLine2);
            this.uxSectionDownload.Controls.Add(this.uxSectionDownloadLine1);
            this.uxSectionDownload.Controls.Add(this.uxSectionDownloadProgress);
            this.uxSectionDownload.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSectionDownload.Location = new System.Drawing.Point(84, 483);
            this.uxSectionDownload.Name = "uxSectionDownload";
            this.uxSectionDownload.Size = new System.Drawing.Size(460, 142);
            this.uxSectionDownload.TabIndex = 7;
            this.uxSectionDownload.Visible = false;
            // 
            // uxSectionDownloadCancel
            // 
            this.uxSectionDownloadCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionDownloadCancel.Location = new System.Drawing.Point(373, 103);
            this.uxSectionDownloadCancel.Name = "uxSectionDownloadCancel";
            this.uxSectionDownloadCancel.Size = new System.Drawing.Size(75, 25);
            this.uxSectionDownloadCancel.TabIndex = 3;
            this.uxSectionDownloadCancel.Text = "Cancel";
            this.uxSectionDownloadCancel.Click += new System.EventHandler(this.uxSectionDownloadCancel_Click);
            // 
            // uxSectionDownloadProgressText
            // 
            this.uxSectionDownloadProgressText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionDownloadProgressText.Location = new System.Drawing.Point(248, 48);
            this.uxSectionDownloadProgressText.Name = "uxSectionDownloadProgressText";
            this.uxSectionDownloadProgressText.Size = new System.Drawing.Size(200, 13);
            this.uxSectionDownloadProgressText.TabIndex = 2;
            this.uxSectionDownloadProgressText.Text = "...";
            this.uxSectionDownloadProgressText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // uxSectionDownloadLine2
            // 
            this.uxSectionDownloadLine2.AutoSize = true;
            this.uxSectionDownloadLine2.Location = new System.Drawing.Point(12, 48);
            this.uxSectionDownloadLine2.Name = "uxSectionDownloadLine2";
            this.uxSectionDownloadLine2.Size = new System.Drawing.Size(163, 13);
            this.uxSectionDownloadLine2.TabIndex = 2;
            this.uxSectionDownloadLine2.Text = "Please wait while downloading...";
            // 
            // uxSectionDownloadLine1
            // 
            this.uxSectionDownloadLine1.AutoSize = true;
            this.uxSectionDownloadLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSectionDownloadLine1.Location = new System.Drawing.Point(12, 24);
            this.uxSectionDownloadLine1.Name = "uxSectionDownloadLine1";
            this.uxSectionDownloadLine1.Size = new System.Drawing.Size(160, 13);
            this.uxSectionDownloadLine1.TabIndex = 1;
            this.uxSectionDownloadLine1.Text = "Downloading latest version";
            // 
            // uxSectionNoUpdates
            // 
            this.uxSectionNoUpdates.Controls.Add(this.uxSectionNoUpdatesLine2);
            this.uxSectionNoUpdates.Controls.Add(this.uxSectionNoUpdatesLine1);
            this.uxSectionNoUpdates.Controls.Add(this.uxSectionNoUpdatesClose);
            this.uxSectionNoUpdates.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSectionNoUpdates.Location = new System.Drawing.Point(84, 103);
            this.uxSectionNoUpdates.Name = "uxSectionNoUpdates";
            this.uxSectionNoUpdates.Size = new System.Drawing.Size(460, 103);
            this.uxSectionNoUpdates.TabIndex = 8;
            this.uxSectionNoUpdates.Visible = false;
            // 
            // uxSectionNoUpdatesLine2
            // 
            this.uxSectionNoUpdatesLine2.AutoSize = true;
            this.uxSectionNoUpdatesLine2.Location = new System.Drawing.Point(12, 48);
            this.uxSectionNoUpdatesLine2.Name = "uxSectionNoUpdatesLine2";
            this.uxSectionNoUpdatesLine2.Size = new System.Drawing.Size(182, 13);
            this.uxSectionNoUpdatesLine2.TabIndex = 0;
            this.uxSectionNoUpdatesLine2.Text = "You already have the latest version.";
            // 
            // uxSectionNoUpdatesLine1
            // 
            this.uxSectionNoUpdatesLine1.AutoSize = true;
            this.uxSectionNoUpdatesLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSectionNoUpdatesLine1.Location = new System.Drawing.Point(12, 24);
            this.uxSectionNoUpdatesLine1.Name = "uxSectionNoUpdatesLine1";
            this.uxSectionNoUpdatesLine1.Size = new System.Drawing.Size(127, 13);
            this.uxSectionNoUpdatesLine1.TabIndex = 0;
            this.uxSectionNoUpdatesLine1.Text = "No new version found";
            // 
            // uxSectionNoUpdatesClose
            // 
            this.uxSectionNoUpdatesClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionNoUpdatesClose.Location = new System.Drawing.Point(373, 64);
            this.uxSectionNoUpdatesClose.Name = "uxSectionNoUpdatesClose";
            this.uxSectionNoUpdatesClose.Size = new System.Drawing.Size(75, 25);
            this.uxSectionNoUpdatesClose.TabIndex = 1;
            this.uxSectionNoUpdatesClose.Text = "Close";
            this.uxSectionNoUpdatesClose.Click += new System.EventHandler(this.uxSectionNoUpdatesClose_Click);
            // 
            // uxBWSearch
            // 
            this.uxBWSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxBWSearch_DoWork);
            this.uxBWSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uxBWSearch_RunWorkerCompleted);
            // 
            // uxSectionError
            // 
            this.uxSectionError.Controls.Add(this.uxSectionErrorLine1);
            this.uxSectionError.Controls.Add(this.uxSectionErrorClose);
            this.uxSectionError.Controls.Add(this.uxSectionErrorDescription);
            this.uxSectionError.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSectionError.Location = new System.Drawing.Point(84, 729);
            this.uxSectionError.Name = "uxSectionError";
            this.uxSectionError.Size = new System.Drawing.Size(460, 182);
            this.uxSectionError.TabIndex = 9;
            this.uxSectionError.Visible = false;
            // 
            // uxSectionErrorLine1
            // 
            this.uxSectionErrorLine1.AutoSize = true;
            this.uxSectionErrorLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSectionErrorLine1.Location = new System.Drawing.Point(12, 24);
            this.uxSectionErrorLine1.Name = "uxSectionErrorLine1";
            this.uxSectionErrorLine1.Size = new System.Drawing.Size(187, 13);
            this.uxSectionErrorLine1.TabIndex = 0;
            this.uxSectionErrorLine1.Text = "An error occured while updating";
            // 
            // uxSectionErrorClose
            // 
            this.uxSectionErrorClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionErrorClose.Location = new System.Drawing.Point(373, 143);
            this.uxSectionErrorClose.Name = "uxSectionErrorClose";
            this.uxSectionErrorClose.Size = new System.Drawing.Size(75, 25);
            this.uxSectionErrorClose.TabIndex = 1;
            this.uxSectionErrorClose.Text = "Close";
            this.uxSectionErrorClose.Click += new System.EventHandler(this.uxSectionErrorClose_Click);
            // 
            // uxSectionErrorDescription
            // 
            this.uxSectionErrorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionErrorDescription.Location = new System.Drawing.Point(12, 48);
            this.uxSectionErrorDescription.Name = "uxSectionErrorDescription";
            this.uxSectionErrorDescription.Size = new System.Drawing.Size(436, 92);
            this.uxSectionErrorDescription.TabIndex = 0;
            this.uxSectionErrorDescription.Text = "<ErrorDescription>";
            // 
            // uxStartTimer
            // 
            this.uxStartTimer.Enabled = true;
            this.uxStartTimer.Interval = 500;
            this.uxStartTimer.Tick += new System.EventHandler(this.uxStartTimer_Tick);
            // 
            // uxSectionInstall
            // 
            this.uxSectionInstall.Controls.Add(this.uxSectionInstallLine1);
            this.uxSectionInstall.Controls.Add(this.uxSectionInstallCancel);
            this.uxSectionInstall.Controls.Add(this.uxSectionInstallLine2);
            this.uxSectionInstall.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSectionInstall.Location = new System.Drawing.Point(84, 625);
            this.uxSectionInstall.Name = "uxSectionInstall";
            this.uxSectionInstall.Size = new System.Drawing.Size(460, 104);
            this.uxSectionInstall.TabIndex = 10;
            this.uxSectionInstall.Visible = false;
            // 
            // uxSectionInstallLine1
            // 
            this.uxSectionInstallLine1.AutoSize = true;
            this.uxSectionInstallLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSectionInstallLine1.Location = new System.Drawing.Point(12, 24);
            this.uxSectionInstallLine1.Name = "uxSectionInstallLine1";
            this.uxSectionInstallLine1.Size = new System.Drawing.Size(133, 13);
            this.uxSectionInstallLine1.TabIndex = 0;
            this.uxSectionInstallLine1.Text = "Preparing new version";
            // 
            // uxSectionInstallCancel
            // 
            this.uxSectionInstallCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionInstallCancel.Location = new System.Drawing.Point(373, 65);
            this.uxSectionInstallCancel.Name = "uxSectionInstallCancel";
            this.uxSectionInstallCancel.Size = new System.Drawing.Size(75, 25);
            this.uxSectionInstallCancel.TabIndex = 1;
            this.uxSectionInstallCancel.Text = "Cancel";
            this.uxSectionInstallCancel.Click += new System.EventHandler(this.uxSectionInstallCancel_Click);
            // 
            // uxSectionInstallLine2
            // 
            this.uxSectionInstallLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxSectionInstallLine2.AutoSize = true;
            this.uxSectionInstallLine2.Location = new System.Drawing.Point(12, 48);
            this.uxSectionInstallLine2.Name = "uxSectionInstallLine2";
            this.uxSectionInstallLine2.Size = new System.Drawing.Size(73, 13);
            this.uxSectionInstallLine2.TabIndex = 0;
            this.uxSectionInstallLine2.Text = "Please wait...";
            // 
            // uxBWInstall
            // 
            this.uxBWInstall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uxBWInstall_DoWork);
            this.uxBWInstall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uxBWInstall_RunWorkerCompleted);
            // 
            // UpdaterWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(544, 147);
            this.Controls.Add(this.uxSectionError);
            this.Controls.Add(this.uxSectionInstall);
            this.Controls.Add(this.uxSectionDownload);
            this.Controls.Add(this.uxSectionUpdatesAvailable);
            this.Controls.Add(this.uxSectionNoUpdates);
            this.Controls.Add(this.uxSectionSearching);
            this.Controls.Add(this.uxLeft);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 130);
            this.Name = "UpdaterWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Update";
            this.uxLeft.ResumeLayout(false);
            this.uxLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpdateImage)).EndInit();
            this.uxSectionUpdatesAvailable.ResumeLayout(false);
            this.uxSectionUpdatesAvailable.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.uxSectionSearching.ResumeLayout(false);
            this.uxSectionSearching.PerformLayout();
            this.uxSectionDownload.ResumeLayout(false);
            this.uxSectionDownload.PerformLayout();
            this.uxSectionNoUpdates.ResumeLayout(false);
            this.uxSectionNoUpdates.PerformLayout();
            this.uxSectionError.ResumeLayout(false);
            this.uxSectionError.PerformLayout();
            this.uxSectionInstall.ResumeLayout(false);
            this.uxSectionInstall.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar uxSectionDownloadProgress;
        private Jalsavik.Controls.GlassButton uxSectionSearchingCancel;
        private Jalsavik.Controls.RichTextBoxEx uxSectionUpdatesAvailableDetails;
        private System.Windows.Forms.Panel uxLeft;
        private System.Windows.Forms.PictureBox uxUpdateImage;
        private System.Windows.Forms.Panel uxSectionUpdatesAvailable;
        private System.Windows.Forms.Panel uxSectionSearching;
        private System.Windows.Forms.Label uxSectionSearchingLine2;
        private System.Windows.Forms.Label uxSectionSearchingLine1;
        private System.Windows.Forms.Panel uxSectionDownload;
        private System.Windows.Forms.Panel uxSectionNoUpdates;
        private System.Windows.Forms.Label uxSectionNoUpdatesLine2;
        private System.Windows.Forms.Label uxSectionNoUpdatesLine1;
        private Jalsavik.Controls.GlassButton uxSectionNoUpdatesClose;
        private Jalsavik.Controls.GlassButton uxSectionDownloadCancel;
        private System.Windows.Forms.Label uxSectionDownloadLine2;
        private System.Windows.Forms.Label uxSectionDownloadLine1;
        private Jalsavik.Controls.GlassButton uxSectionUpdatesAvailableDownload;
        private Jalsavik.Controls.GlassButton uxSectionUpdatesAvailableCancel;
        private System.Windows.Forms.Label uxSectionUpdatesAvailableCurrentText;
        private System.Windows.Forms.Label uxSectionUpdatesAvailableLine1;
        private System.Windows.Forms.Label uxSectionDownloadProgressText;
        private System.ComponentModel.BackgroundWorker uxBWSearch;
        private System.Windows.Forms.Panel uxSectionError;
        private System.Windows.Forms.Label uxSectionErrorDescription;
        private System.Windows.Forms.Label uxSectionErrorLine1;
        private Jalsavik.Controls.GlassButton uxSectionErrorClose;
        private System.Windows.Forms.Label uxSectionUpdatesAvailableDetailsText;
        private System.Windows.Forms.Label uxSectionUpdatesAvailableNewText;
        private System.Windows.Forms.Label uxSectionUpdatesAvailableNew;
        private System.Windows.Forms.Label uxSectionUpdatesAvailableCurrent;
        private System.Windows.Forms.Timer uxStartTimer;
        private System.Windows.Forms.Panel uxSectionInstall;
        private System.Windows.Forms.Label uxSectionInstallLine1;
        private System.Windows.Forms.Label uxSectionInstallLine2;
        private Jalsavik.Controls.GlassButton uxSectionInstallCancel;
        private System.ComponentModel.BackgroundWorker uxBWInstall;
        private Jalsavik.Controls.BorderPanel borderPanel1;
    }
}
