/*
 * Creates, loads and saves WiX documents as trees of element objects built over a System.Xml
 * XmlDocument. CreateNew and the two Load methods share one path: they build a fresh XmlDocument,
 * wrap it in a WixElementRoot, and construct a WixWix with that root as its parent. CreateNew then
 * calls New, and the Load methods call Load with the document element. CreateNewTyped skips WixWix
 * and builds a root for any element type. Saving writes wixWix.XmlDocument with four-space
 * indentation and no XML declaration. The file also declares the enumerations of fixed value names
 * and the Required/Optional marker used by attribute fields.
 */
using System;
using System.Xml;
using System.Reflection;
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Contract for a collection of child elements: Init receives the owning element before Load
	/// fills the collection from an XmlNode.
	/// </summary>
	public interface IWixElementsList
	{
		void Init(WixElementBase wixParent);
		void Load(XmlNode xmlNode);

		string ContainingElementsName
		{
			get;
		}
	}

	public static class Wix
	{
		static Wix()
		{
		}

		/// <summary>
		/// Nothing is read from any source, so the new tree holds only what WixWix.New sets up over
		/// an empty document.
		/// </summary>
		public static WixWix CreateNew()
		{
			XmlDocument xmlDocument = new XmlDocument();
			WixWix wixWix = _CreateWixWixElementFromXmlDocument(xmlDocument);
			wixWix.New();
			return wixWix;
		}

		/// <summary>
		/// Works for any type with a public constructor taking a single WixElementBase parent. That
		/// constructor runs twice: first with a null parent, only to read ElementName, then with a
		/// WixElementRoot built for that name. Only the second instance is kept and given New.
		/// Example: typeof(WixXmlFile) yields "XmlFile" from the throwaway instance, so the root is
		/// created with that name.
		/// </summary>
		public static WixElementBase CreateNewTyped(Type elementType)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// GetConstructor returns null when no such public constructor exists, and the Invoke
			// below then throws NullReferenceException; a type not derived from WixElementBase
			// fails the cast with InvalidCastException.
			ConstructorInfo cons = elementType.GetConstructor(new Type[] { typeof(WixElementBase) });
			// This instance exists only to supply ElementName, so the type's constructor must
			// accept a null parent.
			WixElementBase wixElement = (WixElementBase)cons.Invoke(new object[] { null });
			WixElementRoot wixElementRoot = new WixElementRoot(xmlDocument, wixElement.ElementName);
			wixElement = (WixElementBase)cons.Invoke(new object[] { wixElementRoot });
			wixElement.New();
			return wixElement; 
		}

		/// <summary>
		/// WixWix is built over the same document that was parsed, so the object tree and
		/// wixWix.XmlDocument refer to one document. Malformed XML throws XmlException from LoadXml
		/// before any Wix object is created.
		/// </summary>
		public static WixWix LoadFromXmlString(string xmlString)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, external DTDs or entities named in the input are not fetched
			// during parsing.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(xmlString);
			WixWix wixWix = _CreateWixWixElementFromXmlDocument(xmlDocument);
			wixWix.Load(xmlDocument.DocumentElement);
			return wixWix;
		}

		/// <summary>
		/// Same sequence as LoadFromXmlString, reading from a path; a missing file or malformed XML
		/// throws from XmlDocument.Load.
		/// </summary>
		public static WixWix LoadFromXmlFile(string xmlFileName)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(xmlFileName);
			WixWix wixWix = _CreateWixWixElementFromXmlDocument(xmlDocument);
			wixWix.Load(xmlDocument.DocumentElement);
			return wixWix;
		}

		/// <summary>
		/// Output format matches SaveToXmlFile: four-space indentation and no XML declaration, so
		/// both save methods produce the same text for the same tree.
		/// </summary>
		public static string SaveToXmlString(WixWix wixWix)
		{
			System.IO.TextWriter writer = new System.IO.StringWriter();
			XmlWriterSettings writerSettings = new XmlWriterSettings();
			writerSettings.Indent = true;
			writerSettings.IndentChars = "    ";
			writerSettings.OmitXmlDeclaration = true;
			wixWix.XmlDocument.Save(XmlWriter.Create(writer, writerSettings));
			string ret = writer.ToString();
			writer.Close();
			return ret;
		}

		/// <summary>
		/// Close flushes the writer's buffer and releases the file, so the file on disk is complete
		/// only after it runs.
		/// </summary>
		public static void SaveToXmlFile(WixWix wixWix, string xmlFileName)
		{
			XmlWriterSettings writerSettings  = new XmlWriterSettings();
			writerSettings.Indent = true;
			writerSettings.IndentChars = "    ";
			writerSettings.OmitXmlDeclaration = true;
			XmlWriter writer = XmlWriter.Create(xmlFileName, writerSettings);
			wixWix.XmlDocument.Save(writer);
			writer.Close();
		}

		/// <summary>
		/// A WixElementRoot wraps the document and becomes the parent of the new WixWix, which ties
		/// the element tree to that XmlDocument.
		/// </summary>
		private static WixWix _CreateWixWixElementFromXmlDocument(XmlDocument xmlDocument) 
		{
			WixElementRoot wixElementRoot = new WixElementRoot(xmlDocument);
			WixWix wixWix = new WixWix(wixElementRoot);
			return wixWix;
		}
	}

	/// <summary>
	/// Each enumeration below is a fixed set of value names; spelling and case differ between sets
	/// (lower-camel currentUser here, PascalCase LocalServer further on), so members are used
	/// exactly as declared.
	/// </summary>
	public enum WixAET_Certificate_StoreLocation_Enum
	{
		currentUser,
		localMachine,
	}

	public enum WixAET_Certificate_StoreName_Enum
	{
		ca,
		my,
		personal,
		request,
		root,
		otherPeople,
		trustedPeople,
		trustedPublisher,
	}

	public enum WixAET_Class_Context_Enum
	{
		LocalServer,
		LocalServer32,
		InprocServer,
		InprocServer32,
	}

	public enum WixAET_Class_ThreadingModel_Enum
	{
		apartment,
		free,
		both,
		neutral,
		single,
		rental,
	}

	public enum WixAET_Column_Category_Enum
	{
		Text,
		UpperCase,
		LowerCase,
		Integer,
		DoubleInteger,
		TimeDate,
		Identifier,
		Property,
		Filename,
		WildCardFilename,
		Path,
		Paths,
		AnyPath,
		DefaultDir,
		RegPath,
		Formatted,
		FormattedSddl,
		Template,
		Condition,
		Guid,
		Version,
		Language,
		Binary,
		CustomSource,
		Cabinet,
		Shortcut,
	}

	public enum WixAET_Column_Modularize_Enum
	{
		None,
		Column,
		Condition,
		Icon,
		Property,
		SemicolonDelimited,
	}

	public enum WixAET_Column_Type_Enum
	{
		binary,
		/// <summary>
		/// int and string are C# keywords, so these members carry a leading underscore.
		/// </summary>
		_int,
		_string,
	}

	public enum WixAET_ComPlusApplication_AccessChecksLevel_Enum
	{
		applicationLevel,
		applicationComponentLevel,
	}

	public enum WixAET_ComPlusApplication_Activation_Enum
	{
		inproc,
		local,
	}

	public enum WixAET_ComPlusApplication_AuthenticationCapability_Enum
	{
		none,
		secureReference,
		staticCloaking,
		dynamicCloaking,
	}

	public enum WixAET_ComPlusApplication_Authentication_Enum
	{
		/// <summary>
		/// default is a C# keyword, hence the leading underscore.
		/// </summary>
		_default,
		none,
		connect,
		call,
		packet,
		_integrity,
		privacy,
	}

	public enum WixAET_ComPlusApplication_ImpersonationLevel_Enum
	{
		anonymous,
		identify,
		impersonate,
		_delegate,
	}

	public enum WixAET_ComPlusApplication_QCAuthenticateMsgs_Enum
	{
		secureApps,
		off,
		on,
	}

	public enum WixAET_ComPlusApplication_SRPTrustLevel_Enum
	{
		disallowed,
		fullyTrusted,
	}

	public enum WixAET_ComPlusAssembly_Type_Enum
	{
		native,
		DOTnet,
	}

	public enum WixAET_ComPlusComponent_Synchronization_Enum
	{
		ignored,
		none,
		supported,
		required,
		requiresNew,
	}

	public enum WixAET_ComPlusComponent_Transaction_Enum
	{
		ignored,
		none,
		supported,
		required,
		requiresNew,
	}

	public enum WixAET_ComPlusComponent_TxIsolationLevel_Enum
	{
		any,
		readUnCommitted,
		readCommitted,
		repeatableRead,
		serializable,
	}

	public enum WixAET_ComponentSearch_Type_Enum
	{
		directory,
		file,
	}

	public enum WixAET_Component_Location_Enum
	{
		local,
		source,
		either,
	}

	public enum WixAET_Condition_Action_Enum
	{
		_default,
		enable,
		disable,
		hide,
		show,
	}

	public enum WixAET_Configuration_Format_Enum
	{
		Text,
		Key,
		Integer,
		Bitfield,
	}

	public enum WixAET_Control_IconSize_Enum
	{
		/// <summary>
		/// An identifier cannot start with a digit, so these sizes carry a leading underscore.
		/// </summary>
		_16,
		_32,
		_48,
	}

	public enum WixAET_CustomAction_Execute_Enum
	{
		commit,
		deferred,
		firstSequence,
		immediate,
		oncePerProcess,
		rollback,
		secondSequence,
	}

	public enum WixAET_CustomAction_Return_Enum
	{
		asyncNoWait,
		asyncWait,
		check,
		ignore,
	}

	public enum WixAET_CustomAction_Script_Enum
	{
		jscript,
		vbscript,
	}

	public enum WixAET_Custom_OnExit_Enum
	{
		success,
		cancel,
		error,
		suspend,
	}

	public enum WixAET_Environment_Action_Enum
	{
		create,
		set,
		remove,
	}

	public enum WixAET_Environment_Part_Enum
	{
		all,
		first,
		last,
	}
	
	public enum WixAET_Feature_Absent_Enum
	{
		allow,
		disallow,
	}

	public enum WixAET_Feature_AllowAdvertise_Enum
	{
		no,
		system,
		yes,
	}

	public enum WixAET_Feature_InstallDefault_Enum
	{
		followParent,
		local,
		source,
	}

	public enum WixAET_Feature_TypicalDefault_Enum
	{
		advertise,
		install,
	}

	public enum WixAET_File_Assembly_Enum
	{
		DOTnet,
		no,
		win32,
	}

	public enum WixAET_File_ProcessorArchitecture_Enum
	{
		msil,
		x86,
		x64,
		ia64,
	}

	public enum WixAET_FirewallException_Protocol_Enum
	{
		tcp,
		udp,
	}

	public enum WixAET_FirewallException_Scope_Enum
	{
		any,
		localSubnet,
	}

	public enum WixAET_IgnoreModularization_Type_Enum
	{
		Action,
		Property,
		Directory,
	}

	public enum WixAET_IniFileSearch_Type_Enum
	{
		directory,
		file,
		raw,
	}

	public enum WixAET_IniFile_Action_Enum
	{
		addLine,
		addTag,
		createLine,
		removeLine,
		removeTag,
	}

	public enum WixAET_InternetShortcut_Type_Enum
	{
		url,
		link,
	}

	public enum WixAET_Media_CompressionLevel_Enum
	{
		high,
		low,
		medium,
		mszip,
		none,
	}

	public enum WixAET_MessageQueue_PrivLevel_Enum
	{
		none,
		optional,
		body,
	}

	public enum WixAET_NativeImage_Platform_Enum
	{
		/// <summary>
		/// An identifier cannot start with a digit, hence the underscore.
		/// </summary>
		_32bit,
		_64bit,
		all,
	}

	public enum WixAET_NativeImage_Priority_Enum
	{
		/// <summary>
		/// Digits alone are not valid identifiers, so each value is prefixed with an underscore.
		/// </summary>
		_0,
		_1,
		_2,
		_3,
	}

	public enum WixAET_ODBCDataSource_Registration_Enum
	{
		machine,
		user,
	}

	public enum WixAET_Package_InstallPrivileges_Enum
	{
		limited,
		elevated,
	}

	public enum WixAET_Package_InstallScope_Enum
	{
		perMachine,
		perUser,
	}

	public enum WixAET_Package_Platform_Enum
	{
		x86,
		ia64,
		x64,
		_intel,
		_intel64,
	}

	public enum WixAET_RegistryKey_Action_Enum
	{
		create,
		createAndRemoveOnUninstall,
		none,
	}

	public enum WixAET_RegistrySearch_Root_Enum
	{
		HKCR,
		HKCU,
		HKLM,
		HKU,
	}

	public enum WixAET_RegistrySearch_Type_Enum
	{
		directory,
		file,
		raw,
	}

	public enum WixAET_RegistryValue_Action_Enum
	{
		append,
		prepend,
		write,
	}

	public enum WixAET_RegistryValue_Type_Enum
	{
		_string,
		_integer,
		binary,
		expandable,
		multiString,
	}

	public enum WixAET_Registry_Action_Enum
	{
		append,
		createKey,
		createKeyAndRemoveKeyOnUninstall,
		prepend,
		remove,
		removeKeyOnInstall,
		removeKeyOnUninstall,
		write,
	}

	public enum WixAET_Registry_Type_Enum
	{
		_string,
		_integer,
		binary,
		expandable,
		multiString,
	}

	public enum WixAET_RemoveFile_On_Enum
	{
		install,
		uninstall,
		both,
	}

	public enum WixAET_RemoveFolder_On_Enum
	{
		install,
		uninstall,
		both,
	}

	public enum WixAET_RemoveRegistryKey_Action_Enum
	{
		removeOnInstall,
		removeOnUninstall,
	}

	public enum WixAET_ServiceControl_Remove_Enum
	{
		install,
		uninstall,
		both,
	}

	public enum WixAET_ServiceControl_Start_Enum
	{
		install,
		uninstall,
		both,
	}

	public enum WixAET_ServiceControl_Stop_Enum
	{
		install,
		uninstall,
		both,
	}

	public enum WixAET_ServiceInstall_ErrorControl_Enum
	{
		ignore,
		normal,
		critical,
	}

	public enum WixAET_ServiceInstall_Start_Enum
	{
		auto,
		demand,
		disabled,
		boot,
		system,
	}

	public enum WixAET_ServiceInstall_Type_Enum
	{
		ownProcess,
		shareProcess,
		kernelDriver,
		systemDriver,
	}

	public enum WixAET_SetDirectory_Sequence_Enum
	{
		both,
		execute,
		ui,
	}

	public enum WixAET_SetProperty_Sequence_Enum
	{
		both,
		execute,
		ui,
	}

	public enum WixAET_Shortcut_Show_Enum
	{
		normal,
		minimized,
		maximized,
	}

	public enum WixAET_Show_OnExit_Enum
	{
		success,
		cancel,
		error,
		suspend,
	}

	public enum WixAET_Validate_ProductVersionOperator_Enum
	{
		Lesser,
		LesserOrEqual,
		Equal,
		GreaterOrEqual,
		Greater,
	}

	public enum WixAET_Validate_ProductVersion_Enum
	{
		Major,
		Minor,
		Update,
	}

	public enum WixAET_WebAppPool_CpuAction_Enum
	{
		none,
		shutdown,
	}

	public enum WixAET_WebAppPool_Identity_Enum
	{
		networkService,
		localService,
		localSystem,
		other,
	}

	public enum WixAET_WebApplication_DefaultScript_Enum
	{
		VBScript,
		JScript,
	}

	public enum WixAET_WebApplication_Isolation_Enum
	{
		low,
		medium,
		high,
	}

    public enum WixAET_WebLog_Type_Enum
    {
        IIS,
        NCSA,
        none,
        ODBC,
        W3C,
    }

	public enum WixAET_WebProperty_Id_Enum
	{
		ETagChangeNumber,
		IIs5IsolationMode,
		MaxGlobalBandwidth,
		LogInUTF8,
	}

	public enum WixAET_XmlConfig_Action_Enum
	{
		create,
		delete,
	}

	public enum WixAET_XmlConfig_Node_Enum
	{
		element,
		value,
		document,
	}

	public enum WixAET_XmlConfig_On_Enum
	{
		install,
		uninstall,
	}

	public enum WixAET_XmlFile_Action_Enum
	{
		createElement,
		deleteValue,
		setValue,
		bulkSetValue,
	}

	public enum WixAET_XmlFile_SelectionLanguage_Enum
	{
		XPath,
		XSLPattern,
	}

	/// <summary>
	/// Passed to every WixAttribute constructor in the element classes to mark that attribute
	/// Required or Optional.
	/// </summary>
	public enum WixAttributeNecessity
	{
		Required,
		Optional,
	}
}
