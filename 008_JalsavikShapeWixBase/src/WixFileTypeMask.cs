/*
 * Models a FileTypeMask leaf element with three required attributes: hex-typed Mask and Value, and
 * an integer Offset. Unlike the extension elements beside it, its constructor sets no namespace,
 * so the node keeps whatever the base assigns.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixFileTypeMask : WixElementBase
  {
    protected override string[] _ElementOrderList { get { return new string[] {  }; } }
    protected WixAttribute<WixAHex> _wixaMask = new WixAttribute<WixAHex>("Mask", WixAttributeNecessity.Required);
    public WixAHex AMask { get { return _wixaMask.Value; } set { _wixaMask.Value = value; } }
    /// <summary>
    /// Offset uses the integer type, not the hex type of its two neighbours.
    /// </summary>
    protected WixAttribute<WixAInt> _wixaOffset = new WixAttribute<WixAInt>("Offset", WixAttributeNecessity.Required);
    public WixAInt AOffset { get { return _wixaOffset.Value; } set { _wixaOffset.Value = value; } }
    protected WixAttribute<WixAHex> _wixaValue = new WixAttribute<WixAHex>("Value", WixAttributeNecessity.Required);
    public WixAHex AValue { get { return _wixaValue.Value; } set { _wixaValue.Value = value; } }
    public WixFileTypeMask(WixElementBase wixParent)
      : base(wixParent, "FileTypeMask")
    {
    }
  }
}
