/*
 * Models a ServiceArgument element whose value lives in its text content instead of in attributes.
 */
namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixServiceArgument
	//===========================================================================
	public class WixServiceArgument : WixElementBase
	{
		#region Members

		public WixServiceArgument (WixElementBase wixParent) : base (wixParent, "ServiceArgument")
		{
		}
		protected override string[] _ElementOrderList
		{
			// No child names are listed, because the content is text alone.
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixServiceArgument
		//---------------------------------------------------------------------------
		#endregion Constructor

		/// <summary>
		/// The argument is the text of the element.
		/// </summary>
		public string InnerText
		{
			// Reads and writes the underlying XML node's text directly, bypassing the attribute
			// wrappers the other elements use.
			get { return _xmlNode.InnerText; }
			set { _xmlNode.InnerText = value; }
		}
	}
}
