/*
 * Models an EmbeddedUIResource element, the child kind listed by EmbeddedUI. It inherits its Id
 * from WixElementWithIdBase, has no child elements, and exposes a required long file name and a
 * required source file through properties that wrap WixAttribute fields.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EmbeddedUIResource.
	/// </summary>
	public class WixEmbeddedUIResource : WixElementWithIdBase<WixAString>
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
		/// Both attributes here are Required, unlike the Name on EmbeddedUI, which has the same
		/// WixALongFileName type but is Optional.
		/// </summary>
		protected WixAttribute<WixALongFileName>		_wixaName = new WixAttribute<WixALongFileName>( "Name", WixAttributeNecessity.Required );
		protected WixAttribute<WixAString>		_wixaSourceFile = new WixAttribute<WixAString>( "SourceFile", WixAttributeNecessity.Required );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEmbeddedUIResource( WixElementBase wixParent )
			: base( wixParent, "EmbeddedUIResource" )
		{
		}

		#region Interface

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
		public			WixALongFileName		AName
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
		public			WixAString		ASourceFile
		{
			get
			{
				return _wixaSourceFile.Value;
			}
			set
			{
				_wixaSourceFile.Value = value;
			}
		}

		#endregion
	}
}
