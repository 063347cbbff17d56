/*
 * Builds a scrolling editor for one InstallServiceEntity: a panel of labelled rows for the service
 * fields, plus a ComponentSettingsSection for the same entity. _Load copies the entity's values
 * into the controls. _Save passes each control's value to ChangeBoxedHelper.ChangeBoxed, each
 * under its own command key and a sub-context named after the control. ActivateSection hooks the
 * controls' commit events to _OnValidated and DeactivateSection unhooks them, so those handlers
 * fire only between the two calls. Activation, deactivation and ChangeEntity are all forwarded to
 * the inner component settings section.
 */
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Edits a service that the setup installs (WiX ServiceInstall): the service file, names, account, start and error handling; the component settings below.</summary>
    internal class InstallServiceSubsection : EntitySectionBase
    {
        /// <summary>
        /// The panel holding all service rows; it is added to Controls before the component
        /// settings section.
        /// </summary>
        private IyPanel uxServiceP;
        /// <summary>
        /// Display name and description are bound in _Load as localized values; the other text
        /// boxes hold plain text.
        /// </summary>
        private ShapeTextBox uxServiceName, uxDisplayName, uxDescription, uxArguments, uxAccount, uxPassword, uxLoadOrderGroup;
        private TargetFileComboBox uxFile;
        /// <summary>
        /// Filled by SectionRows.EnumCombo from the WiX ServiceInstall enum types; _Save casts
        /// SelectedItem back to those same types.
        /// </summary>
        private ComboBox uxStart, uxType, uxErrorCtrl;
        private CheckBox uxVital, uxInteractive;
        private ComponentSettingsSection uxCompSettings;

        public InstallServiceSubsection(InstallServiceEntity entity, Context context)
            : base(entity, "/reference/advanced/services", context)
        {
            SuspendLayout();
            uxServiceP = SectionRows.Panel("uxServiceP", "Install service", ShapeResources.ServiceAdd24);
            // y is the top of the next row: each SectionRows.Add returns the position below the
            // row it placed, and Fit then sizes the panel from the final y.
            int y = 8;
            y = SectionRows.Add(uxServiceP, y, "Service file:", uxFile = new TargetFileComboBox { AllowFolderSelection = false }, "uxFile");
            // The pattern matches only a non-empty single line of text.
            y = SectionRows.Add(uxServiceP, y, "Service name:", uxServiceName = new ShapeTextBox { RegexPattern = "^(.+)$", RegexUse = true, RegexForce = true }, "uxServiceName");
            y = SectionRows.Add(uxServiceP, y, "Display name:", uxDisplayName = new ShapeTextBox(), "uxDisplayName");
            y = SectionRows.Add(uxServiceP, y, "Description:", uxDescription = new ShapeTextBox(), "uxDescription");
            y = SectionRows.Add(uxServiceP, y, "Arguments:", uxArguments = new ShapeTextBox(), "uxArguments");
            y = SectionRows.Add(uxServiceP, y, "Account:", uxAccount = new ShapeTextBox(), "uxAccount");
            y = SectionRows.Add(uxServiceP, y, "Password:", uxPassword = new ShapeTextBox(), "uxPassword");
            y = SectionRows.Add(uxServiceP, y, "Start:", uxStart = SectionRows.EnumCombo(typeof(WixAET_ServiceInstall_Start_Enum)), "uxStart");
            y = SectionRows.Add(uxServiceP, y, "Service type:", uxType = SectionRows.EnumCombo(typeof(WixAET_ServiceInstall_Type_Enum)), "uxType");
            y = SectionRows.Add(uxServiceP, y, "Error control:", uxErrorCtrl = SectionRows.EnumCombo(typeof(WixAET_ServiceInstall_ErrorControl_Enum)), "uxErrorCtrl");
            y = SectionRows.Add(uxServiceP, y, "Load order group:", uxLoadOrderGroup = new ShapeTextBox(), "uxLoadOrderGroup");
            // The two check boxes are passed no label text; their caption is their own Text.
            y = SectionRows.Add(uxServiceP, y, null, uxVital = new CheckBox { Text = "Vital (the installation fails when the service can not be installed)" }, "uxVital");
            y = SectionRows.Add(uxServiceP, y, null, uxInteractive = new CheckBox { Text = "Interacts with the desktop" }, "uxInteractive");
            SectionRows.Fit(uxServiceP, y);
            Controls.Add(uxServiceP);
            uxCompSettings = new ComponentSettingsSection(entity, context);
            Controls.Add(uxCompSettings);
            // Index 0 puts the component settings first in the child order, in front of the
            // service panel in the z-order.
            Controls.SetChildIndex(uxCompSettings, 0);
            AutoScroll = true;
            // Passing false ends the suspended layout without forcing a layout pass now.
            ResumeLayout(false);
            // Called last, once the combo box sits inside this section's control tree.
            uxFile.Init(this);
        }

        /// <summary>
        /// Typed view of the base's _editingEntity; the cast throws InvalidCastException if the
        /// edited entity is of another type.
        /// </summary>
        private InstallServiceEntity _entity
        {
            get { return (InstallServiceEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Text boxes report on Validated, after focus leaves and validation passes. Combo
            // boxes use SelectionChangeCommitted, which fires for user selections but not for the
            // SelectedItem assignments in _Load. Check boxes use Click.
            foreach (Control c in new Control[] { uxServiceName, uxDisplayName, uxDescription, uxArguments, uxAccount, uxPassword, uxLoadOrderGroup })
                c.Validated += _OnValidated;
            uxFile.SelectedFileHasChanged += _OnValidated;
            uxStart.SelectionChangeCommitted += _OnValidated;
            uxType.SelectionChangeCommitted += _OnValidated;
            uxErrorCtrl.SelectionChangeCommitted += _OnValidated;
            uxVital.Click += _OnValidated;
            uxInteractive.Click += _OnValidated;
            // The inner section is activated after this section's own handlers are hooked.
            uxCompSettings.ActivateSection();
        }

        public override void DeactivateSection()
        {
            // Runs in the reverse order of ActivateSection: the inner section first, the base
            // last.
            uxCompSettings.DeactivateSection();
            foreach (Control c in new Control[] { uxServiceName, uxDisplayName, uxDescription, uxArguments, uxAccount, uxPassword, uxLoadOrderGroup })
                c.Validated -= _OnValidated;
            uxFile.SelectedFileHasChanged -= _OnValidated;
            uxStart.SelectionChangeCommitted -= _OnValidated;
            uxType.SelectionChangeCommitted -= _OnValidated;
            uxErrorCtrl.SelectionChangeCommitted -= _OnValidated;
            uxVital.Click -= _OnValidated;
            uxInteractive.Click -= _OnValidated;
            base.DeactivateSection();
        }

        public override void ChangeEntity(EntityBase entity)
        {
            base.ChangeEntity(entity);
            // The inner section must follow the new entity too, or it would go on editing the
            // previous one.
            uxCompSettings.ChangeEntity(entity);
        }

        protected override void _Load()
        {
            InstallServiceEntity e = _entity;
            uxFile.SelectedFile = e.File.Value;
            uxServiceName.Text = e.ServiceName.Value;
            // SetLocBoxed receives the current value, the localized box itself, and a handler for
            // deleting the current language's text.
            uxDisplayName.SetLocBoxed(e.UIDisplayName.Value, e.UIDisplayName, new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            uxDescription.SetLocBoxed(e.Description.Value, e.Description, new ShapeTextBox.DeleteCmdHandler(_OnShapeTextBoxDeleteCurrentLanguage));
            uxArguments.Text = e.Arguments.Value;
            uxAccount.Text = e.Account.Value;
            uxPassword.Text = e.Password.Value;
            uxLoadOrderGroup.Text = e.LoadOrderGroup.Value;
            uxStart.SelectedItem = e.Start.Value;
            uxType.SelectedItem = e.Type.Value;
            uxErrorCtrl.SelectedItem = e.ErrorCtrl.Value;
            uxVital.Checked = e.Vital.Value;
            uxInteractive.Checked = e.Interactive.Value;
        }

        protected override void _Save()
        {
            InstallServiceEntity e = _entity;
            // SelectedFile is cast with "as", so a selection that is not a FileInstallEntity is
            // passed as null.
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.File", e.File, uxFile.SelectedFile as FileInstallEntity, SectionContext.NewSubContext(uxFile.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Name", e.ServiceName, uxServiceName.Text, SectionContext.NewSubContext(uxServiceName.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.DisplayName", e.UIDisplayName, uxDisplayName.Text, SectionContext.NewSubContext(uxDisplayName.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Description", e.Description, uxDescription.Text, SectionContext.NewSubContext(uxDescription.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Arguments", e.Arguments, uxArguments.Text, SectionContext.NewSubContext(uxArguments.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Account", e.Account, uxAccount.Text, SectionContext.NewSubContext(uxAccount.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Password", e.Password, uxPassword.Text, SectionContext.NewSubContext(uxPassword.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.LoadOrderGroup", e.LoadOrderGroup, uxLoadOrderGroup.Text, SectionContext.NewSubContext(uxLoadOrderGroup.Name));
            // An enum combo with no selection is skipped, leaving the entity's value unchanged; a
            // null SelectedItem could not be unboxed to the enum anyway.
            if (uxStart.SelectedItem != null)
                ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Start", e.Start, (WixAET_ServiceInstall_Start_Enum)uxStart.SelectedItem, SectionContext.NewSubContext(uxStart.Name));
            if (uxType.SelectedItem != null)
                ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Type", e.Type, (WixAET_ServiceInstall_Type_Enum)uxType.SelectedItem, SectionContext.NewSubContext(uxType.Name));
            if (uxErrorCtrl.SelectedItem != null)
                ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.ErrorCtrl", e.ErrorCtrl, (WixAET_ServiceInstall_ErrorControl_Enum)uxErrorCtrl.SelectedItem, SectionContext.NewSubContext(uxErrorCtrl.Name));
            // Check boxes always have a value, so these two are always passed.
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Vital", e.Vital, uxVital.Checked, SectionContext.NewSubContext(uxVital.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Services.Modify.Interactive", e.Interactive, uxInteractive.Checked, SectionContext.NewSubContext(uxInteractive.Name));
        }
    }
}
