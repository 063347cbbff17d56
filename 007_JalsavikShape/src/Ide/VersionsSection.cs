/*
 * Edits a project's version settings: the current product version, three MSI GUIDs, a list of
 * earlier versions and a list of upgrade path sub-entities. The constructor sets validation
 * patterns on the text boxes. ActivateSection subscribes to their Validated events and to option
 * changes, and DeactivateSection removes those subscriptions again. _Load fills the controls from
 * the entity and the version manager, and _Save writes the edited text back through
 * ChangeBoxedHelper. Creating a new version stores a serialized copy of the current version as a
 * previous version, then moves the current one to the next minor number with a new package code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Properties;

namespace Jalsavik.Shape.Ide
{
	partial class VersionsSection : ListEntitySectionBase
	{
		/// <summary>
		/// Maps each sub-entity type to the sub-section type that edits it; it holds one entry, so
		/// upgrade paths open in UpgradePathSubSection.
		/// </summary>
		private static Dictionary<Type, Type> _entToSectionMap;
		static VersionsSection()
		{
			_entToSectionMap = new Dictionary<Type, Type>();
			_entToSectionMap.Add(typeof(UpgradePathEntity), typeof(UpgradePathSubSection));
		}

		#region Boiler Plate, Constants and Properties
		public VersionsSection(VersionsEntity entity, Context context)
			: base(entity, "/reference/general/versions", _entToSectionMap, context)
		{
			// Cleared before InitializeComponent so the five upgrade path columns it adds are the
			// only columns in the list.
			uxSubEntityList.Columns.Clear();
			this.InitializeComponent();

			colPackageCode.Name = "colPackageCode";
			colProductCode.Name = "colProductCode";
			colProductVersion.Name = "colProductVersion";

			uxProductVersion.RegexPattern = "^(|((\\d{1,5}\\.){2}\\d{1,5}))$";
			// Accepts a GUID with optional braces or parentheses and optional hyphens, the same
			// shape written with question marks, empty text, or "*".
			uxProductCode.RegexPattern = "^([{(]?[0-9A-Fa-f]{8}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{12}[})]?|[{(]?\\?{8}\\-\\?{4}\\-\\?{4}\\-\\?{4}\\-\\?{12}[})]?||\\*)$";
			uxPackageCode.RegexPattern = "^([{(]?[0-9A-Fa-f]{8}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{12}[})]?|[{(]?\\?{8}\\-\\?{4}\\-\\?{4}\\-\\?{4}\\-\\?{12}[})]?||\\*)$";
			uxUpgradeCode.RegexPattern = "^([{(]?[0-9A-Fa-f]{8}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{12}[})]?|[{(]?\\?{8}\\-\\?{4}\\-\\?{4}\\-\\?{4}\\-\\?{12}[})]?||\\*)$";
			// The braces of a GUID are no variable field (a field would let any text pass the pattern).
			uxPackageCode.DetectVariables = uxProductCode.DetectVariables = uxUpgradeCode.DetectVariables = false;
		}
		public override void ActivateSection()
		{
			base.ActivateSection();
			// These handlers are added here and removed in DeactivateSection; each add must keep
			// its matching remove, or repeated activations would run the handler more than once.
			uxPackageCode.Validated += _OnValidated;
			uxProductCode.Validated += _OnValidated;
			uxProductVersion.Validated += _OnValidated;
			uxUpgradeCode.Validated += _OnValidated;

			PM.Get.Options.OptionsChanged += _ApplyProgramOptions;
			// Applied once right away so the GUID panel matches the current options before any
			// change event arrives.
			_ApplyProgramOptions();
		}
		public override void DeactivateSection()
		{
			PM.Get.Options.OptionsChanged -= _ApplyProgramOptions;
			uxPackageCode.Validated -= _OnValidated;
			uxProductCode.Validated -= _OnValidated;
			uxProductVersion.Validated -= _OnValidated;
			uxUpgradeCode.Validated -= _OnValidated;

			base.DeactivateSection();
		}

		protected override string _CommandPrefix
		{
			get { return "Commands.Versions."; }
		}
		private VersionsEntity _entity
		{
			get { return (VersionsEntity)_editingEntity; }
		}
		private void _ApplyProgramOptions()
		{
			uxGuidsP.Visible = PM.Get.Options.ShowAdvancedMSISettings;
		}
		#endregion
		protected override void _Load()
		{
			// ToString(3) shows Major.Minor.Build only, which matches the three-part pattern on
			// this box.
			uxProductVersion.Text = _entity.ProductVersion.Value.ToString(3);
			uxPackageCode.Text = _entity.PackageCode.Value;
			uxProductCode.Text = _entity.ProductCode.Value;
			uxUpgradeCode.Text = _entity.UpgradeCode.Value;

			uxVersions.Items.Clear();
			foreach (ProjectData d in PM.Get.CurrentProject.VersionManager.Versions)
			{
				// The current version is edited above, so only the other stored versions are
				// listed.
				if (d != PM.Get.CurrentProject.CurrentVersion)
				{
					ListViewItem item = new ListViewItem();
					item.Text = d.Version.ToString(3);
					item.SubItems.Add(d.VersionInfo.PackageCode.Value.ToString());
					item.SubItems.Add(d.VersionInfo.ProductCode.Value);

					uxVersions.Items.Add(item);
				}
			}
			base._Load();
		}
		protected override void _Save()
		{
			// Empty text keeps the stored version, because new Version("") would throw.
			ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.ProductVersion",
				_entity.ProductVersion, uxProductVersion.Text.Length == 0 ? _entity.ProductVersion.Value : new Version(uxProductVersion.Text), uxProductVersion.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.PackageCode",
				_entity.PackageCode, uxPackageCode.Text, uxPackageCode.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.ProductCode",
				_entity.ProductCode, uxProductCode.Text, uxProductCode.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.Versions.Modify.UpgradeCode",
				_entity.UpgradeCode, uxUpgradeCode.Text, uxUpgradeCode.Name);
		}
		protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
		{
			UpgradePathEntity p = (UpgradePathEntity)entity;
			ListViewItem item = new ListViewItem(p.UpgradeCode.Value);
			item.SubItems.Add(p.MinVersion.Value);
			item.SubItems.Add(p.MaxVersion.Value);
			item.SubItems.Add(p.Languages.Value);
			PropertyEntity prop = p.Property.Value;
			// An upgrade path without a property shows a placeholder instead of a name.
			item.SubItems.Add(prop == null ? "<Select a property>" : prop.MSIPropertyName.Value);
			return item;
		}

		private void uxCreateNewVersion_Click(object sender, EventArgs e)
		{
			// Serializing and loading back yields a separate ProjectData that keeps the current
			// values before they are changed below.
			SerializationContext sc = SerializationContext.Serialize(
				PM.Get.CurrentProject.CurrentVersion,
				GlobalConsts.Project_FileVersion);

			ProjectData copiedPreviousVersion = null;
			sc.Load<ProjectData>(delegate(SerializationContext scS)
			{
				copiedPreviousVersion = new ProjectData(scS, PM.Get.CurrentProject);
			});

			System.Version prev = PM.Get.CurrentProject.CurrentVersion.Version;
			System.Version newVer = new Version(prev.Major, prev.Minor + 1, 0, 0);
			PM.Get.CurrentProject.CurrentVersion.VersionInfo.ProductVersion.SetValue(newVer);
			// The "B" format wraps the GUID in braces, and the whole string is upper-cased.
			PM.Get.CurrentProject.CurrentVersion.VersionInfo.PackageCode.SetValue(Guid.NewGuid().ToString("B").ToUpper());
			PM.Get.CurrentProject.VersionManager.Versions.Add(copiedPreviousVersion);
			CommandController.Reset();
		}
		private void uxRemove_Click(object sender, EventArgs e)
		{
			_RemoveSelection();
		}
		protected override void _SetEntityDependantControlStates()
		{
			// Remove is shown only while at least one upgrade path is selected.
			uxRemove.Visible = (uxSubEntityList.SelectedIndices.Count > 0);
		}
		private void uxAdd_Click(object sender, EventArgs e)
		{
			UpgradePathEntity newE = (UpgradePathEntity)_AddSubEntityByType(typeof(UpgradePathEntity));
			// A new upgrade path starts with this product's own upgrade code.
			newE.UpgradeCode.SetValue(_entity.UpgradeCode.Value);
		}
		private void uxVerH_Click(object sender, EventArgs e)
		{
			PM.Get.IdeManager.ShowHelp(IdeManager.HelpType.Popup, _helpPath, toolStrip3);
		}
	}
}
