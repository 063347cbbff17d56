using System.Collections.Generic;
using System.Xml;

namespace Jalsavik.Help
{
	public class HelpFolder : HelpElementBase
	{
		private List<HelpElementBase> _elementsList = new List<HelpElementBase>();

		/// <summary>
		/// Initializes a new HelpFolder from the data in the specified XML data as the root folder.
		/// </summary>
		internal HelpFolder(HelpFile rootHelpFile, XmlNode node)
			: base(rootHelpFile) {
			_Init(node);
		}

		/// <summary>
		/// Initializes a new HelpFolder from the data in the specified XML data.
		/// </summary>
		internal HelpFolder(HelpElementBase parentElement, XmlNode node)
			: base(parentElement) {
			_Init(node);
		}


		private string _firstDocumentId = "";
		/// <summary>
		/// Gets the id of the document to show first, or an empty string if none is set.
		/// </summary>
		public string FirstDocumentId {
			get {
				return _firstDocumentId;
			}
		}

		private void _Init(XmlNode node) {
			_name = XmlHelper.GetAttribute(node, "name");
			_id = XmlHelper.GetAttribute(node, "id");
			// An empty default means no configured first document, and GetFirstDocument then falls
			// back to the first child document.
			_firstDocumentId = XmlHelper.GetAttribute(node, "firstDocument", "");
			foreach (XmlNode subNode in node.ChildNodes) {
				switch (subNode.NodeType) {
					case XmlNodeType.Element:
						string subNodeName = subNode.Name;
						//get contents
						switch (subNodeName) {
							case "folder":
								_elementsList.Add(new HelpFolder(this, subNode));
								break;
							case "document":
								_elementsList.Add(new HelpDocument(this, subNode));
								break;
							default:
								throw new HelpFileException("Unknown node found <{0}>", subNode.Name);
						}
						break;
					case XmlNodeType.Comment:
						break;	//ok...
					default:	//not supported node type...
						throw new HelpFileException("Unsupported node type \"{0}\" found <{1}> in <{2}>", subNode.NodeType.ToString(), subNode.Name, ((subNode.ParentNode != null) ? subNode.ParentNode.Name : ""));
				}
			}
		}

		public HelpElementBase GetChildElement(string id) {
			// Linear search; with duplicate ids the earliest child wins.
			foreach (HelpElementBase os in _elementsList) {
				if (os.Id == id) {
					return os;
				}
			}
			return null;
		}

		public HelpDocument GetFirstDocument() {
			//-- get configured first document
			if (_firstDocumentId != null && _firstDocumentId.Length > 0) {
				// When the configured id is missing or names a folder, this returns null instead
				// of falling back to the first document.
				return GetChildElement(_firstDocumentId) as HelpDocument;
			}
			//-- nop, so get first document
			foreach (HelpElementBase child in _elementsList) {
				if (child is HelpDocument) {
					return (HelpDocument)child;
				}
			}
			return null;
		}

		public IEnumerable<HelpElementBase> ChildElements {
			get {
				foreach (HelpElementBase element in _elementsList) {
					yield return element;
				}
			}
		}
	}
}
