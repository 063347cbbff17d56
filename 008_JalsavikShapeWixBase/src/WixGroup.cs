/*
 * Models a Group leaf element in the WiX UtilExtension namespace. It has a string Id, a required
 * Name and an optional Domain, and no child elements.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixGroup : WixElementWithIdBase<WixAString>
  {
    protected override string[] _ElementOrderList { get { return new string[] {  }; } }
    protected WixAttribute<WixAString> _wixaDomain = new WixAttribute<WixAString>("Domain", WixAttributeNecessity.Optional);
    public WixAString ADomain { get { return _wixaDomain.Value; } set { _wixaDomain.Value = value; } }
    protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
    public WixGroup(WixElementBase wixParent)
      : base(wixParent, "Group")
    {
      _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
    }
    public new WixAString AId
    {
      get { return base.AId; }
      set { base.AId = value; }
    }
    /// <summary>
    /// AName has no inherited counterpart; it wraps the required Name attribute declared above.
    /// </summary>
    public WixAString AName
    {
      get { return _wixaName.Value; }
      set { _wixaName.Value = value; }
    }
  }
}
