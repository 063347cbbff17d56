using System;
using System.Xml;

namespace Jalsavik.Help
{
	/// <summary>A class encapsulating a Link context.</summary>
	/// <example>
	/// This sample shows how to use ContentLink class. The sample doesn't work on his own. Look at <see cref="HelpFile">HelpFile</see> for more information.
	/// <code escaped="true">
	/// // content is a ContentBase object
	/// if (content is ContentLink)
	/// {
	///	contLink = (ContentLink)content;
	///	Console.WriteLine("content is a block: {0}", contLink.Text);
	///	Console.WriteLine("original link: {0}", contLink.Ref);
	///	Console.WriteLine("link type: {0}", contLink.Type.ToString());
	/// }
	/// </code>
	/// </example>
	public class ContentLink : ContentBase
	{
		public enum TypeEnum
		{
			Content,
			Document,
			External
		};


		#region Properties

		/// <summary>The displayed text.</summary>
		public string Text {
			get {
				return _text;
			}
		}

		/// <summary>The link type.</summary>
		public TypeEnum Type {
			get {
				return _type;
			}
			//handed by ContentBlock when creating a content...
			internal set {
				_type = value;
			}
		}

		/// <summary>The link target.</summary>
		public string Ref {
			get {
				return _ref;
			}
		}
		#endregion


		#region Privates
		private string _text = "";
		private TypeEnum _type = TypeEnum.Document;
		private string _ref = "";
		#endregion


		#region Construction

		/// <summary>Initializes a new instance of the ContentLink class.</summary>
		/// <param name="parentContent">The context this context is part of</param>
		/// <param name="node">The node to parse</param>
		internal ContentLink(ContentBase parentContent, XmlNode node)
			: base(parentContent) {
			//type
			switch (XmlHelper.GetAttribute(node, "type")) {
				// Matching is case-sensitive and a missing or unknown type throws, so the field
				// default of Document is never kept.
				case "content":
					_type = TypeEnum.Content;
					break;
				case "document":
					_type = TypeEnum.Document;
					break;
				case "external":
					_type = TypeEnum.External;
					break;
				default:
					throw new HelpFileException("Unknown link type found.");
			}

			//ref
			_ref = XmlHelper.GetAttribute(node, "ref");

			//this doesnt have sub contents, go get content!
			foreach (XmlNode subNode in node.ChildNodes) {
				switch (subNode.NodeType) {
					case XmlNodeType.Text:
						// Only one text node is accepted; a second one, e.g. text split by a
						// comment, throws.
						if (_text.Length != 0) {
							throw new HelpFileException("A link must only contain text.", subNode.Name);
						}
						// The link text is kept as written, without the white-space collapsing
						// applied to ContentText.
						_text = subNode.Value;
						break;
					case XmlNodeType.Element:
						throw new HelpFileException("Unknown node found <{0}>", subNode.Name);
					case XmlNodeType.Comment:
						break;	//ok...
					default:	//not supported node type...
						throw new HelpFileException("Unsupported node type \"{0}\" found <{1}> in <{2}>", subNode.NodeType.ToString(), subNode.Name, ((subNode.ParentNode != null) ? subNode.ParentNode.Name : ""));
				}
			}
		}
		#endregion
	}
}
