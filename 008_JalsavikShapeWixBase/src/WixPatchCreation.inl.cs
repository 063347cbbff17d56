/*
 * Declares the PatchFamilyRef element, used as WixPatch's PatchFamilyRef list. It has no children
 * and only a public WixAString id that forwards to the base.
 */
#pragma warning disable 1591      // Disable missing comment warnings


namespace Jalsavik.Shape.WixBase
{
	public class WixPatchFamilyRef : WixElementWithIdBase<WixAString>
	{
    protected override string[] _ElementOrderList { get { return new string[] { }; } }

    public WixPatchFamilyRef(WixElementBase wixParent) : base(wixParent, "PatchFamilyRef") {}

    public new WixAString AId { get { return base.AId; } set { base.AId = value; } }
  }
}
