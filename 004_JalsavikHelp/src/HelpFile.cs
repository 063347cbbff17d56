using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Jalsavik.Misc;

namespace Jalsavik.Help
{
	/// <summary>
	/// A help file: an XML tree of &lt;folder&gt; and &lt;document&gt; elements. Files the documents refer to
	/// (images) lie next to the XML file; their refs are relative to its folder.
	/// </summary>
	public class HelpFile
	{
		private const string DefaultImageResourcePrefix = "Jalsavik.Help.Resources.DefaultImages.";

		private string _fileName;
		private string _baseFolder;
		private HelpFolder _rootFolder;
		private Dictionary<string, string> _defaultImageFiles = new Dictionary<string, string>();

		/// <summary>Gets the name of the help file (the name of its root folder).</summary>
		public string Name {
			get {
				return _rootFolder.Name;
			}
		}

		public string FileName {
			get {
				return _fileName;
			}
		}

		public HelpFolder RootFolder {
			get {
				return _rootFolder;
			}
		}

		/// <summary>Loads a help file from disk.</summary>
		public HelpFile(string fileName) {
			_fileName = Path.GetFullPath(fileName);
			_baseFolder = Path.GetDirectoryName(_fileName);

			// Loaded without PreserveWhitespace: the parser accepts only elements, text and comments.
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(_fileName);
			if (doc.DocumentElement.Name != "folder") {
				throw new HelpFileException("The root element of help file \"{0}\" must be <folder>", _fileName);
			}
			_rootFolder = new HelpFolder(this, doc.DocumentElement);
		}

		/// <summary>
		/// Gets a document by its full id ("/folder/document"); an id naming a folder gives the folder's first
		/// document. Returns null if nothing matches.
		/// </summary>
		public HelpDocument GetDocument(string fullDocumentId) {
			if (fullDocumentId == null) {
				return null;
			}
			HelpElementBase element = _rootFolder;
			foreach (string id in fullDocumentId.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries)) {
				HelpFolder folder = element as HelpFolder;
				if (folder == null) {
					return null;
				}
				element = folder.GetChildElement(id);
			}
			if (element is HelpFolder) {
				return ((HelpFolder)element).GetFirstDocument();
			}
			return element as HelpDocument;
		}

		/// <summary>
		/// Gets a content element by its full id ("/folder/document#block.subBlock"); without a '#' part the
		/// document's root content. Returns null if nothing matches.
		/// </summary>
		public ContentBase GetContent(string fullContentId) {
			if (fullContentId == null) {
				return null;
			}
			string[] parts = fullContentId.Split(new char[] { '#' }, 2);
			HelpDocument doc = GetDocument(parts[0]);
			if (doc == null) {
				return null;
			}
			return doc.GetContent(parts.Length > 1 ? parts[1] : null);
		}

		/// <summary>Gets the path on disk of a file the help refers to (relative to the help file's folder).</summary>
		public string GetEmbeddedFile(string reference) {
			string file = Path.Combine(_baseFolder, reference.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
			if (!File.Exists(file)) {
				Log.Warning("Help: Embedded file \"{0}\" not found", reference);
			}
			return file;
		}

		/// <summary>
		/// Gets the path of one of the default images the HTML template names ($DEFIMG:name$). They are
		/// resources of this assembly, written to a temporary file on first use.
		/// </summary>
		public string GetDefaultImageFile(string name) {
			string file;
			if (_defaultImageFiles.TryGetValue(name, out file) && File.Exists(file)) {
				return file;
			}
			using (Stream stream = typeof(HelpFile).Assembly.GetManifestResourceStream(DefaultImageResourcePrefix + name + ".png")) {
				if (stream == null) {
					throw new HelpFileException("Unknown default image \"{0}\"", name);
				}
				file = Path.Combine(Path.GetTempPath(), "JalsavikHelp_" + Guid.NewGuid().ToString("N") + ".png");
				using (FileStream fileStream = File.Create(file)) {
					stream.CopyTo(fileStream);
				}
			}
			TempFileManager.AddTempFile(file);
			_defaultImageFiles[name] = file;
			return file;
		}
	}
}
