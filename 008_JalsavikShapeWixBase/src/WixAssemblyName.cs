/*
 * Models an AssemblyName element with a string id, one optional Value attribute and no child
 * kinds, with properties that forward to the id and the attribute.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixAssemblyName : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);
		
		public WixAssemblyName(WixElementBase wixParent) : base(wixParent, "AssemblyName") { }
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAString AValue
		{
			get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}
	}
}
