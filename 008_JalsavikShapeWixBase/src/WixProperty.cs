/*
 * Models a Property element made of search children, one ComplianceDrive, a WixAString Id and six
 * optional attributes, five of them yes/no. Each list property returns its field, and each
 * A-prefixed property forwards to the Value of a WixAttribute, so state lives in those fields and
 * in the base.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// The WixAString id type matches the type argument of the WixProperty list in WixProduct and
	/// of WixPropertyRef's id.
	/// </summary>
	public class WixProperty : WixElementWithIdBase<WixAString>
	{
		protected WixElementWithIdsList<WixComponentSearch, WixAString> _wixComponentSearch;
		protected WixElementWithIdsList<WixDirectorySearch, WixAString> _wixDirectorySearch;
		protected WixElementWithIdsList<WixDirectorySearchRef, WixAString> _wixDirectorySearchRef;
		protected WixElementWithIdsList<WixIniFileSearch, WixAString> _wixIniFileSearch;
		protected WixElementWithIdsList<WixRegistrySearch, WixAString> _wixRegistrySearch;
		protected WixElementWithIdsList<WixRegistrySearchRef, WixAString> _wixRegistrySearchRef;
		/// <summary>
		/// ComplianceDrive is a single reference, not a list, so a property holds at most one.
		/// </summary>
		protected WixComplianceDrive _wixComplianceDrive;

		protected override string[] _ElementOrderList
		{
			// ComplianceDrive comes first even though its field is declared last, and the search
			// names that follow do not follow the alphabetic field order.
			get { return new string[] { "ComplianceDrive", "ComponentSearch", "RegistrySearch", "RegistrySearchRef", "IniFileSearch", "DirectorySearch", "DirectorySearchRef" }; }
		}

		/// <summary>
		/// All six attributes are Optional, and Value is the only one not typed as WixAYesNo.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaAdmin = new WixAttribute<WixAYesNo>("Admin", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaComplianceCheck = new WixAttribute<WixAYesNo>("ComplianceCheck", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaHidden = new WixAttribute<WixAYesNo>("Hidden", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSecure = new WixAttribute<WixAYesNo>("Secure", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSuppressModularization = new WixAttribute<WixAYesNo>("SuppressModularization", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);

		public WixProperty(WixElementBase wixParent) : base(wixParent, "Property")
		{
		}

		public WixElementWithIdsList<WixComponentSearch, WixAString> ComponentSearch { get { return _wixComponentSearch; } }
		public WixElementWithIdsList<WixDirectorySearch, WixAString> DirectorySearch { get { return _wixDirectorySearch; } }
		public WixElementWithIdsList<WixDirectorySearchRef, WixAString> DirectorySearchRef { get { return _wixDirectorySearchRef; } }
		public WixElementWithIdsList<WixIniFileSearch, WixAString> IniFileSearch { get { return _wixIniFileSearch; } }
		public WixElementWithIdsList<WixRegistrySearch, WixAString> RegistrySearch { get { return _wixRegistrySearch; } }
		public WixElementWithIdsList<WixRegistrySearchRef, WixAString> RegistrySearchRef { get { return _wixRegistrySearchRef; } }
		public WixComplianceDrive ComplianceDrive { get { return _wixComplianceDrive; } }

		public WixAYesNo AAdmin
		{
			get { return _wixaAdmin.Value; }
			set { _wixaAdmin.Value = value; }
		}

		public WixAYesNo AComplianceCheck
		{
			get { return _wixaComplianceCheck.Value; }
			set { _wixaComplianceCheck.Value = value; }
		}

		public WixAYesNo AHidden
		{
			get { return _wixaHidden.Value; }
			set { _wixaHidden.Value = value; }
		}

		/// <summary>
		/// Forwards both accessors to base.AId, so this property and the base member share one
		/// stored id.
		/// </summary>
		public new WixAString AId
		{
			get { return base.AId ; }
			set { base.AId = value; }
		}

		public WixAYesNo ASecure
		{
			get { return _wixaSecure.Value; }
			set { _wixaSecure.Value = value; }
		}

		public WixAYesNo ASuppressModularization
		{
			get { return _wixaSuppressModularization.Value; }
			set { _wixaSuppressModularization.Value = value; }
		}

		/// <summary>
		/// Value is a plain WixAString, so this class does no parsing or checking of its content.
		/// </summary>
		public WixAString AValue
		{
			get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}
	}
}
