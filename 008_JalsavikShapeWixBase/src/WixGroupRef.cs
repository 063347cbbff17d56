/*
 * Models a GroupRef leaf element in the WiX UtilExtension namespace. It carries only its inherited
 * string Id, which AId forwards unchanged.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixGroupRef : WixElementWithIdBase<WixAString>
  {
    protected override string[] _ElementOrderList { get { return new string[] {  }; } }
    public WixGroupRef(WixElementBase wixParent)
      : base(wixParent, "GroupRef")
    {
      _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
    }
    public new WixAString AId
    {
      get { return base.AId; }
      set { base.AId = value; }
    }
  }
}
