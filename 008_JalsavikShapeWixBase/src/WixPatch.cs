/*
 * Models a WiX Patch element as an object tree node. The constructor hands the parent and the
 * element name "Patch" to WixElementBase. Six protected list fields hold the child elements, and
 * the names in _ElementOrderList give their sequence. Seventeen WixAttribute fields each carry an
 * attribute's XML name and whether it is required. Each public property simply exposes one of
 * these fields, so any conversion or validation happens inside the WixAttribute and value types,
 * not here.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Derives from WixElementBase rather than WixElementWithIdBase, so Id is an ordinary optional
	/// GUID attribute below, not a base-managed identifier.
	/// </summary>
	public class WixPatch : WixElementBase
	{
		/// <summary>
		/// Media children are keyed by WixAInt ids. PatchFamily and PatchFamilyRef children are
		/// keyed by WixAString ids. The other three lists hold elements without an id type.
		/// </summary>
		protected WixElementWithIdsList<WixMedia, WixAInt> _wixMedia;
		protected WixElementsList<WixOptimizeCustomActions> _wixOptimizeCustomActions;
		protected WixElementWithIdsList<WixPatchFamily, WixAString> _wixPatchFamily;
		protected WixElementWithIdsList<WixPatchFamilyRef, WixAString> _wixPatchFamilyRef;
		protected WixElementsList<WixPatchProperty> _wixPatchProperty;
		protected WixElementsList<WixTargetProductCodes> _wixTargetProductCodes;

		/// <summary>
		/// A new array is built on every read, so a caller that changes the returned array cannot
		/// alter the order seen by later reads. The names match the child lists declared above,
		/// from Media through TargetProductCodes.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "Media", "OptimizeCustomActions", "PatchFamily", "PatchFamilyRef",
					"PatchProperty", "TargetProductCodes" };
			}
		}


		/// <summary>
		/// Every attribute is created when its field is initialized, before the constructor body
		/// runs, and its string is the XML attribute name exactly as written.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaAllowRemoval =
			new WixAttribute<WixAYesNo>("AllowRemoval", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaApiPatchingSymbolNoFailuresFlag =
			new WixAttribute<WixAYesNo>("ApiPatchingSymbolNoFailuresFlag", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaApiPatchingSymbolNoImagehlpFlag =
			new WixAttribute<WixAYesNo>("ApiPatchingSymbolNoImagehlpFlag", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaApiPatchingSymbolUndecoratedTooFlag =
			new WixAttribute<WixAYesNo>("ApiPatchingSymbolUndecoratedTooFlag", WixAttributeNecessity.Optional);
		/// <summary>
		/// Classification, Description and DisplayName are the only attributes marked Required on
		/// this element. All the others are Optional.
		/// </summary>
		protected WixAttribute<WixAPatchClassification> _wixaClassification =
			new WixAttribute<WixAPatchClassification>("Classification", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaClientPatchId =
			new WixAttribute<WixAString>("ClientPatchId", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaCodepage =
			new WixAttribute<WixAString>("Codepage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaComments =
			new WixAttribute<WixAString>("Comments", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription =
			new WixAttribute<WixAString>("Description", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaDisplayName =
			new WixAttribute<WixAString>("DisplayName", WixAttributeNecessity.Required);
		/// <summary>
		/// Id is typed WixAGuid, so only values that type accepts can be stored through AId.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaId =
			new WixAttribute<WixAGuid>("Id", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaManufacturer =
			new WixAttribute<WixAString>("Manufacturer", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaMinorUpdateTargetRTM =
			new WixAttribute<WixAYesNo>("MinorUpdateTargetRTM", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaMoreInfoURL =
			new WixAttribute<WixAString>("MoreInfoURL", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaOptimizedInstallMode =
			new WixAttribute<WixAYesNo>("OptimizedInstallMode", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaOptimizePatchSizeForLargeFiles =
			new WixAttribute<WixAYesNo>("OptimizePatchSizeForLargeFiles", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaTargetProductName =
			new WixAttribute<WixAString>("TargetProductName", WixAttributeNecessity.Optional);


		/// <summary>
		/// Only forwards the parent and the element name. All child lists and attributes come from
		/// the field declarations.
		/// </summary>
		public WixPatch(WixElementBase wixParent) : base(wixParent, "Patch") { }


		/// <summary>
		/// Get-only properties return the list objects themselves, so callers can add or remove
		/// children through them but cannot swap in a different list.
		/// </summary>
		public WixElementWithIdsList<WixMedia, WixAInt> Media { get { return _wixMedia; } }
		public WixElementsList<WixOptimizeCustomActions> OptimizeCustomActions { get { return _wixOptimizeCustomActions; } }
		public WixElementWithIdsList<WixPatchFamily, WixAString> PatchFamily { get { return _wixPatchFamily; } }
		public WixElementWithIdsList<WixPatchFamilyRef, WixAString> PatchFamilyRef { get { return _wixPatchFamilyRef; } }
		public WixElementsList<WixPatchProperty> PatchProperty { get { return _wixPatchProperty; } }
		public WixElementsList<WixTargetProductCodes> TargetProductCodes { get { return _wixTargetProductCodes; } }


		/// <summary>
		/// Each A-prefixed property reads and writes the Value of its WixAttribute field directly,
		/// with no checks of its own.
		/// </summary>
		public WixAYesNo AAllowRemoval
		{
			get { return _wixaAllowRemoval.Value; }
			set { _wixaAllowRemoval.Value = value; }
		}
		public WixAYesNo AApiPatchingSymbolNoFailuresFlag
		{
			get { return _wixaApiPatchingSymbolNoFailuresFlag.Value; }
			set { _wixaApiPatchingSymbolNoFailuresFlag.Value = value; }
		}
		public WixAYesNo AApiPatchingSymbolNoImagehlpFlag
		{
			get { return _wixaApiPatchingSymbolNoImagehlpFlag.Value; }
			set { _wixaApiPatchingSymbolNoImagehlpFlag.Value = value; }
		}
		public WixAYesNo AApiPatchingSymbolUndecoratedTooFlag
		{
			get { return _wixaApiPatchingSymbolUndecoratedTooFlag.Value; }
			set { _wixaApiPatchingSymbolUndecoratedTooFlag.Value = value; }
		}
		/// <summary>
		/// Uses the WixAPatchClassification value type instead of a plain string, so the allowed
		/// values are whatever that type permits.
		/// </summary>
		public WixAPatchClassification AClassification
		{
			get { return _wixaClassification.Value; }
			set { _wixaClassification.Value = value; }
		}
		public WixAString AClientPatchId
		{
			get { return _wixaClientPatchId.Value; }
			set { _wixaClientPatchId.Value = value; }
		}
		public WixAString ACodepage
		{
			get { return _wixaCodepage.Value; }
			set { _wixaCodepage.Value = value; }
		}
		public WixAString AComments
		{
			get { return _wixaComments.Value; }
			set { _wixaComments.Value = value; }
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
		public WixAGuid AId
		{
			get { return _wixaId.Value; }
			set { _wixaId.Value = value; }
		}
		public WixAString AManufacturer
		{
			get { return _wixaManufacturer.Value; }
			set { _wixaManufacturer.Value = value; }
		}
		public WixAYesNo AMinorUpdateTargetRTM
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
		public WixAYesNo AOptimizePatchSizeForLargeFiles
		{
			get { return _wixaOptimizePatchSizeForLargeFiles.Value; }
			set { _wixaOptimizePatchSizeForLargeFiles.Value = value; }
		}
		public WixAString ATargetProductName
		{
			get { return _wixaTargetProductName.Value; }
			set { _wixaTargetProductName.Value = value; }
		}
	}
}
