/*
 * Edits a BuildSettingsEntity in one panel of labelled rows, with a ProductInfoSubSection added to
 * the same section. _Load copies the entity's values into the controls. _Save passes each value
 * through ChangeBoxedHelper.ChangeBoxed, with its own command name and a sub-context named after
 * its control. ActivateSection attaches _OnValidated to user-commit events, and DeactivateSection
 * detaches them in reverse order, handling the subsection on its own. The certificate fields are
 * editable only while signing is checked.
 */
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Where and how the setup is built (<see cref="BuildSettingsEntity"/>: destination, file name prefix, language and
    /// platform packages, signing), below the product's platforms and languages (<see cref="ProductInfoSubSection"/>).
    /// </summary>
    internal class BuildSettingsSection : EntitySectionBase
    {
        private IyPanel uxBuildP;
        private ShapeTextBox uxDestination, uxPrefix, uxCertName, uxTimestampURL;
        private ComboBox uxLanguageMode, uxPlatformMode;
        private CheckBox uxSign;
        private ProductInfoSubSection uxProductInfo;

        public BuildSettingsSection(BuildSettingsEntity entity, Context context)
            : base(entity, "/reference/general/build", context)
        {
            SuspendLayout();
            uxBuildP = SectionRows.Panel("uxBuildP", "Build settings", ShapeResources.MsiExec32);
            // SectionRows.Add returns the y position for the next row, so each row is placed below
            // the previous one, starting at 8.
            int y = SectionRows.Add(uxBuildP, 8, "Destination:", uxDestination = new ShapeTextBox(), "uxDestination");
            // the prefix is part of the built file names
            y = SectionRows.Add(uxBuildP, y, "File name prefix:", uxPrefix = new ShapeTextBox { RegexPattern = "^([^\\\\/:*?\"<>|]+)$", RegexUse = true, RegexForce = true }, "uxPrefix");
            y = SectionRows.Add(uxBuildP, y, "Languages:", uxLanguageMode = SectionRows.EnumCombo(typeof(BuildSettingsEntity.LanguageBuildModeEnum)), "uxLanguageMode");
            y = SectionRows.Add(uxBuildP, y, "Platforms:", uxPlatformMode = SectionRows.EnumCombo(typeof(BuildSettingsEntity.PlatformBuildModeEnum)), "uxPlatformMode");
            // A null label gives a row with only the check box, which carries its own text.
            y = SectionRows.Add(uxBuildP, y, null, uxSign = new CheckBox { Text = "Sign the built files" }, "uxSign");
            y = SectionRows.Add(uxBuildP, y, "Certificate:", uxCertName = new ShapeTextBox(), "uxCertName");
            y = SectionRows.Add(uxBuildP, y, "Timestamp URL:", uxTimestampURL = new ShapeTextBox(), "uxTimestampURL");
            SectionRows.Fit(uxBuildP, y);
            // Keeps the certificate name and timestamp URL usable only while signing is on.
            uxSign.CheckedChanged += delegate { uxCertName.Enabled = uxTimestampURL.Enabled = uxSign.Checked; };
            Controls.Add(uxBuildP);
            uxProductInfo = new ProductInfoSubSection(entity.ProjectData.ProductInfo, SectionContext) { Dock = DockStyle.Top };
            Controls.Add(uxProductInfo);
            AutoScroll = true;
            ResumeLayout(false);
        }

        private BuildSettingsEntity _entity
        {
            get { return (BuildSettingsEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // These events fire only on user edits; the values set in _Load raise none of them, so
            // loading never triggers a save.
            foreach (Control c in new Control[] { uxDestination, uxPrefix, uxCertName, uxTimestampURL })
                c.Validated += _OnValidated;
            uxLanguageMode.SelectionChangeCommitted += _OnValidated;
            uxPlatformMode.SelectionChangeCommitted += _OnValidated;
            uxSign.Click += _OnValidated;
            uxProductInfo.ActivateSection();
        }

        public override void DeactivateSection()
        {
            // The subsection is deactivated first, the reverse of the activation order.
            uxProductInfo.DeactivateSection();
            foreach (Control c in new Control[] { uxDestination, uxPrefix, uxCertName, uxTimestampURL })
                c.Validated -= _OnValidated;
            uxLanguageMode.SelectionChangeCommitted -= _OnValidated;
            uxPlatformMode.SelectionChangeCommitted -= _OnValidated;
            uxSign.Click -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            uxDestination.Text = _entity.DestinationFolder.Value;
            uxPrefix.Text = _entity.FilenamePrefix.Value;
            uxLanguageMode.SelectedItem = _entity.LanguageBuildMode.Value;
            uxPlatformMode.SelectedItem = _entity.PlatformBuildMode.Value;
            uxSign.Checked = _entity.SignFiles.Value;
            uxCertName.Text = _entity.CertName.Value;
            uxTimestampURL.Text = _entity.CertTimestampURL.Value;
            // Set explicitly as well, because CheckedChanged does not fire when the loaded value
            // equals the current one.
            uxCertName.Enabled = uxTimestampURL.Enabled = uxSign.Checked;
        }

        protected override void _Save()
        {
            // Each field gets its own command name and a sub-context named after its control.
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.Destination", _entity.DestinationFolder, uxDestination.Text, SectionContext.NewSubContext(uxDestination.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.Prefix", _entity.FilenamePrefix, uxPrefix.Text, SectionContext.NewSubContext(uxPrefix.Name));
            // Both mode combos must have a selection here; a null SelectedItem cannot be cast to
            // the enum.
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.LanguageMode", _entity.LanguageBuildMode, (BuildSettingsEntity.LanguageBuildModeEnum)uxLanguageMode.SelectedItem, SectionContext.NewSubContext(uxLanguageMode.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.PlatformMode", _entity.PlatformBuildMode, (BuildSettingsEntity.PlatformBuildModeEnum)uxPlatformMode.SelectedItem, SectionContext.NewSubContext(uxPlatformMode.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.Sign", _entity.SignFiles, uxSign.Checked, SectionContext.NewSubContext(uxSign.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.CertName", _entity.CertName, uxCertName.Text, SectionContext.NewSubContext(uxCertName.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Build.Modify.TimestampURL", _entity.CertTimestampURL, uxTimestampURL.Text, SectionContext.NewSubContext(uxTimestampURL.Name));
        }
    }
}
