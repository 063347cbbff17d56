/*
 * Models a Billboard element with a string id, Control children held in a list typed by child and
 * id, and one optional Feature attribute reached through AFeature.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixBillboard : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Declared with WixAString as the id type; it is named by the single Control entry in the
		/// order array.
		/// </summary>
		protected WixElementWithIdsList<WixControl, WixAString> _wixControl;
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "Control" };
			}
		}
		protected WixAttribute<WixAString> _wixaFeature = new WixAttribute<WixAString>("Feature", WixAttributeNecessity.Optional);
		
		public WixBillboard(WixElementBase wixParent) : base(wixParent, "Billboard") { }
		
		public WixElementWithIdsList<WixControl, WixAString> Control
		{
			get { return _wixControl; }
		}
		
		public WixAString AFeature
		{
			get { return _wixaFeature.Value; }
			set { _wixaFeature.Value = value; }
		}
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
	}
}
