/*
 * Models WiX source elements as typed C# objects: ServiceInstall, SetDirectory, SetProperty,
 * SFPCatalog, SFPFile, Shortcut, ShortcutProperty, SnapIn, SqlDatabase, SqlFileSpec and
 * SqlLogFileSpec. Every class passes its parent element and its literal XML element name to a base
 * constructor, either WixElementBase or WixElementWithIdBase<WixAString>. Each class overrides
 * _ElementOrderList with the names of its allowed child elements, in a fixed sequence, and holds
 * typed child collections for them. Attributes live in WixAttribute fields, each built with its
 * XML name and a Required or Optional flag. A-prefixed properties read and write the Value of
 * those fields. Four classes replace _xmlNamespace with an extension namespace in their
 * constructors.
 */
using System;
using System.Xml;

namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a ServiceInstall element with four kinds of child element: PermissionEx,
    /// ServiceDependency, ServiceConfig and ServiceConfigFailureActions. Its attributes are built
    /// here as fields, and exactly four of them are flagged Required: ErrorControl, Name, Start and
    /// Type; every other attribute is Optional.
    /// </summary>
    public class WixServiceInstall : WixElementBase
    {
        #region Child Elements and their list handlers

        /// <summary>
        /// Plain element list for PermissionEx children. Unlike ServiceDependency below, it is a
        /// WixElementsList and not an id-keyed list, so its items are not addressed by an Id value.
        /// </summary>
        protected WixElementsList<WixPermissionEx> _wixPermissionEx;

        protected WixElementsList<WixServiceConfig> _wixServiceConfig;

        protected WixElementsList<WixServiceConfigFailureActions> _wixServiceConfigFailureActions;

        /// <summary>
        /// ServiceDependency children go in an id-keyed list. WixAString is the key type here, the
        /// same as every other id-keyed list in these classes.
        /// </summary>
        protected WixElementWithIdsList<WixServiceDependency, WixAString> _wixServiceDependency;


        #endregion
        #region Xml Processing

        /// <summary>
        /// Child element names for this element. The sequence here differs from the order of the
        /// field declarations above: ServiceDependency comes second, ahead of ServiceConfig. Keep
        /// this array in the intended order rather than matching it to the fields.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                // A new array is built on every read of the getter, so a caller that changes the
                // returned array does not affect later reads. The trailing comma is legal in a C#
                // array initializer and adds no entry, so the array holds four names.
                return new string[] { "PermissionEx", "ServiceDependency", "ServiceConfig", "ServiceConfigFailureActions",  };
            }
        }

        #endregion

        /// <summary>
        /// Passes the parent and the fixed element name "ServiceInstall" to the base constructor.
        /// Nothing else is set here, so the XML namespace stays whatever the base leaves it as;
        /// some classes below override that.
        /// </summary>
        public WixServiceInstall(WixElementBase wixParent)
            : base(wixParent, "ServiceInstall")
        {
        }

        /// <summary>
        /// Hands out the held list reference itself, not a copy, so items added through this
        /// property change this element's own collection. There is no setter, so callers can modify
        /// the list but cannot replace it.
        /// </summary>
        public WixElementsList<WixPermissionEx> PermissionEx
        {
            get
            {
                return _wixPermissionEx;
            }
        }
        /// <summary>
        /// Same pattern as PermissionEx: a get-only property returning the held ServiceConfig list
        /// by reference.
        /// </summary>
        public WixElementsList<WixServiceConfig> ServiceConfig
        {
            get
            {
                return _wixServiceConfig;
            }
        }
        /// <summary>
        /// Get-only access to the ServiceConfigFailureActions list. Edits made through the returned
        /// object affect this element directly.
        /// </summary>
        public WixElementsList<WixServiceConfigFailureActions> ServiceConfigFailureActions
        {
            get
            {
                return _wixServiceConfigFailureActions;
            }
        }
        /// <summary>
        /// Returns the id-keyed ServiceDependency list. Its WixAString key type matches the Id
        /// attribute type used throughout these classes.
        /// </summary>
        public WixElementWithIdsList<WixServiceDependency, WixAString> ServiceDependency
        {
            get
            {
                return _wixServiceDependency;
            }
        }

        #region Attributes and value handlers

        /// <summary>
        /// Attribute fields are filled by C# field initializers. These run before the base
        /// constructor call, so every WixAttribute object already exists while WixElementBase's
        /// constructor executes. The string is the XML attribute name, and it must match the
        /// schema's spelling exactly.
        /// </summary>
        protected WixAttribute<WixAString> _wixaAccount = new WixAttribute<WixAString>
            ("Account", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaArguments = new WixAttribute<WixAString>
            ("Arguments", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>
            ("Description", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDisplayName = new WixAttribute<WixAString>
            ("DisplayName", WixAttributeNecessity.Optional);


        /// <summary>
        /// A yes/no flag stored as WixAYesNo rather than bool, so its text form is governed by that
        /// type. It is Optional like most attributes here.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaEraseDescription = new WixAttribute<WixAYesNo>
            ("EraseDescription", WixAttributeNecessity.Optional);


        /// <summary>
        /// One of the four Required attributes. Its value type is WixAEnum over
        /// WixAET_ServiceInstall_ErrorControl, so the allowed values come from that enumeration.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_ServiceInstall_ErrorControl>> _wixaErrorControl = new WixAttribute<WixAEnum<WixAET_ServiceInstall_ErrorControl>>
            ("ErrorControl", WixAttributeNecessity.Required);


        /// <summary>
        /// This class derives from plain WixElementBase, so Id is declared here as an ordinary
        /// Optional attribute. Classes deriving from WixElementWithIdBase forward to base.AId
        /// instead.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>
            ("Id", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaInteractive = new WixAttribute<WixAYesNo>
            ("Interactive", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaLoadOrderGroup = new WixAttribute<WixAString>
            ("LoadOrderGroup", WixAttributeNecessity.Optional);


        /// <summary>
        /// Name is Required and typed as a plain WixAString. There is no file-name type here,
        /// unlike Shortcut's Name.
        /// </summary>
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>
            ("Name", WixAttributeNecessity.Required);


        protected WixAttribute<WixAString> _wixaPassword = new WixAttribute<WixAString>
            ("Password", WixAttributeNecessity.Optional);


        /// <summary>
        /// Start is Required and restricted to the WixAET_ServiceInstall_Start enumeration through
        /// WixAEnum.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_ServiceInstall_Start>> _wixaStart = new WixAttribute<WixAEnum<WixAET_ServiceInstall_Start>>
            ("Start", WixAttributeNecessity.Required);


        /// <summary>
        /// Type is the last of the four Required attributes, with values drawn from
        /// WixAET_ServiceInstall_Type.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_ServiceInstall_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_ServiceInstall_Type>>
            ("Type", WixAttributeNecessity.Required);


        /// <summary>
        /// Vital is an optional yes/no flag of the same WixAYesNo type as EraseDescription and
        /// Interactive.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaVital = new WixAttribute<WixAYesNo>
            ("Vital", WixAttributeNecessity.Optional);


        /// <summary>
        /// Each A-property reads and writes the Value of its WixAttribute field with no checks of
        /// its own. Parsing, validation and any enforcement of the Required flag happen inside
        /// WixAttribute and the value types, not in these accessors.
        /// </summary>
        public WixAString AAccount
        {
            get
            {
                return _wixaAccount.Value;
            }
            set
            {
                _wixaAccount.Value = value;
            }
        }

        public WixAString AArguments
        {
            get
            {
                return _wixaArguments.Value;
            }
            set
            {
                _wixaArguments.Value = value;
            }
        }

        public WixAString ADescription
        {
            get
            {
                return _wixaDescription.Value;
            }
            set
            {
                _wixaDescription.Value = value;
            }
        }

        public WixAString ADisplayName
        {
            get
            {
                return _wixaDisplayName.Value;
            }
            set
            {
                _wixaDisplayName.Value = value;
            }
        }

        public WixAYesNo AEraseDescription
        {
            get
            {
                return _wixaEraseDescription.Value;
            }
            set
            {
                _wixaEraseDescription.Value = value;
            }
        }

        /// <summary>
        /// Getting returns the wrapped enum value held by the attribute, and setting replaces it.
        /// Because ErrorControl is Required, leaving it unset means relying on whatever
        /// WixAttribute does for a Required attribute with no value.
        /// </summary>
        public WixAEnum<WixAET_ServiceInstall_ErrorControl> AErrorControl
        {
            get
            {
                return _wixaErrorControl.Value;
            }
            set
            {
                _wixaErrorControl.Value = value;
            }
        }

        /// <summary>
        /// An ordinary pass-through property over the local _wixaId field. It is not a `new`
        /// forwarder to base.AId like the ones in the WixElementWithIdBase subclasses.
        /// </summary>
        public WixAString AId
        {
            get
            {
                return _wixaId.Value;
            }
            set
            {
                _wixaId.Value = value;
            }
        }

        public WixAYesNo AInteractive
        {
            get
            {
                return _wixaInteractive.Value;
            }
            set
            {
                _wixaInteractive.Value = value;
            }
        }

        public WixAString ALoadOrderGroup
        {
            get
            {
                return _wixaLoadOrderGroup.Value;
            }
            set
            {
                _wixaLoadOrderGroup.Value = value;
            }
        }

        /// <summary>
        /// Reads and writes the Required Name attribute. Assignment replaces the previous value
        /// outright.
        /// </summary>
        public WixAString AName
        {
            get
            {
                return _wixaName.Value;
            }
            set
            {
                _wixaName.Value = value;
            }
        }

        public WixAString APassword
        {
            get
            {
                return _wixaPassword.Value;
            }
            set
            {
                _wixaPassword.Value = value;
            }
        }

        /// <summary>
        /// Typed as WixAEnum&lt;WixAET_ServiceInstall_Start&gt;, so callers must supply that
        /// wrapper and not a raw string.
        /// </summary>
        public WixAEnum<WixAET_ServiceInstall_Start> AStart
        {
            get
            {
                return _wixaStart.Value;
            }
            set
            {
                _wixaStart.Value = value;
            }
        }

        /// <summary>
        /// Pass-through for the Required Type attribute. Its enum type differs from Start and
        /// ErrorControl, so the three cannot be assigned to one another.
        /// </summary>
        public WixAEnum<WixAET_ServiceInstall_Type> AType
        {
            get
            {
                return _wixaType.Value;
            }
            set
            {
                _wixaType.Value = value;
            }
        }

        /// <summary>
        /// Last attribute accessor of ServiceInstall. It exposes the Optional Vital flag.
        /// </summary>
        public WixAYesNo AVital
        {
            get
            {
                return _wixaVital.Value;
            }
            set
            {
                _wixaVital.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a SetDirectory element. It has no child elements, three Optional attributes, and an
    /// InnerText property that works directly on the underlying XML node.
    /// </summary>
    public class WixSetDirectory : WixElementBase
    {
        /* No child elements = no list, no concrete structure to follow*/
        #region Xml Processing

        protected override string[] _ElementOrderList
        {
            // Returns a new empty array on each call, because SetDirectory allows no child
            // elements.
            get
            {
                return new string[] {  };
            }
        }

        #endregion

        /// <summary>
        /// Only the element name differs from the other constructors. No namespace override, so
        /// SetDirectory stays in the base element's namespace.
        /// </summary>
        public WixSetDirectory(WixElementBase wixParent)
            : base(wixParent, "SetDirectory")
        {
        }

        #region Attributes and value handlers

        /// <summary>
        /// Id is a plain Optional attribute here because the class derives from WixElementBase, not
        /// from the Id base.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>
            ("Id", WixAttributeNecessity.Optional);


        /// <summary>
        /// Sequence is limited to the members of WixAET_SetDirectory_Sequence through the WixAEnum
        /// wrapper.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_SetDirectory_Sequence>> _wixaSequence = new WixAttribute<WixAEnum<WixAET_SetDirectory_Sequence>>
            ("Sequence", WixAttributeNecessity.Optional);


        /// <summary>
        /// Value attribute, kept separate from InnerText below. One sets an XML attribute and the
        /// other sets the element's text content.
        /// </summary>
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>
            ("Value", WixAttributeNecessity.Optional);


        public WixAString AId
        {
            get
            {
                return _wixaId.Value;
            }
            set
            {
                _wixaId.Value = value;
            }
        }

        public WixAEnum<WixAET_SetDirectory_Sequence> ASequence
        {
            get
            {
                return _wixaSequence.Value;
            }
            set
            {
                _wixaSequence.Value = value;
            }
        }

        public WixAString AValue
        {
            get
            {
                return _wixaValue.Value;
            }
            set
            {
                _wixaValue.Value = value;
            }
        }

        #endregion attributes
        #region Innertext
        
        /// <summary>
        /// Reads and writes the text of _xmlNode directly, bypassing the WixAttribute machinery.
        /// _xmlNode must already refer to a node before either accessor is used.
        /// </summary>
        public string InnerText
        {
            get
            {
                // XmlNode.InnerText concatenates the text of the node and all of its descendants,
                // so any nested markup comes back flattened to plain text.
                return _xmlNode.InnerText;
            }
            set
            {
                // Setting InnerText on an XmlNode replaces its content with text. Characters such
                // as < and & are escaped rather than parsed as markup, so this cannot be used to
                // insert child elements.
                _xmlNode.InnerText = value;
            }
        } 

        #endregion
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a SetProperty element. Its shape matches SetDirectory, with no children, Optional
    /// attributes and raw InnerText access, plus After and Before attributes.
    /// </summary>
    public class WixSetProperty : WixElementBase
    {
        /* No child elements = no list, no concrete structure to follow*/
        #region Xml Processing

        protected override string[] _ElementOrderList
        {
            // Empty child-name array, rebuilt on every call, since SetProperty takes no child
            // elements.
            get
            {
                return new string[] {  };
            }
        }

        #endregion

        /// <summary>
        /// Passes "SetProperty" as the element name. The element uses the base namespace because no
        /// override follows.
        /// </summary>
        public WixSetProperty(WixElementBase wixParent)
            : base(wixParent, "SetProperty")
        {
        }

        #region Attributes and value handlers

        /// <summary>
        /// After and Before are both plain Optional strings. Nothing in this class stops a caller
        /// from setting both at once.
        /// </summary>
        protected WixAttribute<WixAString> _wixaAfter = new WixAttribute<WixAString>
            ("After", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaBefore = new WixAttribute<WixAString>
            ("Before", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>
            ("Id", WixAttributeNecessity.Optional);


        /// <summary>
        /// Sequence uses its own enumeration, WixAET_SetProperty_Sequence, which is a different
        /// type from SetDirectory's.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_SetProperty_Sequence>> _wixaSequence = new WixAttribute<WixAEnum<WixAET_SetProperty_Sequence>>
            ("Sequence", WixAttributeNecessity.Optional);


        /// <summary>
        /// The Value attribute, distinct from the element text that InnerText handles.
        /// </summary>
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>
            ("Value", WixAttributeNecessity.Optional);


        public WixAString AAfter
        {
            get
            {
                return _wixaAfter.Value;
            }
            set
            {
                _wixaAfter.Value = value;
            }
        }

        public WixAString ABefore
        {
            get
            {
                return _wixaBefore.Value;
            }
            set
            {
                _wixaBefore.Value = value;
            }
        }

        public WixAString AId
        {
            get
            {
                return _wixaId.Value;
            }
            set
            {
                _wixaId.Value = value;
            }
        }

        public WixAEnum<WixAET_SetProperty_Sequence> ASequence
        {
            get
            {
                return _wixaSequence.Value;
            }
            set
            {
                _wixaSequence.Value = value;
            }
        }

        public WixAString AValue
        {
            get
            {
                return _wixaValue.Value;
            }
            set
            {
                _wixaValue.Value = value;
            }
        }

        #endregion attributes
        #region Innertext
        
        /// <summary>
        /// Same direct pass-through to _xmlNode.InnerText as in SetDirectory. Reads flatten
        /// descendant text, writes replace the content with escaped text, and the node must be set
        /// first.
        /// </summary>
        public string InnerText
        {
            get
            {
                return _xmlNode.InnerText;
            }
            set
            {
                _xmlNode.InnerText = value;
            }
        } 

        #endregion
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps an SFPCatalog element. It may contain further SFPCatalog elements and id-keyed SFPFile
    /// elements, so catalogs can nest to any depth.
    /// </summary>
    public class WixSFPCatalog : WixElementBase
    {
        #region Child Elements and their list handlers

        /// <summary>
        /// A list whose item type is this same class. Each nested catalog carries its own lists, so
        /// a tree of catalogs can form.
        /// </summary>
        protected WixElementsList<WixSFPCatalog> _wixSFPCatalog;

        /// <summary>
        /// SFPFile children are keyed by their WixAString Id. WixSFPFile below derives from
        /// WixElementWithIdBase&lt;WixAString&gt;, which matches this key type.
        /// </summary>
        protected WixElementWithIdsList<WixSFPFile, WixAString> _wixSFPFile;


        #endregion
        #region Xml Processing

        /// <summary>
        /// Nested catalogs are listed before files. The returned array is new on each call and
        /// holds two names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { "SFPCatalog", "SFPFile",  };
            }
        }

        #endregion

        /// <summary>
        /// The parent may itself be another WixSFPCatalog, which is how the nesting in
        /// _wixSFPCatalog is built.
        /// </summary>
        public WixSFPCatalog(WixElementBase wixParent)
            : base(wixParent, "SFPCatalog")
        {
        }

        /// <summary>
        /// Get-only access to the nested catalog list. It is returned by reference, so additions go
        /// straight into this catalog.
        /// </summary>
        public WixElementsList<WixSFPCatalog> SFPCatalog
        {
            get
            {
                return _wixSFPCatalog;
            }
        }
        /// <summary>
        /// Returns the id-keyed list of SFPFile children held by this catalog.
        /// </summary>
        public WixElementWithIdsList<WixSFPFile, WixAString> SFPFile
        {
            get
            {
                return _wixSFPFile;
            }
        }

        #region Attributes and value handlers

        /// <summary>
        /// All three SFPCatalog attributes, Dependency, Name and SourceFile, are Optional plain
        /// strings.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDependency = new WixAttribute<WixAString>
            ("Dependency", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>
            ("Name", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>
            ("SourceFile", WixAttributeNecessity.Optional);


        /// <summary>
        /// Pass-through to the Dependency attribute's Value, with no checks here.
        /// </summary>
        public WixAString ADependency
        {
            get
            {
                return _wixaDependency.Value;
            }
            set
            {
                _wixaDependency.Value = value;
            }
        }

        public WixAString AName
        {
            get
            {
                return _wixaName.Value;
            }
            set
            {
                _wixaName.Value = value;
            }
        }

        /// <summary>
        /// SourceFile is stored as a plain WixAString. No file-name type is applied to it.
        /// </summary>
        public WixAString ASourceFile
        {
            get
            {
                return _wixaSourceFile.Value;
            }
            set
            {
                _wixaSourceFile.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps an SFPFile element. It has no children and no attribute fields of its own; its only
    /// exposed attribute is the Id inherited from WixElementWithIdBase&lt;WixAString&gt;.
    /// </summary>
    public class WixSFPFile : WixElementWithIdBase<WixAString>
    {
        #region Xml Processing

        /// <summary>
        /// Returns an empty array each time, since SFPFile has no child elements.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] {  };
            }
        }

        #endregion

        /// <summary>
        /// Forwards the parent and "SFPFile" to the Id-aware base constructor.
        /// </summary>
        public WixSFPFile(WixElementBase wixParent)
            : base(wixParent, "SFPFile")
        {
        }

        #region Attributes and value handlers

        /// <summary>
        /// `new` hides the base AId rather than overriding it. Because both accessors only forward
        /// to base.AId, reading or writing through a WixSFPFile or a base-typed reference gives the
        /// same result.
        /// </summary>
        new public WixAString AId
        {
            get
            {
                return base.AId;
            }
            set
            {
                base.AId = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a Shortcut element with id-keyed Icon children and ShortcutProperty children. Among
    /// its attributes, only Name is Required. Id comes from WixElementWithIdBase&lt;WixAString&gt;
    /// rather than from a local field.
    /// </summary>
    public class WixShortcut : WixElementWithIdBase<WixAString>
    {
        #region Child Elements and their list handlers

        /// <summary>
        /// The Icon children are held in an id-keyed list. This is separate from the Icon attribute
        /// declared further down, which is a plain string on the shortcut itself.
        /// </summary>
        protected WixElementWithIdsList<WixIcon, WixAString> _wixIcon;

        /// <summary>
        /// ShortcutProperty children go in a plain list with no Id key, matching
        /// WixShortcutProperty's derivation from WixElementBase.
        /// </summary>
        protected WixElementsList<WixShortcutProperty> _wixShortcutProperty;


        #endregion
        #region Xml Processing

        /// <summary>
        /// Icon names come before ShortcutProperty. A new two-entry array is returned on each read.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { "Icon", "ShortcutProperty",  };
            }
        }

        #endregion

        /// <summary>
        /// Uses the base namespace, because there is no namespace assignment after the base call.
        /// </summary>
        public WixShortcut(WixElementBase wixParent)
            : base(wixParent, "Shortcut")
        {
        }

        /// <summary>
        /// Child Icon elements, keyed by Id. Do not confuse this with AIcon, which sets the Icon
        /// attribute.
        /// </summary>
        public WixElementWithIdsList<WixIcon, WixAString> Icon
        {
            get
            {
                return _wixIcon;
            }
        }
        public WixElementsList<WixShortcutProperty> ShortcutProperty
        {
            get
            {
                return _wixShortcutProperty;
            }
        }

        #region Attributes and value handlers

        /// <summary>
        /// Advertise is a WixAYesNo flag. It is Optional and has no links to other attributes in
        /// this class.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaAdvertise = new WixAttribute<WixAYesNo>
            ("Advertise", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaArguments = new WixAttribute<WixAString>
            ("Arguments", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>
            ("Description", WixAttributeNecessity.Optional);


        /// <summary>
        /// Resource DLL and resource id come in pairs, one for Description and one for Display. The
        /// DLL is a string and the id a WixAInt; nothing here requires both parts of a pair to be
        /// set together.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDescriptionResourceDll = new WixAttribute<WixAString>
            ("DescriptionResourceDll", WixAttributeNecessity.Optional);


        /// <summary>
        /// Typed as WixAInt, so the value is held as an integer attribute rather than free text.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaDescriptionResourceId = new WixAttribute<WixAInt>
            ("DescriptionResourceId", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>
            ("Directory", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDisplayResourceDll = new WixAttribute<WixAString>
            ("DisplayResourceDll", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAInt> _wixaDisplayResourceId = new WixAttribute<WixAInt>
            ("DisplayResourceId", WixAttributeNecessity.Optional);


        /// <summary>
        /// Hotkey is also a WixAInt, so numeric handling comes from that type rather than from
        /// string parsing here.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaHotkey = new WixAttribute<WixAInt>
            ("Hotkey", WixAttributeNecessity.Optional);


        /// <summary>
        /// The Icon attribute as a plain string. It shares its XML name with the Icon child
        /// elements but is stored and set separately, through AIcon.
        /// </summary>
        protected WixAttribute<WixAString> _wixaIcon = new WixAttribute<WixAString>
            ("Icon", WixAttributeNecessity.Optional);


        /// <summary>
        /// IconIndex is an integer attribute, independent of the Icon attribute and the Icon child
        /// list.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaIconIndex = new WixAttribute<WixAInt>
            ("IconIndex", WixAttributeNecessity.Optional);

        /// <summary>
        /// This forwarding Id property sits among the field declarations. It hides base.AId with
        /// `new` and simply passes reads and writes through, so the Id value lives in the base
        /// class.
        /// </summary>
        new public WixAString AId
        {
            get
            {
                return base.AId;
            }
            set
            {
                base.AId = value;
            }
        }

        /// <summary>
        /// LongName uses the same WixALongFileName type as Name, not the short-name type.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaLongName = new WixAttribute<WixALongFileName>
            ("LongName", WixAttributeNecessity.Optional);


        /// <summary>
        /// Name is the only Required attribute of Shortcut. It is typed as WixALongFileName, so its
        /// text is handled by that file-name type rather than as a bare string.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaName = new WixAttribute<WixALongFileName>
            ("Name", WixAttributeNecessity.Required);


        /// <summary>
        /// ShortName is typed as WixAShortFileName, so long and short names cannot be swapped
        /// between the two properties.
        /// </summary>
        protected WixAttribute<WixAShortFileName> _wixaShortName = new WixAttribute<WixAShortFileName>
            ("ShortName", WixAttributeNecessity.Optional);


        /// <summary>
        /// Show is restricted to WixAET_Shortcut_Show through WixAEnum.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Shortcut_Show>> _wixaShow = new WixAttribute<WixAEnum<WixAET_Shortcut_Show>>
            ("Show", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaTarget = new WixAttribute<WixAString>
            ("Target", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaWorkingDirectory = new WixAttribute<WixAString>
            ("WorkingDirectory", WixAttributeNecessity.Optional);


        /// <summary>
        /// Start of the Shortcut accessors. Each one reads or writes its attribute's Value with no
        /// checks of its own, the same as in the other classes.
        /// </summary>
        public WixAYesNo AAdvertise
        {
            get
            {
                return _wixaAdvertise.Value;
            }
            set
            {
                _wixaAdvertise.Value = value;
            }
        }

        public WixAString AArguments
        {
            get
            {
                return _wixaArguments.Value;
            }
            set
            {
                _wixaArguments.Value = value;
            }
        }

        public WixAString ADescription
        {
            get
            {
                return _wixaDescription.Value;
            }
            set
            {
                _wixaDescription.Value = value;
            }
        }

        public WixAString ADescriptionResourceDll
        {
            get
            {
                return _wixaDescriptionResourceDll.Value;
            }
            set
            {
                _wixaDescriptionResourceDll.Value = value;
            }
        }

        public WixAInt ADescriptionResourceId
        {
            get
            {
                return _wixaDescriptionResourceId.Value;
            }
            set
            {
                _wixaDescriptionResourceId.Value = value;
            }
        }

        public WixAString ADirectory
        {
            get
            {
                return _wixaDirectory.Value;
            }
            set
            {
                _wixaDirectory.Value = value;
            }
        }

        public WixAString ADisplayResourceDll
        {
            get
            {
                return _wixaDisplayResourceDll.Value;
            }
            set
            {
                _wixaDisplayResourceDll.Value = value;
            }
        }

        public WixAInt ADisplayResourceId
        {
            get
            {
                return _wixaDisplayResourceId.Value;
            }
            set
            {
                _wixaDisplayResourceId.Value = value;
            }
        }

        public WixAInt AHotkey
        {
            get
            {
                return _wixaHotkey.Value;
            }
            set
            {
                _wixaHotkey.Value = value;
            }
        }

        /// <summary>
        /// AIcon sets the Icon attribute string. Adding icon child elements goes through the Icon
        /// list property instead.
        /// </summary>
        public WixAString AIcon
        {
            get
            {
                return _wixaIcon.Value;
            }
            set
            {
                _wixaIcon.Value = value;
            }
        }

        public WixAInt AIconIndex
        {
            get
            {
                return _wixaIconIndex.Value;
            }
            set
            {
                _wixaIconIndex.Value = value;
            }
        }

        public WixALongFileName ALongName
        {
            get
            {
                return _wixaLongName.Value;
            }
            set
            {
                _wixaLongName.Value = value;
            }
        }

        /// <summary>
        /// Accessor for the Required Name attribute. It takes and returns a WixALongFileName, not a
        /// WixAString.
        /// </summary>
        public WixALongFileName AName
        {
            get
            {
                return _wixaName.Value;
            }
            set
            {
                _wixaName.Value = value;
            }
        }

        /// <summary>
        /// Returns the short-name wrapper type. Assigning a WixALongFileName here will not compile.
        /// </summary>
        public WixAShortFileName AShortName
        {
            get
            {
                return _wixaShortName.Value;
            }
            set
            {
                _wixaShortName.Value = value;
            }
        }

        public WixAEnum<WixAET_Shortcut_Show> AShow
        {
            get
            {
                return _wixaShow.Value;
            }
            set
            {
                _wixaShow.Value = value;
            }
        }

        /// <summary>
        /// Target is a plain Optional string, set independently of the Directory and
        /// WorkingDirectory attributes.
        /// </summary>
        public WixAString ATarget
        {
            get
            {
                return _wixaTarget.Value;
            }
            set
            {
                _wixaTarget.Value = value;
            }
        }

        public WixAString AWorkingDirectory
        {
            get
            {
                return _wixaWorkingDirectory.Value;
            }
            set
            {
                _wixaWorkingDirectory.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a ShortcutProperty element. It has no children and one Required attribute, Key.
    /// </summary>
    public class WixShortcutProperty : WixElementBase
    {
        /* No child elements = no list, no concrete structure to follow*/
        #region Xml Processing

        protected override string[] _ElementOrderList
        {
            get
            {
                // No child elements, so the getter returns a new empty array.
                return new string[] {  };
            }
        }

        #endregion

        /// <summary>
        /// Passes "ShortcutProperty" to the base constructor. The element uses the base namespace.
        /// </summary>
        public WixShortcutProperty(WixElementBase wixParent)
            : base(wixParent, "ShortcutProperty")
        {
        }

        #region Attributes and value handlers

        /// <summary>
        /// Id is a local Optional field here, because this class derives from WixElementBase rather
        /// than from the Id base.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>
            ("Id", WixAttributeNecessity.Optional);


        /// <summary>
        /// Key is the only Required attribute of ShortcutProperty.
        /// </summary>
        protected WixAttribute<WixAString> _wixaKey = new WixAttribute<WixAString>
            ("Key", WixAttributeNecessity.Required);


        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>
            ("Value", WixAttributeNecessity.Optional);


        public WixAString AId
        {
            get
            {
                return _wixaId.Value;
            }
            set
            {
                _wixaId.Value = value;
            }
        }

        public WixAString AKey
        {
            get
            {
                return _wixaKey.Value;
            }
            set
            {
                _wixaKey.Value = value;
            }
        }

        /// <summary>
        /// Pass-through to the Optional Value attribute paired with Key.
        /// </summary>
        public WixAString AValue
        {
            get
            {
                return _wixaValue.Value;
            }
            set
            {
                _wixaValue.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a SnapIn element from the PowerShell extension namespace. It has FormatsFile and
    /// TypesFile children and inherits its Id from WixElementWithIdBase&lt;WixAString&gt;.
    /// </summary>
    public class WixSnapIn : WixElementWithIdBase<WixAString>
    {
        #region Child Elements and their list handlers

        protected WixElementsList<WixFormatsFile> _wixFormatsFile;

        protected WixElementsList<WixTypesFile> _wixTypesFile;


        #endregion
        #region Xml Processing

        /// <summary>
        /// FormatsFile is listed before TypesFile. The array is rebuilt on every read.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { "FormatsFile", "TypesFile",  };
            }
        }

        #endregion

        /// <summary>
        /// The base constructor runs first, with only the parent and element name.
        /// </summary>
        public WixSnapIn(WixElementBase wixParent)
            : base(wixParent, "SnapIn")
        {
            // This assignment runs after the base constructor has finished, so anything done
            // inside that constructor still sees the earlier _xmlNamespace value. Keep the URI
            // exact, since XML namespaces are compared as strings.
            _xmlNamespace = "http://schemas.microsoft.com/wix/PSExtension";  
        }

        /// <summary>
        /// Get-only, by-reference access to the FormatsFile list.
        /// </summary>
        public WixElementsList<WixFormatsFile> FormatsFile
        {
            get
            {
                return _wixFormatsFile;
            }
        }
        public WixElementsList<WixTypesFile> TypesFile
        {
            get
            {
                return _wixTypesFile;
            }
        }

        #region Attributes and value handlers

        /// <summary>
        /// All SnapIn attributes are Optional. The Indirect variants of Description and Vendor are
        /// separate attributes, and nothing here makes them exclusive of the direct ones.
        /// </summary>
        protected WixAttribute<WixAString> _wixaAssemblyName = new WixAttribute<WixAString>
            ("AssemblyName", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaCustomSnapInType = new WixAttribute<WixAString>
            ("CustomSnapInType", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>
            ("Description", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaDescriptionIndirect = new WixAttribute<WixAString>
            ("DescriptionIndirect", WixAttributeNecessity.Optional);


        /// <summary>
        /// Stored as WixAVersion rather than a string, so version formatting is handled by that
        /// type.
        /// </summary>
        protected WixAttribute<WixAVersion> _wixaRequiredPowerShellVersion = new WixAttribute<WixAVersion>
            ("RequiredPowerShellVersion", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaVendor = new WixAttribute<WixAString>
            ("Vendor", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaVendorIndirect = new WixAttribute<WixAString>
            ("VendorIndirect", WixAttributeNecessity.Optional);


        /// <summary>
        /// Version also uses WixAVersion. It is independent of RequiredPowerShellVersion.
        /// </summary>
        protected WixAttribute<WixAVersion> _wixaVersion = new WixAttribute<WixAVersion>
            ("Version", WixAttributeNecessity.Optional);


        public WixAString AAssemblyName
        {
            get
            {
                return _wixaAssemblyName.Value;
            }
            set
            {
                _wixaAssemblyName.Value = value;
            }
        }

        public WixAString ACustomSnapInType
        {
            get
            {
                return _wixaCustomSnapInType.Value;
            }
            set
            {
                _wixaCustomSnapInType.Value = value;
            }
        }

        public WixAString ADescription
        {
            get
            {
                return _wixaDescription.Value;
            }
            set
            {
                _wixaDescription.Value = value;
            }
        }

        public WixAString ADescriptionIndirect
        {
            get
            {
                return _wixaDescriptionIndirect.Value;
            }
            set
            {
                _wixaDescriptionIndirect.Value = value;
            }
        }

        /// <summary>
        /// Hides base.AId with `new` and forwards both accessors to it, so the Id value is stored
        /// only in the base class.
        /// </summary>
        new public WixAString AId
        {
            get
            {
                return base.AId;
            }
            set
            {
                base.AId = value;
            }
        }

        /// <summary>
        /// Reads and writes the WixAVersion value of RequiredPowerShellVersion.
        /// </summary>
        public WixAVersion ARequiredPowerShellVersion
        {
            get
            {
                return _wixaRequiredPowerShellVersion.Value;
            }
            set
            {
                _wixaRequiredPowerShellVersion.Value = value;
            }
        }

        public WixAString AVendor
        {
            get
            {
                return _wixaVendor.Value;
            }
            set
            {
                _wixaVendor.Value = value;
            }
        }

        public WixAString AVendorIndirect
        {
            get
            {
                return _wixaVendorIndirect.Value;
            }
            set
            {
                _wixaVendorIndirect.Value = value;
            }
        }

        public WixAVersion AVersion
        {
            get
            {
                return _wixaVersion.Value;
            }
            set
            {
                _wixaVersion.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a SqlDatabase element in the SQL extension namespace. Its children are SqlScript and
    /// SqlString in id-keyed lists, plus at most one SqlFileSpec and one SqlLogFileSpec held as
    /// single references. Database and Server are its Required attributes.
    /// </summary>
    public class WixSqlDatabase : WixElementWithIdBase<WixAString>
    {
        #region Child Elements and their list handlers

        /// <summary>
        /// SqlScript children, keyed by WixAString Id like the SqlString list below.
        /// </summary>
        protected WixElementWithIdsList<WixSqlScript, WixAString> _wixSqlScript;

        protected WixElementWithIdsList<WixSqlString, WixAString> _wixSqlString;

        /// <summary>
        /// A single element field rather than a list, so the class can hold only one SqlFileSpec
        /// child.
        /// </summary>
        protected WixSqlFileSpec _wixSqlFileSpec;

        /// <summary>
        /// Also a single reference. It is typed as WixSqlLogFileSpec, which derives from
        /// WixElementBase, unlike WixSqlFileSpec.
        /// </summary>
        protected WixSqlLogFileSpec _wixSqlLogFileSpec;


        #endregion
        #region Xml Processing

        /// <summary>
        /// The two single file specs come first, then the script and string lists. The array is new
        /// on each call and holds four names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { "SqlFileSpec", "SqlLogFileSpec", "SqlScript", "SqlString",  };
            }
        }

        #endregion

        /// <summary>
        /// Forwards the parent and "SqlDatabase". The SQL namespace is set only after this base
        /// call returns.
        /// </summary>
        public WixSqlDatabase(WixElementBase wixParent)
            : base(wixParent, "SqlDatabase")
        {
            // Assigned after base construction, in the same way as SnapIn. The same namespace
            // string also appears in SqlFileSpec and SqlLogFileSpec, so all three must change
            // together.
            _xmlNamespace = "http://schemas.microsoft.com/wix/SqlExtension";  
        }

        public WixElementWithIdsList<WixSqlScript, WixAString> SqlScript
        {
            get
            {
                return _wixSqlScript;
            }
        }
        public WixElementWithIdsList<WixSqlString, WixAString> SqlString
        {
            get
            {
                return _wixSqlString;
            }
        }
        /// <summary>
        /// Returns the single SqlFileSpec reference directly. There is no setter, so callers can
        /// edit the object but cannot replace it through this property.
        /// </summary>
        public WixSqlFileSpec SqlFileSpec
        {
            get
            {
                return _wixSqlFileSpec;
            }
        }
        /// <summary>
        /// Returns the single SqlLogFileSpec reference, with no setter.
        /// </summary>
        public WixSqlLogFileSpec SqlLogFileSpec
        {
            get
            {
                return _wixSqlLogFileSpec;
            }
        }

        #region Attributes and value handlers

        /// <summary>
        /// Optional yes/no flags. The Create and Drop families each come in Install, Reinstall and
        /// Uninstall variants, and this class enforces no combination rules between them.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaConfirmOverwrite = new WixAttribute<WixAYesNo>
            ("ConfirmOverwrite", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaContinueOnError = new WixAttribute<WixAYesNo>
            ("ContinueOnError", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaCreateOnInstall = new WixAttribute<WixAYesNo>
            ("CreateOnInstall", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaCreateOnReinstall = new WixAttribute<WixAYesNo>
            ("CreateOnReinstall", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaCreateOnUninstall = new WixAttribute<WixAYesNo>
            ("CreateOnUninstall", WixAttributeNecessity.Optional);


        /// <summary>
        /// Database is Required, as is Server below. Every other SqlDatabase attribute is Optional.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDatabase = new WixAttribute<WixAString>
            ("Database", WixAttributeNecessity.Required);


        protected WixAttribute<WixAYesNo> _wixaDropOnInstall = new WixAttribute<WixAYesNo>
            ("DropOnInstall", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaDropOnReinstall = new WixAttribute<WixAYesNo>
            ("DropOnReinstall", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAYesNo> _wixaDropOnUninstall = new WixAttribute<WixAYesNo>
            ("DropOnUninstall", WixAttributeNecessity.Optional);


        /// <summary>
        /// Instance is an Optional plain string, stored separately from Server.
        /// </summary>
        protected WixAttribute<WixAString> _wixaInstance = new WixAttribute<WixAString>
            ("Instance", WixAttributeNecessity.Optional);


        /// <summary>
        /// Server is the second Required attribute of SqlDatabase.
        /// </summary>
        protected WixAttribute<WixAString> _wixaServer = new WixAttribute<WixAString>
            ("Server", WixAttributeNecessity.Required);


        /// <summary>
        /// User is an Optional string attribute with no credential type of its own.
        /// </summary>
        protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>
            ("User", WixAttributeNecessity.Optional);


        /// <summary>
        /// Start of the SqlDatabase accessors. Each one passes straight through to its
        /// WixAttribute's Value.
        /// </summary>
        public WixAYesNo AConfirmOverwrite
        {
            get
            {
                return _wixaConfirmOverwrite.Value;
            }
            set
            {
                _wixaConfirmOverwrite.Value = value;
            }
        }

        public WixAYesNo AContinueOnError
        {
            get
            {
                return _wixaContinueOnError.Value;
            }
            set
            {
                _wixaContinueOnError.Value = value;
            }
        }

        public WixAYesNo ACreateOnInstall
        {
            get
            {
                return _wixaCreateOnInstall.Value;
            }
            set
            {
                _wixaCreateOnInstall.Value = value;
            }
        }

        public WixAYesNo ACreateOnReinstall
        {
            get
            {
                return _wixaCreateOnReinstall.Value;
            }
            set
            {
                _wixaCreateOnReinstall.Value = value;
            }
        }

        public WixAYesNo ACreateOnUninstall
        {
            get
            {
                return _wixaCreateOnUninstall.Value;
            }
            set
            {
                _wixaCreateOnUninstall.Value = value;
            }
        }

        /// <summary>
        /// Accessor for the Required Database attribute.
        /// </summary>
        public WixAString ADatabase
        {
            get
            {
                return _wixaDatabase.Value;
            }
            set
            {
                _wixaDatabase.Value = value;
            }
        }

        public WixAYesNo ADropOnInstall
        {
            get
            {
                return _wixaDropOnInstall.Value;
            }
            set
            {
                _wixaDropOnInstall.Value = value;
            }
        }

        public WixAYesNo ADropOnReinstall
        {
            get
            {
                return _wixaDropOnReinstall.Value;
            }
            set
            {
                _wixaDropOnReinstall.Value = value;
            }
        }

        public WixAYesNo ADropOnUninstall
        {
            get
            {
                return _wixaDropOnUninstall.Value;
            }
            set
            {
                _wixaDropOnUninstall.Value = value;
            }
        }

        /// <summary>
        /// A `new` forwarder to base.AId, declared among the attribute accessors. Reads and writes
        /// reach the inherited Id unchanged.
        /// </summary>
        new public WixAString AId
        {
            get
            {
                return base.AId;
            }
            set
            {
                base.AId = value;
            }
        }

        public WixAString AInstance
        {
            get
            {
                return _wixaInstance.Value;
            }
            set
            {
                _wixaInstance.Value = value;
            }
        }

        /// <summary>
        /// Accessor for the Required Server attribute.
        /// </summary>
        public WixAString AServer
        {
            get
            {
                return _wixaServer.Value;
            }
            set
            {
                _wixaServer.Value = value;
            }
        }

        public WixAString AUser
        {
            get
            {
                return _wixaUser.Value;
            }
            set
            {
                _wixaUser.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a SqlFileSpec element in the SQL extension namespace. It has no children, its Id comes
    /// from WixElementWithIdBase&lt;WixAString&gt;, and Filename is its one Required attribute.
    /// </summary>
    public class WixSqlFileSpec : WixElementWithIdBase<WixAString>
    {
        /* No child elements = no list, no concrete structure to follow*/
        #region Xml Processing

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns an empty array on each call, since SqlFileSpec has no child elements.
                return new string[] {  };
            }
        }

        #endregion

        public WixSqlFileSpec(WixElementBase wixParent)
            : base(wixParent, "SqlFileSpec")
        {
            // Replaces the namespace after base construction, using the same string as
            // SqlDatabase.
            _xmlNamespace = "http://schemas.microsoft.com/wix/SqlExtension";  
        }

        #region Attributes and value handlers

        /// <summary>
        /// Filename is Required here, but Optional in SqlLogFileSpec. Keep that difference in mind
        /// when changing either class.
        /// </summary>
        protected WixAttribute<WixAString> _wixaFilename = new WixAttribute<WixAString>
            ("Filename", WixAttributeNecessity.Required);


        /// <summary>
        /// GrowthSize, MaxSize and Size are all stored as WixAString, so no numeric parsing or
        /// range check happens at this layer.
        /// </summary>
        protected WixAttribute<WixAString> _wixaGrowthSize = new WixAttribute<WixAString>
            ("GrowthSize", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaMaxSize = new WixAttribute<WixAString>
            ("MaxSize", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>
            ("Name", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaSize = new WixAttribute<WixAString>
            ("Size", WixAttributeNecessity.Optional);


        public WixAString AFilename
        {
            get
            {
                return _wixaFilename.Value;
            }
            set
            {
                _wixaFilename.Value = value;
            }
        }

        public WixAString AGrowthSize
        {
            get
            {
                return _wixaGrowthSize.Value;
            }
            set
            {
                _wixaGrowthSize.Value = value;
            }
        }

        /// <summary>
        /// Hides base.AId with `new` and only forwards to it, so the inherited Id storage is the
        /// only copy.
        /// </summary>
        new public WixAString AId
        {
            get
            {
                return base.AId;
            }
            set
            {
                base.AId = value;
            }
        }

        public WixAString AMaxSize
        {
            get
            {
                return _wixaMaxSize.Value;
            }
            set
            {
                _wixaMaxSize.Value = value;
            }
        }

        public WixAString AName
        {
            get
            {
                return _wixaName.Value;
            }
            set
            {
                _wixaName.Value = value;
            }
        }

        public WixAString ASize
        {
            get
            {
                return _wixaSize.Value;
            }
            set
            {
                _wixaSize.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Wraps a SqlLogFileSpec element in the SQL extension namespace. Its attributes match
    /// SqlFileSpec's, but it derives from WixElementBase, keeps Id as its own field, and has no
    /// Required attributes.
    /// </summary>
    public class WixSqlLogFileSpec : WixElementBase
    {
        /* No child elements = no list, no concrete structure to follow*/
        #region Xml Processing

        protected override string[] _ElementOrderList
        {
            get
            {
                // No child elements, so a new empty array is returned on each call.
                return new string[] {  };
            }
        }

        #endregion

        public WixSqlLogFileSpec(WixElementBase wixParent)
            : base(wixParent, "SqlLogFileSpec")
        {
            // Same SQL extension namespace, assigned after the base constructor has run.
            _xmlNamespace = "http://schemas.microsoft.com/wix/SqlExtension";  
        }

        #region Attributes and value handlers

        /// <summary>
        /// Filename is Optional here, unlike in SqlFileSpec, so every SqlLogFileSpec attribute is
        /// Optional.
        /// </summary>
        protected WixAttribute<WixAString> _wixaFilename = new WixAttribute<WixAString>
            ("Filename", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaGrowthSize = new WixAttribute<WixAString>
            ("GrowthSize", WixAttributeNecessity.Optional);


        /// <summary>
        /// Id lives in this local field because the class does not derive from
        /// WixElementWithIdBase.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>
            ("Id", WixAttributeNecessity.Optional);


        /// <summary>
        /// Size-related attributes are plain strings here too, as in SqlFileSpec, with no numeric
        /// type.
        /// </summary>
        protected WixAttribute<WixAString> _wixaMaxSize = new WixAttribute<WixAString>
            ("MaxSize", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>
            ("Name", WixAttributeNecessity.Optional);


        protected WixAttribute<WixAString> _wixaSize = new WixAttribute<WixAString>
            ("Size", WixAttributeNecessity.Optional);


        public WixAString AFilename
        {
            get
            {
                return _wixaFilename.Value;
            }
            set
            {
                _wixaFilename.Value = value;
            }
        }

        public WixAString AGrowthSize
        {
            get
            {
                return _wixaGrowthSize.Value;
            }
            set
            {
                _wixaGrowthSize.Value = value;
            }
        }

        /// <summary>
        /// An ordinary property over the local _wixaId field, not a `new` forwarder to a base Id.
        /// </summary>
        public WixAString AId
        {
            get
            {
                return _wixaId.Value;
            }
            set
            {
                _wixaId.Value = value;
            }
        }

        public WixAString AMaxSize
        {
            get
            {
                return _wixaMaxSize.Value;
            }
            set
            {
                _wixaMaxSize.Value = value;
            }
        }

        public WixAString AName
        {
            get
            {
                return _wixaName.Value;
            }
            set
            {
                _wixaName.Value = value;
            }
        }

        /// <summary>
        /// Last accessor in these classes. It passes the Size string straight through to its
        /// attribute.
        /// </summary>
        public WixAString ASize
        {
            get
            {
                return _wixaSize.Value;
            }
            set
            {
                _wixaSize.Value = value;
            }
        }

        #endregion attributes
    }
}
// -----------------------------------------------------------------------
