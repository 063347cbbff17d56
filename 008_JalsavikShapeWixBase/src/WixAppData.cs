/*
 * Models an AppData element that declares no child kinds and no attributes of its own.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixAppData : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		
		public WixAppData(WixElementBase wixParent) : base(wixParent, "AppData") { }
		
	}
}
