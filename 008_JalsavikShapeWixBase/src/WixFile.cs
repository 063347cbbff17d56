/*
 * Models a File element as a plain WixElementBase rather than an id-based element, so it keeps its
 * own Optional Id attribute. It declares thirty attributes, all Optional, each a WixAttribute
 * field created with its XML name. It also declares twenty-two child lists: four keyed by
 * WixAGuid, ten keyed by WixAString and eight unkeyed. The A-prefixed properties read and write
 * attribute values, and the others return the child lists. _ElementOrderList gives the child names
 * in a sequence of its own, not the field order.
 */
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Derives from WixElementBase, not WixElementWithIdBase, so the id is one more attribute field
    /// here rather than a base-held id.
    /// </summary>
    public class WixFile : WixElementBase
    {
        /// <summary>
        /// Assembly is typed by the WixAET_File_Assembly enumeration through WixAEnum.
        /// ProcessorArchitecture is typed the same way by its own enumeration.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_File_Assembly>> _wixaAssembly = new WixAttribute<WixAEnum<WixAET_File_Assembly>>("Assembly", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaAssemblyApplication = new WixAttribute<WixAString>("AssemblyApplication", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaAssemblyManifest = new WixAttribute<WixAString>("AssemblyManifest", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaBindPath = new WixAttribute<WixAString>("BindPath", WixAttributeNecessity.Optional);
        /// <summary>
        /// Ten flag attributes in this class use WixAYesNo. Compressed, two lines below, uses
        /// WixAYesNoDefault instead.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaChecksum = new WixAttribute<WixAYesNo>("Checksum", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaCompanionFile = new WixAttribute<WixAString>("CompanionFile", WixAttributeNecessity.Optional);
        /// <summary>
        /// Compressed is the only attribute here typed WixAYesNoDefault, so it takes a different
        /// value type from the other flags.
        /// </summary>
        protected WixAttribute<WixAYesNoDefault> _wixaCompressed = new WixAttribute<WixAYesNoDefault>("Compressed", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDefaultLanguage = new WixAttribute<WixAString>("DefaultLanguage", WixAttributeNecessity.Optional);
        /// <summary>
        /// DefaultSize, DiskId, PatchGroup and SelfRegCost are the four WixAInt attributes in this
        /// class.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaDefaultSize = new WixAttribute<WixAInt>("DefaultSize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDefaultVersion = new WixAttribute<WixAString>("DefaultVersion", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaDiskId = new WixAttribute<WixAInt>("DiskId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaFontTitle = new WixAttribute<WixAString>("FontTitle", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaHidden = new WixAttribute<WixAYesNo>("Hidden", WixAttributeNecessity.Optional);
        /// <summary>
        /// Id is an Optional attribute stored in this class, so a File can be built without one,
        /// and the base class plays no part in holding it.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaKeyPath = new WixAttribute<WixAYesNo>("KeyPath", WixAttributeNecessity.Optional);
        /// <summary>
        /// LongName and Name share the WixALongFileName type but are separate attributes with
        /// separate storage, so setting one leaves the other unchanged. ShortName uses
        /// WixAShortFileName.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaLongName = new WixAttribute<WixALongFileName>("LongName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaName = new WixAttribute<WixALongFileName>("Name", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPatchAllowIgnoreOnError = new WixAttribute<WixAYesNo>("PatchAllowIgnoreOnError", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaPatchGroup = new WixAttribute<WixAInt>("PatchGroup", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPatchIgnore = new WixAttribute<WixAYesNo>("PatchIgnore", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPatchWholeFile = new WixAttribute<WixAYesNo>("PatchWholeFile", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_File_ProcessorArchitecture>> _wixaProcessorArchitecture = new WixAttribute<WixAEnum<WixAET_File_ProcessorArchitecture>>("ProcessorArchitecture", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaReadOnly = new WixAttribute<WixAYesNo>("ReadOnly", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaSelfRegCost = new WixAttribute<WixAInt>("SelfRegCost", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAShortFileName> _wixaShortName = new WixAttribute<WixAShortFileName>("ShortName", WixAttributeNecessity.Optional);
        /// <summary>
        /// Source and src are two distinct attributes with their own fields. A value written
        /// through ASource is not visible through Asrc, and the reverse also holds.
        /// </summary>
        protected WixAttribute<WixAString> _wixaSource = new WixAttribute<WixAString>("Source", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSystem = new WixAttribute<WixAYesNo>("System", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTrueType = new WixAttribute<WixAYesNo>("TrueType", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaVital = new WixAttribute<WixAYesNo>("Vital", WixAttributeNecessity.Optional);

        /// <summary>
        /// AppId, Class, Game and TypeLib are keyed by WixAGuid. The other lists are keyed by
        /// WixAString or, for WixElementsList, take no id type argument.
        /// </summary>
        protected WixElementWithIdsList<WixAppId, WixAGuid> _wixAppId;
        protected WixElementWithIdsList<WixAssemblyName, WixAString> _wixAssemblyName;
        protected WixElementWithIdsList<WixClass, WixAGuid> _wixClass;
        protected WixElementWithIdsList<WixCopyFile, WixAString> _wixCopyFile;
        /// <summary>
        /// EventManifest is one of eight unkeyed lists. The others are FormatsFile, PerfCounter,
        /// PerfCounterManifest, Permission, PermissionEx, SymbolPath and TypesFile.
        /// </summary>
        protected WixElementsList<WixEventManifest> _wixEventManifest;
        protected WixElementWithIdsList<WixFirewallException, WixAString> _wixFirewallException;
        protected WixElementsList<WixFormatsFile> _wixFormatsFile;
        protected WixElementWithIdsList<WixGame, WixAGuid> _wixGame;
        protected WixElementWithIdsList<WixHelpCollection, WixAString> _wixHelpCollection;
        protected WixElementWithIdsList<WixHelpFile, WixAString> _wixHelpFile;
        protected WixElementWithIdsList<WixNativeImage, WixAString> _wixNativeImage;
        protected WixElementWithIdsList<WixODBCDriver, WixAString> _wixODBCDriver;
        protected WixElementWithIdsList<WixODBCTranslator, WixAString> _wixODBCTranslator;
        protected WixElementsList<WixPerfCounter> _wixPerfCounter;
        protected WixElementsList<WixPerfCounterManifest> _wixPerfCounterManifest;
        protected WixElementsList<WixPermission> _wixPermission;
        protected WixElementsList<WixPermissionEx> _wixPermissionEx;
        protected WixElementWithIdsList<WixShortcut, WixAString> _wixShortcut;
        protected WixElementWithIdsList<WixSnapIn, WixAString> _wixSnapIn;
        protected WixElementsList<WixSymbolPath> _wixSymbolPath;
        protected WixElementWithIdsList<WixTypeLib, WixAGuid> _wixTypeLib;
        protected WixElementsList<WixTypesFile> _wixTypesFile;

        /// <summary>
        /// All thirty attribute initializers run before this base call. "File" is the element name
        /// passed to the base.
        /// </summary>
        public WixFile(WixElementBase wixParent)
            : base(wixParent, "File")
        {
        }

        #region Child elements.

        /// <summary>
        /// AppId children are keyed by WixAGuid. Like every child property here, AppId has no
        /// setter, so the list object itself cannot be replaced from outside.
        /// </summary>
        public WixElementWithIdsList<WixAppId, WixAGuid> AppId
        {
            get
            {
                return _wixAppId;
            }
        }

        public WixElementWithIdsList<WixAssemblyName, WixAString> AssemblyName
        {
            get
            {
                return _wixAssemblyName;
            }
        }

        /// <summary>
        /// Class children use WixAGuid ids, the same id type as AppId, Game and TypeLib.
        /// </summary>
        public WixElementWithIdsList<WixClass, WixAGuid> Class
        {
            get
            {
                return _wixClass;
            }
        }

        public WixElementWithIdsList<WixCopyFile, WixAString> CopyFile
        {
            get
            {
                return _wixCopyFile;
            }
        }

        public WixElementsList<WixEventManifest> EventManifest
        {
            get
            {
                return _wixEventManifest;
            }
        }

        public WixElementWithIdsList<WixFirewallException, WixAString> FirewallException
        {
            get
            {
                return _wixFirewallException;
            }
        }

        public WixElementsList<WixFormatsFile> FormatsFile
        {
            get
            {
                return _wixFormatsFile;
            }
        }

        public WixElementWithIdsList<WixGame, WixAGuid> Game
        {
            get
            {
                return _wixGame;
            }
        }

        public WixElementWithIdsList<WixHelpCollection, WixAString> HelpCollection
        {
            get
            {
                return _wixHelpCollection;
            }
        }

        public WixElementWithIdsList<WixHelpFile, WixAString> HelpFile
        {
            get
            {
                return _wixHelpFile;
            }
        }

        public WixElementWithIdsList<WixNativeImage, WixAString> NativeImage
        {
            get
            {
                return _wixNativeImage;
            }
        }

        public WixElementWithIdsList<WixODBCDriver, WixAString> ODBCDriver
        {
            get
            {
                return _wixODBCDriver;
            }
        }

        public WixElementWithIdsList<WixODBCTranslator, WixAString> ODBCTranslator
        {
            get
            {
                return _wixODBCTranslator;
            }
        }

        public WixElementsList<WixPerfCounter> PerfCounter
        {
            get
            {
                return _wixPerfCounter;
            }
        }

        public WixElementsList<WixPerfCounterManifest> PerfCounterManifest
        {
            get
            {
                return _wixPerfCounterManifest;
            }
        }

        /// <summary>
        /// Permission and PermissionEx are separate lists, so children of each kind are kept apart.
        /// The two names sit next to each other in _ElementOrderList.
        /// </summary>
        public WixElementsList<WixPermission> Permission
        {
            get
            {
                return _wixPermission;
            }
        }

        public WixElementsList<WixPermissionEx> PermissionEx
        {
            get
            {
                return _wixPermissionEx;
            }
        }

        public WixElementWithIdsList<WixShortcut, WixAString> Shortcut
        {
            get
            {
                return _wixShortcut;
            }
        }

        public WixElementWithIdsList<WixSnapIn, WixAString> SnapIn
        {
            get
            {
                return _wixSnapIn;
            }
        }

        public WixElementsList<WixSymbolPath> SymbolPath
        {
            get
            {
                return _wixSymbolPath;
            }
        }

        public WixElementWithIdsList<WixTypeLib, WixAGuid> TypeLib
        {
            get
            {
                return _wixTypeLib;
            }
        }

        public WixElementsList<WixTypesFile> TypesFile
        {
            get
            {
                return _wixTypesFile;
            }
        }

        #endregion

        #region Attributes.

        #region Specific to File.

        /// <summary>
        /// Attribute properties forward straight to WixAttribute.Value, and this class performs no
        /// checks on the way.
        /// </summary>
        public WixAEnum<WixAET_File_Assembly> AAssembly
        {
            get
            {
                return _wixaAssembly.Value;
            }
            set
            {
                _wixaAssembly.Value = value;
            }
        }

        public WixAString AAssemblyApplication
        {
            get
            {
                return _wixaAssemblyApplication.Value;
            }
            set
            {
                _wixaAssemblyApplication.Value = value;
            }
        }

        public WixAString AAssemblyManifest
        {
            get
            {
                return _wixaAssemblyManifest.Value;
            }
            set
            {
                _wixaAssemblyManifest.Value = value;
            }
        }

        public WixAString ABindPath
        {
            get
            {
                return _wixaBindPath.Value;
            }
            set
            {
                _wixaBindPath.Value = value;
            }
        }

        public WixAYesNo AChecksum
        {
            get
            {
                return _wixaChecksum.Value;
            }
            set
            {
                _wixaChecksum.Value = value;
            }
        }

        public WixAString ACompanionFile
        {
            get
            {
                return _wixaCompanionFile.Value;
            }
            set
            {
                _wixaCompanionFile.Value = value;
            }
        }

        /// <summary>
        /// Returns and accepts WixAYesNoDefault, unlike AChecksum and the other WixAYesNo
        /// properties.
        /// </summary>
        public WixAYesNoDefault ACompressed
        {
            get
            {
                return _wixaCompressed.Value;
            }
            set
            {
                _wixaCompressed.Value = value;
            }
        }

        /// <summary>
        /// The language is held as a WixAString, so this class applies no format to it. The same
        /// holds for ADefaultVersion.
        /// </summary>
        public WixAString ADefaultLanguage
        {
            get
            {
                return _wixaDefaultLanguage.Value;
            }
            set
            {
                _wixaDefaultLanguage.Value = value;
            }
        }

        public WixAInt ADefaultSize
        {
            get
            {
                return _wixaDefaultSize.Value;
            }
            set
            {
                _wixaDefaultSize.Value = value;
            }
        }

        public WixAString ADefaultVersion
        {
            get
            {
                return _wixaDefaultVersion.Value;
            }
            set
            {
                _wixaDefaultVersion.Value = value;
            }
        }

        /// <summary>
        /// ADiskId is one of the four integer attributes, and no range is enforced here.
        /// </summary>
        public WixAInt ADiskId
        {
            get
            {
                return _wixaDiskId.Value;
            }
            set
            {
                _wixaDiskId.Value = value;
            }
        }

        public WixAString AFontTitle
        {
            get
            {
                return _wixaFontTitle.Value;
            }
            set
            {
                _wixaFontTitle.Value = value;
            }
        }

        public WixAYesNo AHidden
        {
            get
            {
                return _wixaHidden.Value;
            }
            set
            {
                _wixaHidden.Value = value;
            }
        }

        /// <summary>
        /// AId here is not marked new. It is backed by the local Id attribute, unlike the feature
        /// classes, which forward to base.AId.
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

        public WixAYesNo AKeyPath
        {
            get
            {
                return _wixaKeyPath.Value;
            }
            set
            {
                _wixaKeyPath.Value = value;
            }
        }

        /// <summary>
        /// ALongName and AName both return WixALongFileName but read two different attributes.
        /// </summary>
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
        /// The three patch flags, APatchAllowIgnoreOnError, APatchIgnore and APatchWholeFile, are
        /// independent attributes, and none is derived from another here.
        /// </summary>
        public WixAYesNo APatchAllowIgnoreOnError
        {
            get
            {
                return _wixaPatchAllowIgnoreOnError.Value;
            }
            set
            {
                _wixaPatchAllowIgnoreOnError.Value = value;
            }
        }

        public WixAInt APatchGroup
        {
            get
            {
                return _wixaPatchGroup.Value;
            }
            set
            {
                _wixaPatchGroup.Value = value;
            }
        }

        public WixAYesNo APatchIgnore
        {
            get
            {
                return _wixaPatchIgnore.Value;
            }
            set
            {
                _wixaPatchIgnore.Value = value;
            }
        }

        public WixAYesNo APatchWholeFile
        {
            get
            {
                return _wixaPatchWholeFile.Value;
            }
            set
            {
                _wixaPatchWholeFile.Value = value;
            }
        }

        /// <summary>
        /// Enum-typed like AAssembly, using the WixAET_File_ProcessorArchitecture enumeration.
        /// </summary>
        public WixAEnum<WixAET_File_ProcessorArchitecture> AProcessorArchitecture
        {
            get
            {
                return _wixaProcessorArchitecture.Value;
            }
            set
            {
                _wixaProcessorArchitecture.Value = value;
            }
        }

        public WixAYesNo AReadOnly
        {
            get
            {
                return _wixaReadOnly.Value;
            }
            set
            {
                _wixaReadOnly.Value = value;
            }
        }

        /// <summary>
        /// ASelfRegCost holds a WixAInt, and this class places no limit on it.
        /// </summary>
        public WixAInt ASelfRegCost
        {
            get
            {
                return _wixaSelfRegCost.Value;
            }
            set
            {
                _wixaSelfRegCost.Value = value;
            }
        }

        /// <summary>
        /// AShortName is the only property here typed WixAShortFileName.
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

        public WixAString ASource
        {
            get
            {
                return _wixaSource.Value;
            }
            set
            {
                _wixaSource.Value = value;
            }
        }

        /// <summary>
        /// Asrc is named after the lowercase attribute "src" and is independent of ASource.
        /// </summary>
        public WixAString Asrc
        {
            get
            {
                return _wixasrc.Value;
            }
            set
            {
                _wixasrc.Value = value;
            }
        }

        public WixAYesNo ASystem
        {
            get
            {
                return _wixaSystem.Value;
            }
            set
            {
                _wixaSystem.Value = value;
            }
        }

        public WixAYesNo ATrueType
        {
            get
            {
                return _wixaTrueType.Value;
            }
            set
            {
                _wixaTrueType.Value = value;
            }
        }

        /// <summary>
        /// AVital is the last of the ten WixAYesNo flag properties.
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

        #endregion

        #endregion

        #region Strings, numbers, keys.

        /// <summary>
        /// Returns a new array on each read. The twenty-two names cover every child list field
        /// exactly once, in their own sequence from AssemblyName to EventManifest rather than the
        /// alphabetical field order. To change the output order, edit this array rather than moving
        /// fields.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[]
                {
                    "AssemblyName",
                    "Permission",
                    "PermissionEx",
                    "CopyFile",
                    "Shortcut",
                    "ODBCDriver",
                    "ODBCTranslator",
                    "SymbolPath",
                    "Class",
                    "AppId",
                    "TypeLib",
                    "FormatsFile",
                    "TypesFile",
                    "SnapIn",
                    "HelpCollection",
                    "HelpFile",
                    "Game",
                    "FirewallException",
                    "NativeImage",
                    "PerfCounter",
                    "PerfCounterManifest",
                    "EventManifest",
                };
            }
        }
        #endregion
    }
}
