/*
 * Models an EventManifest element with three optional string attributes and no child elements.
 * Unlike most elements here, its constructor sets _xmlNamespace to the Wix util extension
 * namespace after the base constructor has run.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EventManifest.
	/// </summary>
	public class WixEventManifest : WixElementBase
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

		protected WixAttribute<WixAString>		_wixaMessageFile = new WixAttribute<WixAString>( "MessageFile", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaParameterFile = new WixAttribute<WixAString>( "ParameterFile", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaResourceFile = new WixAttribute<WixAString>( "ResourceFile", WixAttributeNecessity.Optional );

		#endregion


		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEventManifest( WixElementBase wixParent )
			: base( wixParent, "EventManifest" )
		{
			// Assigned after base(...) returns, so anything the base constructor did with
			// _xmlNamespace saw the earlier value; base code that reads it later sees the
			// extension namespace.
			_xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";

		}

		#region Interface

		public			WixAString		AMessageFile
		{
			get
			{
				return _wixaMessageFile.Value;
			}
			set
			{
				_wixaMessageFile.Value = value;
			}
		}
		public			WixAString		AParameterFile
		{
			get
			{
				return _wixaParameterFile.Value;
			}
			set
			{
				_wixaParameterFile.Value = value;
			}
		}
		public			WixAString		AResourceFile
		{
			get
			{
				return _wixaResourceFile.Value;
			}
			set
			{
				_wixaResourceFile.Value = value;
			}
		}

		#endregion
	}
}
