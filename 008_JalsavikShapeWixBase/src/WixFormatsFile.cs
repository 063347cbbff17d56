/*
 * Models a FormatsFile leaf element in the WiX PSExtension namespace. It has two string
 * attributes, FileId and SnapIn, and no child elements. Both attributes are marked optional.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixFormatsFile : WixElementBase
  {
    protected override string[] _ElementOrderList { get { return new string[] {  }; } }
    protected WixAttribute<WixAString> _wixaFileId = new WixAttribute<WixAString>("FileId", WixAttributeNecessity.Optional);
    public WixAString AFileId { get { return _wixaFileId.Value; } set { _wixaFileId.Value = value; } }
    protected WixAttribute<WixAString> _wixaSnapIn = new WixAttribute<WixAString>("SnapIn", WixAttributeNecessity.Optional);
    public WixAString ASnapIn { get { return _wixaSnapIn.Value; } set { _wixaSnapIn.Value = value; } }
    public WixFormatsFile(WixElementBase wixParent)
      : base(wixParent, "FormatsFile")
    {
      _xmlNamespace = "http://schemas.microsoft.com/wix/PSExtension";
    }
  }
}
