/*
 * Provides the editor panel for one upgrade-path entity, laying out its version range, languages,
 * result property and removal actions. The constructor builds the controls and fills both
 * comparison drop-downs with the exact operator strings that _Load selects and _Save compares
 * against. _Load copies each entity field into its control, and _Save pushes each control value
 * back through ChangeBoxedHelper under a named command. ActivateSection and DeactivateSection
 * attach and detach one shared handler on every editable control, so they must be called in pairs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal class UpgradePathSubSection : EntitySectionBase
    {
        /// <summary>
        /// InitializeComponent has to run before the item lists are filled, because it is what
        /// creates uxIncMin, uxIncMax and uxProperty.
        /// </summary>
        public UpgradePathSubSection(UpgradePathEntity entity, Context context)
            : base(entity, @"/reference/general/versions", context)
        {
            this.InitializeComponent();

            // Clearing first means any designer items are dropped, so each combo holds exactly two
            // entries: the inclusive operator and then the exclusive one.
            this.uxIncMin.Items.Clear();
            this.uxIncMin.Items.Add(">=");
            this.uxIncMin.Items.Add(">");

            this.uxIncMax.Items.Clear();
            this.uxIncMax.Items.Add("<=");
            this.uxIncMax.Items.Add("<");

            // The property picker is filled from the project's property collection, which _Load
            // later selects from through SelectedTag.
            this.uxProperty.Init(entity.ProjectData.Properties, null, false, null, true);
        }

        #region Activation/Deactivation

        /// <summary>
        /// Text boxes and the property picker report on Validated, the operator combos on
        /// SelectionChangeCommitted, and the check boxes on Click. SelectionChangeCommitted fires
        /// only on a user choice, so the SelectItemByText calls in _Load do not raise it.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();
            
            this.uxUpgradeCode.Validated += this._OnValidated;
            this.uxIncMin.SelectionChangeCommitted += this._OnValidated;
            this.uxMinVersion.Validated += this._OnValidated;
            this.uxMaxVersion.Validated += this._OnValidated;
            this.uxIncMax.SelectionChangeCommitted += this._OnValidated;
            this.uxLngs.Validated += this._OnValidated;
            this.uxExcludeLngs.Click += this._OnValidated;
            this.uxProperty.Validated += this._OnValidated;
            this.uxFeatures.Validated += this._OnValidated;
            this.uxUninstall.Click += this._OnValidated;
            this.uxIgnoreFail.Click += this._OnValidated;
            this.uxMigrate.Click += this._OnValidated;
        }

        /// <summary>
        /// The same twelve subscriptions as ActivateSection are removed here, so a later activation
        /// does not attach the handler twice; the base call comes last, the reverse of activation.
        /// </summary>
        public override void DeactivateSection()
        {
            this.uxUpgradeCode.Validated -= this._OnValidated;
            this.uxIncMin.SelectionChangeCommitted -= this._OnValidated;
            this.uxMinVersion.Validated -= this._OnValidated;
            this.uxMaxVersion.Validated -= this._OnValidated;
            this.uxIncMax.SelectionChangeCommitted -= this._OnValidated;
            this.uxLngs.Validated -= this._OnValidated;
            this.uxExcludeLngs.Click -= this._OnValidated;
            this.uxProperty.Validated -= this._OnValidated;
            this.uxFeatures.Validated -= this._OnValidated;
            this.uxUninstall.Click -= this._OnValidated;
            this.uxIgnoreFail.Click -= this._OnValidated;
            this.uxMigrate.Click -= this._OnValidated;
            
            base.DeactivateSection();
        }

        #endregion

        #region Save/Load

        /// <summary>
        /// The cast throws InvalidCastException if the base holds an entity of any other type.
        /// </summary>
        private UpgradePathEntity _entity => (UpgradePathEntity)this._editingEntity;

        protected override void _Load()
        {
            this.uxUpgradeCode.Text = this._entity.UpgradeCode.Value;
            // For example, IncMinVer true selects ">=" and false selects ">"; _Save turns the
            // selection back into a bool by comparing the text with ">=".
            this.uxIncMin.SelectItemByText(this._entity.IncMinVer.Value ? ">=" : ">");
            this.uxMinVersion.Text = this._entity.MinVersion.Value;

            this.uxIncMax.SelectItemByText(this._entity.IncMaxVer.Value ? "<=" : "<");
            this.uxMaxVersion.Text = this._entity.MaxVersion.Value;
            this.uxLngs.Text = this._entity.Languages.Value;
            this.uxExcludeLngs.Checked = this._entity.ExcludeLanguages.Value;
            this.uxProperty.SelectedTag = this._entity.Property.Value;
            this.uxFeatures.Text = this._entity.FeaturesToRemove.Value;
            // The checkbox shows the inverse of DetectOnly, so DetectOnly true leaves "Uninstall"
            // unchecked.
            this.uxUninstall.Checked = !this._entity.DetectOnly.Value;
            this.uxIgnoreFail.Checked = this._entity.IgnoreRemoveFailure.Value;
            this.uxMigrate.Checked = this._entity.MigrateFeatures.Value;
        }

        protected override void _Save()
        {
            // Each call passes a command name, the entity field, the value read back from the
            // control, and that control's Name converted to Context. The conversions mirror _Load,
            // so loading and then saving yields the same field values.
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.UpgradeCode", this._entity.UpgradeCode, this.uxUpgradeCode.Text, (Context)this.uxUpgradeCode.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.IncMinVer", this._entity.IncMinVer, this.uxIncMin.Text == ">=", (Context)this.uxIncMin.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.MinVer", this._entity.MinVersion, this.uxMinVersion.Text, (Context)this.uxMinVersion.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.IncMaxVer", this._entity.IncMaxVer, this.uxIncMax.Text == "<=", (Context)this.uxIncMax.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.MaxVer", this._entity.MaxVersion, this.uxMaxVersion.Text, (Context)this.uxMaxVersion.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.Languages", this._entity.Languages, this.uxLngs.Text, (Context)this.uxLngs.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.ExcludeLngs", this._entity.ExcludeLanguages, this.uxExcludeLngs.Checked, (Context)this.uxExcludeLngs.Name);
            // The as-cast gives null when nothing is selected or the tag is not a PropertyEntity.
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.Property", this._entity.Property, this.uxProperty.SelectedTag as PropertyEntity, (Context)this.uxProperty.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.Features", this._entity.FeaturesToRemove, this.uxFeatures.Text, (Context)this.uxFeatures.Name);
            // The negation undoes the inversion used in _Load: a checked box stores DetectOnly
            // false.
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.DetectOnly", this._entity.DetectOnly, !this.uxUninstall.Checked, (Context)this.uxUninstall.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.IgnoreFailure", this._entity.IgnoreRemoveFailure, this.uxIgnoreFail.Checked, (Context)this.uxIgnoreFail.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.Migrate", this._entity.MigrateFeatures, this.uxMigrate.Checked, (Context)this.uxMigrate.Name);
        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose only
        /// forwards to the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ShapeTextBox uxUpgradeCode;
        private Label label1;
        private Jalsavik.Controls.IyPanel uxSettingsP;
        private ShapeTextBox uxMinVersion;
        private ShapeTextBox uxMaxVersion;
        private Label label4;
        private CheckBox uxExcludeLngs;
        private ShapeTextBox uxLngs;
        private Label label2;
        private ShapeTextBox uxFeatures;
        private Label label5;
        private CheckBox uxIgnoreFail;
        private CheckBox uxUninstall;
        private CheckBox uxMigrate;
        private Jalsavik.Controls.ListViewComboBox uxIncMin;
        private Jalsavik.Controls.ListViewComboBox uxIncMax;
        private Label label6;
        private PropertiesComboBox uxProperty;
        private Label label7;
        private Label label9;
        private Label label8;
        private HelpButton helpButton7;
        private HelpButton helpButton6;
        private HelpButton helpButton5;
        private HelpButton helpButton4;
        private HelpButton helpButton3;
        private HelpButton helpButton2;
        private HelpButton helpButton1;
        private HelpButton helpButton8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control inside uxSettingsP's panel. The ShapeTextBoxes are
        /// wrapped in BeginInit/EndInit and the layout is suspended so that all properties are
        /// applied before layout runs. Each HelpButton is tied to one input through
        /// AssociatedControl, and both version boxes enable RegexUse and RegexForce.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxUpgradeCode = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxSettingsP = new Jalsavik.Controls.IyPanel();
            this.helpButton7 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxMigrate = new System.Windows.Forms.CheckBox();
            this.helpButton6 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxIgnoreFail = new System.Windows.Forms.CheckBox();
            this.helpButton5 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxFeatures = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxUninstall = new System.Windows.Forms.CheckBox();
            this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxProperty = new Jalsavik.Shape.Ide.PropertiesComboBox();
            this.helpButton2 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxLngs = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxMaxVersion = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.helpButton8 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxIncMax = new Jalsavik.Controls.ListViewComboBox();
            this.uxIncMin = new Jalsavik.Controls.ListViewComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxExcludeLngs = new System.Windows.Forms.CheckBox();
            this.uxMinVersion = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpgradeCode)).BeginInit();
            this.uxSettingsP.Panel.SuspendLayout();
            this.uxSettingsP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLngs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMaxVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMinVersion)).BeginInit();
            this.SuspendLayout();
            // 
            // uxUpgradeCode
            // 
            this.uxUpgradeCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxUpgradeCode.Location = new System.Drawing.Point(100, 29);
            this.uxUpgradeCode.Margin = new System.Windows.Forms.Padding(0);
            this.uxUpgradeCode.Name = "uxUpgradeCode";
            this.uxUpgradeCode.Size = new System.Drawing.Size(262, 21);
            this.uxUpgradeCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Upgrade Code:";
            // 
            // uxSettingsP
            // 
            this.uxSettingsP.AutoSize = true;
            this.uxSettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSettingsP.Location = new System.Drawing.Point(0, 0);
            this.uxSettingsP.Name = "uxSettingsP";
            // 
            // uxSettingsP.Panel
            // 
            this.uxSettingsP.Panel.Controls.Add(this.helpButton7);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton6);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton5);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton4);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton3);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton2);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton1);
            this.uxSettingsP.Panel.Controls.Add(this.helpButton8);
            this.uxSettingsP.Panel.Controls.Add(this.uxProperty);
            this.uxSettingsP.Panel.Controls.Add(this.uxIncMax);
            this.uxSettingsP.Panel.Controls.Add(this.uxIncMin);
            this.uxSettingsP.Panel.Controls.Add(this.uxFeatures);
            this.uxSettingsP.Panel.Controls.Add(this.label5);
            this.uxSettingsP.Panel.Controls.Add(this.uxUninstall);
            this.uxSettingsP.Panel.Controls.Add(this.uxMigrate);
            this.uxSettingsP.Panel.Controls.Add(this.uxIgnoreFail);
            this.uxSettingsP.Panel.Controls.Add(this.uxExcludeLngs);
            this.uxSettingsP.Panel.Controls.Add(this.uxMinVersion);
            this.uxSettingsP.Panel.Controls.Add(this.uxMaxVersion);
            this.uxSettingsP.Panel.Controls.Add(this.label6);
            this.uxSettingsP.Panel.Controls.Add(this.label4);
            this.uxSettingsP.Panel.Controls.Add(this.uxLngs);
            this.uxSettingsP.Panel.Controls.Add(this.label2);
            this.uxSettingsP.Panel.Controls.Add(this.uxUpgradeCode);
            this.uxSettingsP.Panel.Controls.Add(this.label8);
            this.uxSettingsP.Panel.Controls.Add(this.label9);
            this.uxSettingsP.Panel.Controls.Add(this.label7);
            this.uxSettingsP.Panel.Controls.Add(this.label1);
            this.uxSettingsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxSettingsP.Panel.Size = new System.Drawing.Size(393, 308);
            this.uxSettingsP.Size = new System.Drawing.Size(395, 331);
            this.uxSettingsP.TabIndex = 0;
            this.uxSettingsP.Text = "Upgrade Path settings";
            // 
            // helpButton7
            // 
            this.helpButton7.AssociatedControl = this.uxMigrate;
            this.helpButton7.Location = new System.Drawing.Point(366, 280);
            this.helpButton7.Name = "helpButton7";
            this.helpButton7.Size = new System.Drawing.Size(22, 22);
            this.helpButton7.TabIndex = 18;
            // 
            // uxMigrate
            // 
            this.uxMigrate.AutoSize = true;
            this.uxMigrate.Location = new System.Drawing.Point(12, 285);
            this.uxMigrate.Name = "uxMigrate";
            this.uxMigrate.Size = new System.Drawing.Size(139, 17);
            this.uxMigrate.TabIndex = 17;
            this.uxMigrate.Text = "Migrate features states";
            this.uxMigrate.UseVisualStyleBackColor = true;
            // 
            // helpButton6
            // 
            this.helpButton6.AssociatedControl = this.uxIgnoreFail;
            this.helpButton6.Location = new System.Drawing.Point(366, 255);
            this.helpButton6.Name = "helpButton6";
            this.helpButton6.Size = new System.Drawing.Size(22, 22);
            this.helpButton6.TabIndex = 18;
            // 
            // uxIgnoreFail
            // 
            this.uxIgnoreFail.AutoSize = true;
            this.uxIgnoreFail.Location = new System.Drawing.Point(12, 260);
            this.uxIgnoreFail.Name = "uxIgnoreFail";
            this.uxIgnoreFail.Size = new System.Drawing.Size(96, 17);
            this.uxIgnoreFail.TabIndex = 16;
            this.uxIgnoreFail.Text = "Ignore failures";
            this.uxIgnoreFail.UseVisualStyleBackColor = true;
            // 
            // helpButton5
            // 
            this.helpButton5.AssociatedControl = this.uxFeatures;
            this.helpButton5.Location = new System.Drawing.Point(366, 230);
            this.helpButton5.Name = "helpButton5";
            this.helpButton5.Size = new System.Drawing.Size(22, 22);
            this.helpButton5.TabIndex = 18;
            // 
            // uxFeatures
            // 
            this.uxFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxFeatures.Location = new System.Drawing.Point(12, 231);
            this.uxFeatures.Margin = new System.Windows.Forms.Padding(0);
            this.uxFeatures.Name = "uxFeatures";
            this.uxFeatures.Size = new System.Drawing.Size(350, 21);
            this.uxFeatures.TabIndex = 14;
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxUninstall;
            this.helpButton4.Location = new System.Drawing.Point(366, 187);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 18;
            // 
            // uxUninstall
            // 
            this.uxUninstall.AutoSize = true;
            this.uxUninstall.Location = new System.Drawing.Point(12, 192);
            this.uxUninstall.Name = "uxUninstall";
            this.uxUninstall.Size = new System.Drawing.Size(156, 17);
            this.uxUninstall.TabIndex = 15;
            this.uxUninstall.Text = "Uninstall the found product";
            this.uxUninstall.UseVisualStyleBackColor = true;
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxProperty;
            this.helpButton3.Location = new System.Drawing.Point(366, 140);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 18;
            // 
            // uxProperty
            // 
            this.uxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProperty.FormattingEnabled = true;
            this.uxProperty.IntegralHeight = false;
            this.uxProperty.Location = new System.Drawing.Point(12, 141);
            this.uxProperty.Name = "uxProperty";
            this.uxProperty.Size = new System.Drawing.Size(350, 21);
            this.uxProperty.TabIndex = 12;
            // 
            // helpButton2
            // 
            this.helpButton2.AssociatedControl = this.uxLngs;
            this.helpButton2.Location = new System.Drawing.Point(366, 89);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(22, 22);
            this.helpButton2.TabIndex = 18;
            // 
            // uxLngs
            // 
            this.uxLngs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxLngs.Location = new System.Drawing.Point(100, 89);
            this.uxLngs.Margin = new System.Windows.Forms.Padding(0);
            this.uxLngs.Name = "uxLngs";
            this.uxLngs.Size = new System.Drawing.Size(181, 21);
            this.uxLngs.TabIndex = 9;
            this.uxLngs.Tag = "";
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxMaxVersion;
            this.helpButton1.Location = new System.Drawing.Point(366, 58);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 18;
            // 
            // uxMaxVersion
            // 
            this.uxMaxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMaxVersion.Location = new System.Drawing.Point(325, 58);
            this.uxMaxVersion.Margin = new System.Windows.Forms.Padding(0);
            this.uxMaxVersion.Name = "uxMaxVersion";
            this.uxMaxVersion.RegexForce = true;
            this.uxMaxVersion.RegexUse = true;
            this.uxMaxVersion.Size = new System.Drawing.Size(37, 21);
            this.uxMaxVersion.TabIndex = 7;
            // 
            // helpButton8
            // 
            this.helpButton8.AssociatedControl = this.uxUpgradeCode;
            this.helpButton8.Location = new System.Drawing.Point(366, 28);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new System.Drawing.Size(22, 22);
            this.helpButton8.TabIndex = 18;
            // 
            // uxIncMax
            // 
            this.uxIncMax.DropDownHeight = 1;
            this.uxIncMax.FormattingEnabled = true;
            this.uxIncMax.IntegralHeight = false;
            this.uxIncMax.ItemHeight = 15;
            this.uxIncMax.Location = new System.Drawing.Point(280, 58);
            this.uxIncMax.Name = "uxIncMax";
            this.uxIncMax.Size = new System.Drawing.Size(42, 21);
            this.uxIncMax.TabIndex = 6;
            // 
            // uxIncMin
            // 
            this.uxIncMin.DropDownHeight = 1;
            this.uxIncMin.FormattingEnabled = true;
            this.uxIncMin.IntegralHeight = false;
            this.uxIncMin.ItemHeight = 15;
            this.uxIncMin.Location = new System.Drawing.Point(101, 58);
            this.uxIncMin.Name = "uxIncMin";
            this.uxIncMin.Size = new System.Drawing.Size(42, 21);
            this.uxIncMin.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Remove specific features only:";
            // 
            // uxExcludeLngs
            // 
            this.uxExcludeLngs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxExcludeLngs.AutoSize = true;
            this.uxExcludeLngs.Location = new System.Drawing.Point(294, 91);
            this.uxExcludeLngs.Name = "uxExcludeLngs";
            this.uxExcludeLngs.Size = new System.Drawing.Size(63, 17);
            this.uxExcludeLngs.TabIndex = 10;
            this.uxExcludeLngs.Text = "Exclude";
            this.uxExcludeLngs.UseVisualStyleBackColor = true;
            // 
            // uxMinVersion
            // 
            this.uxMinVersion.Location = new System.Drawing.Point(146, 58);
            this.uxMinVersion.Margin = new System.Windows.Forms.Padding(0);
            this.uxMinVersion.Name = "uxMinVersion";
            this.uxMinVersion.RegexForce = true;
            this.uxMinVersion.RegexUse = true;
            this.uxMinVersion.Size = new System.Drawing.Size(98, 21);
            this.uxMinVersion.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(249, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "and";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Version between:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Languages:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(9, 122);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(325, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Property used to store found installation\'s product code:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(9, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Actions";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(9, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(246, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Find installations that match the following:";
            // 
            // UpgradePathSubSection
            // 
            this.Controls.Add(this.uxSettingsP);
            this.MinimumSize = new System.Drawing.Size(395, 0);
            this.Name = "UpgradePathSubSection";
            this.Size = new System.Drawing.Size(395, 430);
            ((System.ComponentModel.ISupportInitialize)(this.uxUpgradeCode)).EndInit();
            this.uxSettingsP.Panel.ResumeLayout(false);
            this.uxSettingsP.Panel.PerformLayout();
            this.uxSettingsP.ResumeLayout(false);
            this.uxSettingsP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLngs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMaxVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMinVersion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
