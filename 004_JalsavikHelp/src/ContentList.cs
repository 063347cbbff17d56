using System.Xml;

namespace Jalsavik.Help
{
	/// <summary>
	/// A class encapsulating a list context.
	/// </summary>
	public class ContentList : ContentBase
	{
		#region Construction

		/// <summary>Initializes a new instance of the ContentList class.</summary>
		/// <param name="parentContent">The content this content is part of.</param>
		/// <param name="node">The node to parse.</param>
		internal ContentList(ContentBase parentContent, XmlNode node)
			: base(parentContent) {
			_Init(node);
		}

		/// <summary>
		/// A list holds only &lt;block&gt; children; loose text is an unsupported node type and
		/// throws.
		/// </summary>
		private void _Init(XmlNode node) {
			//id
			_id = XmlHelper.GetAttribute(node, "id", null);

			//parse subnodes
			foreach (XmlNode subNode in node.ChildNodes) {
				switch (subNode.NodeType) {
					case XmlNodeType.Element:
						string subNodeName = subNode.Name;
						//get content
						switch (subNodeName) {
							case "block":
								_subContentsList.Add(new ContentBlock(this, subNode));
								break;
							default:
								throw new HelpFileException("Unknown node <{0}> found in list", subNode.Name);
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
