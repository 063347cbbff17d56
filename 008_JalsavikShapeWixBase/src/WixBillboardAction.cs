/*
 * Models a BillboardAction element with a string id whose only child kind is Billboard, stored in
 * a list typed with WixAString, the same id type WixBillboard uses.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixBillboardAction : WixElementWithIdBase<WixAString>
	{
		protected WixElementWithIdsList<WixBillboard, WixAString> _wixBillboard;
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "Billboard" };
			}
		}
		
		public WixBillboardAction(WixElementBase wixParent) : base(wixParent, "BillboardAction") { }
		
		public WixElementWithIdsList<WixBillboard, WixAString> Billboard
		{
			get { return _wixBillboard; }
		}
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
	}
}
