/*
 * Provides the settings panel for a checkbox or push button on an installer dialog that offers to
 * run an application after setup. The control's Id, upper-cased, names a group of linked project
 * entities: a "_CHECKED" property, an "_APPFILE" property, an "_CA" executable custom action, a
 * show-condition on the control, and SetProperty and DoAction events on the dialog's Next button.
 * _Load fills the inputs from those entities, and _SetEntityDependantControlStates shows the
 * inputs only when _IsAssociatedDataOk finds the whole group. Otherwise it shows only the Reset
 * link, whose handler rebuilds the group through _ResetAssociatedData. _Save turns input changes
 * into queued commands and runs them as one command list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Ide.UI;

namespace Jalsavik.Shape.Ide
{
    class UISettingsShellExecute : UISettingsBase
    {
        private IContainer components;

        /// <summary>
        /// InitializeComponent must run first because it creates uxTargetFile, which Init then
        /// binds to this panel.
        /// </summary>
        public UISettingsShellExecute(Jalsavik.Shape.Project.UIControlEntity ctrl, Context c)
            : base(ctrl, c)
        {
            InitializeComponent();
            uxTargetFile.Init(this);
        }

        /// <summary>
        /// While the section is active, edits to the text, the check box, the chosen file and the
        /// arguments all route to the inherited _OnValidated handler.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();
            uxText.Validated += _OnValidated;
            uxEnable.Click += _OnValidated;
            uxTargetFile.SelectedFileHasChanged += _OnValidated;
            uxArgs.Validated += _OnValidated;
        }

        /// <summary>
        /// Detaches the same four handlers that ActivateSection attached, then lets the base class
        /// deactivate last, mirroring the activation order.
        /// </summary>
        public override void DeactivateSection()
        {
            uxText.Validated -= _OnValidated;
            uxEnable.Click -= _OnValidated;
            uxTargetFile.SelectedFileHasChanged -= _OnValidated;
            uxArgs.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        /// <summary>
        /// Hides the inherited member and casts the edited entity, so every lookup below assumes
        /// the edited entity is a UIControlEntity.
        /// </summary>
        public new UIControlEntity _entity { get { return (UIControlEntity)_editingEntity; } }

        private ExeCustomActionEntity _CustomAction
        {
            get
            {
                return _entity.ProjectData.CustomActions.GetSubEntityById(_customActionID) as ExeCustomActionEntity;
            }
        }

        /// <summary>
        /// For a control with Id "chk1", this gives "CHK1_CA"; the two property IDs below follow
        /// the same scheme with "_CHECKED" and "_APPFILE".
        /// </summary>
        private string _customActionID { get { return _entity.Id.ToUpper() + "_CA"; } }
        
        private PropertyEntity _propertyChecked
        {
            get
            {
                return _entity.ProjectData.Properties.GetSubEntityById(_propertyCheckedID);
            }
        }

        private PropertyEntity _propertyAppFile
        {
            get
            {
                return _entity.ProjectData.Properties.GetSubEntityById(_propertyAppFileID);
            }
        }

        private string _propertyCheckedID { get { return _entity.Id.ToUpper() + "_CHECKED"; } }
        private string _propertyAppFileID { get { return _entity.Id.ToUpper() + "_APPFILE"; } }

        /// <summary>
        /// Returns the first condition on the control whose action is show, or null when the
        /// control has none.
        /// </summary>
        private UIControlCondition _checkBoxCondition
        {
            get
            {
                foreach (var item in _entity.Condition)
                {
                    if (item.Action.Value==WixBase.WixAET_Condition_Action_Enum.show)
                        return item;
                }
                return null;
            }
        }

        /// <summary>
        /// Finds the Next button's DoAction that runs this panel's custom action, and returns null
        /// when the checked property is missing. A push button accepts any such event. Any other
        /// control type also requires the condition to start, ignoring case, with "NOT Installed
        /// AND &lt;checked property name&gt; = "ExecuteFile"", the same text that
        /// _ResetAssociatedData writes.
        /// </summary>
        private UIControlPublish _nextBtnPublishDoAction
        {
            get
            {
                if (_nextBtn != null)
                    foreach (var item in _nextBtn.Publish)
                    {
                        if (item.Event.Value == UIControlEntity.EventType.DoAction && item.Argument.Value==_CustomAction && _propertyChecked != null)
                        {
                            if (_entity.Type == UIControlTypesEnum.PushButton || item.Condition.Value.ToLower().StartsWith(("NOT Installed AND " + _propertyChecked.MSIPropertyName.Value + " = \"ExecuteFile\"").ToLower()))
                                return item;
                        }
                    }
                return null;
            }
        }

        /// <summary>
        /// Finds the Next button's SetProperty event whose argument is the "_APPFILE" property;
        /// _Load and _Save keep the chosen file in its PropertyValue.
        /// </summary>
        private UIControlPublish _nextBtnPublishSetProperty
        {
            get
            {
                if (_nextBtn != null)
                    foreach (var item in _nextBtn.Publish)
                    {
                        if (item.Event.Value == UIControlEntity.EventType.SetProperty && item.Argument.Value == _propertyAppFile)
                            return item;
                    }
                return null;
            }
        }

        /// <summary>
        /// A push button serves as its own Next button. For any other control, the lookup tries the
        /// parent dialog's control with Id "Next". Failing that, it takes the first push button
        /// that publishes iyShowNextDialog, then NewDialog, then EndDialog. It returns null if none
        /// matches.
        /// </summary>
        private UIControlEntity _nextBtn
        {
            get
            {
                if (_entity.Type == UIControlTypesEnum.PushButton)
                {
                    return _entity;
                }

                var btn = ((UIDialogEntity)_entity.ParentEntity).GetControlById("Next");
                if (btn != null)
                    return btn;

                var dlg = (UIDialogEntity)_entity.ParentEntity;
                return
                    this._GetFirstControlWithPubEvent(dlg, UIControlTypesEnum.PushButton, UIControlEntity.EventType.iyShowNextDialog) ??
                    this._GetFirstControlWithPubEvent(dlg, UIControlTypesEnum.PushButton, UIControlEntity.EventType.NewDialog) ??
                    this._GetFirstControlWithPubEvent(dlg, UIControlTypesEnum.PushButton, UIControlEntity.EventType.EndDialog);
            }
        }

        /// <summary>
        /// Scans the dialog's controls in order and returns the first one of the given type that
        /// has at least one publish event of the given kind.
        /// </summary>
        private UIControlEntity _GetFirstControlWithPubEvent(UIDialogEntity dlg, UIControlTypesEnum ctrlType, UIControlEntity.EventType eve)
        {
            foreach (var item in dlg.Controls)
            {
                if (item.Type == ctrlType)
                    foreach (var pub in item.Publish)
                    {
                        if (pub.Event.Value == eve)
                            return item;
                    }
            }
            return null;
        }

        /// <summary>The installed file's reference [#&lt;file id&gt;], or null for anything else.</summary>
        private static string _FileReference(EntityBase entity)
        {
            // For example, a file entity whose WixFileId is "F1" yields "[#F1]".
            return entity is FileEntityBase ? "[#" + ((FileEntityBase)entity).WixFileId + "]" : null;
        }

        /// <summary>
        /// The stored value is first shown as plain text, so a typed value that matches no file
        /// entry stays visible as typed.
        /// </summary>
        protected override void _Load()
        {
            base._Load();
            uxEnable.Checked = _entity.Visible;
            uxText.Text = (string)_entity.Text;
            if (_nextBtnPublishSetProperty != null)
            {
                uxTargetFile.Text = _nextBtnPublishSetProperty.PropertyValue.Value;
                // A chosen file is stored as its reference: its entry is chosen again.
                foreach (TargetFolderComboBox.Entry entry in uxTargetFile.Items)
                    if (_FileReference(entry.Entity) == _nextBtnPublishSetProperty.PropertyValue.Value)
                    {
                        uxTargetFile.SelectedFile = entry.Entity;
                        break;
                    }
            }
            // The custom action's Target holds the command-line arguments shown in uxArgs.
            if (_CustomAction != null)
            {
                uxArgs.Text = _CustomAction.Target.Value;
            }
        }

        /// <summary>
        /// When the linked data is incomplete, only the Reset link is shown. The inputs stay
        /// visible but disabled while the control itself is hidden.
        /// </summary>
        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            bool dataok = _IsAssociatedDataOk();
            Log.Debug("Associated data for control {0} is ok? {1}", _entity.Id, dataok);
            uxReset.Visible = !dataok;
            uxEnable.Visible = dataok;
            uxText.Visible = dataok;
            uxTextL.Visible = dataok;
            uxArgs.Visible = dataok;
            uxArgsL.Visible = dataok;
            uxTargetFile.Visible = dataok;
            uxTargetFileL.Visible = dataok;
            uxText.Enabled = _entity.Visible;
            uxTargetFile.Enabled = _entity.Visible;
            uxArgs.Enabled = _entity.Visible;
        }

        /// <summary>
        /// Only values that differ from the entities are queued, and all queued commands run
        /// together at the end under one localized name.
        /// </summary>
        protected override void _Save()
        {
            base._Save();
            var attr = new Dictionary<string, object>();
            // Toggling visibility also updates the show-condition text, setting "Installed" when
            // shown and empty when hidden. It updates the checked property's default too, so a
            // shown option starts with "ExecuteFile" and a hidden one starts empty.
            if (this._entity.Visible != uxEnable.Checked)
            {
                attr.Add("Visible", uxEnable.Checked);
                if (uxEnable.Checked)
                {
                    CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_checkBoxCondition.Condition, "Installed", "change condition of checkbox"));
                }
                else
                {
                    CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_checkBoxCondition.Condition, "", "change condition of checkbox"));
                }
                string initvalue = (uxEnable.Checked) ? ("ExecuteFile") : ("");
                if (_propertyChecked.DefaultValue.Value != initvalue)
                {
                    CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_propertyChecked.DefaultValue, initvalue, "change initalvalue of propertychecked"));
                }
            }
            if ((string)_entity.Text != uxText.Text)
                attr.Add("Text", uxText.Text);
            if (attr.Count>0)
                CommandController.AddCommandToList(new ChangeUIControlAttributesCommand(this._entity, attr, new LocString("Commands.UI.Modify.Attribute", this.uxText.Text), SectionContext));

            // The file chosen in the combo box is stored as the value of the Next button's
            // SetProperty event, not on the custom action: the installed file's reference [#<file id>].
            string targetFile = _FileReference(uxTargetFile.SelectedFile) ?? uxTargetFile.Text;
            // If the Next button has no SetProperty event, the chosen file is not saved.
            if (_nextBtnPublishSetProperty!=null && _nextBtnPublishSetProperty.PropertyValue.Value != targetFile)
            {
                CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_nextBtnPublishSetProperty.PropertyValue, targetFile, "change target file in property"));
            }

            if (_CustomAction != null && _CustomAction.Target.Value != uxArgs.Text)
            {
                CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_CustomAction.Target, uxArgs.Text, "change cmd line args in ca"));
            }

            CommandController.ExecuteCommandList(new LocString("Commands.UI.Modify.ShellExecute", _entity.Id));
        }

        /// <summary>
        /// Every one of the six linked entities must exist. A checkbox must additionally be bound
        /// to the "_CHECKED" property and set it to "ExecuteFile" when checked, because that is the
        /// value the DoAction condition tests.
        /// </summary>
        private bool _IsAssociatedDataOk()
        {
            Log.CI();
            if (_propertyChecked == null || _checkBoxCondition == null || _CustomAction == null || _nextBtnPublishDoAction == null || _propertyAppFile == null || _nextBtnPublishSetProperty == null)
                return false;
            

            if (_entity.Type == UIControlTypesEnum.CheckBox)
            {
                if (_entity.Property.Value == null || _entity.Property.Value != _propertyChecked)
                    return false;
                if (_entity.CheckedPropertyValue.Value != "ExecuteFile")
                    return false;
            }
            
            return true;
        }

        /// <summary>
        /// Creates only the missing parts of the group and queues them as commands run under one
        /// name at the end. The order matters: the "_APPFILE" property exists before the custom
        /// action reads its path from it. The Next button exists before events are added to it. The
        /// locals hold newly created entities so later steps link to them instead of reading the
        /// getters again.
        /// </summary>
        private void _ResetAssociatedData()
        {
            Log.CI();
            if (_entity.Type == UIControlTypesEnum.CheckBox)
            {
                if (_entity.CheckedPropertyValue.Value != "ExecuteFile")
                {
                    CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_entity.CheckedPropertyValue, "ExecuteFile", "Change CheckedPropertyValue", SectionContext));
                }
            }
            var checkedProp = _propertyChecked;
            if (checkedProp == null)
            {
                // A new checked property starts as "ExecuteFile" only when the control is visible,
                // matching what _Save sets when the option is enabled.
                checkedProp = new PropertyEntity(SerializationContext.Empty, _entity.ProjectData.Properties, _propertyCheckedID);
                checkedProp.ListSectionvisiblity = EntityBase.ListSectionvisiblityEnum.Advanced;

                if (_entity.Visible)
                    checkedProp.DefaultValue.SetValue("ExecuteFile");

                CommandController.AddCommandToList(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(checkedProp, _entity.ProjectData.Properties, "Add Property with checkbox checked value", SectionContext));
            }

            if (_checkBoxCondition == null)
            {
                var checkBoxCondition = new UIControlCondition(SerializationContext.Empty, this._entity, WixBase.WixAET_Condition_Action_Enum.show);
                CommandController.AddCommandToList(new AddSubEntityCommand<UIControlEntity, UIControlCondition>(checkBoxCondition, this._entity, "Add Show-Condition to Checkbox", SectionContext));
            }
            
            if (_entity.Type == UIControlTypesEnum.CheckBox && _entity.Property.Value != checkedProp)
            {
                CommandController.AddCommandToList(new ChangeBoxedValueCommand<PropertyEntity>(_entity.Property, checkedProp, "Change checkbox use property", this.SectionContext));
            }

            var appfileProp = _propertyAppFile;
            if (appfileProp == null)
            {
                appfileProp = new PropertyEntity(SerializationContext.Empty, _entity.ProjectData.Properties, _propertyAppFileID);
                appfileProp.ListSectionvisiblity = EntityBase.ListSectionvisiblityEnum.Advanced;

                CommandController.AddCommandToList(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(appfileProp, _entity.ProjectData.Properties, "Add APPFILE property", SectionContext));
            }

            var customAction = _CustomAction;
            if (customAction == null)
            {
                // The action runs impersonated with a checked return, and takes the program to
                // start from the value of the "_APPFILE" property.
                customAction = new ExeCustomActionEntity(SerializationContext.Empty, _entity.ProjectData.CustomActions, _customActionID);
                customAction.ListSectionvisiblity = EntityBase.ListSectionvisiblityEnum.Advanced;
                customAction.Impersonate.SetValue(true);
                customAction.ReturnType.SetValue(WixBase.WixAET_CustomAction_Return_Enum.check);
                customAction.SourceType.SetValue(ExecuteCustomActionEntity.SourceTypes.PropertyValue);

                customAction.SourceFromPropertyValue.SetValue(appfileProp);
                CommandController.AddCommandToList(new AddSubEntityCommand<CustomActionsEntity, ExeCustomActionEntity>(customAction, _entity.ProjectData.CustomActions, "Add CA", SectionContext));
            }

            var dialog = (UIDialogEntity)_entity.ParentEntity;
            var nextBtn = _nextBtn;
            if (nextBtn == null)
            {
                // A missing button is created as a push button with Id "Next", the first Id the
                // _nextBtn lookup tries.
                nextBtn = new UIControlEntity(SerializationContext.Empty, dialog, UIControlTypesEnum.PushButton);
                nextBtn.SetAttributeDirectly("Id", "Next");
                CommandController.AddCommandToList(new CreateUIControlCommand(UIControlTypesEnum.PushButton,
                    dialog, nextBtn, SectionContext.NewSubContext("CreateNewControl")));
            }

            if (_nextBtnPublishSetProperty == null)
            {
                var setProperty = new UIControlPublish(SerializationContext.Empty, nextBtn, UIControlEntity.EventType.SetProperty);
                setProperty.Argument.SetValue(appfileProp);
                CommandController.AddCommandToList(new AddSubEntityCommand<UIControlEntity, UIControlPublish>(setProperty, nextBtn, "Add SetProperty to NextBtn", SectionContext));
            }

            if (_nextBtnPublishDoAction == null)
            {
                var doAction = new UIControlPublish(SerializationContext.Empty, nextBtn, UIControlEntity.EventType.DoAction);
                doAction.Argument.SetValue(customAction);
                // The action runs only when the product is not yet installed and the checkbox has
                // set the checked property to "ExecuteFile".
                doAction.Condition.SetValue("NOT Installed AND " + checkedProp.MSIPropertyName.Value + " = \"ExecuteFile\"");
                CommandController.AddCommandToList(new AddSubEntityCommand<UIControlEntity, UIControlPublish>(doAction, nextBtn, "Add DoAction to NextBtn", this.SectionContext));
            }

            CommandController.ExecuteCommandList(new LocString("Commands.UI.Modify.ShellExecuteReset", this._entity.Id));
        }

        #region Control Events

        /// <summary>
        /// After a reset, the group must pass the same check that decides which inputs are shown;
        /// otherwise the handler throws a ProgrammingException.
        /// </summary>
        private void uxReset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this._ResetAssociatedData();
            if (!this._IsAssociatedDataOk())
                throw new ProgrammingException("Associated data wasnt resetted successfully.");
        }

        #endregion Control Events

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose and only if it exists,
            // then lets the base class dispose its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxTextL = new System.Windows.Forms.Label();
            this.uxEnable = new System.Windows.Forms.CheckBox();
            this.uxReset = new System.Windows.Forms.LinkLabel();
            this.uxText = new global::Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxTargetFileL = new System.Windows.Forms.Label();
            this.uxArgs = new global::Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxArgsL = new System.Windows.Forms.Label();
            this.uxTargetFile = new global::Jalsavik.Shape.Ide.TargetFileComboBox();
            this.uxSettingsP.Panel.SuspendLayout();
            this.uxSettingsP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxArgs)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSettingsP.Panel
            // 
            this.uxSettingsP.Panel.Controls.Add(this.uxArgs);
            this.uxSettingsP.Panel.Controls.Add(this.uxArgsL);
            this.uxSettingsP.Panel.Controls.Add(this.uxText);
            this.uxSettingsP.Panel.Controls.Add(this.uxReset);
            this.uxSettingsP.Panel.Controls.Add(this.uxTargetFileL);
            this.uxSettingsP.Panel.Controls.Add(this.uxTextL);
            this.uxSettingsP.Panel.Controls.Add(this.uxEnable);
            this.uxSettingsP.Panel.Controls.Add(this.uxTargetFile);
            this.uxSettingsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxSettingsP.Panel.Size = new System.Drawing.Size(298, 163);
            this.uxSettingsP.Size = new System.Drawing.Size(300, 186);
            // 
            // uxTextL
            // 
            this.uxTextL.AutoSize = true;
            this.uxTextL.Location = new System.Drawing.Point(27, 35);
            this.uxTextL.Name = "uxTextL";
            this.uxTextL.Size = new System.Drawing.Size(82, 13);
            this.uxTextL.TabIndex = 2;
            this.uxTextL.Text = "Text to display:";
            // 
            // uxEnable
            // 
            this.uxEnable.AutoSize = true;
            this.uxEnable.Location = new System.Drawing.Point(10, 9);
            this.uxEnable.Name = "uxEnable";
            this.uxEnable.Size = new System.Drawing.Size(186, 17);
            this.uxEnable.TabIndex = 1;
            this.uxEnable.Text = "Show option to run an application";
            this.uxEnable.UseVisualStyleBackColor = true;
            // 
            // uxReset
            // 
            this.uxReset.AutoSize = true;
            this.uxReset.Location = new System.Drawing.Point(10, 10);
            this.uxReset.Name = "uxReset";
            this.uxReset.Size = new System.Drawing.Size(35, 13);
            this.uxReset.TabIndex = 0;
            this.uxReset.TabStop = true;
            this.uxReset.Text = "Reset";
            this.uxReset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxReset_LinkClicked);
            // 
            // uxText
            // 
            this.uxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxText.DetectProperties = true;
            this.uxText.Location = new System.Drawing.Point(30, 49);
            this.uxText.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.uxText.Name = "uxText";
            this.uxText.Size = new System.Drawing.Size(260, 22);
            this.uxText.TabIndex = 3;
            // 
            // uxTargetFileL
            // 
            this.uxTargetFileL.AutoSize = true;
            this.uxTargetFileL.Location = new System.Drawing.Point(27, 78);
            this.uxTargetFileL.Name = "uxTargetFileL";
            this.uxTargetFileL.Size = new System.Drawing.Size(78, 13);
            this.uxTargetFileL.TabIndex = 2;
            this.uxTargetFileL.Text = "EXE file to run:";
            // 
            // uxArgs
            // 
            this.uxArgs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxArgs.DetectProperties = true;
            this.uxArgs.Location = new System.Drawing.Point(30, 138);
            this.uxArgs.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.uxArgs.Name = "uxArgs";
            this.uxArgs.Size = new System.Drawing.Size(260, 22);
            this.uxArgs.TabIndex = 5;
            // 
            // uxArgsL
            // 
            this.uxArgsL.AutoSize = true;
            this.uxArgsL.Location = new System.Drawing.Point(27, 122);
            this.uxArgsL.Name = "uxArgsL";
            this.uxArgsL.Size = new System.Drawing.Size(135, 13);
            this.uxArgsL.TabIndex = 4;
            this.uxArgsL.Text = "Command line parameters:";
            // 
            // uxTargetFile
            // 
            this.uxTargetFile.AllowFolderSelection = false;
            this.uxTargetFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxTargetFile.DropDownHeight = 1;
            this.uxTargetFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.uxTargetFile.FormattingEnabled = true;
            this.uxTargetFile.IntegralHeight = false;
            this.uxTargetFile.Location = new System.Drawing.Point(30, 95);
            this.uxTargetFile.Name = "uxTargetFile";
            this.uxTargetFile.SelectedFile = null;
            this.uxTargetFile.Size = new System.Drawing.Size(260, 22);
            this.uxTargetFile.TabIndex = 6;
            // 
            // UISettingsShellExecute
            // 
            this.AutoSize = true;
            this.Name = "UISettingsShellExecute";
            this.uxSettingsP.Panel.ResumeLayout(false);
            this.uxSettingsP.Panel.PerformLayout();
            this.uxSettingsP.ResumeLayout(false);
            this.uxSettingsP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxArgs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Controls
        /// <summary>
        /// Created in InitializeComponent; uxReset and the input controls take turns being visible,
        /// depending on whether the linked data is complete.
        /// </summary>
        private ShapeTextBox uxText;
        private System.Windows.Forms.LinkLabel uxReset;
        private System.Windows.Forms.CheckBox uxEnable;
        private System.Windows.Forms.Label uxTextL;
        private System.Windows.Forms.Label uxTargetFileL;
        private ShapeTextBox uxArgs;
        private System.Windows.Forms.Label uxArgsL;
        private TargetFileComboBox uxTargetFile;
        #endregion
    }
}
