/*
 * Models an Error element that holds an optional integer Id and free text, the text being read and
 * written straight on the underlying XML node through InnerText.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element Error.
	/// </summary>
	public class WixError : WixElementBase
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
		/// Id is typed WixAInt rather than WixAString, and it is a local field because the class
		/// derives from WixElementBase.
		/// </summary>
		protected WixAttribute<WixAInt>			_wixaId = new WixAttribute<WixAInt>( "Id", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixError( WixElementBase wixParent )
			: base( wixParent, "Error" )
		{
		}

		#region Interface

		public	WixAInt			AId
		{
			get
			{
				return _wixaId.Value;
			}
			set
			{
				_wixaId.Value = value;
			}
		}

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
