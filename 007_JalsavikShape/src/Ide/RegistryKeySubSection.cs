/*
 * Edits one registry key entity: a name box, an OS-upgrade-aware checkbox, and a hosted component
 * settings sub-section whose GUID editing is turned off. _Load copies the entity into the
 * controls. _Save checks the typed name against the parent key's other sub-keys. It then pushes
 * accepted changes through CommandController. ActivateSection and DeactivateSection add and remove
 * the same handlers, so the two calls must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Ide
{
    class RegistryKeySubSection : SubEntitiesSectionBase
    {
        private System.ComponentModel.IContainer components;
        private ShapeTextBox uxKey;
        private System.Windows.Forms.Label uxKeyL;
        private System.Windows.Forms.CheckBox uxVistaUpgradeAware;
        private System.Windows.Forms.Label uxOptionsL;
        protected Jalsavik.Controls.IyPanel uxKeySettingsP;
        private HelpButton uxOSAwareH;
        private HelpButton helpButton8;

        /// <summary>
        /// The base receives the entity and a help path; the controls exist only after
        /// InitializeComponent runs.
        /// </summary>
        public RegistryKeySubSection(RegistryKeyEntity entity, Context context)
            : base(entity, @"/reference/installation/registry", context)
        {
            InitializeComponent();
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // The checkbox is wired to Click as well as Validated, so a toggle reaches
            // _OnValidated without the user first moving focus away.
            uxKey.Validated += _OnValidated;
            uxVistaUpgradeAware.Click += _OnValidated;
            uxVistaUpgradeAware.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            // This must remove exactly the handlers added in ActivateSection; a missed one would
            // be added twice on the next activation and then fire twice.
            uxKey.Validated -= _OnValidated;
            uxVistaUpgradeAware.Click -= _OnValidated;
            uxVistaUpgradeAware.Validated -= _OnValidated;
            
            base.DeactivateSection();
        }

        /// <summary>
        /// Typed view of the base's _editingEntity; the cast throws if the base holds a different
        /// entity type.
        /// </summary>
        RegistryKeyEntity _entity
        {
            get { return (RegistryKeyEntity)_editingEntity; }
        }

        protected override void _Load()
        {
            // A locked entity keeps its name, so the box is disabled rather than validated on
            // save.
            uxKey.Enabled = !_entity.Locked;
            uxKey.Text = _entity.KeyName.Value;

            uxVistaUpgradeAware.Checked = _entity.VistaUpgradeAware.Value;

            _PrepareComponentSubsection();
        }

        /// <summary>
        /// This section has no sub-entity list, so there is nothing to load here.
        /// </summary>
        protected override void _LoadSubEntityList()
        {
        }

        protected override bool _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect)
        {
            // With no list, selecting sub-entities always reports success.
            return true;
        }

        void _PrepareComponentSubsection()
        {
            Log.CI();

            // A single descriptor puts the component settings section at the top (TopIndex0); the
            // lambda runs on the created section and turns off GUID editing.
            var sectionDescriptor = new SubSectionDescriptor(_entity, typeof(ComponentSettingsSection), this, SubSectionDescriptor.SectionDockStyleEnum.TopIndex0);
            sectionDescriptor.AdditionalInitialization += s =>
            {
                var sec = (ComponentSettingsSection)s;
                sec.EnableGuidEdit = false;
            };

            var descriptors = new List<SubSectionDescriptor>();
            descriptors.Add(sectionDescriptor);

            _ChangeSubEntitiesAndSubSection(descriptors);
        }

        protected override void _Save()
        {
            var parentKey = (RegistryKeyEntity)_entity.ParentEntity;
            // The rename is accepted only when the name is free or already belongs to this entity,
            // is non-empty, differs from the current name, and has no backslash. For example,
            // "Sub\\Key" fails the check and the box reverts to the stored name.
            if ((parentKey.GetSubKey(uxKey.Text) == null || parentKey.GetSubKey(uxKey.Text) == _entity) &&
                uxKey.Text.Length > 0 && uxKey.Text != _entity.KeyName.Value &&
                !uxKey.Text.Contains("\\"))
            {
                // The command is queued first, then executed under a localized description built
                // from the new name.
                CommandController.AddCommandToList(new ChangeBoxedValueCommand<string>(_entity.KeyName, uxKey.Text, @"sub:changename", SectionContext));
                CommandController.ExecuteCommandList(
                    (string)new LocString(@"Commands.Registry.Modify.Key", new object[] { uxKey.Text })
                );
            }
            else
                uxKey.Text = _entity.KeyName.Value;
        
            // The flag is saved whether or not the rename was accepted; the checkbox's Name is
            // cast to the Context.
            ChangeBoxedHelper.ChangeBoxed(@"Commands.Registry.Modify.VistaUpgradeAware", _entity.VistaUpgradeAware,
                uxVistaUpgradeAware.Checked, (Context)uxVistaUpgradeAware.Name);
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            bool visible = !_entity.Locked;
            // Locking hides the whole options row: the label, the checkbox and its help button.
            uxVistaUpgradeAware.Visible = uxOptionsL.Visible = uxOSAwareH.Visible = visible;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and the call comes from Dispose()
            // rather than a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxKey = new ShapeTextBox();
            this.uxKeyL = new System.Windows.Forms.Label();
            this.uxVistaUpgradeAware = new System.Windows.Forms.CheckBox();
            this.uxOptionsL = new System.Windows.Forms.Label();
            this.uxKeySettingsP = new Jalsavik.Controls.IyPanel();
            this.uxOSAwareH = new HelpButton();
            this.helpButton8 = new HelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxKey)).BeginInit();
            this.uxKeySettingsP.Panel.SuspendLayout();
            this.uxKeySettingsP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxKey
            // 
            this.uxKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxKey.DetectProperties = true;
            this.uxKey.Location = new System.Drawing.Point(110, 7);
            this.uxKey.Margin = new System.Windows.Forms.Padding(0);
            this.uxKey.Name = "uxKey";
            this.uxKey.Size = new System.Drawing.Size(254, 21);
            this.uxKey.TabIndex = 1;
            // 
            // uxKeyL
            // 
            this.uxKeyL.AutoSize = true;
            this.uxKeyL.Location = new System.Drawing.Point(8, 10);
            this.uxKeyL.Name = "uxKeyL";
            this.uxKeyL.Size = new System.Drawing.Size(58, 13);
            this.uxKeyL.TabIndex = 0;
            this.uxKeyL.Text = "Key name:";
            // 
            // uxVistaUpgradeAware
            // 
            this.uxVistaUpgradeAware.AutoSize = true;
            this.uxVistaUpgradeAware.Location = new System.Drawing.Point(110, 35);
            this.uxVistaUpgradeAware.Name = "uxVistaUpgradeAware";
            this.uxVistaUpgradeAware.Size = new System.Drawing.Size(187, 17);
            this.uxVistaUpgradeAware.TabIndex = 3;
            this.uxVistaUpgradeAware.Text = "Operating system upgrade aware";
            this.uxVistaUpgradeAware.UseVisualStyleBackColor = true;
            // 
            // uxOptionsL
            // 
            this.uxOptionsL.AutoSize = true;
            this.uxOptionsL.Location = new System.Drawing.Point(8, 35);
            this.uxOptionsL.Name = "uxOptionsL";
            this.uxOptionsL.Size = new System.Drawing.Size(48, 13);
            this.uxOptionsL.TabIndex = 2;
            this.uxOptionsL.Text = "Options:";
            // 
            // uxKeySettingsP
            // 
            this.uxKeySettingsP.AutoSize = true;
            this.uxKeySettingsP.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxKeySettingsP.Location = new System.Drawing.Point(0, 0);
            this.uxKeySettingsP.Name = "uxKeySettingsP";
            // 
            // uxKeySettingsP.Panel
            // 
            this.uxKeySettingsP.Panel.Controls.Add(this.uxOSAwareH);
            this.uxKeySettingsP.Panel.Controls.Add(this.helpButton8);
            this.uxKeySettingsP.Panel.Controls.Add(this.uxKey);
            this.uxKeySettingsP.Panel.Controls.Add(this.uxOptionsL);
            this.uxKeySettingsP.Panel.Controls.Add(this.uxKeyL);
            this.uxKeySettingsP.Panel.Controls.Add(this.uxVistaUpgradeAware);
            this.uxKeySettingsP.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxKeySettingsP.Panel.Size = new System.Drawing.Size(398, 58);
            this.uxKeySettingsP.Size = new System.Drawing.Size(400, 81);
            this.uxKeySettingsP.TabIndex = 0;
            this.uxKeySettingsP.Text = "Settings";
            this.uxKeySettingsP.UserCanFoldaway = true;
            // 
            // uxOSAwareH
            // 
            this.uxOSAwareH.AssociatedControl = this.uxVistaUpgradeAware;
            this.uxOSAwareH.Location = new System.Drawing.Point(370, 30);
            this.uxOSAwareH.Name = "uxOSAwareH";
            this.uxOSAwareH.Size = new System.Drawing.Size(22, 22);
            this.uxOSAwareH.TabIndex = 12;
            // 
            // helpButton8
            // 
            this.helpButton8.AssociatedControl = this.uxKey;
            this.helpButton8.Location = new System.Drawing.Point(370, 6);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new System.Drawing.Size(22, 22);
            this.helpButton8.TabIndex = 12;
            // 
            // RegistryKeySubSection
            // 
            this.Controls.Add(this.uxKeySettingsP);
            this.Name = "RegistryKeySubSection";
            this.Size = new System.Drawing.Size(400, 219);
            ((System.ComponentModel.ISupportInitialize)(this.uxKey)).EndInit();
            this.uxKeySettingsP.Panel.ResumeLayout(false);
            this.uxKeySettingsP.Panel.PerformLayout();
            this.uxKeySettingsP.ResumeLayout(false);
            this.uxKeySettingsP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
