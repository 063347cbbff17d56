/*
 * Models a FirewallException element in the WiX FirewallExtension namespace. It is an id-bearing
 * node whose string Id and required Name sit beside optional string, yes/no and enum-typed
 * settings. Its only child kind, RemoteAddress, is held in a list and named in the order list.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixFirewallException : WixElementWithIdBase<WixAString>
  {
    protected WixElementsList<WixRemoteAddress> _wixRemoteAddress;
    public WixElementsList<WixRemoteAddress> RemoteAddress { get { return _wixRemoteAddress; } }

    protected override string[] _ElementOrderList { get { return new string[] { "RemoteAddress" }; } }
    protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Optional);
    public WixAString AFile { get { return _wixaFile.Value; } set { _wixaFile.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaIgnoreFailure = new WixAttribute<WixAYesNo>("IgnoreFailure", WixAttributeNecessity.Optional);
    public WixAYesNo AIgnoreFailure { get { return _wixaIgnoreFailure.Value; } set { _wixaIgnoreFailure.Value = value; } }
    /// <summary>
    /// The required Name wrapper is declared here, but its public property AName comes after the
    /// constructor.
    /// </summary>
    protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
    /// <summary>
    /// Port is string-typed, so this class applies no numeric range or format to it.
    /// </summary>
    protected WixAttribute<WixAString> _wixaPort = new WixAttribute<WixAString>("Port", WixAttributeNecessity.Optional);
    public WixAString APort { get { return _wixaPort.Value; } set { _wixaPort.Value = value; } }
    protected WixAttribute<WixAString> _wixaProgram = new WixAttribute<WixAString>("Program", WixAttributeNecessity.Optional);
    public WixAString AProgram { get { return _wixaProgram.Value; } set { _wixaProgram.Value = value; } }
    /// <summary>
    /// Protocol and Scope are each tied by their type argument to their own enum type inside
    /// WixAEnum, so one cannot take the other's values.
    /// </summary>
    protected WixAttribute<WixAEnum<WixAET_FirewallException_Protocol>> _wixaProtocol = new WixAttribute<WixAEnum<WixAET_FirewallException_Protocol>>("Protocol", WixAttributeNecessity.Optional);
    public WixAEnum<WixAET_FirewallException_Protocol> AProtocol { get { return _wixaProtocol.Value; } set { _wixaProtocol.Value = value; } }
    protected WixAttribute<WixAEnum<WixAET_FirewallException_Scope>> _wixaScope = new WixAttribute<WixAEnum<WixAET_FirewallException_Scope>>("Scope", WixAttributeNecessity.Optional);
    public WixAEnum<WixAET_FirewallException_Scope> AScope { get { return _wixaScope.Value; } set { _wixaScope.Value = value; } }
    public WixFirewallException(WixElementBase wixParent)
      : base(wixParent, "FirewallException")
    {
      // Set after the base constructor has run, this replaces any namespace the base assigned.
      _xmlNamespace = "http://schemas.microsoft.com/wix/FirewallExtension";
    }
    /// <summary>
    /// Forwards the inherited string Id through both accessors, so the base keeps the single stored
    /// value.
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
