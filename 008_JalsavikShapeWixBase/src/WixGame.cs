/*
 * Models a Game element in the WiX GamingExtension namespace. It is an id-bearing node whose Id is
 * GUID-typed, with optional string ExecutableFile and GdfResourceFile attributes. Its PlayTask and
 * SupportTask children are held in lists and named in that order.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixGame : WixElementWithIdBase<WixAGuid>
  {
    protected WixElementsList<WixPlayTask> _wixPlayTask;
    public WixElementsList<WixPlayTask> PlayTask { get { return _wixPlayTask; } }

    protected WixElementsList<WixSupportTask> _wixSupportTask;
    public WixElementsList<WixSupportTask> SupportTask { get { return _wixSupportTask; } }

    protected override string[] _ElementOrderList { get { return new string[] { "PlayTask", "SupportTask" }; } }
    protected WixAttribute<WixAString> _wixaExecutableFile = new WixAttribute<WixAString>("ExecutableFile", WixAttributeNecessity.Optional);
    public WixAString AExecutableFile { get { return _wixaExecutableFile.Value; } set { _wixaExecutableFile.Value = value; } }
    protected WixAttribute<WixAString> _wixaGdfResourceFile = new WixAttribute<WixAString>("GdfResourceFile", WixAttributeNecessity.Optional);
    public WixAString AGdfResourceFile { get { return _wixaGdfResourceFile.Value; } set { _wixaGdfResourceFile.Value = value; } }
    public WixGame(WixElementBase wixParent)
      : base(wixParent, "Game")
    {
      // Assigned after the base constructor, so this value replaces any namespace the base set.
      _xmlNamespace = "http://schemas.microsoft.com/wix/GamingExtension";
    }
    /// <summary>
    /// Re-declares Id with the GUID type the base is parameterized with and forwards both accessors
    /// to it.
    /// </summary>
    public new WixAGuid AId
    {
      get { return base.AId; }
      set { base.AId = value; }
    }
  }
}
