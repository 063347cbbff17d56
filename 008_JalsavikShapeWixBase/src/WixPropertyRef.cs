/*
 * Models a PropertyRef element that has no children and no attributes of its own beyond a
 * WixAString Id, which is forwarded to the base.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixPropertyRef : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get { return new string[] {  }; }
		}

		public WixPropertyRef(WixElementBase wixParent) : base(wixParent, "PropertyRef")
		{
		}

		public new WixAString AId
		{
			get { return base.AId ; }
			set { base.AId = value; }
		}
	}
}
