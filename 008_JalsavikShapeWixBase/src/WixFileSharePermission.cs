/*
 * Models a FileSharePermission leaf element in the WiX UtilExtension namespace, which grants one
 * user a set of rights on a share. The string User attribute is required. Every other attribute is
 * an optional yes/no flag with its own wrapper, exposed through a property that reads or writes
 * that wrapper's Value. The class sets no rule linking one flag to another, so any mix can be set.
 */
namespace Jalsavik.Shape.WixBase
{
  public class WixFileSharePermission : WixElementBase
  {
    /// <summary>
    /// The empty order list declares no child elements for this node. A new array is built on every
    /// read, so a caller that changes the returned array affects nothing stored.
    /// </summary>
    protected override string[] _ElementOrderList { get { return new string[] {  }; } }
    /// <summary>
    /// Each wrapper receives its attribute name as a string literal, separate from the property
    /// name. Renaming a property leaves that string as it is; editing the literal changes the name
    /// the wrapper is given.
    /// </summary>
    protected WixAttribute<WixAYesNo> _wixaChangePermission = new WixAttribute<WixAYesNo>("ChangePermission", WixAttributeNecessity.Optional);
    /// <summary>
    /// The getter and setter reach the wrapper's Value directly, with no conversion or check in
    /// this property.
    /// </summary>
    public WixAYesNo AChangePermission { get { return _wixaChangePermission.Value; } set { _wixaChangePermission.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaCreateChild = new WixAttribute<WixAYesNo>("CreateChild", WixAttributeNecessity.Optional);
    public WixAYesNo ACreateChild { get { return _wixaCreateChild.Value; } set { _wixaCreateChild.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaCreateFile = new WixAttribute<WixAYesNo>("CreateFile", WixAttributeNecessity.Optional);
    public WixAYesNo ACreateFile { get { return _wixaCreateFile.Value; } set { _wixaCreateFile.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaDelete = new WixAttribute<WixAYesNo>("Delete", WixAttributeNecessity.Optional);
    public WixAYesNo ADelete { get { return _wixaDelete.Value; } set { _wixaDelete.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaDeleteChild = new WixAttribute<WixAYesNo>("DeleteChild", WixAttributeNecessity.Optional);
    public WixAYesNo ADeleteChild { get { return _wixaDeleteChild.Value; } set { _wixaDeleteChild.Value = value; } }
    /// <summary>
    /// The four Generic flags sit beside the specific rights such as Read and Delete as independent
    /// attributes. Setting one here does not set or clear any other.
    /// </summary>
    protected WixAttribute<WixAYesNo> _wixaGenericAll = new WixAttribute<WixAYesNo>("GenericAll", WixAttributeNecessity.Optional);
    public WixAYesNo AGenericAll { get { return _wixaGenericAll.Value; } set { _wixaGenericAll.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaGenericExecute = new WixAttribute<WixAYesNo>("GenericExecute", WixAttributeNecessity.Optional);
    public WixAYesNo AGenericExecute { get { return _wixaGenericExecute.Value; } set { _wixaGenericExecute.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaGenericRead = new WixAttribute<WixAYesNo>("GenericRead", WixAttributeNecessity.Optional);
    public WixAYesNo AGenericRead { get { return _wixaGenericRead.Value; } set { _wixaGenericRead.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaGenericWrite = new WixAttribute<WixAYesNo>("GenericWrite", WixAttributeNecessity.Optional);
    public WixAYesNo AGenericWrite { get { return _wixaGenericWrite.Value; } set { _wixaGenericWrite.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaRead = new WixAttribute<WixAYesNo>("Read", WixAttributeNecessity.Optional);
    public WixAYesNo ARead { get { return _wixaRead.Value; } set { _wixaRead.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaReadAttributes = new WixAttribute<WixAYesNo>("ReadAttributes", WixAttributeNecessity.Optional);
    public WixAYesNo AReadAttributes { get { return _wixaReadAttributes.Value; } set { _wixaReadAttributes.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaReadExtendedAttributes = new WixAttribute<WixAYesNo>("ReadExtendedAttributes", WixAttributeNecessity.Optional);
    public WixAYesNo AReadExtendedAttributes { get { return _wixaReadExtendedAttributes.Value; } set { _wixaReadExtendedAttributes.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaReadPermission = new WixAttribute<WixAYesNo>("ReadPermission", WixAttributeNecessity.Optional);
    public WixAYesNo AReadPermission { get { return _wixaReadPermission.Value; } set { _wixaReadPermission.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaSynchronize = new WixAttribute<WixAYesNo>("Synchronize", WixAttributeNecessity.Optional);
    public WixAYesNo ASynchronize { get { return _wixaSynchronize.Value; } set { _wixaSynchronize.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaTakeOwnership = new WixAttribute<WixAYesNo>("TakeOwnership", WixAttributeNecessity.Optional);
    public WixAYesNo ATakeOwnership { get { return _wixaTakeOwnership.Value; } set { _wixaTakeOwnership.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaTraverse = new WixAttribute<WixAYesNo>("Traverse", WixAttributeNecessity.Optional);
    public WixAYesNo ATraverse { get { return _wixaTraverse.Value; } set { _wixaTraverse.Value = value; } }
    /// <summary>
    /// User is the only required attribute in this class and the only one typed as a string rather
    /// than yes/no.
    /// </summary>
    protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>("User", WixAttributeNecessity.Required);
    public WixAString AUser { get { return _wixaUser.Value; } set { _wixaUser.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaWriteAttributes = new WixAttribute<WixAYesNo>("WriteAttributes", WixAttributeNecessity.Optional);
    public WixAYesNo AWriteAttributes { get { return _wixaWriteAttributes.Value; } set { _wixaWriteAttributes.Value = value; } }
    protected WixAttribute<WixAYesNo> _wixaWriteExtendedAttributes = new WixAttribute<WixAYesNo>("WriteExtendedAttributes", WixAttributeNecessity.Optional);
    public WixAYesNo AWriteExtendedAttributes { get { return _wixaWriteExtendedAttributes.Value; } set { _wixaWriteExtendedAttributes.Value = value; } }
    /// <summary>
    /// The parent is passed to the base together with the element name. The namespace is then set
    /// in the body, after the base constructor has run, so it replaces any value the base assigned.
    /// </summary>
    public WixFileSharePermission(WixElementBase wixParent)
      : base(wixParent, "FileSharePermission")
    {
      _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
    }
  }
}
