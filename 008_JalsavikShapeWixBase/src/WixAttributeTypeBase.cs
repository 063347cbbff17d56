using System;
using System.Text.RegularExpressions;

namespace Jalsavik.Shape.WixBase {
  /// <summary>
  /// Base class for the Attribute Type. Provides a default value for the class. Example WixString
  /// provides an empty string as default. WixInteger provides "0" as default value. WixBoolean
  /// provides False. WixYesNoType provides "no".
  /// </summary>
  public abstract class WixAttributeTypeBase {

    private string _value;
    private bool _realXmlAttribute;


    /// <summary>
    /// Provides the default value for the self-type.
    /// </summary>
    abstract protected string _DEFAULT_ { get; } 

    /// <summary>
    /// Provide the regex that will be used to compare the incoming value against when SetString
    /// is called. For example regex="(^\d+$|^&#x5B;&#x23;\d+$)" for a WixInteger,
    /// in other words, the value must be an integer or a property being referenced. Hence,
    /// "1234" will match, "abcd" will not. "[SomeIntValue]" will match. "TEST" or "[3]" will not.
    /// </summary>
    virtual protected string _REGEX_ {
      get
      { return ""; }
    }


    /// <summary>
    /// Initializes the WixAttributeType to the default value.
    /// </summary>
    public WixAttributeTypeBase() {
      // Virtual members run here before a subclass constructor body, so _DEFAULT_ and _REGEX_ must
      // not rely on state set in that body.
      SetDefault();
    }

    /// <summary>
    /// Constructor that initializes the WixAttributeType by calling the metho
    /// SetString to do the string value compare checking.
    /// </summary>
    /// <param name="value">The string value that the captures from the 
    /// compile-time constants. Example "1" is value for the Sequence attribute, the value
    /// is cast into the integer type of the WixAttributeType.</param>
    protected WixAttributeTypeBase(string value) {
      SetString(value);
    }


    /// <summary>
    /// Sets the attribute type into it's default value.
    /// </summary>
    public void SetDefault() {
      // The default also passes the regex check, so a _DEFAULT_ that fails _REGEX_ makes
      // construction throw.
      SetString(_DEFAULT_);
    }

    /// <summary>
    /// Returns the concrete string value that is read either from the XML
    /// or provided in code.
    /// For example, for the Installer.Condition, if we passed in code a string of "NOT VersionNT >= 500"
    /// then that condition would have returned from this method.
    /// </summary>
    /// <returns></returns>
    public string GetString() {
      return _value;
    }

    /// <summary>
    /// Provides the actual string value type check,
    /// The value does a RegEx comparison using the RegEx that the WixAttributeType
    /// provides. In case the value does not match the RegEx, meaning it's invalid, an 
    /// exception is thrown.
    /// </summary>
    /// <param name="strValue"></param>
    public virtual void SetString(string strValue) {
      // An empty regex skips the check. The group keeps alternatives anchored together: "yes|no"
      // becomes "^(yes|no)$", so "yesno" fails.
      if (_REGEX_ != "" && !Regex.IsMatch(strValue, "^(" + _REGEX_ + ")$")) {
        throw new WixBaseAttributeException(string.Format(
          "The value \"{0}\" does NOT match the required regex for this type ({1}). Regex = \"^({2})$\".",
          strValue, GetType().Name, _REGEX_));
      }
      // Reached only after the check passes, so a rejected value leaves the previous text in
      // place.
      _value = strValue;
    }

    /// <summary>
    /// Flag that determines whether the current object was really created through an XML Attribute
    /// existing that is handed into the CreateXmlAttribute static method, or whether the attribute
    /// is only virtual, meaning it was not contained in the XmlAttribute but we created it.
    /// For example, most often the Virtual="yes" is not contained in the XmlAttrbitute. By this
    /// flag it is however determinable that it was not really inside the passed in XmlAttribute.
    /// </summary>
    public bool IsRealXmlAttribute {
      get
      { return _realXmlAttribute; }

      set
      { _realXmlAttribute = value; }
    }
    

    #region Equality Members
     
    /*
     * all equal functions are implemented in this type, because otherwise we would implement them in
     * all subclasses of this type. All subclasses automatically have this functionality as well,
     * as long as they are not overridden.
    */
    
    public override string ToString() {
      // Values not read from a source attribute are marked virtual.
      if (!IsRealXmlAttribute) {
        return "virtual, \"" + GetString() + "\"";
      }
      return "\"" + GetString() + "\"";
    }

    public static bool operator == (WixAttributeTypeBase attrib1, WixAttributeTypeBase attrib2) {
      // Also covers both sides being null.
      if (Object.ReferenceEquals(attrib1, attrib2)) {
        return true;
      }
      // Casts to object so the null test does not recurse into this operator.
      if ((object)attrib1 == null || (object)attrib2 == null) {
        return false;
      }
      return attrib1.Equals(attrib2);

    }
    public static bool operator != (WixAttributeTypeBase attrib1, WixAttributeTypeBase attrib2) {
      return !(attrib1 == attrib2);
    }

    public override bool Equals(object obj) {
      if (obj == null) {
        return false;
      }
      return obj is WixAttributeTypeBase && Equals(obj as WixAttributeTypeBase);
    }

    public bool Equals(WixAttributeTypeBase wixAttributeType) {
      if ((object) wixAttributeType == null) {
        return false;
      }
      // Only the text counts: different subclasses with the same text are equal and
      // IsRealXmlAttribute is ignored. The comparison is ordinal and case-sensitive, so "Yes" and
      // "yes" differ.
      return _value == wixAttributeType._value;
    }

    public override int GetHashCode() {
      // Hashes the text only, matching Equals.
      return _value.GetHashCode();
    }

    #endregion
  }
}
