/*
 * Models a BinaryRef element that carries only a string id, exposed through an AId that forwards
 * to the inherited one.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixBinaryRef : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		
		public WixBinaryRef(WixElementBase wixParent) : base(wixParent, "BinaryRef") { }
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
	}
}
