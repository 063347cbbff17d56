using System;

namespace Jalsavik.Shape.WixBase {
  /// <summary>
  /// WixAttribute that encapsulates a Type that a string can cast into. A default initial value is
  /// provided by the Type itself. Example, the default value for Integer is 0, for Boolean is False.
  /// </summary>
  public class WixAttribute<TWixAttributeType>
    : WixAttributeBase
    where TWixAttributeType: WixAttributeTypeBase, new()
  {
    public WixAttribute(string attributeName, WixAttributeNecessity necessity)
      : base(attributeName, necessity)
    {
    }

    /// <summary>
    /// A fresh instance has already run SetDefault, so this is the type's _DEFAULT_ text.
    /// </summary>
    protected override string _GetDefaultValue() {
      TWixAttributeType objAttrType = new TWixAttributeType();
      return objAttrType.GetString();
    }

    /// <summary>
    /// Parses StringValue into a throwaway instance only to run the type's regex check; nothing is
    /// stored.
    /// </summary>
    protected override void _CheckValue() {
      TWixAttributeType objAttrType = new TWixAttributeType();
      try {
        objAttrType.SetString(StringValue);
      }
      catch (WixBaseAttributeException ex) {
        // Tags the failure with this attribute so callers can tell which one held the bad text.
        ex.ConcerningAttribute = this;
        throw ex;
      }
    }


    /// <summary>
    /// Casted value of the attribute. For example, it can be used when value of the attribute
    /// ShouldRepair is requested. Instead of comparing against "yes", the programmer can use 
    /// Object.Value == WixYesNoType.Yes.
    /// </summary>
    public TWixAttributeType Value {
      get {
        // Each read parses anew, so changing the returned object never changes this attribute.
        TWixAttributeType objAttrType = new TWixAttributeType();
        try {
          objAttrType.SetString(StringValue);
        }
        catch (WixBaseAttributeException ex) {
          ex.ConcerningAttribute = this;
          throw ex;
        }

        if (IsXmlAttributeCreated) {
          objAttrType.IsRealXmlAttribute = true;
        }
        return objAttrType;
      }

      set {
        TWixAttributeType objAttrType = new TWixAttributeType();
        objAttrType = value;

        // Only the text is kept; the assigned object's IsRealXmlAttribute flag is dropped.
        StringValue = objAttrType.GetString();
      }
    }

  }
}
