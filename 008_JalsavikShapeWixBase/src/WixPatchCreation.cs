/*
 * Models a PatchCreation element with a GUID id inherited from WixElementWithIdBase. It has two
 * single children, PatchInformation and PatchMetadata, and five child lists. _ElementOrderList
 * puts the two single children first, then the lists. All eight attribute fields are Optional, so
 * nothing on this element itself is marked Required. The properties only expose the fields, and
 * AId forwards to the base id.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchCreation : WixElementWithIdBase<WixAGuid>
	{
		/// <summary>
		/// ReplacePatch children are keyed by WixAGuid ids and TargetProductCode children by
		/// WixAString ids. Family, PatchProperty and PatchSequence have no id type.
		/// </summary>
		protected WixElementsList<WixFamily> _wixFamily;
		protected WixElementsList<WixPatchProperty> _wixPatchProperty;
		protected WixElementsList<WixPatchSequence> _wixPatchSequence;
		protected WixElementWithIdsList<WixReplacePatch, WixAGuid> _wixReplacePatch;
		protected WixElementWithIdsList<WixTargetProductCode, WixAString> _wixTargetProductCode;
		/// <summary>
		/// Unlike the list fields, these two hold at most one child each.
		/// </summary>
		protected WixPatchInformation _wixPatchInformation;
		protected WixPatchMetadata _wixPatchMetadata;

		/// <summary>
		/// The sequence here differs from the order of the field declarations. PatchInformation and
		/// PatchMetadata come first even though they are declared last.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "PatchInformation", "PatchMetadata", "Family", "PatchProperty",
					"PatchSequence", "ReplacePatch", "TargetProductCode" };
			}
		}


		/// <summary>
		/// Every attribute on PatchCreation is created as Optional.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaAllowMajorVersionMismatches =
			new WixAttribute<WixAYesNo>("AllowMajorVersionMismatches", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaAllowProductCodeMismatches =
			new WixAttribute<WixAYesNo>("AllowProductCodeMismatches", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaCleanWorkingFolder =
			new WixAttribute<WixAYesNo>("CleanWorkingFolder", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaCodepage =
			new WixAttribute<WixAString>("Codepage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaOutputPath =
			new WixAttribute<WixAString>("OutputPath", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaSourceList =
			new WixAttribute<WixAString>("SourceList", WixAttributeNecessity.Optional);
		/// <summary>
		/// SymbolFlags is the only numeric attribute on this element and is typed WixAInt.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaSymbolFlags =
			new WixAttribute<WixAInt>("SymbolFlags", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaWholeFilesOnly =
			new WixAttribute<WixAYesNo>("WholeFilesOnly", WixAttributeNecessity.Optional);


		/// <summary>
		/// Passes "PatchCreation" as the element name. The id handling comes from
		/// WixElementWithIdBase&lt;WixAGuid&gt;.
		/// </summary>
		public WixPatchCreation(WixElementBase wixParent) : base(wixParent, "PatchCreation") { }


		public WixElementsList<WixFamily> Family { get { return _wixFamily; } }
		public WixElementsList<WixPatchProperty> PatchProperty { get { return _wixPatchProperty; } }
		public WixElementsList<WixPatchSequence> PatchSequence { get { return _wixPatchSequence; } }
		public WixElementWithIdsList<WixReplacePatch, WixAGuid> ReplacePatch { get { return _wixReplacePatch; } }
		public WixElementWithIdsList<WixTargetProductCode, WixAString> TargetProductCode { get { return _wixTargetProductCode; } }
		/// <summary>
		/// Get-only access to the single children. There is no setter, so these fields cannot be
		/// replaced through the public surface.
		/// </summary>
		public WixPatchInformation PatchInformation { get { return _wixPatchInformation; } }
		public WixPatchMetadata PatchMetadata { get { return _wixPatchMetadata; } }


		public WixAYesNo AAllowMajorVersionMismatches
		{
			get { return _wixaAllowMajorVersionMismatches.Value; }
			set { _wixaAllowMajorVersionMismatches.Value = value; }
		}
		public WixAYesNo AAllowProductCodeMismatches
		{
			get { return _wixaAllowProductCodeMismatches.Value; }
			set { _wixaAllowProductCodeMismatches.Value = value; }
		}
		public WixAYesNo ACleanWorkingFolder
		{
			get { return _wixaCleanWorkingFolder.Value; }
			set { _wixaCleanWorkingFolder.Value = value; }
		}
		public WixAString ACodepage
		{
			get { return _wixaCodepage.Value; }
			set { _wixaCodepage.Value = value; }
		}
		/// <summary>
		/// Redeclared with `new` to make the GUID id public. Both accessors delegate to base.AId,
		/// so there is still one stored value.
		/// </summary>
		public new WixAGuid AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		public WixAString AOutputPath
		{
			get { return _wixaOutputPath.Value; }
			set { _wixaOutputPath.Value = value; }
		}
		public WixAString ASourceList
		{
			get { return _wixaSourceList.Value; }
			set { _wixaSourceList.Value = value; }
		}
		public WixAInt ASymbolFlags
		{
			get { return _wixaSymbolFlags.Value; }
			set { _wixaSymbolFlags.Value = value; }
		}
		public WixAYesNo AWholeFilesOnly
		{
			get { return _wixaWholeFilesOnly.Value; }
			set { _wixaWholeFilesOnly.Value = value; }
		}
	}
}
