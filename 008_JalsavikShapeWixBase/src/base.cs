using System;
using System.Collections.Generic;
using System.Xml;

namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps one named attribute on the XML node of a bound element. The attribute may stay absent
    /// from the document until a value is written, and reads then fall back to the default value.
    /// </summary>
    public abstract class WixAttributeBase
    {
        private WixElementBase _wixElement;
        private string _attributeName;
        private WixAttributeNecessity _necessity;
        private XmlAttribute _xmlAttribute;

        protected abstract string _GetDefaultValue();
        protected abstract void _CheckValue();

        /// <summary>
        /// No element is bound here, so StringValue and the creation path work only after Init has
        /// been called.
        /// </summary>
        public WixAttributeBase(string attributeName, WixAttributeNecessity necessity)
        {
            _wixElement = null;
            _attributeName = attributeName;
            _necessity = necessity;
        }

        /// <summary>
        /// Binds to the element. A Required attribute that is missing is added with its default
        /// value. An optional one that is missing stays absent, and reads return the default
        /// without adding anything to the document.
        /// </summary>
        public void Init(WixElementBase wixElement)
        {
            _wixElement = wixElement;
            // The attribute collection indexer returns null when no attribute of that name exists,
            // and that null drives both branches below.
            _xmlAttribute = _wixElement.XmlNode.Attributes[_attributeName];
            if (_xmlAttribute == null && _necessity == WixAttributeNecessity.Required)
            {
                _CreateAttribute();
            }

            // This runs after the creation step, so a default that was just written is checked
            // too. Only an absent optional attribute skips the check.
            if (_xmlAttribute != null)
            {
                _CheckValue();
            }
        }

        /// <summary>
        /// Relies on _wixElement, so calling it before Init throws a NullReferenceException. The
        /// attribute is created and given its value before it is appended, so it never sits in the
        /// document without a value.
        /// </summary>
        private void _CreateAttribute()
        {
            // The new attribute is created by the node's owner document, because the attribute
            // collection of a node holds attributes from that same document.
            _xmlAttribute = _wixElement.XmlNode.OwnerDocument.CreateAttribute(_attributeName);
            _xmlAttribute.Value = _GetDefaultValue();
            _wixElement.XmlNode.Attributes.Append(_xmlAttribute);
        }

        public string AttributeName
        {
            get { return _attributeName; }
        }

        protected string StringValue
        {
            get 
            { 
                // Reading never changes the document. An absent attribute reports the default of
                // the concrete type.
                return _xmlAttribute == null ? _GetDefaultValue() : _xmlAttribute.Value; 
            }
            set 
            {
                // Writing is what adds an optional attribute to the document. It is first created
                // with the default value and then overwritten by the assigned value.
                if (_xmlAttribute == null)
                {
                    _CreateAttribute();
                }
                _xmlAttribute.Value = value;
            }
        }

        /// <summary>
        /// False for an optional attribute that was neither present in the document nor written
        /// since Init.
        /// </summary>
        public bool IsXmlAttributeCreated
        {
            get { return _xmlAttribute != null; }
        }

        public override string ToString()
        {
            // An absent attribute prints as an empty string. A present one prints as Name =
            // "value".
            return _xmlAttribute == null ? "" : AttributeName + " = \"" + StringValue + "\"";
        }
    }

    /// <summary>
    /// Attribute whose allowed values are the public static string fields of TWixAEnumType. The
    /// default also comes from that type.
    /// </summary>
    public class WixAEnum<TWixAEnumType> : WixAttributeTypeBase where TWixAEnumType: WixAEnumTypeBase, new()
    {
        protected override string _DEFAULT_
        {
            get { return _wixAEnumType._DEFAULT_; }
        }

        /// <summary>
        /// Each attribute instance builds its own value-list instance. That means the reflection
        /// scan in WixAEnumTypeBase runs once per attribute object.
        /// </summary>
        protected TWixAEnumType _wixAEnumType = new TWixAEnumType();
        public WixAEnum() : base()
        {
        }

        public WixAEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// Rejects a value outside the list before the base class stores it. List.Contains uses
        /// ordinary string equality, so "LocalMachine" does not match "localMachine", and null is
        /// rejected.
        /// </summary>
        public override void SetString(string strValue)
        {
            if (!_wixAEnumType.Contains(strValue))
            {
                throw new WixBaseAttributeException(String.Format("The value \"{0}\" is NOT a valid entry for this enum type ({1}<{2}>).",
                    strValue, GetType().Name, _wixAEnumType.GetType().Name));
            }

            base.SetString(strValue);
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAEnum</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAString">the attribute value</param>
        /// <returns>the value as <i>string</i></returns>
        public static implicit operator string(WixAEnum<TWixAEnumType> wixAString)
        {
            return wixAString.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAEnum</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAEnum</i> initialized with value</returns>
        public static implicit operator WixAEnum<TWixAEnumType>(string value)
        {
            return new WixAEnum<TWixAEnumType>(value);
        }

        #endregion

    }

    /// <summary>
    /// Base for fixed value lists. A subclass declares each allowed value as a public static string
    /// field and names one of them as the default.
    /// </summary>
    public abstract class WixAEnumTypeBase
    {
        private List<String> _valuesList = new List<string>();
        public abstract string _DEFAULT_
        {
            get;
        }

        /// <summary>
        /// Collects every public static string field of the concrete type, readonly and const
        /// fields alike. Adding such a field to a subclass therefore adds an allowed value.
        /// _DEFAULT_ is a property, so it is not collected. Static fields of base classes are not
        /// returned without FlattenHierarchy.
        /// </summary>
        public WixAEnumTypeBase()
        {
            foreach (System.Reflection.FieldInfo fieldInfo in GetType().GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
            {
                // The match is on the short type name "String", not on the Type object itself.
                if (fieldInfo.FieldType.Name == typeof(string).Name)
                {
                    _valuesList.Add((string)fieldInfo.GetValue(this));
                }
            }
        }

        public bool Contains(string value)
        {
            return _valuesList.Contains(value);
        }
    }

    public class WixADateTime : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            // Accepts the date as yyyy-MM-dd. It may be followed by T and a time of hh:mm,
            // optional :ss, an optional fraction of 1 to 7 digits, and an optional offset written
            // as -hh:mm.
            get { return "(?<Date>(?<Year>\\d{4})-(?<Month>\\d{2})-(?<Day>\\d{2}))(?:T(?<Time>(?<SimpleTime>(?<Hour>\\d{2}):(?<Minute>\\d{2})(?::(?<Second>\\d{2}))?)?(?:\\.(?<FractionalSecond>\\d{1,7}))?(?<Offset>-\\d{2}\\:\\d{2})?))?"; }
        }

        protected override string _DEFAULT_
        {
            // The default is the local time at the moment of reading, in the sortable "s" form
            // yyyy-MM-ddTHH:mm:ss. Two reads can give different defaults.
            get { return DateTime.Now.ToString("s"); }
        }

        public WixADateTime() : base()
        {
        }

        public WixADateTime(string value) : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixADateTime</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string</i></returns>
        public static implicit operator string(WixADateTime wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>WixADateTime</i> to <i>System.DateTime</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>System.DateTime<i></returns>
        public static implicit operator DateTime(WixADateTime wixAttribute)
        {
            // XmlConvert with format "s" needs exactly yyyy-MM-ddTHH:mm:ss. A value that is
            // date-only, or that has a fraction or an offset, can pass the pattern above and still
            // throw a FormatException here.
            return XmlConvert.ToDateTime(wixAttribute.GetString(), "s");
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixADateTime</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixADateTime</i> initialized with value</returns>
        public static implicit operator WixADateTime(string value)
        {
            return new WixADateTime(value);
        }

        /// <summary>
        /// Implicit conversion from <i>System.DateTime</i> to <i>WixADateTime</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixADateTime</i> initialized with value</returns>
        public static implicit operator WixADateTime(DateTime value)
        {
            // The "s" format drops fractions of a second and the DateTimeKind, so a round trip
            // keeps whole seconds only.
            return new WixADateTime(value.ToString("s"));
        }
        #endregion
    }

    public class WixAGuid : WixAttributeTypeBase
    {
        /// <summary>
        /// Classifies the stored text. The three special states match the public string constants
        /// below exactly.
        /// </summary>
        public enum ValueStateEnum
        {
            ValidValue,
            AutogenGuid,
            EmptyGuid,
            PutGuidHere,
        }

        public static readonly string AutogenGuid = "*";
        public static readonly string EmptyGuid = "";
        public static readonly string PutGuidHere = "PUT-GUID-HERE";

        public WixAGuid()
            : base()
        {
        }

        public WixAGuid(string value)
            : base(value)
        {
        }

        protected override string _REGEX_
        {
            // The alternatives are a hex GUID with optional braces or parentheses and optional
            // hyphens, an all-question-mark placeholder, PUT-GUID-HERE, the empty string (the
            // empty branch between the two bars), and "*".
            get { return "[{(]?[0-9A-Fa-f]{8}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{4}\\-?[0-9A-Fa-f]{12}[})]?|[{(]?\\?{8}\\-\\?{4}\\-\\?{4}\\-\\?{4}\\-\\?{12}[})]?|PUT\\-GUID\\-HERE||\\*"; }
        }

        protected override string _DEFAULT_
        {
            get { return PutGuidHere; }
        }

        /// <summary>
        /// Anything that is not "*", empty or PUT-GUID-HERE counts as ValidValue, and that includes
        /// the question-mark placeholder. Comparisons are exact, so "put-guid-here" is ValidValue.
        /// </summary>
        public ValueStateEnum ValueState
        {
            get 
            {
                string strValue = GetString();

                if (strValue == AutogenGuid)
                {
                    return ValueStateEnum.AutogenGuid;
                }
                else if (strValue == EmptyGuid)
                {
                    return ValueStateEnum.EmptyGuid;
                }
                else if (strValue == PutGuidHere)
                {
                    return ValueStateEnum.PutGuidHere;
                }
                else
                {
                    return ValueStateEnum.ValidValue;
                }
            }
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAGuid</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string</i></returns>
        public static implicit operator string(WixAGuid wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>WixAGuid</i> to <i>System.Guid</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>System.Guid<i></returns>
        /// <remarks>You should only use this conversion if you are <i>sure</i>
        /// that this instance holds a <i>valid value</i>. Only in that case
        /// a System.Guid will be returned. Otherwise an exception will be thrown.</remarks>
        public static implicit operator Guid(WixAGuid wixAttribute)
        {
            // The special markers cannot be parsed as a Guid, so this throws the attribute's own
            // exception for them instead of letting the Guid constructor fail.
            if (wixAttribute.ValueState != ValueStateEnum.ValidValue)
            {
                throw new WixBaseAttributeException(String.Format("Guid conversion error: The attribute value is currently NOT convertable to a Guid. Please check ValueState first. Value = \"{0}\"",
                    wixAttribute.GetString()));
            }

            // The Guid constructor accepts the 32-digit forms with or without hyphens and with
            // braces or parentheses. Any other ValidValue text throws a FormatException.
            return new Guid(wixAttribute.GetString());
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAGuid</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAGuid</i> initialized with value</returns>
        public static implicit operator WixAGuid(string value)
        {
            return new WixAGuid(value);
        }

        /// <summary>
        /// Implicit conversion from <i>Guid</i> to <i>WixAGuid</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAGuid</i> initialized with value</returns>
        public static implicit operator WixAGuid(Guid value)
        {
            // Guid.ToString() gives the hyphenated lowercase form, which is wrapped in braces
            // here, for example {00000000-0000-0000-0000-000000000000}.
            return new WixAGuid("{" + value.ToString() + "}");
        }
        #endregion
    }

    public class WixAHex : WixAttributeTypeBase
    {
        public enum ValueStateEnum
        {
            ValidValue,
            Empty,
        }

        public static readonly string EMPTY = "";

        public WixAHex()
            : base()
        {
        }

        public WixAHex(string value)
            : base(value)
        {
        }

        protected override string _REGEX_
        {
            // Zero or more hex digits, so the empty default is a permitted value.
            get { return "[0-9A-Fa-f]*"; }
        }

        protected override string _DEFAULT_
        {
            get { return EMPTY; }
        }

        public ValueStateEnum ValueState
        {
            get
            {
                string strValue = GetString();

                // The empty string is the only Empty state. Any other text counts as ValidValue.
                return strValue == EMPTY ? ValueStateEnum.Empty : ValueStateEnum.ValidValue;
            }
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAHex</i> to <i>int</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>int</i></returns>
        /// <remarks>You should only use this conversion if you are <i>sure</i>
        /// that this instance holds a <i>valid value</i> (e.g. not <i>empty</i>).
        /// Only in that case an int will be returned.
        /// Otherwise an exception will be thrown.</remarks>
        public static implicit operator int(WixAHex wixAttribute)
        {
            if (wixAttribute.ValueState != ValueStateEnum.ValidValue)
            {
                throw new WixBaseAttributeException(String.Format("int conversion error: The attribute value is currently NOT convertable to a int. Please check ValueState first. Value = \"{0}\"",
                    wixAttribute.GetString()));
            }

            // HexNumber takes bare digits with no 0x prefix. Eight digits wrap into the sign bit
            // ("FFFFFFFF" gives -1), and more than eight significant digits throw an
            // OverflowException.
            return int.Parse(wixAttribute.GetString(), System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Implicit conversion from <i>int</i> to <i>WixAHex</i>
        /// </summary>
        /// <param name="value">int value</param>
        /// <returns><i>WixAHex</i> initialized with value</returns>
        public static implicit operator WixAHex(int value)
        {
            // Uppercase hex with no padding: 255 becomes "FF", and -1 becomes "FFFFFFFF", which
            // parses back to -1 above.
            return new WixAHex(value.ToString("X"));
        }
        #endregion
    }

    

    public class WixAInt : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            // An optional minus sign followed by decimal digits. A plus sign and spaces do not
            // match.
            get { return "-?[0-9]+"; }
        }

        protected override string _DEFAULT_
        {
            get { return "0"; }
        }

        public WixAInt() : base()
        {
        }

        public WixAInt(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAInt</i> to <i>int</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>int<i></returns>
        public static implicit operator int(WixAInt wixAttribute)
        {
            // int.Parse uses the current culture, and values outside the int range throw an
            // OverflowException.
            return int.Parse(wixAttribute.GetString());
        }

        /// <summary>
        /// Implicit conversion from <i>int</i> to <i>WixAInt</i>
        /// </summary>
        /// <param name="value">int value</param>
        /// <returns><i>WixAInt</i> initialized with value</returns>
        public static implicit operator WixAInt(int value)
        {
            // Uses the current culture's formatting. For negative numbers, the culture's negative
            // sign is what gets written.
            return new WixAInt(value.ToString());
        }
        #endregion
    }

    public class WixALocalizableInt : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            // Either unsigned decimal digits or a localization reference introduced by ! or $.
            // Negative numbers do not match the digit branch.
            get { return "[0-9][0-9]*|([!$])(loc.[_A-Za-z][0-9A-Za-z_]+)"; }
        }

        protected override string _DEFAULT_
        {
            get { return "0"; }
        }

        public WixALocalizableInt()
            : base()
        {
        }

        public WixALocalizableInt(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixALocalizableInt</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixALocalizableInt wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Explicit conversion from <i>WixALocalizableInt</i> to <i>int</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>int<i></returns>
        public static explicit operator int(WixALocalizableInt wixAttribute)
        {
            // Explicit because a localization reference is valid text but makes int.Parse throw a
            // FormatException. Convert only when the value holds digits.
            return int.Parse(wixAttribute.GetString());
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixALocalizableInt</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixALocalizableInt</i> initialized with value</returns>
        public static implicit operator WixALocalizableInt(string value)
        {
            return new WixALocalizableInt(value);
        }

        /// <summary>
        /// Implicit conversion from <i>int</i> to <i>WixALocalizableInt</i>
        /// </summary>
        /// <param name="value">int value</param>
        /// <returns><i>WixALocalizableInt</i> initialized with value</returns>
        public static implicit operator WixALocalizableInt(int value)
        {
            // Writes the decimal text of the value. A negative int produces a leading minus, which
            // the digit branch of the pattern does not cover.
            return new WixALocalizableInt(value.ToString());
        }
        #endregion
    }

    public class WixALongFileName : WixAttributeTypeBase
    {
        /// <summary>
        /// 1 to 259 characters, none of them from the excluded set, or a localization reference
        /// introduced by ! or $.
        /// </summary>
        public const string REGEX = "[^\\?|><:/*\"]{1,259}|([!$])(loc.[_A-Za-z][0-9A-Za-z_.]*)";

        protected override string _REGEX_
        {
            get { return REGEX; }
        }

        protected override string _DEFAULT_
        {
            // The default is the four-character text "null", not a null reference.
            get { return "null"; }
        }

        public WixALongFileName()
            : base()
        {
        }

        public WixALongFileName(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixALongFileName</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixALongFileName wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixALongFileName</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixALongFileName</i> initialized with value</returns>
        public static implicit operator WixALongFileName(string value)
        {
            return new WixALongFileName(value);
        }
        #endregion
    }

    public class WixAPatchClassification : WixAttributeTypeBase
    {
        #region WIX Strings
        public static readonly string CriticalUpdate = "Critical Update";
        public static readonly string Hotfix = "Hotfix";
        public static readonly string SecurityRollup = "Security Rollup";
        public static readonly string ServicePack = "Service Pack";
        public static readonly string Update = "Update";
        public static readonly string UpdateRollup = "Update Rollup";
        #endregion

        protected override string _REGEX_
        {
            get {
                // The allowed values include spaces, so the text must match one of these constants
                // exactly, for example "Service Pack".
                return CriticalUpdate + "|"
                      + Hotfix + "|"
                      + SecurityRollup + "|"
                      + ServicePack + "|"
                      + Update + "|"
                      + UpdateRollup;
            }
        }

        protected override string _DEFAULT_
        {
            get { return Hotfix; }
        }

        public WixAPatchClassification()
            : base()
        {
        }

        public WixAPatchClassification(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAPatchClassification</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixAPatchClassification wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAPatchClassification</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAPatchClassification</i> initialized with value</returns>
        public static implicit operator WixAPatchClassification(string value)
        {
            return new WixAPatchClassification(value);
        }
        #endregion
    }

    public class WixARegistryRoot : WixAttributeTypeBase
    {
        #region WIX Strings
        public static readonly string HKMU = "HKMU";
        public static readonly string HKCR = "HKCR";
        public static readonly string HKCU = "HKCU";
        public static readonly string HKLM = "HKLM";
        public static readonly string HKU = "HKU";
        #endregion

        /// <summary>
        /// Allowed values are exactly the five root abbreviations below, and HKMU is the default.
        /// </summary>
        protected override string _REGEX_
        {
            get
            {
                return HKMU + "|"
                       + HKCR + "|"
                       + HKCU + "|"
                       + HKLM + "|"
                       + HKU;
            }
        }

        protected override string _DEFAULT_
        {
            get { return HKMU; }
        }

        public WixARegistryRoot()
            : base()
        {
        }

        public WixARegistryRoot(string value) 
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixARegistryRoot</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixARegistryRoot wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixARegistryRoot</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixARegistryRoot</i> initialized with value</returns>
        public static implicit operator WixARegistryRoot(string value)
        {
            return new WixARegistryRoot(value);
        }
        #endregion
    }

    public class WixAShortFileName : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            get { 
                // An 8.3 name: 1 to 8 allowed characters, then optionally one character and up to
                // 3 more, or a localization reference introduced by ! or $.
                return @"[^\?|><:/*""+,;=[\]. ]{1,8}(.[^\?|><:/*""+,;=[\]. ]{0,3})?|([!$])(loc.[_A-Za-z][0-9A-Za-z_.]*)";
            }
        }

        protected override string _DEFAULT_
        {
            // The default is the text "null", not a null reference.
            get { return "null"; }
        }

        public WixAShortFileName()
            : base()
        {
        }

        public WixAShortFileName(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAShortFileName</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixAShortFileName wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAShortFileName</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAShortFileName</i> initialized with value</returns>
        public static implicit operator WixAShortFileName(string value)
        {
            return new WixAShortFileName(value);
        }
        #endregion
    }

    public class WixAString : WixAttributeTypeBase
    {
        protected override string _DEFAULT_
        {
            get { return ""; }
        }

        public WixAString()
            : base()
        {
        }

        public WixAString(string value) 
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAString</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string</i></returns>
        public static implicit operator string(WixAString wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAString</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAString</i> initialized with value</returns>
        public static implicit operator WixAString(string value)
        {
            return new WixAString(value);
        }
        #endregion
    }

    public class WixAVersion : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            // Exactly four dot-separated parts of 1 to 5 digits each, for example 1.2.3.4.
            // Two-part or three-part versions do not match.
            get { return @"(\d{1,5}\.){3}\d{1,5}"; }
        }

        protected override string _DEFAULT_
        {
            get { return "0.0.0.0"; }
        }

        public WixAVersion()
            : base()
        {
        }

        public WixAVersion(string value)
            : base(value)
        {
        }

        #region convert operators
        /// <summary>
        /// Implicit conversion from <i>WixAVersion</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string</i></returns>
        public static implicit operator string(WixAVersion wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>WixAVersion</i> to <i>System.Version</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>System.Version</i></returns>
        public static implicit operator System.Version(WixAVersion wixAttribute)
        {
            // System.Version parses the four parts. Every part that fits 5 digits is within the
            // int range.
            return new System.Version(wixAttribute.GetString());
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAVersion</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAVersion</i> initialized with value</returns>
        public static implicit operator WixAVersion(string value)
        {
            return new WixAVersion(value);
        }

        /// <summary>
        /// Implicit conversion from <i>System.Version</i> to <i>WixAVersion</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAVersion</i> initialized with value</returns>
        public static implicit operator WixAVersion(Version value)
        {
            // System.Version returns -1 for members that were not specified
            // (i.e. when there's no ".xxx." in the version string);
            // those members are written as 0.
            var version = new Version(
                value.Major == -1 ? 0 : value.Major,
                value.Minor == -1 ? 0 : value.Minor,
                value.Build == -1 ? 0 : value.Build,
                value.Revision == -1 ? 0 : value.Revision);
            return new WixAVersion(version.ToString(4));
        }
        #endregion
    }

    public class WixAWildCardLongFileName : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            // Like the long file name pattern, but ? and * are allowed so the name can hold
            // wildcards.
            get { return "[^\\|><:/\"]{1,259}|([!$])(loc.[_A-Za-z][0-9A-Za-z_.]*)"; 
            }
        }

        protected override string _DEFAULT_
        {
            // The default is the text "null", not a null reference.
            get { return "null"; }
        }

        public WixAWildCardLongFileName()
            : base()
        {
        }

        public WixAWildCardLongFileName(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAWildCardLongFileName</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixAWildCardLongFileName wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAWildCardLongFileName</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAWildCardLongFileName</i> initialized with value</returns>
        public static implicit operator WixAWildCardLongFileName(string value)
        {
            return new WixAWildCardLongFileName(value);
        }
        #endregion
    }

    public class WixAWildCardShortFileName : WixAttributeTypeBase
    {
        protected override string _REGEX_
        {
            get { 
                // Allows the ? and * wildcards and wider limits: 1 to 16 characters, then
                // optionally one character and up to 6 more, or a localization reference.
                return @"[^\|><:/""+,;=[\]. ]{1,16}(.[^\|><:/""+,;=[\]. ]{0,6})?|([!$])(loc.[_A-Za-z][0-9A-Za-z_.]*)";
            }
        }

        protected override string _DEFAULT_
        {
            // The default is the text "null", not a null reference.
            get { return "null"; }
        }

        public WixAWildCardShortFileName()
            : base()
        {
        }

        public WixAWildCardShortFileName(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAWildCardShortFileName</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string<i></returns>
        public static implicit operator string(WixAWildCardShortFileName wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAWildCardShortFileName</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAWildCardShortFileName</i> initialized with value</returns>
        public static implicit operator WixAWildCardShortFileName(string value)
        {
            return new WixAWildCardShortFileName(value);
        }
        #endregion
    }

    public class WixAYesNo : WixAttributeTypeBase
    {
        public static readonly string YES = "yes";
        public static readonly string NO = "no";

        protected override string _REGEX_
        {
            // Only lowercase "yes" and "no" are allowed, and "no" is the default.
            get { return YES + "|" + NO; }
        }

        protected override string _DEFAULT_
        {
            get { return NO; }
        }

        public WixAYesNo() : base()
        {
        }

        public WixAYesNo(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAYesNo</i> to <i>bool</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>bool</i></returns>
        public static implicit operator bool(WixAYesNo wixAttribute)
        {
            // Case-sensitive comparison: only the exact text "yes" is true, and every other text
            // is false.
            return wixAttribute.GetString() == YES;
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAYesNo</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAYesNo</i> initialized with value</returns>
        public static implicit operator WixAYesNo(string value)
        {
            return new WixAYesNo(value);
        }

        /// <summary>
        /// Implicit conversion from <i>bool</i> to <i>WixAYesNo</i>
        /// </summary>
        /// <param name="value">bool value</param>
        /// <returns><i>WixAYesNo</i> initialized with value</returns>
        public static implicit operator WixAYesNo(bool value)
        {
            return new WixAYesNo(value ? YES : NO);          
        }
        #endregion
    }

    public class WixAYesNoDefault : WixAttributeTypeBase
    {
        public static readonly string YES = "yes";
        public static readonly string NO = "no";
        public static readonly string DEFAULT = "default";

        protected override string _REGEX_
        {
            // Adds "default" as a third state, and it is the value used when the attribute is
            // absent.
            get { return YES + "|" + NO + "|" + DEFAULT; }
        }

        protected override string _DEFAULT_
        {
            get { return DEFAULT; }
        }

        public WixAYesNoDefault()
            : base()
        {
        }

        public WixAYesNoDefault(string value)
            : base(value)
        {
        }

        #region convert operators

        /// <summary>
        /// Implicit conversion from <i>WixAYesNoDefault</i> to <i>string</i>
        /// </summary>
        /// <param name="wixAttribute">the attribute value</param>
        /// <returns>the value as <i>string</i></returns>
        public static implicit operator string(WixAYesNoDefault wixAttribute)
        {
            return wixAttribute.GetString();
        }

        /// <summary>
        /// Implicit conversion from <i>string</i> to <i>WixAYesNoDefault</i>
        /// </summary>
        /// <param name="value">attribute value</param>
        /// <returns><i>WixAYesNoDefault</i> initialized with value</returns>
        public static implicit operator WixAYesNoDefault(string value)
        {
            return new WixAYesNoDefault(value);
        }

        /// <summary>
        /// Implicit conversion from <i>bool</i> to <i>WixAYesNoDefault</i>
        /// </summary>
        /// <param name="value">bool value</param>
        /// <returns><i>WixAYesNoDefault</i> initialized with value</returns>
        public static implicit operator WixAYesNoDefault(bool value)
        {
            // A bool can only give "yes" or "no". The "default" state is reachable only through a
            // string.
            return new WixAYesNoDefault(value ? YES : NO);
        }
        #endregion
    }
}
