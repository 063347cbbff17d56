/*
 * Models a RecycleTime element with one required Value attribute, placed in the IIS extension XML
 * namespace instead of the default one.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixRecycleTime : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
			get { return new string[] {  }; }
		}

		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);

		public WixRecycleTime(WixElementBase wixParent) : base(wixParent, "RecycleTime")
		{
			// Runs after the base constructor returns, so any work done during base construction
			// sees the earlier _xmlNamespace value. No other class in this set assigns it.
			_xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
		}

		public WixAString AValue
		{
			get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}
	}
}
