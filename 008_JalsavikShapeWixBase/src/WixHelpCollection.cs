/*
 * Models a HelpCollection element in the WiX VSExtension namespace. It is an id-bearing node with
 * a required Name, an optional Description and a yes/no SuppressCustomActions flag. HelpFileRef
 * and HelpFilterRef children are held in id-keyed lists with string ids, and PlugCollectionInto
 * children in a plain list.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixHelpCollection : WixElementWithIdBase<WixAString>
  {
    protected WixElementWithIdsList<WixHelpFileRef, WixAString> _wixHelpFileRef;
    public WixElementWithIdsList<WixHelpFileRef, WixAString> HelpFileRef { get { return _wixHelpFileRef; } }

    protected WixElementWithIdsList<WixHelpFilterRef, WixAString> _wixHelpFilterRef;
    public WixElementWithIdsList<WixHelpFilterRef, WixAString> HelpFilterRef { get { return _wixHelpFilterRef; } }

    protected WixElementsList<WixPlugCollectionInto> _wixPlugCollectionInto;
    public WixElementsList<WixPlugCollectionInto> PlugCollectionInto { get { return _wixPlugCollectionInto; } }

    /// <summary>
    /// Both reference kinds come before PlugCollectionInto. A new array is returned on every read,
    /// so callers cannot alter a shared copy.
    /// </summary>
    protected override string[] _ElementOrderList { get { return new string[] { "HelpFileRef", "HelpFilterRef", "PlugCollectionInto" }; } }
    protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
    public WixAString ADescription { get { return _wixaDescription.Value; } set { _wixaDescription.Value = value; } }
    protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
    /// <summary>
    /// SuppressCustomActions is optional and yes/no typed, so leaving it unset is allowed by this
    /// class.
    /// </summary>
    protected WixAttribute<WixAYesNo> _wixaSuppressCustomActions = new WixAttribute<WixAYesNo>("SuppressCustomActions", WixAttributeNecessity.Optional);
    public WixAYesNo ASuppressCustomActions { get { return _wixaSuppressCustomActions.Value; } set { _wixaSuppressCustomActions.Value = value; } }
    public WixHelpCollection(WixElementBase wixParent)
      : base(wixParent, "HelpCollection")
    {
      _xmlNamespace = "http://schemas.microsoft.com/wix/VSExtension";
    }
    /// <summary>
    /// Forwards the inherited Id through both accessors, so reads and writes reach the one value
    /// the base stores.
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
