/*
 * Models a PatchMetadata element with two child lists, CustomProperty and OptimizeCustomActions,
 * in that order, plus ten attributes. Seven of those attributes are Required. Several names match
 * WixPatch attributes but differ in necessity or type: AllowRemoval, ManufacturerName, MoreInfoURL
 * and TargetProductName are required here, and MinorUpdateTargetRTM is a string. Properties only
 * forward to the attribute fields' Value.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchMetadata : WixElementBase
	{
		protected WixElementsList<WixCustomProperty> _wixCustomProperty;
		protected WixElementsList<WixOptimizeCustomActions> _wixOptimizeCustomActions;

		/// <summary>
		/// Child sequence is CustomProperty first, then OptimizeCustomActions, matching the field
		/// declaration order.
		/// </summary>
		protected override string[] _ElementOrderList { get { return new string[] { "CustomProperty", "OptimizeCustomActions" }; } }


		/// <summary>
		/// Required here, while WixPatch declares its AllowRemoval as Optional.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaAllowRemoval =
			new WixAttribute<WixAYesNo>("AllowRemoval", WixAttributeNecessity.Required);
		protected WixAttribute<WixAPatchClassification> _wixaClassification =
			new WixAttribute<WixAPatchClassification>("Classification", WixAttributeNecessity.Required);
		/// <summary>
		/// CreationTimeUTC is held as a plain WixAString, so no date format is checked at this
		/// level.
		/// </summary>
		protected WixAttribute<WixAString> _wixaCreationTimeUTC =
      new WixAttribute<WixAString>("CreationTimeUTC", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription =
			new WixAttribute<WixAString>("Description", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaDisplayName =
			new WixAttribute<WixAString>("DisplayName", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaManufacturerName =
			new WixAttribute<WixAString>("ManufacturerName", WixAttributeNecessity.Required);
		/// <summary>
		/// Typed WixAString here, whereas WixPatch types its MinorUpdateTargetRTM as WixAYesNo. A
		/// value moved between the two would need converting by the caller.
		/// </summary>
		protected WixAttribute<WixAString> _wixaMinorUpdateTargetRTM =
      new WixAttribute<WixAString>("MinorUpdateTargetRTM", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaMoreInfoURL =
			new WixAttribute<WixAString>("MoreInfoURL", WixAttributeNecessity.Required);
		/// <summary>
		/// OptimizedInstallMode and CreationTimeUTC, MinorUpdateTargetRTM are the only Optional
		/// attributes. The rest must be set.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaOptimizedInstallMode =
			new WixAttribute<WixAYesNo>("OptimizedInstallMode", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaTargetProductName =
			new WixAttribute<WixAString>("TargetProductName", WixAttributeNecessity.Required);


    public WixPatchMetadata(WixElementBase wixParent) : base(wixParent, "PatchMetadata") { }


    public WixElementsList<WixCustomProperty> CustomProperty { get { return _wixCustomProperty; } }
    public WixElementsList<WixOptimizeCustomActions> OptimizeCustomActions
		{ get { return _wixOptimizeCustomActions; } }


		public WixAYesNo AAllowRemoval
		{
			get { return _wixaAllowRemoval.Value; }
			set { _wixaAllowRemoval.Value = value; }
		}
		public WixAPatchClassification AClassification
		{
			get { return _wixaClassification.Value; }
			set { _wixaClassification.Value = value; }
		}
		public WixAString ACreationTimeUTC
		{
			get { return _wixaCreationTimeUTC.Value; }
			set { _wixaCreationTimeUTC.Value = value; }
		}
		public WixAString ADescription
		{
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}
		public WixAString ADisplayName
		{
			get { return _wixaDisplayName.Value; }
			set { _wixaDisplayName.Value = value; }
		}
		public WixAString AManufacturerName
		{
			get { return _wixaManufacturerName.Value; }
			set { _wixaManufacturerName.Value = value; }
		}
		public WixAString AMinorUpdateTargetRTM
		{
			get { return _wixaMinorUpdateTargetRTM.Value; }
			set { _wixaMinorUpdateTargetRTM.Value = value; }
		}
		public WixAString AMoreInfoURL
		{
			get { return _wixaMoreInfoURL.Value; }
			set { _wixaMoreInfoURL.Value = value; }
		}
		public WixAYesNo AOptimizedInstallMode
		{
			get { return _wixaOptimizedInstallMode.Value; }
			set { _wixaOptimizedInstallMode.Value = value; }
		}
		public WixAString ATargetProductName
		{
			get { return _wixaTargetProductName.Value; }
			set { _wixaTargetProductName.Value = value; }
		}
	}
}
