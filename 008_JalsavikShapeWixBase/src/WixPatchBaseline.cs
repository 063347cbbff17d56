/*
 * Models a PatchBaseline element that has a WixAString id and may hold a single Validate child,
 * named in _ElementOrderList.
 */
#pragma warning disable 1591      // Disable missing comment warnings



namespace Jalsavik.Shape.WixBase
{
	public class WixPatchBaseline : WixElementWithIdBase<WixAString>
	{
		protected WixValidate _wixValidate;

		protected override string[] _ElementOrderList { get { return new string[] { "Validate" }; } }


		public WixPatchBaseline(WixElementBase wixParent) : base(wixParent, "PatchBaseline") { }


		public WixValidate Validate { get { return _wixValidate; } }


		/// <summary>
		/// The `new` modifier hides the base AId with a public one. Both of its accessors forward
		/// to base.AId, so there is a single stored id.
		/// </summary>
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
	}
}
