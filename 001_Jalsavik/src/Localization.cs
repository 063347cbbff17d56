/*
 * Loads localized strings and property values from XML files embedded as resources in assemblies
 * marked with LocalizationLanguagesFolderAttribute, and applies them to Windows Forms controls.
 * Localization builds one LocalizationData tree per culture in the fallback chain of the requested
 * language, followed by the chain of the default language. Each tree is filled by a loader that
 * scans every loaded assembly and also merges assemblies loaded later. Lookups walk dot-separated
 * names through the trees in that order. When values are pushed onto controls, the prior property
 * values are recorded in _formsLastState, so the next call first restores them and then applies
 * the new language. LocalizableDescriptorObjectBase wraps property descriptors for property grids
 * and hides the properties listed by subclasses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.ComponentModel;
using Jalsavik.Controls;

namespace Jalsavik
{
	public class Localization
	{
		private const string DEFAULT_LANGUAGE = "en-US";

		/// <summary>
		/// Ordered by lookup priority: the requested culture and its parents, then the default
		/// culture and its parents. Culture names are unique here, compared case-insensitively, and
		/// only cultures that received any data are added.
		/// </summary>
		private List<LocalizationData> _locDataList;
		/// <summary>
		/// Kept in step with _locDataList; each entry is the loader that filled the matching
		/// LocalizationData.
		/// </summary>
		private List<LocalizationData_LoaderAndUpdater> _locData_LoaderAndUpdaterList;
		/// <summary>
		/// Tree keyed by form or control name, then by child names, holding the property values
		/// each control had before localization was applied, so a later language switch can restore
		/// them.
		/// </summary>
		private LocalizationData _formsLastState;
		private string _languageCulture;
		/// <summary>
		/// Shared by all instances; setting it does not reload languages that are already loaded.
		/// </summary>
		private static string _defaultLanguageCulture;
		public string LanguageCulture
		{
			get { return _languageCulture; }
		}
		public static string DefaultLanguageCulture
		{
			get { return _defaultLanguageCulture; }
			set { _defaultLanguageCulture = value; }
		}

		static Localization()
		{
			_defaultLanguageCulture = DEFAULT_LANGUAGE;
		}

		public Localization(string languageCulture)
		{
			Log.Debug("Init Localization.");
			LoadLanguage(languageCulture);
			_formsLastState = new LocalizationData();
		}

		public void LoadLanguage(string languageCulture)
		{
			Log.Info("Localization: Loading language \"{0}\".", languageCulture);
			// Reloading the current culture is a no-op and raises no LocalizationChanged event.
			if (_languageCulture == languageCulture) return;
			_languageCulture = languageCulture;
			// Fresh lists drop all data of the previous language before the new chains are built.
			_locDataList = new List<LocalizationData>();
			_locData_LoaderAndUpdaterList = new List<LocalizationData_LoaderAndUpdater>();
			_LoadLanguageChain(_languageCulture);
			// Appended after the requested chain so it only fills gaps, e.g. "de-AT" with default
			// "en-US" gives de-AT, de, en-US, en; requesting "en-US" adds nothing here because
			// those cultures already exist.
			_LoadLanguageChain(_defaultLanguageCulture);
			OnLocalizationChanged();
		}

		private void _LoadLanguageChain(string languageCulture)
		{
			// Walks CultureInfo parents until the invariant culture, whose Name is empty and ends
			// the loop; an unknown culture name makes the CultureInfo constructor throw.
			do
			{
				Log.Debug(" Localization: Adding language \"{0}\".", languageCulture);
				CultureInfo c = new CultureInfo(languageCulture);

				bool exists = false;
				foreach (LocalizationData locData in _locDataList)
					if (locData.LanguageCulture.ToLowerInvariant() == languageCulture.ToLowerInvariant())
					{
						exists = true;
						break;
					}

				if (!exists)
				{
					LocalizationData newLangData = new LocalizationData(languageCulture);
					// The loader merges the files immediately in its constructor; only the default
					// culture requires a file, so a missing default file throws
					// LocalizationException here.
					LocalizationData_LoaderAndUpdater loaderAndUpdater = new LocalizationData_LoaderAndUpdater(newLangData, languageCulture, languageCulture == DefaultLanguageCulture);
					// Cultures for which no file contributed anything are left out of the lookup
					// list.
					if (newLangData.Children.Count > 0 || newLangData.Attributes.Count > 0 || newLangData.InnerText.Length > 0)
					{
						_locDataList.Add(newLangData);
						_locData_LoaderAndUpdaterList.Add(loaderAndUpdater);
					}
				}

				languageCulture = c.Parent.Name;
			} while (languageCulture.Length != 0);
		}

		public event VoidHandler LocalizationChanged;
		public void OnLocalizationChanged()
		{
			if (LocalizationChanged != null)
				LocalizationChanged();
		}

		/// <summary>
		/// Follows each dot-separated part through Children, trying one culture tree after another;
		/// e.g. "MainForm.btnOk" needs Children["MainForm"].Children["btnOk"]. The first tree
		/// holding the whole path wins, so parts of one path never come from different cultures.
		/// Returns null when no tree holds the path.
		/// </summary>
		private LocalizationData _GetLocData(string localizableName)
		{
			string[] localizableNameParts = localizableName.Split('.');
			foreach (LocalizationData locData in _locDataList)
			{
				LocalizationData _locData = locData;
				foreach (string localizableNamePart in localizableNameParts)
				{
					if (_locData.Children.ContainsKey(localizableNamePart))
						_locData = _locData.Children[localizableNamePart];
					else
					{
						_locData = null;
						break;
					}
				}

				if (_locData != null)
					return _locData;
			}
			return null;
		}
		public LocalizationData GetLocData(string localizableName)
		{
			LocalizationData locData = _GetLocData(localizableName);
			if (locData == null) throw new LocalizationNameNotFoundException("Could not retrieve localization data for '{0}' in language data", localizableName);
			return locData;
		}
		public bool IsLocDataAvailable(string localizableName)
		{
			return (_GetLocData(localizableName) != null);
		}
		/// <summary>
		/// "Name#Attr" returns attribute Attr of the node at Name, while a plain "Name" returns the
		/// node's inner text; either result is then formatted with args.
		/// </summary>
		public string GetLocString(string localizableName, params object[] args)
		{
			try
			{
				string controlName = localizableName.Split('#')[0];
				LocalizationData locData = GetLocData(controlName);
				string str = "";
				if (localizableName.Contains("#"))
				{
					Dictionary<string, string> attributes = locData.Attributes;
					str = attributes[localizableName.Split('#')[1]];
				}
				else
				{
					str = locData.InnerText;
				}

				// Without args the raw string is returned, so braces in it are not parsed as
				// format items.
				if (args == null || args.Length == 0) return str;
				return string.Format(str, args);
			}
			catch (KeyNotFoundException ex)
			{
				// A missing attribute is rethrown as LocalizationNameNotFoundException; the catch
				// clause below does not catch it, because it is thrown from a sibling catch, so it
				// reaches the caller.
				Log.Error("Could not retrieve localized string {0}", localizableName);
				throw new LocalizationNameNotFoundException(string.Format("Could not retrieve localized string {0}", localizableName), ex);
			}
			catch (FormatException ex)
			{
				Log.Error("Could not parse localized string {0}", localizableName);
				throw new LocalizationException(string.Format("Could not parse localized string {0}", localizableName), ex);
			}
			catch (LocalizationNameNotFoundException)
			{
				// Only a missing node path ends up here, and its name with a trailing star is
				// returned instead of throwing, e.g. "MainForm.Title*".
				Log.Error("Could not retrieve localized string {0}", localizableName);
				return localizableName + "*";
			}
		}

		/// <summary>
		/// Does nothing if the form's name has no node. Otherwise it restores the recorded values
		/// of the form and its children, then applies the current language while recording fresh
		/// originals.
		/// </summary>
		public void LocalizeForm(Form form)
		{
			Log.Debug("Localization: LocalizeForm \"{0}\".", form.Name);
			LocalizationData locData = _GetLocData(form.Name);
			if (locData == null) return;
			if (_formsLastState.Children.ContainsKey(form.Name) == false)
				_formsLastState.Children.Add(form.Name, new LocalizationData());
			LocalizationData locDataLast = _formsLastState.Children[form.Name];
			// Restores the form's own properties from the previous run; lastState is null, so
			// nothing is recorded.
			_SetControlProperties(locDataLast, form, null);
			// Clears locDataLast's attributes and records the current (already restored) values
			// before overwriting them.
			_SetControlProperties(locData, form, locDataLast);

			// Only direct children are visited here; deeper controls are reached through the
			// recursion in _LocalizeControl.
			foreach (Control control in form.Controls)
			{
				// Puts back the child's recorded values, using a throwaway record so the stored
				// state is kept for the call below.
				if (locDataLast.Children.ContainsKey(control.Name))
					_LocalizeControl(control, locDataLast.Children[control.Name], new LocalizationData());
				if (locData.Children.ContainsKey(control.Name))
				{
					if (locDataLast.Children.ContainsKey(control.Name) == false)
						locDataLast.Children.Add(control.Name, new LocalizationData());
					locDataLast.Children[control.Name] = _LocalizeControl(control, locData.Children[control.Name], locDataLast.Children[control.Name]);
				}
			}
			_formsLastState.Children[form.Name] = locDataLast;
		}
		/// <summary>
		/// Uses the control's own Name as a top-level path and silently skips controls without a
		/// node.
		/// </summary>
		public void LocalizeControl(Control control)
		{
			Log.Debug("Localizing control {0}", control.Name);
			LocalizationData locData = _GetLocData(control.Name);
			if (locData == null) return;
			if (_formsLastState.Children.ContainsKey(control.Name) == false)
				_formsLastState.Children.Add(control.Name, new LocalizationData());
			_formsLastState.Children[control.Name] = _LocalizeControl(control, locData, _formsLastState.Children[control.Name]);
		}
		/// <summary>
		/// Unlike the overload above, a path that is missing throws
		/// LocalizationNameNotFoundException. The recorded state is still keyed by control.Name,
		/// not by localizableName.
		/// </summary>
		public void LocalizeControl(Control control, string localizableName)
		{
			Log.Debug("Localizing control {0}", control.Name);
			LocalizationData locData = GetLocData(localizableName);
			if (_formsLastState.Children.ContainsKey(control.Name) == false)
				_formsLastState.Children.Add(control.Name, new LocalizationData());
			_formsLastState.Children[control.Name] = _LocalizeControl(control, locData, _formsLastState.Children[control.Name]);
		}
		
		/// <summary>
		/// For each public property except Name whose name is an attribute key, it converts the
		/// string with Convert.ChangeType and sets it. With lastState given, lastState is cleared
		/// and then receives each property's current value as text before that value is replaced.
		/// Only FormatException is wrapped; other conversion failures propagate unchanged.
		/// </summary>
		private void _SetControlProperties(LocalizationData values, object control, LocalizationData lastState)
		{
			if (lastState != null) lastState.Attributes.Clear();
			foreach (PropertyInfo prop in control.GetType().GetProperties())
				if (prop.Name != "Name")
					if (values.Attributes.ContainsKey(prop.Name))
					{
						object obj;
						try {
							obj = Convert.ChangeType(values.Attributes[prop.Name], prop.PropertyType);
						}
						catch (FormatException ex)
						{
							throw new LocalizationException(string.Format("Could not convert {0} to type {1}", values.Attributes[prop.Name], prop.PropertyType), ex);
						}
						if (lastState != null) lastState.Attributes.Add(prop.Name, prop.GetValue(control, null).ToString());
						prop.SetValue(control, obj, null);
					}
		}

		/// <summary>
		/// Recursive: restores the control from locDataLast, applies locData if given, then does
		/// the same for each named child. Returns locDataLast holding the values the control had
		/// before locData was applied.
		/// </summary>
		private LocalizationData _LocalizeControl(object control, LocalizationData locData, LocalizationData locDataLast)
		{
			if (locDataLast == null) throw new ArgumentNullException("locDataLast");
			_SetControlProperties(locDataLast, control, null);
			// A null locData means the control only gets its recorded values back.
			if (locData != null) _SetControlProperties(locData, control, locDataLast);

			// Children keyed by Name; Add throws ArgumentException on duplicate names in every
			// branch except the menu-item one, which skips duplicates.
			Dictionary<string, object> childs = new Dictionary<string, object>();
			if (control is ToolStrip)
			{
				foreach (ToolStripItem fsControl in (control as ToolStrip).Items)
					childs.Add(fsControl.Name, fsControl);
			}
			else if (control is ToolStripMenuItem)
			{
				foreach (ToolStripItem fsControl in (control as ToolStripMenuItem).DropDownItems)
					if (childs.ContainsKey(fsControl.Name) == false) childs.Add(fsControl.Name, fsControl);
			}
			else if (control is ToolStripComboBox) { }
			else if (control is ColumnHeader) { }
			else if (control is ToolStripItem)
				childs.Add((control as ToolStripItem).Name, control);
			else if (control is ListView)
			{
				foreach (ColumnHeader fsControl in (control as ListView).Columns)
					childs.Add(fsControl.Name, fsControl);
				foreach (ListViewGroup fsControl in (control as ListView).Groups)
					childs.Add(fsControl.Name, fsControl);
				// Context menus are addressed under fixed keys rather than by their own Name.
				if ((control as ListView).ContextMenuStrip != null)
					childs.Add("ContextMenuStrip", (control as ListView).ContextMenuStrip);
				if (control is ListViewEx)
					if ((control as ListViewEx).ColumnContextMenuStrip != null)
						childs.Add("ColumnContextMenuStrip", (control as ListViewEx).ColumnContextMenuStrip);
			}
			else if (control is SplitContainer)
			{
				// Controls of both panels are flattened into one level, so the XML names them
				// directly under the container.
				SplitContainer sc = control as SplitContainer;
				foreach (Control fsControl in sc.Panel1.Controls)
					childs.Add(fsControl.Name, fsControl);
				foreach (Control fsControl in sc.Panel2.Controls)
					childs.Add(fsControl.Name, fsControl);
			}
			else if (control is ToolStripContainer)
			{
				// Only the four edge panels are searched; controls in ContentPanel are not visited
				// by this branch.
				ToolStripContainer sc = control as ToolStripContainer;
				foreach (Control fsControl in sc.TopToolStripPanel.Controls)
					childs.Add(fsControl.Name, fsControl);
				foreach (Control fsControl in sc.LeftToolStripPanel.Controls)
					childs.Add(fsControl.Name, fsControl);
				foreach (Control fsControl in sc.RightToolStripPanel.Controls)
					childs.Add(fsControl.Name, fsControl);
				foreach (Control fsControl in sc.BottomToolStripPanel.Controls)
					childs.Add(fsControl.Name, fsControl);
			}
			else
			{
				// Any other object is treated as a Control; objects that are not controls get no
				// children, and a warning is logged.
				try
				{
					foreach (object fsControl in ((Control)control).Controls)
					{
						Control childControl = (Control)fsControl;
						childs.Add(childControl.Name, childControl);
					}
				}
				catch (InvalidCastException)
				{
					Log.Warning("Unexpected type {0} of control found, could not be handled as Control", control.GetType().ToString());
				}
			}

			// A child named in the new data is recursed into, and its record is stored; a child
			// that is only in the old record is just restored.
			foreach (KeyValuePair<string, object> child in childs)
			{
				if (locData != null && locData.Children.ContainsKey(child.Key))
				{
					if (locDataLast.Children.ContainsKey(child.Key) == false)
						locDataLast.Children.Add(child.Key, new LocalizationData());
					locDataLast.Children[child.Key] = _LocalizeControl(child.Value, locData.Children[child.Key], locDataLast.Children[child.Key]);
				}
				else if (locDataLast.Children.ContainsKey(child.Key))
					_LocalizeControl(child.Value, null, locDataLast.Children[child.Key]);
			}
			return locDataLast;
		}

		/// <summary>
		/// One per culture: merges every matching language file from localizable assemblies into a
		/// single LocalizationData, including assemblies that are loaded after construction through
		/// the AssemblyLoad event.
		/// </summary>
		private class LocalizationData_LoaderAndUpdater
		{
			private LocalizationData _locData;
			public LocalizationData LocData
			{ get { return _locData; } }
			private string _languageCulture;
			public string LanguageCulture
			{ get { return _languageCulture; } }
			private bool _languageMustExist;
			public bool LanguageMustExist
			{ get { return _languageMustExist; } }
			private List<LocalizationAssembly> _assembliesList;
			public List<LocalizationAssembly> AssembliesList
			{ get { return _assembliesList; } }
			/// <summary>
			/// Guards against merging a resource twice, which would throw on its duplicate
			/// attributes or text.
			/// </summary>
			private List<string> _mergedLanguageFilesList; //contains all FullPaths that are already merged in!

			public LocalizationData_LoaderAndUpdater(LocalizationData locData, string languageCulture, bool languageMustExist)
			{
				_locData = locData;
				_languageCulture = languageCulture;
				_languageMustExist = languageMustExist;

				_assembliesList = new List<LocalizationAssembly>();
				_mergedLanguageFilesList = new List<string>();

				// Assemblies that are already loaded are processed first, then the handler catches
				// those that load later.
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					_AddAssembly(assembly);
				}
				AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(_CurrentDomain_AssemblyLoad);
			}

			~LocalizationData_LoaderAndUpdater()
			{
				AppDomain.CurrentDomain.AssemblyLoad -= new AssemblyLoadEventHandler(_CurrentDomain_AssemblyLoad);
			}

			private void _CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
			{
				_AddAssembly(args.LoadedAssembly);
			}

			/// <summary>
			/// Ignores assemblies it already holds and those without any language folder attribute;
			/// FromAssembly returns null for the latter.
			/// </summary>
			private void _AddAssembly(Assembly assembly)
			{
				//check if we already have this assembly
				foreach (LocalizationAssembly fsAssembly in _assembliesList)
				{
					if (fsAssembly.Assembly == assembly) return;
				}

				//add this assembly
				LocalizationAssembly locAssembly = LocalizationAssembly.FromAssembly(assembly);
				if (locAssembly == null) return;
				_assembliesList.Add(locAssembly);
				_OnNewLocalizableAssembly(locAssembly);
			}

			private void _OnNewLocalizableAssembly(LocalizationAssembly locAssembly)
			{
				// When the language must exist, any resource path of the assembly lacking the file
				// throws during this enumeration.
				foreach (LocalizationLanguageFile langFile in locAssembly.GetLanguageFiles(_languageCulture, _languageMustExist))
				{
					if (!_mergedLanguageFilesList.Contains(langFile.FullPath))
					{
						langFile.MergeInto(_locData);
						_mergedLanguageFilesList.Add(langFile.FullPath);
					}
				}
			}
			public override string ToString()
			{
				return string.Format("{0} localizable Assemblies", _assembliesList.Count);
			}
		}

		/// <summary>
		/// Wraps an assembly that carries at least one LocalizationLanguagesFolderAttribute, with
		/// one resource path per attribute.
		/// </summary>
		private class LocalizationAssembly
		{
			private Assembly _assembly;
			public Assembly Assembly
			{ get { return _assembly; } }
			private List<LocalizationResourcePath> _resourcePathsList;
			public List<LocalizationResourcePath> ResourcePathsList
			{ get { return _resourcePathsList; } }

			private LocalizationAssembly() { }

			public static LocalizationAssembly FromAssembly(Assembly assembly)
			{
				LocalizationAssembly locAssembly = new LocalizationAssembly();
				locAssembly._assembly = assembly;
				locAssembly._resourcePathsList = new List<LocalizationResourcePath>();

				foreach (Attribute attr in Attribute.GetCustomAttributes(assembly, typeof(LocalizationLanguagesFolderAttribute)))
				{
					locAssembly._resourcePathsList.Add(new LocalizationResourcePath(assembly, ((LocalizationLanguagesFolderAttribute)attr).ResourcesPath));
				}

				// Null tells callers that the assembly has nothing to localize.
				if (locAssembly._resourcePathsList.Count == 0) return null;

				return locAssembly;
			}

			/// <summary>
			/// Lazy iterator, so the exception for a missing required file surfaces while the
			/// caller enumerates.
			/// </summary>
			public IEnumerable<LocalizationLanguageFile> GetLanguageFiles(string languageCulture, bool languageMustExist)
			{
				foreach (LocalizationResourcePath locResPath in _resourcePathsList)
				{
					LocalizationLanguageFile locLangFile = locResPath.GetLanguageFile(languageCulture, languageMustExist);
					if (locLangFile != null) yield return locLangFile;
				}
			}

			public override string ToString()
			{
				return string.Format("{0} LocalizationResourcePaths in \"{1}\"", _resourcePathsList.Count, _assembly.GetName());
			}
		}

		/// <summary>
		/// Collects the manifest resources under one root; e.g. root "App.Lang" matches
		/// "App.Lang.de-DE.xml", giving language "de-DE".
		/// </summary>
		private class LocalizationResourcePath
		{
			private Assembly _assembly;
			public Assembly Assembly
			{ get { return _assembly; } }
			private string _pathRoot;
			public string PathRoot
			{ get { return _pathRoot; } }
			private List<LocalizationLanguageFile> _languageFiles;
			public List<LocalizationLanguageFile> LanguageFiles
			{ get { return _languageFiles; } }

			public LocalizationResourcePath(Assembly assembly, string pathRoot)
			{
				_assembly = assembly;
				_pathRoot = pathRoot;

				_languageFiles = new List<LocalizationLanguageFile>();
				foreach (string res in assembly.GetManifestResourceNames())
				{
					// Every resource under the root must end in ".xml", or the
					// LocalizationLanguageFile constructor throws.
					if (res.StartsWith(pathRoot + "."))
						_languageFiles.Add(new LocalizationLanguageFile(assembly, res, pathRoot));
				}
			}

			/// <summary>
			/// Exact, case-insensitive match only; the fallback to parent cultures happens in
			/// Localization._LoadLanguageChain.
			/// </summary>
			public LocalizationLanguageFile GetLanguageFile(string languageCulture, bool languageMustExist)
			{
				foreach (LocalizationLanguageFile locLangFile in _languageFiles)
				{
					if (locLangFile.Language.ToLowerInvariant() == languageCulture.ToLowerInvariant())
						return locLangFile;
				}
				if (languageMustExist)
					throw new LocalizationException("Can't find required language file \"{0}\" in \"{1}\"", languageCulture, _pathRoot);
				else
					return null;
			}

			public override string ToString()
			{
				return string.Format("\"{0}\"", _pathRoot);
			}
		}

		private class LocalizationLanguageFile
		{
			private Assembly _assembly;
			public Assembly Assembly
			{ get { return _assembly; } }
			private string _fullPath;
			public string FullPath
			{ get { return _fullPath; } }
			private string _pathRoot;
			public string PathRoot
			{ get { return _pathRoot; } }
			private string _language;
			public string Language
			{ get { return _language; } }

			public LocalizationLanguageFile(Assembly assembly, string fullPath, string pathRoot)
			{
				_assembly = assembly;
				_fullPath = fullPath;
				_pathRoot = pathRoot;
				// Strips the root and its dot, e.g. "App.Lang.de-DE.xml" becomes "de-DE.xml"; the
				// ".xml" is removed below.
				_language = fullPath.Remove(0, pathRoot.Length + 1);
				if (!_language.EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase)) throw new LocalizationException("Error in language file syntax (must end with \".xml\" but is: \"{0}\"", fullPath);
				_language = _language.Remove(_language.Length - 4);
			}

			private Stream _GetStream()
			{
				return _assembly.GetManifestResourceStream(_fullPath);
			}

			private XmlDocument _GetXmlDocument()
			{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver on the document or the reader, external entities and DTD
				// references are not fetched.
				xmlDoc.XmlResolver = null;
				XmlTextReader xmlReader = new XmlTextReader(_GetStream());
				xmlReader.XmlResolver = null;
				xmlDoc.Load(xmlReader);
				return xmlDoc;
			}

			/// <summary>
			/// Only the first top-level element named "Language" is merged; a file without it
			/// contributes nothing.
			/// </summary>
			public void MergeInto(LocalizationData rootLocData)
			{
				Log.Debug("  Localization: Merging localization file \"{0}\" into language data.", _fullPath);
				XmlDocument _xmlDoc = _GetXmlDocument();

				foreach (XmlNode node in _xmlDoc.ChildNodes)
				{
					if (node.Name == "Language")
					{
						_LoadLocalizationData(node, rootLocData);
						break;
					}
				}
			}

			/// <summary>
			/// Merges one XML element into locData. Attributes may be set only once per node, so
			/// two files for the same culture must not set the same attribute on the same path.
			/// Sibling elements with equal names share one node. Inner text may be set once. Node
			/// types other than element and text, such as comments or CDATA, are ignored.
			/// </summary>
			private void _LoadLocalizationData(XmlNode node, LocalizationData locData)
			{
				if (node.Attributes != null)
				{
					foreach (XmlAttribute attr in node.Attributes)
					{
						if (locData.Attributes.ContainsKey(attr.Name) == false)
							locData.Attributes.Add(attr.Name, attr.Value);
						else
							throw new LocalizationException("Found existing/duplicate localization entry attribute in \"{0}#{1}\"", node.Name, attr.Name);
					}
				}

				foreach (XmlNode childNode in node.ChildNodes)
				{
					LocalizationData childLocData;
					switch (childNode.NodeType)
					{
						case XmlNodeType.Element:
							if (locData.Children.ContainsKey(childNode.Name) == false)
							{
								// New child nodes carry the parent's culture name.
								childLocData = new LocalizationData(locData.LanguageCulture);
								locData.Children.Add(childNode.Name, childLocData);
							}
							else
								childLocData = locData.Children[childNode.Name];
							_LoadLocalizationData(childNode, childLocData);
							break;
						case XmlNodeType.Text:
							if (locData.InnerText.Length > 0)
							{
								throw new LocalizationException("Found existing localization entry inner text in \"{0}\"", node.Name);
							}
							// The text node's own value: an element may hold sub-keys besides its text.
							locData.InnerText = childNode.Value;
							break;
					}
				}
			}

			public override string ToString()
			{
				return string.Format("\"{0}\"", _language);
			}
		}
	}

	/// <summary>
	/// Custom type descriptor for property grids; each standard query delegates to TypeDescriptor
	/// with noCustomTypeDesc set to true, so it does not recurse back into this class.
	/// </summary>
	public abstract class LocalizableDescriptorObjectBase : ICustomTypeDescriptor
	{
		private LocalizableDescriptorObject_LocalizationRootAttribute _localizationRootAttribute;
		/// <summary>
		/// Matched against PropertyDescriptor.DisplayName in GetProperties.
		/// </summary>
		private List<string> __propertiesToHideList;
		protected List<string> _propertiesToHideList
		{
			get { return __propertiesToHideList; }
		}

		public LocalizableDescriptorObjectBase()
		{
			__propertiesToHideList = new List<string>();
			// Derived classes must carry the root attribute, or construction throws
			// ProgrammingException.
			_localizationRootAttribute = Attribute.GetCustomAttribute(GetType(), typeof(LocalizableDescriptorObject_LocalizationRootAttribute)) as LocalizableDescriptorObject_LocalizationRootAttribute;
			if (_localizationRootAttribute == null)
				throw new ProgrammingException("Attribute LocalizableDescriptorObject_LocalizationRootAttribute must be defined");
		}

		#region ICustomTypeDescriptor-Functions
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}
		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}
		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		/// <summary>
		/// Every descriptor returned here belongs to this object itself.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		/// <summary>
		/// Returns the type's properties, optionally filtered by attributes, without those whose
		/// DisplayName is in the hide list. Each one is wrapped in a LocalizablePropertyDescriptor
		/// that receives the class's root attribute.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection _pdc = null;

			// A null array means all properties are listed, which is how the parameterless
			// overload calls it.
			if (attributes == null)
				_pdc = TypeDescriptor.GetProperties(this, true);
			else
				_pdc = TypeDescriptor.GetProperties(this, attributes, true);

			PropertyDescriptorCollection localizedPDSortedCollection = new PropertyDescriptorCollection((PropertyDescriptor[])null);
			foreach (PropertyDescriptor prop in _pdc)
			{
				if (__propertiesToHideList.Contains(prop.DisplayName) == false)
					localizedPDSortedCollection.Add
					(
						new LocalizablePropertyDescriptor
						(
							prop,
							_localizationRootAttribute
						)
					);
			}

			return localizedPDSortedCollection;
		}
		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}
		#endregion
	}

	/// <summary>
	/// Supplies the localization root that LocalizableDescriptorObjectBase hands to each
	/// LocalizablePropertyDescriptor; only one is allowed per class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LocalizableDescriptorObject_LocalizationRootAttribute : Attribute
	{
		private string _localizationRoot;
		public string LocalizationRoot
		{ get { return _localizationRoot; } }

		public LocalizableDescriptorObject_LocalizationRootAttribute(string localizationRoot)
		{
			_localizationRoot = localizationRoot;
		}
	}
}
