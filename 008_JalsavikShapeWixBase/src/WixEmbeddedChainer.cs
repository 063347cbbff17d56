/*
 * Models an EmbeddedChainer element in the Wix tree. The constructor hands the parent and the tag
 * name to WixElementWithIdBase, and four optional string attributes are each held in a
 * WixAttribute field. Each A-prefixed property reads or writes the Value of one of those fields.
 * The element declares no child elements, and its text content is reached directly through the
 * underlying XML node.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EmbeddedChainer.
	/// </summary>
	public class WixEmbeddedChainer : WixElementWithIdBase<WixAString>
	{
		#region Wix tree structure

		/// <summary>
		/// Returns a new empty array on every get, so this element lists no child element names.
		/// </summary>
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

		protected WixAttribute<WixAString>	_wixaBinarySource = new WixAttribute<WixAString>( "BinarySource", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>	_wixaCommandLine = new WixAttribute<WixAString>( "CommandLine", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>	_wixaFileSource = new WixAttribute<WixAString>( "FileSource", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>	_wixaPropertySource = new WixAttribute<WixAString>( "PropertySource", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEmbeddedChainer( WixElementBase wixParent )
			: base( wixParent, "EmbeddedChainer" )
		{
		}

		#region Interface

		public			WixAString		ABinarySource
		{
			get
			{
				return _wixaBinarySource.Value;
			}
			set
			{
				_wixaBinarySource.Value = value;
			}
		}
		public			WixAString		ACommandLine
		{
			get
			{
				return _wixaCommandLine.Value;
			}
			set
			{
				_wixaCommandLine.Value = value;
			}
		}
		public			WixAString		AFileSource
		{
			get
			{
				return _wixaFileSource.Value;
			}
			set
			{
				_wixaFileSource.Value = value;
			}
		}
		/// <summary>
		/// Forwards to the Id kept by WixElementWithIdBase; this class has no Id field of its own.
		/// </summary>
		public			WixAString		AId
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
		public			WixAString		APropertySource
		{
			get
			{
				return _wixaPropertySource.Value;
			}
			set
			{
				_wixaPropertySource.Value = value;
			}
		}

		/// <summary>
		/// Reads and writes the text of _xmlNode directly, apart from the attribute fields; setting
		/// it replaces the node's existing content with that text.
		/// </summary>
		public			string			InnerText
		{
			get
			{
				return _xmlNode.InnerText;
			}
			set
			{
				_xmlNode.InnerText = value;
			}
		}

		#endregion
	}
}
