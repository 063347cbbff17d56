/*
 * Models an EmbeddedChainerRef element that carries only the Id kept by WixElementWithIdBase: it
 * lists no child elements, declares no attributes of its own, and AId simply forwards to the base
 * Id.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EmbeddedChainerRef.
	/// </summary>
	public class WixEmbeddedChainerRef : WixElementWithIdBase<WixAString>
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

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEmbeddedChainerRef( WixElementBase wixParent )
			: base( wixParent, "EmbeddedChainerRef" )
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

		#endregion

	}
}
