/*
 * Edits one registry value entity: its name, its value text, and, for multistrings, the
 * append/prepend/overwrite action. It also hosts a component settings sub-section with GUID
 * editing enabled. _Load picks the regex check and the hint labels from the value's type. _Save
 * renames only when the name is free among the parent key's values, then stores the value, then
 * stores the multistring action. An empty name stands for the default value: it is shown as
 * "(Default)" and cannot be renamed.
 */
using System.Collections.Generic;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Ide
{
    class RegistryValueSubSection : SubEntitiesSectionBase
    {
        private System.ComponentModel.IContainer components;
        private ShapeTextBox uxValueName;
        private System.Windows.Forms.Label uxValueNameL;
        protected Jalsavik.Controls.IyPanel uxValueSettingsP;
        protected ShapeTextBox uxValue;
        protected System.Windows.Forms.Label uxValueL;
        private HelpButton helpButton1;
        private HelpButton helpButton8;
        private System.Windows.Forms.Label uxBinH;
        private System.Windows.Forms.Label uxMultiH;
        private Jalsavik.Controls.ListViewComboBox uxMultiStringType;
        protected System.Windows.Forms.Label uxMultiStringTypeL;

        /// <summary>
        /// Parameterless constructor for design time; _EnsureDesignTime is called before the
        /// controls are built.
        /// </summary>
        public RegistryValueSubSection()
        {
            _EnsureDesignTime();

            InitializeComponent();
        }

        public RegistryValueSubSection(RegistryValueEntity entity, Context context)
            : base(entity, @"/reference/installation/registry", context)
        {
            InitializeComponent();

            // The three items carry action enum tags; SelectItemByTag in _Load and
            // SelectedListViewItemTag in _Save both rely on exactly these tags.
            uxMultiStringType.Items.Clear();
            uxMultiStringType.Items.Add(_LV(@"Append to existing value", WixAET_RegistryValue_Action_Enum.append));
            uxMultiStringType.Items.Add(_LV(@"Prepend to existing value", WixAET_RegistryValue_Action_Enum.prepend));
            uxMultiStringType.Items.Add(_LV(@"Overwrite", WixAET_RegistryValue_Action_Enum.write));
        }


        public override void ActivateSection()
        {
            base.ActivateSection();

            // Only the two text boxes are hooked; the multistring type combo has no handler here,
            // so its choice is stored only when _Save runs for another reason.
            uxValueName.Validated += _OnValidated;
            uxValue.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxValueName.Validated -= _OnValidated;
            uxValue.Validated -= _OnValidated;

            base.DeactivateSection();
        }

        RegistryValueEntity _entity
        {
            get { return (RegistryValueEntity)_editingEntity; }
        }

        protected override void _Load()
        {
            // An empty name marks the default value. Disabling the box makes _Save skip renaming,
            // so the "(Default)" placeholder is never written back as a name.
            if (_entity.ValueName.Value == @"")
            {
                uxValueName.Text = @"(Default)";
                uxValueName.Enabled = false;
            }
            else
            {
                uxValueName.Text = _entity.ValueName.Value;
                uxValueName.Enabled = true;
            }

            // RegexForce is off while the pattern and text are replaced, and is switched back on
            // only after the value has been loaded.
            uxValue.RegexForce = false;

            // All type-specific hints start hidden; the switch then shows just the ones for the
            // current type.
            uxBinH.Hide();
            uxMultiH.Hide();
            uxMultiStringType.Hide();
            uxMultiStringTypeL.Hide();
            switch (_entity.ValueType.Value)
            {
                case RegistryValueEntity.RegValueType.Int:
                    // Digits only: "42" passes, while "-1" and an empty box fail.
                    uxValue.RegexPattern = @"^(\d+)$";
                    break;
                case RegistryValueEntity.RegValueType.Binary:
                    uxBinH.Show();
                    // Empty, or hex digits of either case: "AFFE0122" passes, but "0x1F" fails on
                    // the x.
                    uxValue.RegexPattern = @"^(|[0-9a-fA-F]*)$";
                    break;
                case RegistryValueEntity.RegValueType.String:
                    // Any single-line text is accepted for the string types.
                    uxValue.RegexPattern = @"^(.*)$";
                    break;
                case RegistryValueEntity.RegValueType.MultiString:
                    uxMultiH.Show();
                    uxMultiStringTypeL.Show();
                    uxMultiStringType.Show();
                    uxMultiStringType.SelectItemByTag(_entity.MultiStringAction.Value);
                    uxValue.RegexPattern = @"^(.*)$";
                    break;
                case RegistryValueEntity.RegValueType.ExString:
                    uxValue.RegexPattern = @"^(.*)$";
                    break;
                default:
                    // A RegValueType value without a case stops loading with an exception instead
                    // of leaving the old pattern in place.
                    throw new ProgrammingException(@"Unknown RegValueType");
            }
            uxValue.SetLocBoxed(_entity.Value.Value, _entity.Value, _OnShapeTextBoxDeleteCurrentLanguage);
            uxValue.RegexForce = true;

            _PrepareComponentSubsection(_entity);
        }

        /// <summary>
        /// Virtual so derived sections can supply a different entity. A null entity yields an empty
        /// list, which still replaces the current sub-sections with none.
        /// </summary>
        protected virtual void _PrepareComponentSubsection(EntityBase entity)
        {
            Log.CI();

            var descriptors = new List<SubSectionDescriptor>();

            if (entity != null)
            {
                var sectionDescriptor = new SubSectionDescriptor(entity, typeof(ComponentSettingsSection), this, SubSectionDescriptor.SectionDockStyleEnum.TopIndex0);

                sectionDescriptor.AdditionalInitialization += s =>
                    {
                        var sec = (ComponentSettingsSection)s;
                        sec.EnableGuidEdit = true;
                    };


                descriptors.Add(sectionDescriptor);
            }

            _ChangeSubEntitiesAndSubSection(descriptors);
        }

        protected override void _Save()
        {
            // The default value's disabled name box skips the rename step entirely.
            if (uxValueName.Enabled)
            {
                RegistryKeyEntity parentKey = (RegistryKeyEntity)_entity.ParentEntity;
                // This is the same rule as renaming a key, minus the backslash test. Typing "Path"
                // when a sibling value already owns "Path" makes GetValue return that sibling, so
                // the box reverts.
                if ((parentKey.GetValue(uxValueName.Text) == null || parentKey.GetValue(uxValueName.Text) == _entity) &&
                    uxValueName.Text.Length > 0 && uxValueName.Text != _entity.ValueName.Value)
                {
                    CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_entity.ValueName, uxValueName.Text, @"sub:changename", SectionContext));
                    CommandController.ExecuteCommandList(
                        (string)new LocString(@"Commands.Registry.Modify.ValueName", new object[] { uxValueName.Text })
                    );
                }
                else
                    uxValueName.Text = _entity.ValueName.Value;
            }

            // The value is stored whether or not the rename was accepted.
            ChangeBoxedHelper.ChangeBoxed(@"Commands.Registry.Modify.Value", _entity.Value, uxValue.Text, SectionContext);

            // The action is saved only for multistrings; the cast assumes one of the three tagged
            // items is selected.
            if (_entity.ValueType.Value == RegistryValueEntity.RegValueType.MultiString)
                ChangeBoxedHelper.ChangeBoxed(@"Commands.Registry.Modify.MultistringType", _entity.MultiStringAction, (WixAET_RegistryValue_Action_Enum)uxMultiStringType.SelectedListViewItemTag, SectionContext);
        }

        protected override void _LoadSubEntityList()
        {
        }

        protected override bool _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect)
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal was requested
            // explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxValueSettingsP = new Jalsavik.Controls.IyPanel();
            this.uxMultiStringType = new Jalsavik.Controls.ListViewComboBox();
            this.uxMultiH = new System.Windows.Forms.Label();
            this.uxBinH = new System.Windows.Forms.Label();
            this.helpButton1 = new HelpButton();
            this.uxValue = new ShapeTextBox();
            this.helpButton8 = new HelpButton();
            this.uxValueName = new ShapeTextBox();
            this.uxMultiStringTypeL = new System.Windows.Forms.Label();
            this.uxValueL = new System.Windows.Forms.Label();
            this.uxValueNameL = new System.Windows.Forms.Label();
            this.uxValueSettingsP.Panel.SuspendLayout();
            this.uxValueSettingsP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueName)).BeginInit();
            this.SuspendLayout();
            // 
            // uxValueSettingsP
            // 
            this.uxValueSettingsP.AutoSize = true;
            this.uxValueSettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxValueSettingsP.Location = new System.Drawing.Point(0, 0);
            this.uxValueSettingsP.Name = "uxValueSettingsP";
            // 
            // uxValueSettingsP.Panel
            // 
            this.uxValueSettingsP.Panel.Controls.Add(this.uxMultiStringType);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxMultiH);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxBinH);
            this.uxValueSettingsP.Panel.Controls.Add(this.helpButton1);
            this.uxValueSettingsP.Panel.Controls.Add(this.helpButton8);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxValue);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxMultiStringTypeL);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxValueL);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxValueName);
            this.uxValueSettingsP.Panel.Controls.Add(this.uxValueNameL);
            this.uxValueSettingsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxValueSettingsP.Panel.Size = new System.Drawing.Size(398, 133);
            this.uxValueSettingsP.Size = new System.Drawing.Size(400, 156);
            this.uxValueSettingsP.TabIndex = 0;
            this.uxValueSettingsP.Text = "Settings";
            this.uxValueSettingsP.UserCanFoldaway = true;
            // 
            // uxMultiStringType
            // 
            this.uxMultiStringType.DropDownHeight = 1;
            this.uxMultiStringType.FormattingEnabled = true;
            this.uxMultiStringType.IntegralHeight = false;
            this.uxMultiStringType.Location = new System.Drawing.Point(76, 70);
            this.uxMultiStringType.Name = "uxMultiStringType";
            this.uxMultiStringType.Size = new System.Drawing.Size(167, 22);
            this.uxMultiStringType.TabIndex = 14;
            // 
            // uxMultiH
            // 
            this.uxMultiH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMultiH.Location = new System.Drawing.Point(73, 100);
            this.uxMultiH.Name = "uxMultiH";
            this.uxMultiH.Size = new System.Drawing.Size(292, 30);
            this.uxMultiH.TabIndex = 13;
            this.uxMultiH.Text = "Multistring values are interpreted as an array of strings. Separate each string with a \"|\" character (e.g. \"a1|b2|c3\")";
            // 
            // uxBinH
            // 
            this.uxBinH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxBinH.Location = new System.Drawing.Point(73, 70);
            this.uxBinH.Name = "uxBinH";
            this.uxBinH.Size = new System.Drawing.Size(292, 30);
            this.uxBinH.TabIndex = 13;
            this.uxBinH.Text = "Binary values must be entered as hexadecimal values (e.g.  AFFE0122)";
            // 
            // helpButton1
            // 
            this.helpButton1.AssociatedControl = this.uxValue;
            this.helpButton1.Location = new System.Drawing.Point(368, 40);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(22, 22);
            this.helpButton1.TabIndex = 12;
            // 
            // uxValue
            // 
            this.uxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxValue.DetectProperties = true;
            this.uxValue.Location = new System.Drawing.Point(76, 40);
            this.uxValue.Margin = new System.Windows.Forms.Padding(0);
            this.uxValue.Name = "uxValue";
            this.uxValue.RegexUse = true;
            this.uxValue.Size = new System.Drawing.Size(285, 21);
            this.uxValue.TabIndex = 3;
            // 
            // helpButton8
            // 
            this.helpButton8.AssociatedControl = this.uxValueName;
            this.helpButton8.Location = new System.Drawing.Point(368, 8);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new System.Drawing.Size(22, 22);
            this.helpButton8.TabIndex = 12;
            // 
            // uxValueName
            // 
            this.uxValueName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxValueName.DetectProperties = true;
            this.uxValueName.Location = new System.Drawing.Point(76, 8);
            this.uxValueName.Margin = new System.Windows.Forms.Padding(0);
            this.uxValueName.Name = "uxValueName";
            this.uxValueName.Size = new System.Drawing.Size(285, 21);
            this.uxValueName.TabIndex = 1;
            // 
            // uxMultiStringTypeL
            // 
            this.uxMultiStringTypeL.AutoSize = true;
            this.uxMultiStringTypeL.Location = new System.Drawing.Point(10, 73);
            this.uxMultiStringTypeL.Name = "uxMultiStringTypeL";
            this.uxMultiStringTypeL.Size = new System.Drawing.Size(35, 13);
            this.uxMultiStringTypeL.TabIndex = 2;
            this.uxMultiStringTypeL.Text = "Type:";
            // 
            // uxValueL
            // 
            this.uxValueL.AutoSize = true;
            this.uxValueL.Location = new System.Drawing.Point(10, 43);
            this.uxValueL.Name = "uxValueL";
            this.uxValueL.Size = new System.Drawing.Size(37, 13);
            this.uxValueL.TabIndex = 2;
            this.uxValueL.Text = "Value:";
            // 
            // uxValueNameL
            // 
            this.uxValueNameL.AutoSize = true;
            this.uxValueNameL.Location = new System.Drawing.Point(10, 11);
            this.uxValueNameL.Name = "uxValueNameL";
            this.uxValueNameL.Size = new System.Drawing.Size(38, 13);
            this.uxValueNameL.TabIndex = 0;
            this.uxValueNameL.Text = "Name:";
            // 
            // RegistryValueSubSection
            // 
            this.AutoSize = true;
            this.Controls.Add(this.uxValueSettingsP);
            this.Name = "RegistryValueSubSection";
            this.Size = new System.Drawing.Size(400, 282);
            this.uxValueSettingsP.Panel.ResumeLayout(false);
            this.uxValueSettingsP.Panel.PerformLayout();
            this.uxValueSettingsP.ResumeLayout(false);
            this.uxValueSettingsP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
