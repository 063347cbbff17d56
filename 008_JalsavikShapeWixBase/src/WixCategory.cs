/*
 * Models a Category element with a WixAGuid id, AppData children, and three string attributes, of
 * which only Qualifier is marked Required.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixCategory : WixElementWithIdBase<WixAGuid>
	{
		protected WixElementsList<WixAppData> _wixAppData;
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "AppData" };
			}
		}
		/// <summary>
		/// The attribute shares the name AppData with the child list. The AppData property returns
		/// the child elements, while AAppData reads and writes this string attribute, and nothing
		/// here links the two.
		/// </summary>
		protected WixAttribute<WixAString> _wixaAppData = new WixAttribute<WixAString>("AppData", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaFeature = new WixAttribute<WixAString>("Feature", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaQualifier = new WixAttribute<WixAString>("Qualifier", WixAttributeNecessity.Required);
		
		public WixCategory(WixElementBase wixParent) : base(wixParent, "Category") { }
		
		public WixElementsList<WixAppData> AppData
		{
			get { return _wixAppData; }
		}
		
		public WixAString AAppData
		{
			get { return _wixaAppData.Value; }
			set { _wixaAppData.Value = value; }
		}
		
		public WixAString AFeature
		{
			get { return _wixaFeature.Value; }
			set { _wixaFeature.Value = value; }
		}
		
		public new WixAGuid AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAString AQualifier
		{
			get { return _wixaQualifier.Value; }
			set { _wixaQualifier.Value = value; }
		}
	}
}
