/*
 * Models a FileShare element in the WiX UtilExtension namespace. It is an id-bearing node with a
 * string Id, a required Name and an optional Description. FileSharePermission is its only child
 * kind, held in a list. Every property reads or writes its attribute wrapper's Value, so the
 * wrapper is the one store for each value.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixFileShare : WixElementWithIdBase<WixAString>
  {
    protected WixElementsList<WixFileSharePermission> _wixFileSharePermission;
    public WixElementsList<WixFileSharePermission> FileSharePermission { get { return _wixFileSharePermission; } }

    protected override string[] _ElementOrderList { get { return new string[] { "FileSharePermission" }; } }
    protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
    public WixAString ADescription { get { return _wixaDescription.Value; } set { _wixaDescription.Value = value; } }
    protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
    public WixFileShare(WixElementBase wixParent)
      : base(wixParent, "FileShare")
    {
      // This runs after the base constructor, so this namespace replaces any value the base
      // assigned.
      _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
    }
    /// <summary>
    /// Hides the inherited Id with the same type and forwards both accessors, so reads and writes
    /// reach the one value the base holds.
    /// </summary>
    public new WixAString AId
    {
      get { return base.AId; }
      set { base.AId = value; }
    }
    public WixAString AName
    {
      get { return _wixaName.Value; }
      set { _wixaName.Value = value; }
    }
  }
}
