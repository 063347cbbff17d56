/*
 * Adds a required Id attribute to an element and raises AIdHasChanged when assigning AId alters
 * the Id's string form. The generic parameter fixes the attribute value type, which must be
 * constructible without arguments. Subscribers receive old and new strings, for example "A" to
 * "B"; assigning a value whose string equals the current one raises nothing.
 */
using System.Text;

namespace Jalsavik.Shape.WixBase
{
  public abstract class WixElementWithIdBase<TWixIdAttributeType> : WixElementBase
    where TWixIdAttributeType : WixAttributeTypeBase, new()
  {
    public delegate void AIdHasChangedHandler(string oldStringValue, string newStringValue);

    public event AIdHasChangedHandler AIdHasChanged;
    protected WixAttribute<TWixIdAttributeType> _wixaId = new WixAttribute<TWixIdAttributeType>("Id", WixAttributeNecessity.Required);

    public WixElementWithIdBase(WixElementBase wixParent, string strElementName) : base(wixParent, strElementName)
    {
    } // constructor WixElementWithIdBase

    public TWixIdAttributeType AId
    {
      get
      {
        return _wixaId.Value;
      } // get
      set
      {
        string oldStringValue, newStringValue;

        // The old string is captured before assignment; reading it afterwards would always equal
        // the new one.
        oldStringValue = _wixaId.Value.GetString();
        _wixaId.Value = value;
        newStringValue = _wixaId.Value.GetString();
        // Fires only if someone subscribed and the strings differ.
        if (AIdHasChanged != null && oldStringValue != newStringValue)
          AIdHasChanged(oldStringValue, newStringValue);
      } // set
    } // AId
  } // class WixElementWithIdBase : WixElementBase
} // namespace Jalsavik.Shape.WixBase
