/*
 * Translates the project model into one WiX v3 Product for a single language and platform. Build
 * sets up product and package from the version info and properties. It then walks features, the
 * folder tree with its files, registry, environment, services, users and file types. Every entity
 * that installs something gets a component through _Component and is recorded in _components, so
 * that component references can be attached to the entity's features at the end. Custom actions,
 * sequence entries and dialogs come next; sequence entries must come before the UI, because they
 * record each dialog's wizard neighbours, which Next and Back events use. Ids are made unique
 * through _ids, texts are localized through _L, resources are copied once into the build folder,
 * and errors go into the shared message manager instead of stopping the build.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Compiler
{
	/// <summary>
	/// Builds the WiX v3 document of one project version for one language and platform with the WixBase model.
	/// Files it needs (resources as binaries/icons, internet shortcuts) are written to the build folder.
	/// </summary>
	internal class WixBuilder
	{
		private ProjectData _pd;
		private string _lang;
		private bool _x64;
		private string _buildFolder;
		private MessagesManager _messages;
		private WixProduct _product;
		private WixDirectory _targetDir;
		private WixUI _ui;
		/// <summary>
		/// Maps project features to their WiX features, so that components can be referenced from
		/// the right feature at the end of Build.
		/// </summary>
		private Dictionary<FeatureEntity, WixFeature> _features = new Dictionary<FeatureEntity, WixFeature>();
		/// <summary>
		/// Every component created, paired with the entity it came from, in creation order; a
		/// dynamic folder adds several pairs for one entity.
		/// </summary>
		private List<KeyValuePair<ComponentEntity, string>> _components = new List<KeyValuePair<ComponentEntity, string>>();
		/// <summary>
		/// The component holding each installed file, so that a service install can be placed in
		/// its executable's component.
		/// </summary>
		private Dictionary<FileEntityBase, WixComponent> _fileComponents = new Dictionary<FileEntityBase, WixComponent>();
		/// <summary>
		/// Resource to Binary id; each resource is written and declared once, however often it is
		/// used.
		/// </summary>
		private Dictionary<ResourceEntityBase, string> _binaries = new Dictionary<ResourceEntityBase, string>();
		/// <summary>
		/// Resource to Icon id, kept apart from binaries because the same resource may be declared
		/// as both.
		/// </summary>
		private Dictionary<ResourceEntityBase, string> _icons = new Dictionary<ResourceEntityBase, string>();
		/// <summary>
		/// Dialog to [previous, next] within its ShowSequence list, with null at either end.
		/// </summary>
		private Dictionary<UIDialogEntityBase, UIDialogEntityBase[]> _wizardNeighbours = new Dictionary<UIDialogEntityBase, UIDialogEntityBase[]>();
		/// <summary>
		/// Every id handed out by _NewId, so ids stay unique across all element types.
		/// </summary>
		private HashSet<string> _ids = new HashSet<string>();
		/// <summary>
		/// Ids of the dialogs being emitted; NewDialog and SpawnDialog targets must be among them.
		/// </summary>
		private HashSet<string> _dialogIds = new HashSet<string>();
		/// <summary>
		/// Set in single-dialog mode, where references to other dialogs, properties and actions are
		/// dropped without an error.
		/// </summary>
		private bool _singleDialog;

		public WixBuilder(ProjectData pd, string language, ComponentEntity.PlatformSupport platform, string buildFolder, MessagesManager messages)
		{
			_pd = pd;
			_lang = language;
			_x64 = platform == ComponentEntity.PlatformSupport.x64;
			_buildFolder = buildFolder;
			_messages = messages;
		}

		public WixWix Build(ShapeCompiler.WhatToCompileEnum whatToCompile, object[] args)
		{
			WixWix wix = Wix.CreateNew();
			wix.Product.New();
			_product = wix.Product;
			_Product();
			// TARGETDIR, named SourceDir, is the root under which every directory and every
			// root-level component is placed.
			_targetDir = _product.Directory.New("TARGETDIR");
			_targetDir.AName = "SourceDir";
			if (whatToCompile == ShapeCompiler.WhatToCompileEnum.SingleDialog)
			{
				_singleDialog = true;
				// args[0] is the dialog id; in this mode only the product, the package and this
				// dialog are emitted.
				UIDialogEntityBase dialog = _pd.UI.GetDialogById((string)args[0]);
				if (dialog == null)
				{
					_Error("UI", "Dialog not found: " + args[0]);
					return wix;
				}
				_UI(new List<UIDialogEntityBase> { dialog });
				// The single dialog is scheduled after CostFinalize in the install UI sequence.
				WixShow show = _ShowList(SequenceEntity.SequenceListEnum.InstallUISequence).New();
				show.ADialog = dialog.Id;
				show.AAfter = "CostFinalize";
				return wix;
			}
			foreach (PrerequisiteEntityBase prerequisite in _pd.Prerequisites.SubEntities)
			{
				// Each prerequisite becomes a launch condition, with its compiled condition string
				// as text and its localized error message.
				WixCondition condition = _product.Condition.New();
				condition.AMessage = _L(prerequisite.ErrorMessage);
				condition.InnerText = prerequisite.GetCompileableConditionString();
			}
			_Upgrades();
			// Features come first, so that _features is filled before components are assigned.
			WixFeature root = _Feature(_pd.Features, _product.Feature);
			// The root folder is given TARGETDIR directly, so no parent list is needed for it.
			_Folder(_pd.FileSystem.RootFolder, null, _targetDir);
			_RegistryKey(_pd.Registry.RootRegistry);
			foreach (EnvironmentEntity env in _pd.Environments.SubEntities)
				_Environment(env);
			foreach (ServiceEntityBase service in _pd.Services.SubEntities)
				_Service(service);
			foreach (UserEntity user in _pd.Users.SubEntities)
				_User(user);
			foreach (ProgIdEntity progId in _pd.FileExtensions.SubEntities)
				_ProgId(progId);
			foreach (KeyValuePair<ComponentEntity, string> component in _components)
			{
				// Components whose entity has no features go to the root feature; features missing
				// from _features are skipped.
				List<FeatureEntity> features = component.Key.Features == null ? null : component.Key.Features.Value;
				if (features == null || features.Count == 0)
					root.ComponentRef.New(component.Value);
				else
					foreach (FeatureEntity feature in features)
						if (_features.ContainsKey(feature))
							_features[feature].ComponentRef.New(component.Value);
			}
			foreach (CustomActionBaseEntity ca in _pd.CustomActions.SubEntities)
				_CustomAction(ca);
			List<UIDialogEntityBase> dialogs = new List<UIDialogEntityBase>(_pd.UI.SubEntities);
			// Must run before _UI, because it fills _wizardNeighbours for the Next and Previous
			// publish events.
			foreach (SequenceEntity sequence in _pd.Sequences.SubEntities)
				_SequenceEntry(sequence);
			// A UI element is emitted only when the project has dialogs.
			if (dialogs.Count > 0)
				_UI(dialogs);
			return wix;
		}

		#region product, properties, upgrades, features
		private void _Product()
		{
			CultureInfo culture = _Culture();
			VersionsEntity versions = _pd.VersionInfo;
			_product.AId = versions.ProductCode.Value;
			_product.AUpgradeCode = versions.UpgradeCode.Value;
			_product.AVersion = versions.ProductVersion.Value.ToString();
			// LCID and code page come from the build language's culture; an unknown language falls
			// back to the invariant culture after reporting an error.
			_product.ALanguage = culture.LCID;
			_product.ACodepage = culture.TextInfo.ANSICodePage.ToString();
			// ProductName and Manufacturer come from project properties with those ids, and empty
			// values count as missing.
			_product.AName = _PropertyValue("ProductName") ?? "Product";
			_product.AManufacturer = _PropertyValue("Manufacturer") ?? _product.AName; // Windows Installer needs one
			_product.Package.New();
			WixPackage package = _product.Package;
			// An empty or "*" package code gets a fresh random GUID on every build, braced and
			// uppercase.
			string packageCode = versions.PackageCode.Value;
			package.AId = string.IsNullOrEmpty(packageCode) || packageCode == "*" ? Guid.NewGuid().ToString("B").ToUpper() : packageCode;
			package.AInstallerVersion = _x64 ? 200 : 200;
			package.ACompressed = true;
			package.AManufacturer = _product.AManufacturer;
			package.ADescription = _product.AName;
			package.APlatform = _x64 ? "x64" : "x86";
			package.ALanguages = culture.LCID.ToString();
			// One cabinet, embedded into the .msi.
			WixMedia media = _product.Media.New(1);
			media.ACabinet = "product.cab";
			media.AEmbedCab = true;
			foreach (PropertyEntity property in _pd.Properties.SubEntities)
			{
				string name = property.MSIPropertyName.Value, value = _L(property.DefaultValue);
				// These values are carried by the Product element's attributes, so the properties
				// are skipped here.
				if (Array.IndexOf(new string[] { "ProductName", "Manufacturer", "ProductVersion", "ProductCode", "UpgradeCode", "ProductLanguage" }, name) >= 0)
					continue;
				PropertyARP arp = property as PropertyARP;
				// An ARP property with an icon gets the id of the declared Icon instead of its
				// text value.
				if (arp != null && arp.ArpIcon.Value != null)
					value = _Icon(arp.ArpIcon.Value);
				// Properties with empty values are not declared.
				if (string.IsNullOrEmpty(value))
					continue;
				_product.Property.New(name).AValue = value;
			}
		}

		private void _Upgrades()
		{
			int n = 0;
			foreach (UpgradePathEntity path in _pd.VersionInfo.SubEntities)
			{
				// An empty upgrade code on a path means this product's own upgrade code.
				string code = string.IsNullOrEmpty(path.UpgradeCode.Value) ? _pd.VersionInfo.UpgradeCode.Value : path.UpgradeCode.Value;
				WixUpgradeVersion uv = _product.Upgrade[code].UpgradeVersion.New();
				_Set(path.MinVersion.Value, v => uv.AMinimum = v);
				_Set(path.MaxVersion.Value, v => uv.AMaximum = v);
				uv.AIncludeMinimum = path.IncMinVer.Value;
				uv.AIncludeMaximum = path.IncMaxVer.Value;
				_Set(path.Languages.Value, v => uv.ALanguage = v);
				uv.AExcludeLanguages = path.ExcludeLanguages.Value;
				// Without a chosen property, detected products go into UPGRADEFOUND1,
				// UPGRADEFOUND2 and so on, in path order.
				uv.AProperty = path.Property.Value != null ? path.Property.Value.MSIPropertyName.Value : "UPGRADEFOUND" + (++n);
				_Set(path.FeaturesToRemove.Value, v => uv.ARemoveFeatures = v);
				uv.AOnlyDetect = path.DetectOnly.Value;
				uv.AIgnoreRemoveFailure = path.IgnoreRemoveFailure.Value;
				uv.AMigrateFeatures = path.MigrateFeatures.Value;
			}
		}

		private WixFeature _Feature(FeatureEntity feature, WixElementWithIdsList<WixFeature, WixAString> list)
		{
			string title = _L(feature.Title);
			// The id is proposed from the title, for example F_Main for the title Main, with
			// F_Feature when there is no title; _NewId adds a suffix for a repeated title.
			WixFeature wf = list.New(_NewId("F_" + (string.IsNullOrEmpty(title) ? "Feature" : title)));
			_Set(title, v => wf.ATitle = v);
			// Level 1: every feature is selected at the default install level.
			wf.ALevel = 1;
			_features[feature] = wf;
			foreach (FeatureEntity sub in feature.SubFeatures)
				_Feature(sub, wf.Feature);
			return wf;
		}
		#endregion

		#region folders, files, shortcuts
		private void _Folder(FolderEntityBase folder, WixElementWithIdsList<WixDirectory, WixAString> parentList, WixDirectory dir)
		{
			string dirId = folder.WixDirectoryId;
			FolderPropertyEntity propertyFolder = folder as FolderPropertyEntity;
			// A property folder uses the property name as directory id, so the install location
			// follows that property's value.
			if (propertyFolder != null)
				dirId = propertyFolder.Property.Value.PropertyName;
			// dir is null for every folder but the root, so the directory is created here in the
			// parent's child list.
			if (dir == null)
			{
				dir = parentList.New(dirId);
				if (folder is FolderInstallEntity)
					dir.AName = _L(((FolderInstallEntity)folder).StaticFolderName);
				else if (folder is FolderRemoveEntity)
					dir.AName = _L(((FolderRemoveEntity)folder).RemoveFoldername);
				else if (propertyFolder != null && propertyFolder.Property.Value is PropertyEntity)
					_SetDirectoryFromProperty((PropertyEntity)propertyFolder.Property.Value);
			}
			// A remove folder gets a RemoveFolder in its own component; an install folder without
			// files gets CreateFolder, so that the empty folder is still made.
			if (folder is FolderRemoveEntity)
			{
				WixRemoveFolder remove = _Component(folder, dir).RemoveFolder.New(_NewId("RF_" + dirId));
				remove.AOn = WixAET_RemoveFolder_On.GetWixString(((FolderRemoveEntity)folder).RemoveFolderOn.Value);
			}
			else if (folder is FolderInstallEntity && folder.Files.Count == 0)
				_Component(folder, dir).CreateFolder.New();
			foreach (FileEntityBase file in folder.Files)
				_File(file, folder, dir);
			// Sub folders are created in this directory's child list, recursively.
			foreach (FolderEntityBase sub in folder.SubFolders)
				_Folder(sub, dir.Directory, null);
		}

		/// <summary>A folder property whose value refers to other folders ("[ProgramFilesFolder]Firm") is set before CostFinalize.</summary>
		private void _SetDirectoryFromProperty(PropertyEntity property)
		{
			string value = _L(property.DefaultValue);
			// A value without brackets is a plain path and needs no custom action.
			if (string.IsNullOrEmpty(value) || !value.Contains("["))
				return;
			string caId = _NewId("SetDir_" + property.MSIPropertyName.Value);
			WixCustomAction ca = _product.CustomAction.New();
			ca.AId = caId;
			ca.AProperty = property.MSIPropertyName.Value;
			ca.AValue = value;
			// Scheduled in both the UI and the execute sequence before CostFinalize, so the
			// directory is resolved whether or not the UI runs.
			foreach (SequenceEntity.SequenceListEnum list in new SequenceEntity.SequenceListEnum[] { SequenceEntity.SequenceListEnum.InstallUISequence, SequenceEntity.SequenceListEnum.InstallExecuteSequence })
			{
				WixCustom custom = _CustomList(list).New();
				custom.AAction = caId;
				custom.ABefore = "CostFinalize";
			}
		}

		private void _File(FileEntityBase file, FolderEntityBase folder, WixDirectory dir)
		{
			if (file is FileInstallEntity)
				_InstallFile(file, dir, _SourcePath(((FileInstallEntity)file).SourceFilepath.Value), file.Filename.Value);
			else if (file is InternetShortcutEntity)
			{
				// The .url content is generated into the build folder under a unique name; the
				// installed name gets .url appended unless it already ends with it.
				string url = Path.Combine(_buildFolder, _NewId("url") + ".url");
				File.WriteAllText(url, "[InternetShortcut]\r\nURL=" + ((InternetShortcutEntity)file).Url.Value + "\r\n");
				string name = file.Filename.Value;
				_InstallFile(file, dir, url, name.EndsWith(".url", StringComparison.OrdinalIgnoreCase) ? name : name + ".url");
			}
			else if (file is FileDynamicEntity)
				_DynamicFiles((FileDynamicEntity)file, dir);
			else if (file is FileShortcutEntity)
				_Shortcut((FileShortcutEntity)file, folder, dir);
			else if (file is FileTargetChangeEntity)
				_TargetChange((FileTargetChangeEntity)file, dir);
		}

		private void _InstallFile(ComponentEntity entity, WixDirectory dir, string source, string name)
		{
			// A missing source is reported, but the File element is still emitted so that the rest
			// of the build continues.
			if (!File.Exists(source))
				_Error(name, "Source file not found: " + source);
			WixComponent component = _Component(entity, dir);
			WixFile wf = component.File.New();
			// File entities keep their own file id; any other entity uses the component id.
			wf.AId = entity is FileEntityBase ? ((FileEntityBase)entity).WixFileId : component.AId.GetString();
			wf.AName = name;
			wf.ASource = source;
			wf.AKeyPath = true;
			// Recorded so that a service can be installed in this file's component.
			if (entity is FileEntityBase)
				_fileComponents[(FileEntityBase)entity] = component;
		}

		/// <summary>Files of a dynamic folder are taken at build time, matching the file name filter, optionally with sub folders.</summary>
		private void _DynamicFiles(FileDynamicEntity entity, WixDirectory dir)
		{
			string folder = _SourcePath(entity.DynamicSourceFolder.Value);
			if (!Directory.Exists(folder))
			{
				_Error(entity.Filename.Value, "Source folder not found: " + folder);
				return;
			}
			// An empty file name filter means all files.
			_DynamicFilesIn(entity, folder, string.IsNullOrEmpty(entity.Filename.Value) ? "*" : entity.Filename.Value, dir);
		}

		private void _DynamicFilesIn(FileDynamicEntity entity, string folder, string filter, WixDirectory dir)
		{
			foreach (string source in Directory.GetFiles(folder, filter))
			{
				// One component per file found; its GUID is seeded with the entity's component id
				// and the source path, so a file keeps the same GUID across builds as long as that
				// path, upgrade code and platform stay the same.
				WixComponent component = dir.Component.New(_NewId("dyn_" + Path.GetFileName(source)));
				component.AGuid = _Guid(entity.WixComponentId + "|" + source);
				component.AWin64 = _x64;
				WixFile wf = component.File.New();
				wf.AId = component.AId.GetString();
				wf.AName = Path.GetFileName(source);
				wf.ASource = source;
				wf.AKeyPath = true;
				// Joins the dynamic entity's features like any other component.
				_components.Add(new KeyValuePair<ComponentEntity, string>(entity, component.AId.GetString()));
			}
			if (!entity.IncludeSubFolders.Value)
				return;
			// Each sub folder becomes a child directory named like the source folder and is filled
			// recursively with the same filter.
			foreach (string sub in Directory.GetDirectories(folder))
			{
				WixDirectory subDir = dir.Directory.New(_NewId("dyn_" + Path.GetFileName(sub)));
				subDir.AName = Path.GetFileName(sub);
				_DynamicFilesIn(entity, sub, filter, subDir);
			}
		}

		private void _Shortcut(FileShortcutEntity entity, FolderEntityBase folder, WixDirectory dir)
		{
			WixComponent component = _Component(entity, dir);
			WixShortcut shortcut = component.Shortcut.New(component.AId.GetString());
			shortcut.AName = entity.Filename.Value;
			shortcut.ADirectory = dir.AId.GetString();
			EntityBase target = entity.TargetFileOrFolder.Value;
			// [#fileId] resolves to the installed file's full path, and [dirId] to a directory's
			// path, in MSI formatted text.
			if (target is FileEntityBase)
				shortcut.ATarget = "[#" + ((FileEntityBase)target).WixFileId + "]";
			else if (target is FolderEntityBase)
				shortcut.ATarget = "[" + _DirectoryId((FolderEntityBase)target) + "]";
			else
				_Error(entity.Filename.Value, "Shortcut without target.");
			if (entity.WorkingDir.Value != null)
				shortcut.AWorkingDirectory = _DirectoryId(entity.WorkingDir.Value);
			_Set(entity.Arguments.Value, v => shortcut.AArguments = v);
			_Set(_L(entity.Description), v => shortcut.ADescription = v);
			shortcut.AShow = WixAET_Shortcut_Show.GetWixString(entity.ShowCmd.Value);
			// 0 means no hot key, so the attribute is left out.
			if (entity.HotKey.Value != 0)
				shortcut.AHotkey = entity.HotKey.Value;
			if (entity.Icon.Value != null)
				shortcut.AIcon = _Icon(entity.Icon.Value);
			// A shortcut's component needs a per-user key path (WiX/ICE convention).
			WixRegistryValue keyPath = component.RegistryValue.New();
			keyPath.ARoot = "HKCU";
			keyPath.AKey = "Software\\[Manufacturer]\\[ProductName]";
			keyPath.AName = component.AId.GetString();
			keyPath.AType = "integer";
			keyPath.AValue = "1";
			keyPath.AKeyPath = true;
		}

		private void _TargetChange(FileTargetChangeEntity entity, WixDirectory dir)
		{
			WixComponent component = _Component(entity, dir);
			string id = component.AId.GetString();
			switch (entity.Action.Value)
			{
				case FileTargetChangeEntity.ActionType.RemoveFile:
				case FileTargetChangeEntity.ActionType.RemoveFileInstallOnly:
				case FileTargetChangeEntity.ActionType.RemoveFileUninstallOnly:
					WixRemoveFile remove = component.RemoveFile.New(id);
					remove.AName = entity.Filename.Value;
					// RemoveFile removes on both install and uninstall, RemoveFileInstallOnly on
					// install, and the remaining variant on uninstall.
					remove.AOn = entity.Action.Value == FileTargetChangeEntity.ActionType.RemoveFile ? "both"
						: entity.Action.Value == FileTargetChangeEntity.ActionType.RemoveFileInstallOnly ? "install" : "uninstall";
					break;
				default:
					// Copy or move a file present on the target machine into this folder.
					WixCopyFile copy = component.CopyFile.New(id);
					string source = entity.SourceFilepath.Value ?? "";
					// Splits at the last backslash or closing bracket:
					// "[WindowsFolder]app\old.ini" gives the directory part "[WindowsFolder]app\"
					// and the name "old.ini".
					int cut = Math.Max(source.LastIndexOf('\\'), source.LastIndexOf(']'));
					// A source ending in \ or ] names no file; an empty source lands here too,
					// because cut and Length - 1 are then both -1.
					if (cut == source.Length - 1)
					{
						_Error(entity.Filename.Value, "The file to copy or move has no source file name.");
						break;
					}
					copy.ASourceName = source.Substring(cut + 1);
					// The directory part becomes the value of a new uppercase SRC_ property used
					// as SourceProperty; a bare name is looked up in this same directory.
					if (cut >= 0)
					{
						string property = _NewId("SRC_" + id).ToUpper();
						_product.Property.New(property).AValue = source.Substring(0, cut + 1);
						copy.ASourceProperty = property;
					}
					else
						copy.ASourceDirectory = dir.AId.GetString();
					copy.ADestinationDirectory = dir.AId.GetString();
					copy.ADestinationName = entity.Filename.Value;
					// Delete turns the copy into a move.
					copy.ADelete = entity.Action.Value == FileTargetChangeEntity.ActionType.MoveFile;
					break;
			}
		}
		#endregion

		#region registry, environment, services, users, file types
		private void _RegistryKey(RegistryKeyEntity key)
		{
			foreach (RegistryValueEntity value in key.Values)
			{
				// Each value gets its own component under TARGETDIR, with the value as key path.
				WixComponent component = _Component(value, _targetDir);
				WixRegistryValue rv = component.RegistryValue.New();
				rv.ARoot = key.Root;
				rv.AKey = key.FullPath;
				_Set(value.ValueName.Value, v => rv.AName = v);
				// A missing value writes an empty string.
				string data = _L(value.Value) ?? "";
				switch (value.ValueType.Value)
				{
					case RegistryValueEntity.RegValueType.Int: rv.AType = "integer"; break;
					case RegistryValueEntity.RegValueType.Binary: rv.AType = "binary"; break;
					case RegistryValueEntity.RegValueType.ExString: rv.AType = "expandable"; break;
					case RegistryValueEntity.RegValueType.MultiString:
						// MSI's own multi-string form: "[~]" before appends, after prepends, on both sides writes.
						rv.AType = "string";
						WixAET_RegistryValue_Action_Enum action = value.MultiStringAction.Value;
						data = (action != WixAET_RegistryValue_Action_Enum.prepend ? "[~]" : "") + data + (action != WixAET_RegistryValue_Action_Enum.append ? "[~]" : "");
						break;
					default: rv.AType = "string"; break;
				}
				rv.AValue = data;
				rv.AKeyPath = true;
			}
			// Sub keys are processed recursively after this key's values.
			foreach (RegistryKeyEntity sub in key.SubKeys)
				_RegistryKey(sub);
		}

		private void _Environment(EnvironmentEntity env)
		{
			WixEnvironment we = _Component(env, _targetDir).Environment.New(env.WixEnvironmentId);
			we.AName = env.EnvironmentVariable.Value;
			_Set(_L(env.Value), v => we.AValue = v);
			_Set(env.Seperator.Value, v => we.ASeparator = v);
			we.AAction = WixAET_Environment_Action.GetWixString(env.Action.Value);
			we.APart = WixAET_Environment_Part.GetWixString(env.Part.Value);
			we.ASystem = env.SystemVariable.Value;
			// Permanent keeps the variable on uninstall.
			we.APermanent = env.DoNotRemoveOnUninstall.Value;
		}

		private void _Service(ServiceEntityBase service)
		{
			InstallServiceEntity install = service as InstallServiceEntity;
			if (install != null)
			{
				// A service install must sit in its executable's component, which exists here
				// because _Folder runs before services in Build.
				if (install.File.Value == null || !_fileComponents.ContainsKey(install.File.Value))
				{
					_Error(service.ServiceName.Value, "The service has no installed file.");
					return;
				}
				WixServiceInstall si = _fileComponents[install.File.Value].ServiceInstall.New();
				si.AId = service.ServiceId;
				si.AName = service.ServiceName.Value;
				_Set(_L(install.UIDisplayName), v => si.ADisplayName = v);
				_Set(_L(install.Description), v => si.ADescription = v);
				si.AType = WixAET_ServiceInstall_Type.GetWixString(install.Type.Value);
				si.AStart = WixAET_ServiceInstall_Start.GetWixString(install.Start.Value);
				si.AErrorControl = WixAET_ServiceInstall_ErrorControl.GetWixString(install.ErrorCtrl.Value);
				_Set(install.Account.Value, v => si.AAccount = v);
				_Set(install.Password.Value, v => si.APassword = v);
				_Set(install.Arguments.Value, v => si.AArguments = v);
				_Set(install.LoadOrderGroup.Value, v => si.ALoadOrderGroup = v);
				si.AInteractive = install.Interactive.Value;
				si.AVital = install.Vital.Value;
				// Each dependency is added by name together with its group.
				if (install.Dependancies.Value != null)
					foreach (InstallServiceDependancy dependency in install.Dependancies.Value)
						si.ServiceDependency.New(dependency.Name).AGroup = dependency.Group;
				return;
			}
			// Any service entity that is not an install entry is treated as a control entry with a
			// component of its own.
			ControlServiceEntity control = (ControlServiceEntity)service;
			WixServiceControl sc = _Component(service, _targetDir).ServiceControl.New(service.ServiceId);
			sc.AName = service.ServiceName.Value;
			// An unspecified start, stop or remove gives null, and that attribute is then left
			// out.
			_Set(_StartStopRemove(control.Start.Value), v => sc.AStart = v);
			_Set(_StartStopRemove(control.Stop.Value), v => sc.AStop = v);
			_Set(_StartStopRemove(control.Remove.Value), v => sc.ARemove = v);
			sc.AWait = control.Wait.Value;
			// The whole argument string becomes one ServiceArgument.
			_Set(control.Arguments.Value, v => sc.ServiceArgument.New().InnerText = v);
		}

		private static string _StartStopRemove(ControlServiceEntity.StartStopRemoveEnum value)
		{
			switch (value)
			{
				case ControlServiceEntity.StartStopRemoveEnum.OnInstall: return "install";
				case ControlServiceEntity.StartStopRemoveEnum.OnUninstall: return "uninstall";
				case ControlServiceEntity.StartStopRemoveEnum.Both: return "both";
				default: return null;
			}
		}

		private void _User(UserEntity user)
		{
			WixUser wu = _Component(user, _targetDir).User.New(user.UserWixId);
			wu.AName = user.Username.Value;
			_Set(user.Domain.Value, v => wu.ADomain = v);
			_Set(user.Password.Value, v => wu.APassword = v);
			wu.ACanNotChangePassword = user.UserCannotChangePwd.Value;
			wu.ADisabled = user.DisabledUser.Value;
			wu.ALogonAsService = user.LogonAsService.Value;
			wu.APasswordExpired = user.UserMustSetPwd.Value;
			wu.APasswordNeverExpires = user.PwdDoesNotExpire.Value;
			wu.ACreateUser = user.CreateUser.Value;
			wu.AFailIfExists = user.FailIfExists.Value;
			wu.ARemoveOnUninstall = user.RemoveOnUninstall.Value;
			wu.AUpdateIfExists = user.UpdateIfExists.Value;
			if (user.Groups.Value != null)
				foreach (UserGroup group in user.Groups.Value)
				{
					// A group is declared once per product, the first time a user names it; later
					// users only reference it.
					if (!_product.Group.Exists(group.Id))
					{
						WixGroup wg = _product.Group.New(group.Id);
						wg.AName = group.Groupname;
						_Set(group.Domain, v => wg.ADomain = v);
					}
					wu.GroupRef.New(group.Id);
				}
		}

		private void _ProgId(ProgIdEntity progId)
		{
			WixProgId wp = _Component(progId, _targetDir).ProgId.New(progId.ProgId.Value);
			_Set(_L(progId.Description), v => wp.ADescription = v);
			FileInstallEntity iconFile = progId.Icon.Value;
			if (iconFile != null)
			{
				// The icon is taken from an installed file, referenced by its file id.
				wp.AIcon = iconFile.WixFileId;
				wp.AIconIndex = progId.IconIndex.Value;
			}
			// NoOpen without a message still sets the attribute, to an empty string.
			if (progId.NoOpen.Value)
				wp.ANoOpen = _L(progId.NoOpenMessage) ?? "";
			foreach (ExtensionEntity extension in progId.Extensions)
			{
				// Leading dots are removed, so ".txt" becomes "txt".
				WixExtension we = wp.Extension.New(extension.Extension.Value.TrimStart('.'));
				we.AAdvertise = extension.Advertise.Value;
				foreach (VerbEntity verb in extension.SubEntities)
				{
					WixVerb wv = we.Verb.New(verb.Verb.Value);
					wv.ACommand = verb.Verb.Value;
					// Every verb passes the opened file, quoted, as its argument, and uses the
					// icon file as target when one is set.
					wv.AArgument = "\"%1\"";
					if (iconFile != null)
						wv.ATargetFile = iconFile.WixFileId;
				}
			}
		}
		#endregion

		#region custom actions and sequences
		private void _CustomAction(CustomActionBaseEntity entity)
		{
			WixCustomAction ca = _product.CustomAction.New();
			ca.AId = entity.CustomActionName.Value;
			ca.AExecute = WixAET_CustomAction_Execute.GetWixString(entity.ExecuteType.Value);
			ca.AReturn = WixAET_CustomAction_Return.GetWixString(entity.ReturnType.Value);
			if (entity.HideTarget.Value) ca.AHideTarget = true;
			WixAET_CustomAction_Execute_Enum execution = entity.ExecuteType.Value;
			// Impersonate="no" is written only for deferred, commit and rollback actions.
			if (!entity.Impersonate.Value && (execution == WixAET_CustomAction_Execute_Enum.deferred || execution == WixAET_CustomAction_Execute_Enum.commit
				|| execution == WixAET_CustomAction_Execute_Enum.rollback))
				ca.AImpersonate = false;
			if (entity.TsAware.Value) ca.ATerminalServerAware = true;
			if (entity.SuppressModularization.Value) ca.ASuppressModularization = true;
			if (entity is SetPropertyCustomActionEntity)
			{
				SetPropertyCustomActionEntity setProperty = (SetPropertyCustomActionEntity)entity;
				ca.AProperty = setProperty.PropertyToSet.Value.MSIPropertyName.Value;
				ca.AValue = _L(setProperty.ValueToSet) ?? "";
			}
			else if (entity is SetDirectoryCustomActionEntity)
			{
				SetDirectoryCustomActionEntity setDirectory = (SetDirectoryCustomActionEntity)entity;
				ca.ADirectory = _DirectoryId(setDirectory.DirectoryToSet.Value);
				ca.AValue = _L(setDirectory.ValueToSet) ?? "";
			}
			else if (entity is ErrorMsgCustomActionEntity)
				ca.AError = _L(((ErrorMsgCustomActionEntity)entity).ErrorMessage) ?? "";
			else
			{
				ExecuteCustomActionEntity execute = (ExecuteCustomActionEntity)entity;
				string target = execute.Target.Value ?? "";
				ScriptCustomActionEntity script = entity as ScriptCustomActionEntity;
				switch (execute.SourceType.Value)
				{
					case ExecuteCustomActionEntity.SourceTypes.FromResource: ca.ABinaryKey = _Binary(execute.SourceFromResource.Value); break;
					case ExecuteCustomActionEntity.SourceTypes.FromFile: ca.AFileKey = execute.SourceFromFile.Value.WixFileId; break;
					case ExecuteCustomActionEntity.SourceTypes.PropertyValue: ca.AProperty = execute.SourceFromPropertyValue.Value.MSIPropertyName.Value; break;
					case ExecuteCustomActionEntity.SourceTypes.ExeWorkDir: ca.ADirectory = _DirectoryId(((ExeCustomActionEntity)entity).WorkingDirectory.Value); break;
					// For an inline script the target is the script body, and no call attribute is
					// set.
					case ExecuteCustomActionEntity.SourceTypes.ScriptDirect:
						ca.AScript = WixAET_CustomAction_Script.GetWixString(script.ScriptType.Value);
						ca.InnerText = target;
						return;
				}
				// Otherwise the target is the entry point: the DLL entry, the exe command line, or
				// the VBScript or JScript function.
				if (entity is DLLCustomActionEntity)
					ca.ADllEntry = target;
				else if (entity is ExeCustomActionEntity)
					ca.AExeCommand = target;
				else if (script.ScriptType.Value == WixAET_CustomAction_Script_Enum.vbscript)
					ca.AVBScriptCall = target;
				else
					ca.AJScriptCall = target;
			}
		}

		private void _SequenceEntry(SequenceEntity entity)
		{
			WixElementSequenceBase entry;
			if (entity is CustomSequenceEntity)
			{
				WixCustom custom = _CustomList(entity.SequenceList.Value).New();
				custom.AAction = ((CustomSequenceEntity)entity).CustomAction.Value.CustomActionName.Value;
				if (entity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.OnExit)
					custom.AOnExit = WixAET_Custom_OnExit.GetWixString(entity.OnExit.Value);
				entry = custom;
			}
			else
			{
				ShowSequenceEntity show = (ShowSequenceEntity)entity;
				List<UIDialogEntity> dialogs = show.Dialogs.Value;
				if (dialogs == null || dialogs.Count == 0)
					return;
				// For dialogs A, B and C, B gets [A, C] and A gets [null, B]; a dialog in several
				// lists keeps the neighbours of the last list processed.
				for (int i = 0; i < dialogs.Count; i++)
					_wizardNeighbours[dialogs[i]] = new UIDialogEntityBase[] { i > 0 ? dialogs[i - 1] : null, i + 1 < dialogs.Count ? dialogs[i + 1] : null };
				WixShow ws = _ShowList(entity.SequenceList.Value).New();
				// Only the first dialog of the list is scheduled; the others are reached through
				// Next and Back events.
				ws.ADialog = dialogs[0].Id;
				if (entity.ExecuteType.Value == SequenceEntity.ExecuteTypesEnum.OnExit)
					ws.AOnExit = WixAET_Custom_OnExit.GetWixString(entity.OnExit.Value);
				entry = ws;
			}
			switch (entity.ExecuteType.Value)
			{
				// Sequence gives an absolute number; OnExit needs no position.
				case SequenceEntity.ExecuteTypesEnum.Sequence: entry.ASequence = entity.Sequence.Value; break;
				case SequenceEntity.ExecuteTypesEnum.OnExit: break;
				default:
					if (entity.BeforeAfterType.Value == SequenceEntity.BeforeAfterTypeEnum.Custom && entity.BeforeAfter_Custom.Value == null)
					{
						_Error(entity.DisplayName, "Scheduled before or after a custom action that no longer exists.");
						break;
					}
					string action = entity.BeforeAfterType.Value == SequenceEntity.BeforeAfterTypeEnum.Custom
						? entity.BeforeAfter_Custom.Value.CustomActionName.Value : entity.BeforeAfter_Standard.Value.ToString();
					// Before or After is chosen by whether the execute type's enum name starts
					// with "Before".
					if (entity.ExecuteType.Value.ToString().StartsWith("Before"))
						entry.ABefore = action;
					else
						entry.AAfter = action;
					break;
			}
			// A non-empty condition becomes the entry's text.
			if (!string.IsNullOrEmpty(entity.Condition.Value))
				entry.InnerText = entity.Condition.Value;
			if (entity.Overridable.Value)
				entry.AOverridable = true;
		}

		/// <summary>The Custom list of the WiX sequence element (created on first use) that a sequence list stands for.</summary>
		private WixElementsList<WixCustom> _CustomList(SequenceEntity.SequenceListEnum list)
		{
			// Any list not named here, including InstallExecuteSequence, goes to the install
			// execute sequence.
			switch (list)
			{
				case SequenceEntity.SequenceListEnum.InstallUISequence: return _Inited(_product.InstallUISequence).Custom;
				case SequenceEntity.SequenceListEnum.AdminUISequence: return _Inited(_product.AdminUISequence).Custom;
				case SequenceEntity.SequenceListEnum.AdminExecuteSequence: return _Inited(_product.AdminExecuteSequence).Custom;
				case SequenceEntity.SequenceListEnum.AdvertiseExecuteSequence: return _Inited(_product.AdvertiseExecuteSequence).Custom;
				default: return _Inited(_product.InstallExecuteSequence).Custom;
			}
		}

		private WixElementsList<WixShow> _ShowList(SequenceEntity.SequenceListEnum list)
		{
			// Show entries are only placed in UI sequences; any other list goes to
			// InstallUISequence.
			if (list == SequenceEntity.SequenceListEnum.AdminUISequence)
				return _Inited(_product.AdminUISequence).Show;
			return _Inited(_product.InstallUISequence).Show;
		}

		private static T _Inited<T>(T element) where T : WixElementBase
		{
			// Creates the element on first use, so unused sequences stay out of the document.
			if (!element.Inited)
				element.New();
			return element;
		}
		#endregion

		#region UI
		private void _UI(List<UIDialogEntityBase> dialogs)
		{
			// After this loop, _ui is the last UI element of the product.
			_product.UI.New();
			foreach (WixUI ui in _product.UI)
				_ui = ui;
			// Every package gets a Tahoma 8 text style, which becomes DefaultUIFont unless the
			// project has a value for that property.
			WixTextStyle style = _ui.TextStyle.New("ShapeDefaultFont");
			style.AFaceName = "Tahoma";
			style.ASize = "8";
			if (_PropertyValue("DefaultUIFont") == null)
				_ui.Property.New("DefaultUIFont").AValue = "ShapeDefaultFont";
			// All ids are collected first, so publish events can target dialogs that come later in
			// the list.
			foreach (UIDialogEntityBase dialog in dialogs)
				_dialogIds.Add(dialog.Id);
			foreach (UIDialogEntityBase dialog in dialogs)
				_Dialog(dialog);
		}

		private void _Dialog(UIDialogEntityBase dialog)
		{
			WixDialog wd = _ui.Dialog.New(dialog.Id);
			wd.AWidth = dialog.Size.Width;
			wd.AHeight = dialog.Size.Height;
			// The Dialog-type control carries the dialog's own title text.
			UIControlEntity dialogControl = dialog.Controls.Find(c => c.Type == UIControlTypesEnum.Dialog);
			string title = dialogControl == null ? null : _ControlText(dialogControl);
			// The title falls back from the control text to "[ProductName]" when that property has
			// a value, and then to the dialog id.
			wd.ATitle = !string.IsNullOrEmpty(title) ? title : _PropertyValue("ProductName") != null ? "[ProductName]" : dialog.Id;
			// Counts the controls apart from the dialog's own: a dialog holding only its Dialog
			// control gives 1 == 1 and is reported.
			if (dialog.Controls.Count == (dialogControl == null ? 0 : 1))
				_Error(dialog.Id, "A dialog needs at least one control.");
			foreach (UIControlEntity control in dialog.Controls)
			{
				// Radio buttons are emitted inside their group, and Dialog and Billboard entries
				// are not emitted as controls.
				if (control.Type == UIControlTypesEnum.RadioButton || control.Type == UIControlTypesEnum.BillboardControl
					|| control.Type == UIControlTypesEnum.Dialog || control.Type == UIControlTypesEnum.BillboardDialog)
					continue;
				WixControl wc = wd.Control.New(control.Id);
				// The type name is used directly as the WiX control type.
				wc.AType = control.Type.ToString();
				wc.AX = control.Location.X;
				wc.AY = control.Location.Y;
				wc.AWidth = control.Size.Width;
				wc.AHeight = control.Size.Height;
				_Set(_ControlText(control), v => wc.AText = v);
				if (!control.Visible)
					wc.AHidden = true;
				string property = control.Property.Value != null ? control.Property.Value.MSIPropertyName.Value : null;
				_Set(property, v => wc.AProperty = v);
				if (control.IndirectProperty.Value)
					wc.AIndirect = true;
				// A check box's value defaults to "1".
				if (control.Type == UIControlTypesEnum.CheckBox)
					wc.ACheckBoxValue = string.IsNullOrEmpty(control.CheckedPropertyValue.Value) ? "1" : control.CheckedPropertyValue.Value;
				if (control.Type == UIControlTypesEnum.RadioButtonGroup)
					_RadioButtons(dialog, control, wc, property);
				else if (control.Type == UIControlTypesEnum.ListBox || control.Type == UIControlTypesEnum.ComboBox || control.Type == UIControlTypesEnum.ListView)
					_ListItems(control, wc, property);
				foreach (UIControlCondition condition in control.Condition)
				{
					if (string.IsNullOrEmpty(condition.Condition.Value))
						continue;
					WixCondition wcond = wc.Condition.New();
					wcond.AAction = WixAET_Condition_Action.GetWixString(condition.Action.Value);
					wcond.InnerText = condition.Condition.Value;
				}
				// Publish order counts 1, 2, 3 per control, in list order.
				int order = 0;
				foreach (UIControlPublish publish in control.Publish)
					_Publish(dialog, publish, wc, ++order);
				foreach (UIControlSubscribe subscribe in control.Subscribe)
				{
					WixSubscribe ws = wc.Subscribe.New();
					ws.AEvent = subscribe.Event.Value.ToString();
					ws.AAttribute = subscribe.Attribute.Value.ToString();
				}
			}
		}

		private string _ControlText(UIControlEntity control)
		{
			LocBoxed<string> globalText;
			// GlobalText looks the key up in the project's UI text table; otherwise Text is tried
			// as a resource id.
			if (control.Setting.Value == UIControlEntity.SettingEnum.GlobalText && control.Text != null
				&& _pd.Language.UiText.TryGetValue(control.Text, out globalText))
				return _L(globalText);
			ResourceEntityBase resource = _pd.Resources.GetSubEntityById(control.Text);
			if (resource is RTFResourceEntity && control.Setting.Value == UIControlEntity.SettingEnum.RTF)
				using (StreamReader reader = new StreamReader(resource.GetResourceData()))
					return reader.ReadToEnd();
			// Image and GlobalImage name a project image (the project holds one image list, its resources, for both): its Binary
			if (resource is ImageResourceEntity && (control.Setting.Value == UIControlEntity.SettingEnum.Image || control.Setting.Value == UIControlEntity.SettingEnum.GlobalImage))
				return _Binary(resource);
			// In every other case Text is used literally.
			return control.Text;
		}

		private void _RadioButtons(UIDialogEntityBase dialog, UIControlEntity group, WixControl wc, string property)
		{
			wc.RadioButtonGroup.New();
			_Set(property, v => wc.RadioButtonGroup.AProperty = v);
			foreach (UIControlEntity button in dialog.Controls)
			{
				// Buttons are matched to this group through GetRadioButtonGroupBehind, and their
				// positions become relative to the group: a button at (30, 60) in a group at (20,
				// 50) gets (10, 10).
				if (button.Type != UIControlTypesEnum.RadioButton || button.GetRadioButtonGroupBehind() != group)
					continue;
				WixRadioButton rb = wc.RadioButtonGroup.RadioButton.New();
				// The value falls back to the button id.
				rb.AValue = button.CheckedPropertyValue.Value ?? button.Id;
				rb.AX = button.Location.X - group.Location.X;
				rb.AY = button.Location.Y - group.Location.Y;
				rb.AWidth = button.Size.Width;
				rb.AHeight = button.Size.Height;
				_Set(_ControlText(button), v => rb.AText = v);
			}
		}

		private void _ListItems(UIControlEntity control, WixControl wc, string property)
		{
			WixElementsList<WixListItem> items;
			if (control.Type == UIControlTypesEnum.ComboBox)
			{
				wc.ComboBox.New();
				_Set(property, v => wc.ComboBox.AProperty = v);
				items = wc.ComboBox.ListItem;
			}
			else if (control.Type == UIControlTypesEnum.ListView)
			{
				wc.ListView.New();
				_Set(property, v => wc.ListView.AProperty = v);
				items = wc.ListView.ListItem;
			}
			else
			{
				wc.ListBox.New();
				_Set(property, v => wc.ListBox.AProperty = v);
				items = wc.ListBox.ListItem;
			}
			// Each entry becomes a ListItem with its value, localized text and, when it has an
			// image, that image's Binary id.
			foreach (UIControlListData data in control.ControlListData)
			{
				WixListItem item = items.New();
				item.AValue = data.Value.Value;
				_Set(_L(data.Text), v => item.AText = v);
				if (data.Image.Value != null)
					item.AIcon = _Binary(data.Image.Value);
			}
		}

		private void _Publish(UIDialogEntityBase dialog, UIControlPublish publish, WixControl wc, int order)
		{
			string ev = publish.Event.Value.ToString(), value = null, property = null;
			object argument = publish.Argument.Value;
			switch (publish.Event.Value)
			{
				// No event means nothing is written.
				case UIControlEntity.EventType._Unspecified:
					return;
				case UIControlEntity.EventType.SetProperty:
					if (!(argument is PropertyEntity))
					{
						if (!_singleDialog)
							_Error(dialog.Id, "Control event SetProperty names no property of the project.");
						return;
					}
					property = ((PropertyEntity)argument).MSIPropertyName.Value;
					// An empty value is written as "{}", which MSI treats as clearing the
					// property.
					value = _L(publish.PropertyValue) ?? "{}";
					break;
				case UIControlEntity.EventType.DoAction:
					// Single-dialog builds contain no custom actions, so DoAction is dropped.
					if (_singleDialog)
						return;
					value = argument is CustomActionBaseEntity ? ((CustomActionBaseEntity)argument).CustomActionName.Value : Convert.ToString(argument);
					break;
				case UIControlEntity.EventType.iyShowNextDialog:
				case UIControlEntity.EventType.iyShowPreviousDialog:
					UIDialogEntityBase[] neighbours;
					UIDialogEntityBase target = null;
					// Next and Previous become NewDialog with the neighbour from the sequence
					// list, or EndDialog Return when there is none (Next on the last dialog, Back
					// on the first, or a dialog in no list).
					if (_wizardNeighbours.TryGetValue(dialog, out neighbours))
						target = neighbours[publish.Event.Value == UIControlEntity.EventType.iyShowNextDialog ? 1 : 0];
					ev = target != null ? "NewDialog" : "EndDialog";
					value = target != null ? target.Id : "Return";
					break;
				default:
					// Other events take the argument's dialog id, action name or property name, or
					// else its string form.
					value = argument is UIDialogEntityBase ? ((UIDialogEntityBase)argument).Id
						: argument is CustomActionBaseEntity ? ((CustomActionBaseEntity)argument).CustomActionName.Value
						: argument is PropertyEntity ? ((PropertyEntity)argument).MSIPropertyName.Value : Convert.ToString(argument);
					break;
			}
			// Dialog targets must be among the emitted dialogs; an unknown target is reported,
			// except in single-dialog mode, and the publish is not written.
			if ((ev == "NewDialog" || ev == "SpawnDialog" || ev == "SpawnWaitDialog") && !_dialogIds.Contains(value))
			{
				if (!_singleDialog)
					_Error(dialog.Id, "Control event " + ev + " names an unknown dialog: " + value);
				return;
			}
			WixPublish wp = wc.Publish.New();
			// SetProperty is written as Property plus value; every other event is written as
			// Event.
			if (property != null)
				wp.AProperty = property;
			else
				wp.AEvent = ev;
			wp.AValue = string.IsNullOrEmpty(value) ? "{}" : value;
			wp.AOrder = order.ToString();
			// Without a condition "1" is written, which is always true.
			wp.InnerText = string.IsNullOrEmpty(publish.Condition.Value) ? "1" : publish.Condition.Value;
		}
		#endregion

		#region helpers
		/// <summary>Component of a model entity, in dir, with a GUID derived from the upgrade code and its id; it joins the entity's features.</summary>
		private WixComponent _Component(ComponentEntity entity, WixDirectory dir)
		{
			string id = _NewId(entity.WixComponentId);
			WixComponent component = dir.Component.New(id);
			// The GUID derives from the id, so it stays the same across builds while the id,
			// upgrade code and platform do.
			component.AGuid = _Guid(id);
			component.AWin64 = _x64;
			_components.Add(new KeyValuePair<ComponentEntity, string>(entity, id));
			return component;
		}

		private string _Guid(string seed)
		{
			// MD5 of "upgradeCode|seed|True" or "...|False" gives the 16 bytes of the GUID, so the
			// x86 and x64 builds of one component get different GUIDs.
			using (MD5 md5 = MD5.Create())
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(_pd.VersionInfo.UpgradeCode.Value + "|" + seed + "|" + _x64))).ToString("B").ToUpper();
		}

		private string _DirectoryId(FolderEntityBase folder)
		{
			return folder is FolderPropertyEntity ? ((FolderPropertyEntity)folder).Property.Value.PropertyName : folder.WixDirectoryId;
		}

		private string _NewId(string proposal)
		{
			string id = LocalIDManagerBase.MakeLegalIdFromString(proposal);
			string unique = id;
			// Takes the first free id among id, id_2, id_3 and so on: two F_Main proposals give
			// F_Main and F_Main_2.
			for (int i = 2; !_ids.Add(unique); i++)
				unique = id + "_" + i;
			return unique;
		}

		private string _SourcePath(string path)
		{
			// Empty or rooted paths, and any path while the project has no file name, are returned
			// as they are (null as ""); relative paths resolve against the project file's folder.
			if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path) || _pd.ParentProjectManager.ProjectFilename == null)
				return path ?? "";
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(_pd.ParentProjectManager.ProjectFilename), path));
		}

		private string _Binary(ResourceEntityBase resource)
		{
			return _ResourceFile(resource, _binaries, (id, file) => _product.Binary.New(id).ASourceFile = file, "bin_");
		}

		private string _Icon(ResourceEntityBase resource)
		{
			return _ResourceFile(resource, _icons, (id, file) => _product.Icon.New(id).ASourceFile = file, "ico_");
		}

		/// <summary>Writes a resource to the build folder once and declares it as Binary or Icon; returns its id.</summary>
		private string _ResourceFile(ResourceEntityBase resource, Dictionary<ResourceEntityBase, string> done, Action<string, string> declare, string prefix)
		{
			string id;
			if (done.TryGetValue(resource, out id))
				return id;
			string ext = Path.GetExtension(resource.DynamicSourcefile.Value ?? "");
			// The id is the prefix, resource name and extension of its source file, and an icon
			// without an extension gets .ico; the file in the build folder is named the same as
			// the id.
			id = _NewId(prefix + resource.ResourceName.Value + (prefix == "ico_" && ext == "" ? ".ico" : ext));
			string file = Path.Combine(_buildFolder, id);
			using (Stream data = resource.GetResourceData())
			using (FileStream output = File.Create(file))
				data.CopyTo(output);
			declare(id, file);
			done[resource] = id;
			return id;
		}

		/// <summary>The value in the build's language; a {Name} of a project variable stands for its (localized) static value.</summary>
		private string _L(LocBoxed<string> boxed)
		{
			string value = boxed == null ? null : _Localized(boxed);
			// Each {Name} is replaced by the localized value of a static variable with that id;
			// unknown names and other kinds of variable stay as written, and braces inside a
			// placeholder never match.
			return value == null ? null : Regex.Replace(value, @"\{([^\{\}]*)\}", m =>
			{
				StaticVariableEntity variable = _pd.Variables.GetSubEntityById(m.Groups[1].Value) as StaticVariableEntity;
				return variable == null ? m.Value : _Localized(variable.StaticValue);
			});
		}

		private string _Localized(LocBoxed<string> boxed)
		{
			string value = boxed.GetValue(_lang);
			// An empty or missing value in the build language falls back to the default language's
			// value.
			return string.IsNullOrEmpty(value) ? boxed.GetValue(boxed.DefaultLanguage) : value;
		}

		private string _PropertyValue(string name)
		{
			PropertyEntity property = _pd.Properties.GetSubEntityById(name);
			string value = property == null ? null : _L(property.DefaultValue);
			// Empty values become null, so callers can use ??.
			return string.IsNullOrEmpty(value) ? null : value;
		}

		private CultureInfo _Culture()
		{
			try
			{
				// The build's language string is used as the culture name.
				return new CultureInfo(_lang);
			}
			catch (ArgumentException)
			{
				_Error("Language", "Unknown language: " + _lang);
				return CultureInfo.InvariantCulture;
			}
		}

		private static void _Set(string value, Action<string> set)
		{
			// Null and empty values are skipped, so the attribute is left out.
			if (!string.IsNullOrEmpty(value))
				set(value);
		}

		private void _Error(string subName, string message)
		{
			_messages.Add(new ShapeCompilerMessage(MessageType.Error, subName, message));
		}
		#endregion
	}
}
