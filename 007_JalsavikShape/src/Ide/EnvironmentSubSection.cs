/*
 * Edits one environment-variable entry in a settings panel. _Load copies the entity's action,
 * part, variable name, separator, value, user/system type and uninstall flag into the controls,
 * and _Save writes each one back through ChangeBoxedHelper under its own command key.
 * ActivateSection hooks the editing controls' commit events to _OnValidated, and DeactivateSection
 * unhooks the same set, so the two lists must stay in step. A nested ComponentSettingsSection for
 * the same entity is activated, deactivated, re-targeted and shown along with this section. Combo
 * indices map to enum values by fixed positions, so the item order in InitializeComponent must
 * match both _Load and _Save.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Ide
{
    internal class EnvironmentSubSection : EntitySectionBase
    {
        #region variables
        /// <summary>
        /// Nested section built in the constructor for the same entity and context; this section
        /// forwards activation, deactivation, entity changes and matching contexts to it.
        /// </summary>
        private ComponentSettingsSection uxCompSettings;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private Jalsavik.Shape.Ide.ShapeTextBox uxEnvVariable;
        private System.Windows.Forms.Label label3;
        private Jalsavik.Shape.Ide.ShapeTextBox uxValue;
        private System.Windows.Forms.Label uxSeperatorL;
        private Jalsavik.Shape.Ide.ShapeTextBox uxSeperator;
        private System.Windows.Forms.CheckBox uxNoUninstall;
        private System.Windows.Forms.ComboBox uxAction;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label uxModType;
        private System.Windows.Forms.ComboBox uxPart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label uxHelpActionRemove;
        private Jalsavik.Controls.IyPanel uxSettings;
        private Jalsavik.Shape.Ide.HelpButton helpButton6;
        private Jalsavik.Shape.Ide.HelpButton helpButton5;
        private Jalsavik.Shape.Ide.HelpButton helpButton4;
        private Jalsavik.Shape.Ide.HelpButton helpButton3;
        private Jalsavik.Shape.Ide.HelpButton helpButton2;
        private Jalsavik.Shape.Ide.HelpButton helpButton1;
        private System.Windows.Forms.ComboBox uxType;
        private Jalsavik.Shape.Ide.HelpButton helpButton7;
        private System.Windows.Forms.Label uxTypeL;
        #endregion
        public EnvironmentSubSection(EnvironmentEntity entity, Context context)
            : base(entity, "/reference/advanced/env", context)
        {
            Log.Debug("EnvironmentSubSection Constructor");

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Created only after InitializeComponent, then moved to child index 0, the front of
            // the z-order, ahead of uxSettings.
            uxCompSettings = new ComponentSettingsSection(entity, context);
            this.Controls.Add(uxCompSettings);
            this.Controls.SetChildIndex(uxCompSettings, 0);
        }

        #region public methods
        public override void ActivateSection()
        {
            // The base class is activated before the handlers are attached. uxType and
            // uxNoUninstall get a second event, so a pick or click is reported as soon as it is
            // committed rather than only when focus leaves. uxAction and uxPart report on
            // SelectionChangeCommitted alone.
            base.ActivateSection();
            uxEnvVariable.Validated += _OnValidated;
            uxSeperator.Validated += _OnValidated;
            uxValue.Validated += _OnValidated;
            uxType.Validated += _OnValidated;
            uxType.SelectionChangeCommitted += _OnValidated;
            uxNoUninstall.Validated += _OnValidated;
            uxNoUninstall.Click += _OnValidated;
            uxAction.SelectionChangeCommitted += _OnValidated;
            uxPart.SelectionChangeCommitted += _OnValidated;
            uxCompSettings.ActivateSection();
        }

        public override void DeactivateSection()
        {
            // Mirrors ActivateSection in reverse order: nested section first, then handlers, base
            // last. Each -= must match a += above, or a handler would fire twice after the next
            // activation.
            uxCompSettings.DeactivateSection();
            uxEnvVariable.Validated -= _OnValidated;
            uxSeperator.Validated -= _OnValidated;
            uxValue.Validated -= _OnValidated;
            uxType.Validated -= _OnValidated;
            uxType.SelectionChangeCommitted -= _OnValidated;
            uxNoUninstall.Validated -= _OnValidated;
            uxNoUninstall.Click -= _OnValidated;
            uxAction.SelectionChangeCommitted -= _OnValidated;
            uxPart.SelectionChangeCommitted -= _OnValidated;
            base.DeactivateSection();
        }

        public override void ShowByContext(Context contextToShow)
        {
            // Contexts whose parent is named "ComponentSettingsSection" belong to the nested
            // section. Any other context selects a control in this section by its name.
            if ((contextToShow != null) && (contextToShow.ParentContext.Name == "ComponentSettingsSection"))
                uxCompSettings.ShowByContext(contextToShow);
            else
                _Context_SelectControlByName(contextToShow.Name);
        }

        #endregion

        #region private methods

        #region data transfer
        protected override void _Load()
        {
            EnvironmentEntity entity = (EnvironmentEntity)_editingEntity;

            // Indices follow uxAction's item order: create becomes 1, remove becomes 2, and set or
            // any other value becomes 0. For example, remove selects "Remove if value matches".
            switch (entity.Action.Value)
            {
                case WixAET_Environment_Action_Enum.create: uxAction.SelectedIndex = 1; break;
                case WixAET_Environment_Action_Enum.remove: uxAction.SelectedIndex = 2; break;
                default: uxAction.SelectedIndex = 0; break;
            }

            // last becomes 1 ("Append"), first becomes 2 ("Prepend"), and all or any other value
            // becomes 0 ("Set the whole string").
            switch (entity.Part.Value)
            {
                case WixAET_Environment_Part_Enum.last: uxPart.SelectedIndex = 1; break;
                case WixAET_Environment_Part_Enum.first: uxPart.SelectedIndex = 2; break;
                default: uxPart.SelectedIndex = 0; break;
            }

            uxEnvVariable.Text = entity.EnvironmentVariable.Value;
            uxSeperator.Text = entity.Seperator.Value;
            // The value box is bound to the boxed property itself, along with a handler for
            // deleting the current language's text.
            uxValue.SetLocBoxed(entity.Value.Value, entity.Value, new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            // true selects index 1, "System-wide variable", and false selects index 0.
            uxType.SelectedIndex = entity.SystemVariable.Value ? 1 : 0;
            uxNoUninstall.Checked = entity.DoNotRemoveOnUninstall.Value;

            // Runs after every index is set, because the enabled states are derived from uxAction
            // and uxPart.
            _CheckEnabledStates();
        }

        public override void ChangeEntity(EntityBase subEntity)
        {
            // The base takes the new entity first, then the nested section is pointed at the same
            // entity.
            base.ChangeEntity(subEntity);
            uxCompSettings.ChangeEntity(subEntity);
        }

        protected override void _Save()
        {
            EnvironmentEntity entity = (EnvironmentEntity)_editingEntity;

            // Each call passes a command key, the boxed property, the control's current value and
            // the control's name.
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.Environments.Modify.Variable", entity.EnvironmentVariable, uxEnvVariable.Text, uxEnvVariable.Name);
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.Environments.Modify.Seperator", entity.Seperator, uxSeperator.Text, uxSeperator.Name);
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.Environments.Modify.Value", entity.Value, uxValue.Text, uxValue.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Environments.Modify.SystemVariable", entity.SystemVariable, (uxType.SelectedIndex == 1), uxType.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Environments.Modify.Permanent", entity.DoNotRemoveOnUninstall, uxNoUninstall.Checked, uxNoUninstall.Name);

            // Starts from set, so index 0, or any index other than 1 or 2, saves set. For example,
            // index 2 saves remove.
            WixAET_Environment_Action_Enum act = WixAET_Environment_Action_Enum.set;
            if (uxAction.SelectedIndex == 1) act = WixAET_Environment_Action_Enum.create;
            if (uxAction.SelectedIndex == 2) act = WixAET_Environment_Action_Enum.remove;
            ChangeBoxedHelper.ChangeBoxed<WixAET_Environment_Action_Enum>("Commands.Environments.Modify.Action", entity.Action, act, uxAction.Name);

            // Starts from all, so only indices 1 and 2 change it, to last and first.
            WixAET_Environment_Part_Enum part = WixAET_Environment_Part_Enum.all;
            if (uxPart.SelectedIndex == 1) part = WixAET_Environment_Part_Enum.last;
            if (uxPart.SelectedIndex == 2) part = WixAET_Environment_Part_Enum.first;
            ChangeBoxedHelper.ChangeBoxed<WixAET_Environment_Part_Enum>("Commands.Environments.Modify.Part", entity.Part, part, uxPart.Name);

            // Refreshed after saving, since a new action or part changes which controls apply.
            _CheckEnabledStates();
        }

        #endregion

        private void _CheckEnabledStates()
        {
            // Part and its label are enabled only for index 0, create-or-update. The empty-value
            // hint is shown only for index 2, remove.
            uxPart.Enabled = uxAction.SelectedIndex == 0;
            uxModType.Enabled = uxAction.SelectedIndex == 0;
            uxHelpActionRemove.Visible = uxAction.SelectedIndex == 2;

            // The separator is enabled only for append or prepend (index > 0). This reads uxPart's
            // index even while uxPart is disabled.
            uxSeperator.Enabled = uxPart.SelectedIndex > 0;
            uxSeperatorL.Enabled = uxPart.SelectedIndex > 0;

        }
        #endregion

        #region common made code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer; the base
            // dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.uxModType = new System.Windows.Forms.Label();
            this.uxPart = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxAction = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxValue = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxSeperatorL = new System.Windows.Forms.Label();
            this.uxSeperator = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxNoUninstall = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxEnvVariable = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxHelpActionRemove = new System.Windows.Forms.Label();
            this.uxSettings = new Jalsavik.Controls.IyPanel();
            this.uxType = new System.Windows.Forms.ComboBox();
            this.helpButton6 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton5 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton4 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton3 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton7 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton2 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxTypeL = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEnvVariable)).BeginInit();
            this.uxSettings.Panel.SuspendLayout();
            this.uxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Options:";
            // 
            // uxModType
            // 
            this.uxModType.AutoSize = true;
            this.uxModType.Location = new System.Drawing.Point(10, 156);
            this.uxModType.Name = "uxModType";
            this.uxModType.Size = new System.Drawing.Size(93, 13);
            this.uxModType.TabIndex = 8;
            this.uxModType.Text = "Modification type:";
            // 
            // uxPart
            // 
            this.uxPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxPart.FormattingEnabled = true;
            this.uxPart.Items.AddRange(new object[] {
            "Set the whole string",
            "Append to an existing value",
            "Prepend to an existing value"});
            this.uxPart.Location = new System.Drawing.Point(110, 153);
            this.uxPart.Name = "uxPart";
            this.uxPart.Size = new System.Drawing.Size(212, 21);
            this.uxPart.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Action:";
            // 
            // uxAction
            // 
            this.uxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxAction.FormattingEnabled = true;
            this.uxAction.Items.AddRange(new object[] {
            "Create new or update existing",
            "Create only if not existing already",
            "Remove if value matches"});
            this.uxAction.Location = new System.Drawing.Point(110, 8);
            this.uxAction.Name = "uxAction";
            this.uxAction.Size = new System.Drawing.Size(212, 21);
            this.uxAction.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Value:";
            // 
            // uxValue
            // 
            this.uxValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.uxValue.DetectProperties = true;
            this.uxValue.Location = new System.Drawing.Point(110, 98);
            this.uxValue.Margin = new System.Windows.Forms.Padding(0);
            this.uxValue.Name = "uxValue";
            this.uxValue.Size = new System.Drawing.Size(250, 21);
            this.uxValue.TabIndex = 6;
            // 
            // uxSeperatorL
            // 
            this.uxSeperatorL.AutoSize = true;
            this.uxSeperatorL.Location = new System.Drawing.Point(10, 186);
            this.uxSeperatorL.Name = "uxSeperatorL";
            this.uxSeperatorL.Size = new System.Drawing.Size(59, 13);
            this.uxSeperatorL.TabIndex = 10;
            this.uxSeperatorL.Text = "Seperator:";
            // 
            // uxSeperator
            // 
            this.uxSeperator.Location = new System.Drawing.Point(110, 183);
            this.uxSeperator.Margin = new System.Windows.Forms.Padding(0);
            this.uxSeperator.Name = "uxSeperator";
            this.uxSeperator.Size = new System.Drawing.Size(23, 21);
            this.uxSeperator.TabIndex = 11;
            // 
            // uxNoUninstall
            // 
            this.uxNoUninstall.AutoSize = true;
            this.uxNoUninstall.Location = new System.Drawing.Point(110, 214);
            this.uxNoUninstall.Name = "uxNoUninstall";
            this.uxNoUninstall.Size = new System.Drawing.Size(217, 17);
            this.uxNoUninstall.TabIndex = 13;
            this.uxNoUninstall.Text = "Do not undo the action on uninstallation";
            this.uxNoUninstall.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Env. Variable:";
            // 
            // uxEnvVariable
            // 
            this.uxEnvVariable.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.uxEnvVariable.Location = new System.Drawing.Point(110, 38);
            this.uxEnvVariable.Margin = new System.Windows.Forms.Padding(0);
            this.uxEnvVariable.Name = "uxEnvVariable";
            this.uxEnvVariable.Size = new System.Drawing.Size(250, 21);
            this.uxEnvVariable.TabIndex = 3;
            // 
            // uxHelpActionRemove
            // 
            this.uxHelpActionRemove.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.uxHelpActionRemove.Location = new System.Drawing.Point(110, 122);
            this.uxHelpActionRemove.Name = "uxHelpActionRemove";
            this.uxHelpActionRemove.Size = new System.Drawing.Size(250, 27);
            this.uxHelpActionRemove.TabIndex = 7;
            this.uxHelpActionRemove.Text = "(Leave value empty to remove the environment variable regardless of its value.)";
            // 
            // uxSettings
            // 
            this.uxSettings.AutoSize = true;
            this.uxSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxSettings.HeaderImage = ShapeResources.Environment32;
            this.uxSettings.Location = new System.Drawing.Point(0, 0);
            this.uxSettings.Name = "uxSettings";
            // 
            // uxSettings.Panel
            // 
            this.uxSettings.Panel.Controls.Add(this.uxType);
            this.uxSettings.Panel.Controls.Add(this.helpButton6);
            this.uxSettings.Panel.Controls.Add(this.helpButton5);
            this.uxSettings.Panel.Controls.Add(this.helpButton4);
            this.uxSettings.Panel.Controls.Add(this.helpButton3);
            this.uxSettings.Panel.Controls.Add(this.helpButton7);
            this.uxSettings.Panel.Controls.Add(this.helpButton2);
            this.uxSettings.Panel.Controls.Add(this.helpButton1);
            this.uxSettings.Panel.Controls.Add(this.label2);
            this.uxSettings.Panel.Controls.Add(this.uxAction);
            this.uxSettings.Panel.Controls.Add(this.uxModType);
            this.uxSettings.Panel.Controls.Add(this.uxHelpActionRemove);
            this.uxSettings.Panel.Controls.Add(this.uxPart);
            this.uxSettings.Panel.Controls.Add(this.uxEnvVariable);
            this.uxSettings.Panel.Controls.Add(this.label5);
            this.uxSettings.Panel.Controls.Add(this.label1);
            this.uxSettings.Panel.Controls.Add(this.uxNoUninstall);
            this.uxSettings.Panel.Controls.Add(this.uxTypeL);
            this.uxSettings.Panel.Controls.Add(this.label3);
            this.uxSettings.Panel.Controls.Add(this.uxValue);
            this.uxSettings.Panel.Controls.Add(this.uxSeperator);
            this.uxSettings.Panel.Controls.Add(this.uxSeperatorL);
            this.uxSettings.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxSettings.Panel.Size = new System.Drawing.Size(398, 237);
            this.uxSettings.Size = new System.Drawing.Size(400, 277);
            this.uxSettings.TabIndex = 2;
            this.uxSettings.Text = "Environment settings";
            // 
            // uxType
            // 
            this.uxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxType.FormattingEnabled = true;
            this.uxType.Items.AddRange(new object[] {
            "User variable",
            "System-wide variable"});
            this.uxType.Location = new System.Drawing.Point(110, 67);
            this.uxType.Name = "uxType";
            this.uxType.Size = new System.Drawing.Size(212, 21);
            this.uxType.TabIndex = 15;
            // 
            // helpButton6
            // 
            this.helpButton6.AssociatedControl = this.uxNoUninstall;
            this.helpButton6.Location = new System.Drawing.Point(368, 208);
            this.helpButton6.Name = "helpButton6";
            this.helpButton6.Size = new System.Drawing.Size(22, 22);
            this.helpButton6.TabIndex = 14;
            // 
            // helpButton5
            // 
            this.helpButton5.AssociatedControl = this.uxSeperator;
            this.helpButton5.Location = new System.Drawing.Point(368, 180);
            this.helpButton5.Name = "helpButton5";
            this.helpButton5.Size = new System.Drawing.Size(22, 22);
            this.helpButton5.TabIndex = 14;
            // 
            // helpButton4
            // 
            this.helpButton4.AssociatedControl = this.uxModType;
            this.helpButton4.Location = new System.Drawing.Point(368, 152);
            this.helpButton4.Name = "helpButton4";
            this.helpButton4.Size = new System.Drawing.Size(22, 22);
            this.helpButton4.TabIndex = 14;
            // 
            // helpButton3
            // 
            this.helpButton3.AssociatedControl = this.uxValue;
            this.helpButton3.Location = new System.Drawing.Point(368, 98);
            this.helpButton3.Name = "helpButton3";
            this.helpButton3.Size = new System.Drawing.Size(22, 22);
            this.helpButton3.TabIndex = 14;
            // 
            // helpButton7
            // 
            this.helpButton7.AssociatedControl = this.uxType;
            this.helpButton7.Location = new System.Drawing.Point(368, 67);
            this.helpButton7.Name = "helpButton7";
            this.helpButton7.Size = new System.Drawing.Size(22, 22);
            this.helpButton7.TabIndex = 14;
            // 
            // helpButton2
            // 
            this.helpButton2.AssociatedControl = this.uxEnvVariable;
            this.helpButton2.Location = new System.Drawing.Point(368, 38);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(22, 22);
            this.helpButton2.TabIndex = 14;
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxAction;
            this.helpButton1.Location = new System.Drawing.Point(368, 7);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 14;
            // 
            // uxTypeL
            // 
            this.uxTypeL.AutoSize = true;
            this.uxTypeL.Location = new System.Drawing.Point(10, 70);
            this.uxTypeL.Name = "uxTypeL";
            this.uxTypeL.Size = new System.Drawing.Size(31, 13);
            this.uxTypeL.TabIndex = 5;
            this.uxTypeL.Text = "Type";
            // 
            // EnvironmentSubSection
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.AutoSize = true;
            this.Controls.Add(this.uxSettings);
            this.Name = "EnvironmentSubSection";
            this.Size = new System.Drawing.Size(400, 434);
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEnvVariable)).EndInit();
            this.uxSettings.Panel.ResumeLayout(false);
            this.uxSettings.Panel.PerformLayout();
            this.uxSettings.ResumeLayout(false);
            this.uxSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        #endregion
    }
}
