/*
 * Models an EventSource element in the Wix util extension namespace, set in the constructor as for
 * EventManifest. It has no child elements and twelve attributes held in WixAttribute fields: an
 * integer category count, three strings naming message files, a log, a name and six yes/no flags.
 * EventMessageFile, Log and Name are Required and the rest are Optional. Each A-prefixed property
 * reads or writes one field's Value.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EventSource.
	/// </summary>
	public class WixEventSource : WixElementBase
	{
		#region Wix tree structure

		protected override string[] _ElementOrderList
		{
			get
			{
				string[]	array = { };
				return array;
			}
		}

		#endregion

		#region Attributes

		/// <summary>
		/// CategoryCount is a WixAInt, so it is kept as an integer value rather than text; it and
		/// CategoryMessageFile are both Optional.
		/// </summary>
		protected WixAttribute<WixAInt>			_wixaCategoryCount = new WixAttribute<WixAInt>( "CategoryCount", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaCategoryMessageFile = new WixAttribute<WixAString>( "CategoryMessageFile", WixAttributeNecessity.Optional );
		/// <summary>
		/// EventMessageFile, Log and Name are the three Required attributes of this element.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaEventMessageFile = new WixAttribute<WixAString>( "EventMessageFile", WixAttributeNecessity.Required );
		protected WixAttribute<WixAYesNo>		_wixaKeyPath = new WixAttribute<WixAYesNo>( "KeyPath", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaLog = new WixAttribute<WixAString>( "Log", WixAttributeNecessity.Required );
		protected WixAttribute<WixAString>		_wixaName = new WixAttribute<WixAString>( "Name", WixAttributeNecessity.Required );
		protected WixAttribute<WixAString>		_wixaParameterMessageFile = new WixAttribute<WixAString>( "ParameterMessageFile", WixAttributeNecessity.Optional );
		/// <summary>
		/// The five Supports flags are separate optional WixAYesNo attributes; each is set on its
		/// own, with no combined value built here.
		/// </summary>
		protected WixAttribute<WixAYesNo>		_wixaSupportsErrors = new WixAttribute<WixAYesNo>( "SupportsErrors", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaSupportsFailureAudits = new WixAttribute<WixAYesNo>( "SupportsFailureAudits", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaSupportsInformationals = new WixAttribute<WixAYesNo>( "SupportsInformationals", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaSupportsSuccessAudits = new WixAttribute<WixAYesNo>( "SupportsSuccessAudits", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaSupportsWarnings = new WixAttribute<WixAYesNo>( "SupportsWarnings", WixAttributeNecessity.Optional );

		#endregion


		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEventSource( WixElementBase wixParent )
			: base( wixParent, "EventSource" )
		{
			// Same namespace assignment as in EventManifest, made after the base constructor so it
			// replaces whatever value _xmlNamespace held then.
			_xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";

		}

		#region Interface

		/// <summary>
		/// Passes the WixAInt through unchanged; no range check on the count is made here.
		/// </summary>
		public			WixAInt		ACategoryCount
		{
			get
			{
				return _wixaCategoryCount.Value;
			}
			set
			{
				_wixaCategoryCount.Value = value;
			}
		}
		public			WixAString		ACategoryMessageFile
		{
			get
			{
				return _wixaCategoryMessageFile.Value;
			}
			set
			{
				_wixaCategoryMessageFile.Value = value;
			}
		}
		public			WixAString		AEventMessageFile
		{
			get
			{
				return _wixaEventMessageFile.Value;
			}
			set
			{
				_wixaEventMessageFile.Value = value;
			}
		}
		public			WixAYesNo		AKeyPath
		{
			get
			{
				return _wixaKeyPath.Value;
			}
			set
			{
				_wixaKeyPath.Value = value;
			}
		}
		public			WixAString		ALog
		{
			get
			{
				return _wixaLog.Value;
			}
			set
			{
				_wixaLog.Value = value;
			}
		}
		public			WixAString		AName
		{
			get
			{
				return _wixaName.Value;
			}
			set
			{
				_wixaName.Value = value;
			}
		}
		public			WixAString		AParameterMessageFile
		{
			get
			{
				return _wixaParameterMessageFile.Value;
			}
			set
			{
				_wixaParameterMessageFile.Value = value;
			}
		}
		/// <summary>
		/// Each Supports property from here on wraps its own flag field with no conversion.
		/// </summary>
		public			WixAYesNo		ASupportsErrors
		{
			get
			{
				return _wixaSupportsErrors.Value;
			}
			set
			{
				_wixaSupportsErrors.Value = value;
			}
		}
		public			WixAYesNo		ASupportsFailureAudits
		{
			get
			{
				return _wixaSupportsFailureAudits.Value;
			}
			set
			{
				_wixaSupportsFailureAudits.Value = value;
			}
		}
		public			WixAYesNo		ASupportsInformationals
		{
			get
			{
				return _wixaSupportsInformationals.Value;
			}
			set
			{
				_wixaSupportsInformationals.Value = value;
			}
		}
		public			WixAYesNo		ASupportsSuccessAudits
		{
			get
			{
				return _wixaSupportsSuccessAudits.Value;
			}
			set
			{
				_wixaSupportsSuccessAudits.Value = value;
			}
		}
		public			WixAYesNo		ASupportsWarnings
		{
			get
			{
				return _wixaSupportsWarnings.Value;
			}
			set
			{
				_wixaSupportsWarnings.Value = value;
			}
		}

		#endregion
	}
}
