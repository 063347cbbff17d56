using System;
using System.Xml;

namespace Jalsavik.Help
{
	/// <summary>A class encapsulating an image context.</summary>
	/// <example>
	/// This sample shows how to use ContentImage class. The sample doesn't work on his own. Look at <see cref="HelpFile">HelpFile</see> for more information.
	/// <code escaped="true">
	/// // content is a ContentBase object
	/// if (content is ContentImage)
	/// {
	///	contLink = (ContentImage)content;
	///	Console.WriteLine("content is a image: {0}", contImage.Ref);
	/// </code>
	/// </example>
	public class ContentImage : ContentBase
	{
		#region Properties

		/// <summary>The image ref.</summary>
		public string Ref {
			get {
				return _ref;
			}
		}
		#endregion


		#region Privates

		private string _ref = "";
		#endregion


		#region Construction
		/// <summary>Initializes a new instance of the ContentImage class.</summary>
		/// <param name="parentContent">The context this context is part of</param>
		/// <param name="node">The node to parse</param>
		internal ContentImage(ContentBase parentContent, XmlNode node) : base(parentContent) {
			//ref
			_ref = XmlHelper.GetAttribute(node, "ref");

			//this doesnt have sub contexts, go get content...
			foreach (XmlNode subNode in node.ChildNodes) {
				switch (subNode.NodeType) {
					case XmlNodeType.Element:
						// Text inside <image> falls to the default branch and is rejected as an
						// unsupported node type.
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
