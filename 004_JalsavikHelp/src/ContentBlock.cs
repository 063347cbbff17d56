using System;
using System.Xml;

namespace Jalsavik.Help
{
	/// <summary>A class encapsulating a block context.</summary>
	/// <example>
	/// This sample shows how to use ContentBlock class. The sample doesn't work on his own. Look at <see cref="HelpFile">HelpFile</see> for more information.
	/// <code escaped="true">
	/// // content is a ContentBase object
	/// if (content is ContentBlock)
	/// {
	///	contBlock = (ContentBlock)content;
	///	Console.WriteLine("content is a block: {0}", contBlock.Text);
	///	Console.WriteLine("block type: {0}", contBlock.Type.ToString());
	/// }
	/// </code>
	/// </example>
	public class ContentBlock : ContentBase
	{
		public enum TypeEnum
		{
			  Normal,
			  Info,
			  Warning,
			  OsHint,
			  Button
		};
		#region Properties

		///<summary>The content's type.</summary>
		protected TypeEnum _type;
		///<summary>The content's type.</summary>
		public TypeEnum Type {
			get {
				return _type;
			}
		}


		//if true the block should be rendered inline...
		private bool _inline;
		/// <summary>If true the block should be rendered inline.</summary>
		public bool Inline {
			get {
				return _inline;
			}
		}
		#endregion


		#region Construction

		/// <summary>Initializes a new instance of the ContentBlock class.</summary>
		/// <param name="parentContent">The content this content is part of.</param>
		/// <param name="node">The node to parse.</param>
		internal ContentBlock(ContentBase parentContent, XmlNode node)
			: base(parentContent) {
			// Both constructors share parsing; only the parent link differs.
			_Init(node);
		}

		/// <summary>Initializes a new instance of the ContentBlock class.</summary>
		/// <param name="parentDocument">The document this content is part of.</param>
		/// <param name="node">The node to parse.</param>
		internal ContentBlock(HelpDocument parentDocument, XmlNode node)
			: base(parentDocument) {
			_Init(node);
		}

		private void _Init(XmlNode node) {

			//id
			_id = XmlHelper.GetAttribute(node, "id", null);

			//type
			string type = XmlHelper.GetAttribute(node, "type", "normal");
			// Parsing ignores case, so "warning" and "Warning" both match; any unknown value
			// becomes a HelpFileException.
			try {
				_type = (TypeEnum)Enum.Parse(typeof(TypeEnum), type, true);
			} catch {
				throw new HelpFileException("invlid block type \"{0}\" found found", type);
			}

			//used inline?
			_inline = ((XmlHelper.GetAttribute(node, "inline", "no") == "yes") ? true : false);

			//controls
			ParentDocument.AddToControlsDict(XmlHelper.GetAttribute(node, "controls", ""), this);

			//parse subnodes
			foreach (XmlNode subNode in node.ChildNodes) {
				switch (subNode.NodeType) {
					case XmlNodeType.Text:
						//only text is valid... add text to list...
						_subContentsList.Add(new ContentText(this, subNode));
						break;
					case XmlNodeType.Element:
						string subNodeName = subNode.Name;
						//get content
						switch (subNodeName) {
							case "block":
								_subContentsList.Add(new ContentBlock(this, subNode));
								break;
							case "b":
							case "i":
							case "h1":
							case "h2":
							case "h3":
								// Only the first child is turned into text, so extra children of
								// <b>, <i> or a header are silently dropped; an empty element is
								// an error.
								if (subNode.FirstChild == null) {
									throw new HelpFileException("invlid element found");
								}
								ContentText subContentText = new ContentText(this, subNode.FirstChild);
								switch (subNodeName) {
									case "b":
										subContentText.Style = ContentText.StyleEnum.Bold;
										break;
									case "i":
										subContentText.Style = ContentText.StyleEnum.Italic;
										break;
									case "h1":
										subContentText.Style = ContentText.StyleEnum.H1;
										break;
									case "h2":
										subContentText.Style = ContentText.StyleEnum.H2;
										break;
									case "h3":
										subContentText.Style = ContentText.StyleEnum.H3;
										break;
									default:
										throw new ProgrammingException("unknown subNode");
								}
								_subContentsList.Add(subContentText);
								break;
							case "br":
								if (subNode.ChildNodes.Count != 0) {
									throw new HelpFileException("invlid <br> element found");
								}
								// The <br> node itself is passed, so its Text stays null and it
								// carries only the LineBreak style.
								ContentText contentText = new ContentText(this, subNode);
								contentText.Style = ContentText.StyleEnum.LineBreak;
								_subContentsList.Add(contentText);
								break;
							case "link":
								_subContentsList.Add(new ContentLink(this, subNode));
								break;
							case "list":
								_subContentsList.Add(new ContentList(this, subNode));
								break;
							case "image":
								_subContentsList.Add(new ContentImage(this, subNode));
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
		#endregion
	}
}
