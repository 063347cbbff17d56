/*
 * Shows the program options in a dialog of foldable panels. The values are copied from
 * PM.Get.Options into the controls when the form loads, and written back only when Ok is clicked.
 * The log severity and update level lists are filled from their enum names, so the same names are
 * used to display a value, to select it and to parse it back. The beta checkbox and the update
 * level list keep each other in step through their change handlers. A hidden debug panel appears
 * after the keys C, M, S, B are pressed in a row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Update;

namespace Jalsavik.Shape.Ide {
    class OptionsForm : FormBase {
        /// <summary>
        /// Number of keys of the C, M, S, B sequence matched so far, from 0 to 4; OnKeyDown
        /// advances or resets it.
        /// </summary>
        int _internalMenuShowState = 0;

        IContainer components;
        CheckBox uxMSIAdvancedSettings;
        GlassButton uxOK;
        GlassButton uxCancel;
        TextBox uxProjectsDefaultPath;
        Label label1;
        GlassButton uxSelDir;
        CheckBox uxGfxEffects;
        CheckBox uxShowInternal;
        CheckBox uxCreateLogFile;
        TextBox uxLogFilePath;
        GlassButton uxSelectLogFilePath;
        ComboBox uxLogSeverity;
        Label label2;
        CheckBox uxAutoCheckForUpdates;
        IyPanel uxLogFP;
        IyPanel uxInternalFP;
        IyPanel uxGeneralFP;
        Panel uxBottom;
        IyPanel uxUpdatesFP;
        CheckBox uxSearchForBetaUpdates;
        ComboBox uxUpdateLevel;
        Label label3;
        Label label4;
        CheckBox uxShowNewPrjAss;
        Label label5;

        public OptionsForm() {
            Log.Debug("Options Dialog created.");
            this.InitializeComponent();
            // Mono sizes an auto-sized form from its docked panels to a 16 pixel wide strip: keep the designed size there.
            if (Type.GetType("Mono.Runtime") != null) this.AutoSize = false;

            // Filling both lists from the enum names lets _LoadOptions select an entry by its
            // ToString text and lets _SaveOptions read it back with Enum.Parse.
            uxLogSeverity.Items.Clear();

            foreach (var item in Enum.GetNames(typeof(Log.Severity))) {
                uxLogSeverity.Items.Add(item);
            }

            uxUpdateLevel.Items.Clear();

            foreach (var item in Enum.GetNames(typeof(UpdateLevel))) {
                uxUpdateLevel.Items.Add(item);
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            this._LoadOptions();
        }

        /// <summary>
        /// Runs from OnLoad, after the constructor has filled both lists, so the Text assignments
        /// below can find matching items.
        /// </summary>
        void _LoadOptions() {
            uxProjectsDefaultPath.Text = PM.Get.Options.ProjectsDefaultPath;
            uxShowNewPrjAss.Checked = PM.Get.Options.ShowNewProjectForm;
            uxMSIAdvancedSettings.Checked = PM.Get.Options.ShowAdvancedMSISettings;
            uxGfxEffects.Checked = PM.Get.Options.EnableAdvancedGraphicEffects;
            uxAutoCheckForUpdates.Checked = PM.Get.Options.AutoCheckForUpdates;

            // Setting the checkbox can fire its CheckedChanged handler, which overwrites
            // uxUpdateLevel.Text.
            _UpdateSearchForBetaUpdates(PM.Get.Options.MinimumUpdateLevel);

            uxCreateLogFile.Checked = PM.Get.Options.CreateLoggingFile;
            uxLogFilePath.Text = PM.Get.Options.LogFilePath;
            uxLogSeverity.Text = PM.Get.Options.LogSeverityLevel.ToString();
            uxShowInternal.Checked = PM.Get.Options.ShowInternalMenu;
            // Assigned after the beta checkbox so that the stored level replaces whatever that
            // checkbox's handler wrote into the list.
            uxUpdateLevel.Text = PM.Get.Options.MinimumUpdateLevel.ToString();
        }

        void _SaveOptions() {
            PM.Get.Options.ProjectsDefaultPath = uxProjectsDefaultPath.Text;
            PM.Get.Options.ShowNewProjectForm = uxShowNewPrjAss.Checked;
            PM.Get.Options.ShowAdvancedMSISettings = uxMSIAdvancedSettings.Checked;
            PM.Get.Options.EnableAdvancedGraphicEffects = uxGfxEffects.Checked;
            PM.Get.Options.AutoCheckForUpdates = uxAutoCheckForUpdates.Checked;

            PM.Get.Options.CreateLoggingFile = uxCreateLogFile.Checked;
            PM.Get.Options.LogFilePath = uxLogFilePath.Text;
            // Enum.Parse relies on the drop-down text being one of the names the constructor
            // listed.
            PM.Get.Options.LogSeverityLevel = (Log.Severity)Enum.Parse(typeof(Log.Severity), 
                uxLogSeverity.Text);

            PM.Get.Options.ShowInternalMenu = uxShowInternal.Checked;
            PM.Get.Options.MinimumUpdateLevel = (UpdateLevel)Enum.Parse(typeof(UpdateLevel),
                uxUpdateLevel.Text);
            // Called after every property is assigned, so anything that reacts sees the complete
            // new set.
            PM.Get.Options.OnOptionsChanged();
        }

        void uxCancel_Click(object sender, EventArgs e) {
            // The crossfade control is created while the form is still shown and started only
            // after Close; with effects off, the dialog just closes.
            CrossfadeControl cross = this.uxGfxEffects.Checked ? CrossfadeControl.CreateAndShow(this) : null;
            this.Close();

            if (cross != null) {
                cross.BeginCrossfade();
            }
        }

        void uxOK_Click(object sender, EventArgs e) {
            CrossfadeControl cross = this.uxGfxEffects.Checked ? CrossfadeControl.CreateAndShow(this) : null;
            _SaveOptions();
            // Logging is set up again from the values just saved, so a changed log file switch,
            // path or severity is applied right away.
            Log.InitFromProgramOptions(PM.Get.Options.CreateLoggingFile,
                PM.Get.Options.LogSeverityLevel,
                PM.Get.Options.LogFilePath)
            ;
            this.Close();

            if (cross != null) {
                cross.BeginCrossfade();
            }
        }

        void uxSelDir_Click(object sender, EventArgs e) {
            this.uxProjectsDefaultPath.Text = _SelPath(this.uxProjectsDefaultPath.Text);
        }

        void uxSelectLogFilePath_Click(object sender, EventArgs e) {
            this.uxLogFilePath.Text = _SelPath(this.uxLogFilePath.Text);
        }

        /// <summary>
        /// Opens a folder picker at the current path. It returns the chosen folder, or the current
        /// path unchanged if the dialog ends any other way than OK.
        /// </summary>
        string _SelPath(string currentPath) {
            var f = new FolderBrowserDialog();
            f.SelectedPath = currentPath;

            if (f.ShowDialog() == DialogResult.OK) {
                return f.SelectedPath;
            }
            else {
                return currentPath;
            }
        }

        void uxSearchForBetaUpdates_CheckedChanged(object sender, EventArgs e) {
            // Checked maps to Development and unchecked to Release. Changing the list's selection
            // raises SelectedIndexChanged, which sets the checkbox back to the matching state.
            this.uxUpdateLevel.Text = (uxSearchForBetaUpdates.Checked ? 
                UpdateLevel.Development : UpdateLevel.Release).ToString();
        }

        void uxUpdateLevel_SelectedIndexChanged(object sender, EventArgs e) {
            _UpdateSearchForBetaUpdates((UpdateLevel)Enum.Parse(typeof(UpdateLevel), uxUpdateLevel.Text));
        }

        /// <summary>
        /// Development checks the box and Release clears it. Any other level leaves it
        /// indeterminate, because the box expresses only those two levels.
        /// </summary>
        void _UpdateSearchForBetaUpdates(UpdateLevel updateLevel) {
            switch (updateLevel) {
                case UpdateLevel.Development:
                    this.uxSearchForBetaUpdates.CheckState = CheckState.Checked;
                    break;
                case UpdateLevel.Release:
                    this.uxSearchForBetaUpdates.CheckState = CheckState.Unchecked;
                    break;
                default:
                    this.uxSearchForBetaUpdates.CheckState = CheckState.Indeterminate;
                    break;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            // KeyPreview, set in InitializeComponent, lets the form see keys while a child control
            // has focus. A wrong key drops the state to 0 without being tested as a new start. So
            // C, M, S, B succeeds, but C, C, M, S, B fails because the second C resets the state.
            switch (_internalMenuShowState) {
                case 0:
                    _internalMenuShowState = e.KeyCode == Keys.C ? 1 : 0;
                    break;

                case 1:
                    _internalMenuShowState = e.KeyCode == Keys.M ? 2 : 0;
                    break;

                case 2:
                    _internalMenuShowState = e.KeyCode == Keys.S ? 3 : 0;
                    break;

                case 3:
                    _internalMenuShowState = e.KeyCode == Keys.B ? 4 : 0;
                    break;

                default:
                    _internalMenuShowState = 0;
                    break;
            }

            // Nothing hides the panel again. The next key takes the state from 4 to 0 through the
            // default case, but the panel stays visible.
            if (_internalMenuShowState == 4) {
                Log.Debug("Internal Section activated.");
                this.uxInternalFP.Visible = true;
            }

            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked panels are laid out from the last added control backwards. Adding Internal,
        /// Log, Updates, Bottom and General therefore stacks General, Updates, Log and Internal
        /// from the top, at designed Y positions 8, 200, 298 and 431, with the button strip docked
        /// at the bottom. uxCancel is the form's CancelButton, so Escape also runs uxCancel_Click.
        /// </summary>
        void InitializeComponent() {
            this.uxOK = new GlassButton();
            this.uxCancel = new GlassButton();
            this.uxBottom = new Panel();
            this.uxInternalFP = new IyPanel();
            this.uxShowInternal = new CheckBox();
            this.uxUpdateLevel = new ComboBox();
            this.label3 = new Label();
            this.uxLogFP = new IyPanel();
            this.uxCreateLogFile = new CheckBox();
            this.uxLogSeverity = new ComboBox();
            this.uxLogFilePath = new TextBox();
            this.label2 = new Label();
            this.uxSelectLogFilePath = new GlassButton();
            this.uxUpdatesFP = new IyPanel();
            this.uxSearchForBetaUpdates = new CheckBox();
            this.uxAutoCheckForUpdates = new CheckBox();
            this.uxGeneralFP = new IyPanel();
            this.label4 = new Label();
            this.label1 = new Label();
            this.uxProjectsDefaultPath = new TextBox();
            this.uxSelDir = new GlassButton();
            this.uxShowNewPrjAss = new CheckBox();
            this.uxMSIAdvancedSettings = new CheckBox();
            this.uxGfxEffects = new CheckBox();
            this.label5 = new Label();
            this.uxBottom.SuspendLayout();
            this.uxInternalFP.Panel.SuspendLayout();
            this.uxInternalFP.SuspendLayout();
            this.uxLogFP.Panel.SuspendLayout();
            this.uxLogFP.SuspendLayout();
            this.uxUpdatesFP.Panel.SuspendLayout();
            this.uxUpdatesFP.SuspendLayout();
            this.uxGeneralFP.Panel.SuspendLayout();
            this.uxGeneralFP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOK
            // 
            this.uxOK.Location = new Point(384, 12);
            this.uxOK.Name = "uxOK";
            this.uxOK.Size = new Size(75, 23);
            this.uxOK.TabIndex = 11;
            this.uxOK.Text = "Ok";
            this.uxOK.Click += new EventHandler(this.uxOK_Click);
            // 
            // uxCancel
            // 
            this.uxCancel.DialogResult = DialogResult.Cancel;
            this.uxCancel.Location = new Point(465, 12);
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.Size = new Size(75, 23);
            this.uxCancel.TabIndex = 12;
            this.uxCancel.Text = "Cancel";
            this.uxCancel.Click += new EventHandler(this.uxCancel_Click);
            // 
            // uxBottom
            // 
            this.uxBottom.Controls.Add(this.uxOK);
            this.uxBottom.Controls.Add(this.uxCancel);
            this.uxBottom.Dock = DockStyle.Bottom;
            this.uxBottom.Location = new Point(8, 508);
            this.uxBottom.Name = "uxBottom";
            this.uxBottom.Size = new Size(553, 43);
            this.uxBottom.TabIndex = 14;
            // 
            // uxInternalFP
            // 
            this.uxInternalFP.AutoSize = true;
            this.uxInternalFP.Dock = DockStyle.Top;
            this.uxInternalFP.DrawShadow = true;
            this.uxInternalFP.Location = new Point(8, 431);
            this.uxInternalFP.Name = "uxInternalFP";
            this.uxInternalFP.Panel.BackColor = SystemColors.Window;
            this.uxInternalFP.Panel.Controls.Add(this.uxShowInternal);
            this.uxInternalFP.Panel.Controls.Add(this.uxUpdateLevel);
            this.uxInternalFP.Panel.Controls.Add(this.label3);
            this.uxInternalFP.Panel.Location = new Point(1, 20);
            this.uxInternalFP.Panel.Size = new Size(548, 59);
            this.uxInternalFP.Size = new Size(553, 85);
            this.uxInternalFP.TabIndex = 13;
            this.uxInternalFP.Text = "Debug / Internal";
            this.uxInternalFP.UserCanFoldaway = true;
            this.uxInternalFP.Visible = false;
            // 
            // uxShowInternal
            // 
            this.uxShowInternal.AutoSize = true;
            this.uxShowInternal.Location = new Point(10, 9);
            this.uxShowInternal.Name = "uxShowInternal";
            this.uxShowInternal.Size = new Size(166, 17);
            this.uxShowInternal.TabIndex = 5;
            this.uxShowInternal.Text = "Show \"internal\" menu/toolbar";
            this.uxShowInternal.UseVisualStyleBackColor = true;
            // 
            // uxUpdateLevel
            // 
            this.uxUpdateLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uxUpdateLevel.FormattingEnabled = true;
            this.uxUpdateLevel.Location = new Point(116, 32);
            this.uxUpdateLevel.Name = "uxUpdateLevel";
            this.uxUpdateLevel.Size = new Size(153, 21);
            this.uxUpdateLevel.TabIndex = 10;
            this.uxUpdateLevel.SelectedIndexChanged += new EventHandler(this.uxUpdateLevel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(23, 35);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Update level:";
            // 
            // uxLogFP
            // 
            this.uxLogFP.AutoSize = true;
            this.uxLogFP.Dock = DockStyle.Top;
            this.uxLogFP.DrawShadow = true;
            this.uxLogFP.HeaderImage = ShapeResources.Logging32;
            this.uxLogFP.Location = new Point(8, 298);
            this.uxLogFP.Name = "uxLogFP";
            this.uxLogFP.Panel.BackColor = SystemColors.Window;
            this.uxLogFP.Panel.Controls.Add(this.uxCreateLogFile);
            this.uxLogFP.Panel.Controls.Add(this.uxLogSeverity);
            this.uxLogFP.Panel.Controls.Add(this.uxLogFilePath);
            this.uxLogFP.Panel.Controls.Add(this.label2);
            this.uxLogFP.Panel.Controls.Add(this.uxSelectLogFilePath);
            this.uxLogFP.Panel.Location = new Point(1, 37);
            this.uxLogFP.Panel.Size = new Size(548, 90);
            this.uxLogFP.Size = new Size(553, 133);
            this.uxLogFP.TabIndex = 13;
            this.uxLogFP.Text = "Logging";
            this.uxLogFP.UserCanFoldaway = true;
            // 
            // uxCreateLogFile
            // 
            this.uxCreateLogFile.AutoSize = true;
            this.uxCreateLogFile.Location = new Point(10, 11);
            this.uxCreateLogFile.Name = "uxCreateLogFile";
            this.uxCreateLogFile.Size = new Size(115, 17);
            this.uxCreateLogFile.TabIndex = 6;
            this.uxCreateLogFile.Text = "Create log files at:";
            this.uxCreateLogFile.UseVisualStyleBackColor = true;
            // 
            // uxLogSeverity
            // 
            this.uxLogSeverity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uxLogSeverity.FormattingEnabled = true;
            this.uxLogSeverity.Location = new Point(116, 63);
            this.uxLogSeverity.Name = "uxLogSeverity";
            this.uxLogSeverity.Size = new Size(153, 21);
            this.uxLogSeverity.TabIndex = 10;
            // 
            // uxLogFilePath
            // 
            this.uxLogFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxLogFilePath.Location = new Point(26, 33);
            this.uxLogFilePath.Name = "uxLogFilePath";
            this.uxLogFilePath.Size = new Size(459, 21);
            this.uxLogFilePath.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(23, 66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Log severity:";
            // 
            // uxSelectLogFilePath
            // 
            this.uxSelectLogFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uxSelectLogFilePath.Image = Properties.Resources.Folder16;
            this.uxSelectLogFilePath.ImageAlign = ContentAlignment.MiddleCenter;
            this.uxSelectLogFilePath.Location = new Point(491, 32);
            this.uxSelectLogFilePath.Name = "uxSelectLogFilePath";
            this.uxSelectLogFilePath.Size = new Size(38, 24);
            this.uxSelectLogFilePath.TabIndex = 8;
            this.uxSelectLogFilePath.Click += new EventHandler(this.uxSelectLogFilePath_Click);
            // 
            // uxUpdatesFP
            // 
            this.uxUpdatesFP.AutoSize = true;
            this.uxUpdatesFP.Dock = DockStyle.Top;
            this.uxUpdatesFP.DrawShadow = true;
            this.uxUpdatesFP.HeaderImage = Properties.Resources.Update32;
            this.uxUpdatesFP.Location = new Point(8, 200);
            this.uxUpdatesFP.Name = "uxUpdatesFP";
            this.uxUpdatesFP.Panel.BackColor = SystemColors.Window;
            this.uxUpdatesFP.Panel.Controls.Add(this.uxSearchForBetaUpdates);
            this.uxUpdatesFP.Panel.Controls.Add(this.uxAutoCheckForUpdates);
            this.uxUpdatesFP.Panel.Location = new Point(1, 37);
            this.uxUpdatesFP.Panel.Size = new Size(548, 55);
            this.uxUpdatesFP.Size = new Size(553, 98);
            this.uxUpdatesFP.TabIndex = 15;
            this.uxUpdatesFP.Text = "Updates";
            this.uxUpdatesFP.UserCanFoldaway = true;
            // 
            // uxSearchForBetaUpdates
            // 
            this.uxSearchForBetaUpdates.AutoSize = true;
            this.uxSearchForBetaUpdates.Location = new Point(10, 32);
            this.uxSearchForBetaUpdates.Name = "uxSearchForBetaUpdates";
            this.uxSearchForBetaUpdates.Size = new Size(154, 17);
            this.uxSearchForBetaUpdates.TabIndex = 5;
            this.uxSearchForBetaUpdates.Text = "Notify about beta releases";
            this.uxSearchForBetaUpdates.UseVisualStyleBackColor = true;
            this.uxSearchForBetaUpdates.CheckedChanged += new EventHandler(this.uxSearchForBetaUpdates_CheckedChanged);
            // 
            // uxAutoCheckForUpdates
            // 
            this.uxAutoCheckForUpdates.AutoSize = true;
            this.uxAutoCheckForUpdates.Location = new Point(10, 9);
            this.uxAutoCheckForUpdates.Name = "uxAutoCheckForUpdates";
            this.uxAutoCheckForUpdates.Size = new Size(275, 17);
            this.uxAutoCheckForUpdates.TabIndex = 5;
            this.uxAutoCheckForUpdates.Text = "Automatically check for program updates on startup";
            this.uxAutoCheckForUpdates.UseVisualStyleBackColor = true;
            // 
            // uxGeneralFP
            // 
            this.uxGeneralFP.AutoSize = true;
            this.uxGeneralFP.Dock = DockStyle.Top;
            this.uxGeneralFP.DrawShadow = true;
            this.uxGeneralFP.HeaderImage = ShapeResources.ProductInfo32;
            this.uxGeneralFP.Location = new Point(8, 8);
            this.uxGeneralFP.Name = "uxGeneralFP";
            this.uxGeneralFP.Panel.BackColor = SystemColors.Window;
            this.uxGeneralFP.Panel.Controls.Add(this.label5);
            this.uxGeneralFP.Panel.Controls.Add(this.label4);
            this.uxGeneralFP.Panel.Controls.Add(this.label1);
            this.uxGeneralFP.Panel.Controls.Add(this.uxProjectsDefaultPath);
            this.uxGeneralFP.Panel.Controls.Add(this.uxSelDir);
            this.uxGeneralFP.Panel.Controls.Add(this.uxShowNewPrjAss);
            this.uxGeneralFP.Panel.Controls.Add(this.uxMSIAdvancedSettings);
            this.uxGeneralFP.Panel.Controls.Add(this.uxGfxEffects);
            this.uxGeneralFP.Panel.Location = new Point(1, 37);
            this.uxGeneralFP.Panel.Size = new Size(548, 149);
            this.uxGeneralFP.Size = new Size(553, 192);
            this.uxGeneralFP.TabIndex = 13;
            this.uxGeneralFP.Text = "General";
            this.uxGeneralFP.UserCanFoldaway = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(26, 94);
            this.label4.Name = "label4";
            this.label4.Size = new Size(284, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "(Edit Component Guids, detailed UI Control settings, etc.)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Store projects at:";
            // 
            // uxProjectsDefaultPath
            // 
            this.uxProjectsDefaultPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.uxProjectsDefaultPath.Location = new Point(10, 28);
            this.uxProjectsDefaultPath.Name = "uxProjectsDefaultPath";
            this.uxProjectsDefaultPath.Size = new Size(475, 21);
            this.uxProjectsDefaultPath.TabIndex = 1;
            // 
            // uxSelDir
            // 
            this.uxSelDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.uxSelDir.Image = Properties.Resources.Folder16;
            this.uxSelDir.ImageAlign = ContentAlignment.MiddleCenter;
            this.uxSelDir.Location = new Point(491, 27);
            this.uxSelDir.Name = "uxSelDir";
            this.uxSelDir.Size = new Size(38, 24);
            this.uxSelDir.TabIndex = 2;
            this.uxSelDir.Click += new EventHandler(this.uxSelDir_Click);
            // 
            // uxShowNewPrjAss
            // 
            this.uxShowNewPrjAss.AutoSize = true;
            this.uxShowNewPrjAss.Location = new Point(10, 54);
            this.uxShowNewPrjAss.Name = "uxShowNewPrjAss";
            this.uxShowNewPrjAss.Size = new Size(227, 17);
            this.uxShowNewPrjAss.TabIndex = 3;
            this.uxShowNewPrjAss.Text = "Start assistant when creating new project";
            this.uxShowNewPrjAss.UseVisualStyleBackColor = true;
            // 
            // uxMSIAdvancedSettings
            // 
            this.uxMSIAdvancedSettings.AutoSize = true;
            this.uxMSIAdvancedSettings.Location = new Point(10, 77);
            this.uxMSIAdvancedSettings.Name = "uxMSIAdvancedSettings";
            this.uxMSIAdvancedSettings.Size = new Size(164, 17);
            this.uxMSIAdvancedSettings.TabIndex = 3;
            this.uxMSIAdvancedSettings.Text = "Show advanced MSI settings";
            this.uxMSIAdvancedSettings.UseVisualStyleBackColor = true;
            // 
            // uxGfxEffects
            // 
            this.uxGfxEffects.AutoSize = true;
            this.uxGfxEffects.Location = new Point(10, 116);
            this.uxGfxEffects.Name = "uxGfxEffects";
            this.uxGfxEffects.Size = new Size(183, 17);
            this.uxGfxEffects.TabIndex = 4;
            this.uxGfxEffects.Text = "Enable advanced graphic effects";
            this.uxGfxEffects.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(26, 133);
            this.label5.Name = "label5";
            this.label5.Size = new Size(402, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "(Crossfade effect when switching between sections, panel folding animation, etc.)";
            // 
            // OptionsForm
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.uxCancel;
            this.ClientSize = new Size(569, 559);
            this.Controls.Add(this.uxInternalFP);
            this.Controls.Add(this.uxLogFP);
            this.Controls.Add(this.uxUpdatesFP);
            this.Controls.Add(this.uxBottom);
            this.Controls.Add(this.uxGeneralFP);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(575, 0);
            this.Name = "OptionsForm";
            this.Padding = new Padding(8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DravaFen - Options";
            this.uxBottom.ResumeLayout(false);
            this.uxInternalFP.Panel.ResumeLayout(false);
            this.uxInternalFP.Panel.PerformLayout();
            this.uxInternalFP.ResumeLayout(false);
            this.uxInternalFP.PerformLayout();
            this.uxLogFP.Panel.ResumeLayout(false);
            this.uxLogFP.Panel.PerformLayout();
            this.uxLogFP.ResumeLayout(false);
            this.uxLogFP.PerformLayout();
            this.uxUpdatesFP.Panel.ResumeLayout(false);
            this.uxUpdatesFP.Panel.PerformLayout();
            this.uxUpdatesFP.ResumeLayout(false);
            this.uxUpdatesFP.PerformLayout();
            this.uxGeneralFP.Panel.ResumeLayout(false);
            this.uxGeneralFP.Panel.PerformLayout();
            this.uxGeneralFP.ResumeLayout(false);
            this.uxGeneralFP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
