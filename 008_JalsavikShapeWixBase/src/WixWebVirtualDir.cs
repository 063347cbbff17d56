/*
 * Object model of a WebVirtualDir element in the IIS extension namespace. Besides its string
 * identifier, it exposes child collections for HTTP headers, MIME maps, web applications,
 * directory properties, web errors and nested virtual directories. It also carries five string
 * attributes, of which Alias and Directory are Required. Collection properties are read-only, and
 * each attribute property reads or writes the Value of its WixAttribute field.
 */
using Jalsavik.Shape.WixBase;
namespace Jalsavik.Shape.WixBase
{
	public class WixWebVirtualDir: WixElementWithIdBase<WixAString>
	{
		protected WixElementsList<WixHttpHeader> _wixHttpHeader;
		protected WixElementWithIdsList<WixMimeMap, WixAString> _wixMimeMap;
		protected WixElementWithIdsList<WixWebApplication, WixAString> _wixWebApplication;
		protected WixElementWithIdsList<WixWebDirProperties, WixAString> _wixWebDirProperties;
		protected WixElementsList<WixWebError> _wixWebError;
		protected WixElementWithIdsList<WixWebVirtualDir, WixAString> _wixWebVirtualDir;
		
		/// <summary>
		/// Field initializers run before the base constructor call, so these attribute objects
		/// already exist while base(wixParent, "WebVirtualDir") executes.
		/// </summary>
		protected WixAttribute<WixAString> _wixaAlias = new WixAttribute<WixAString>("Alias", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaDirProperties = new WixAttribute<WixAString>("DirProperties", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaWebApplication = new WixAttribute<WixAString>("WebApplication", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaWebSite = new WixAttribute<WixAString>("WebSite", WixAttributeNecessity.Optional);

		public WixWebVirtualDir(WixElementBase wixParent) : base(wixParent, "WebVirtualDir")
		{
			// Set in the constructor body, which runs only after the base constructor returns, so
			// the namespace is not yet assigned during the base constructor.
			_xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
		}

		public WixElementsList<WixHttpHeader> HttpHeader
		{
			get
			{
				return _wixHttpHeader;
			}
		}

		public WixElementWithIdsList<WixMimeMap, WixAString> MimeMap
		{
			get
			{
				return _wixMimeMap;
			}
		}

		public WixElementWithIdsList<WixWebApplication, WixAString> WebApplication
		{
			get
			{
				return _wixWebApplication;
			}
		}

		public WixElementWithIdsList<WixWebDirProperties, WixAString> WebDirProperties
		{
			get
			{
				return _wixWebDirProperties;
			}
		}

		public WixElementsList<WixWebError> WebError
		{
			get
			{
				return _wixWebError;
			}
		}

		public WixElementWithIdsList<WixWebVirtualDir, WixAString> WebVirtualDir
		{
			get
			{
				return _wixWebVirtualDir;
			}
		}
		public WixAString AAlias
		{
			get
			{
				return _wixaAlias.Value;
			}
			set
			{
				_wixaAlias.Value = value;
			}
		}
		public WixAString ADirectory
		{
			get
			{
				return _wixaDirectory.Value;
			}
			set
			{
				_wixaDirectory.Value = value;
			}
		}
		public WixAString ADirProperties
		{
			get
			{
				return _wixaDirProperties.Value;
			}
			set
			{
				_wixaDirProperties.Value = value;
			}
		}
		/// <summary>
		/// Passes reads and writes straight through to the identifier kept by WixElementWithIdBase.
		/// </summary>
		public WixAString AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId = value;
			}
		}
		public WixAString AWebApplication
		{
			get
			{
				return _wixaWebApplication.Value;
			}
			set
			{
				_wixaWebApplication.Value = value;
			}
		}
		public WixAString AWebSite
		{
			get
			{
				return _wixaWebSite.Value;
			}
			set
			{
				_wixaWebSite.Value = value;
			}
		}
		/// <summary>
		/// A new array is built on each read; its order differs from the field declarations,
		/// putting WebApplication first and HttpHeader and MimeMap last.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {"WebApplication","WebDirProperties","WebError","WebVirtualDir","HttpHeader","MimeMap"};
			}
		}

	}
}
