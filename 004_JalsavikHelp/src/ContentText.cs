using System;
using System.Xml;

namespace Jalsavik.Help
{
	/// <summary>A class encapsulating a text context.</summary>
	/// <example>
	/// This sample shows how to use ContentText class. The sample doesn't work on his own. Look at <see cref="HelpFile">HelpFile</see> for more information.
	/// <code escaped="true">
	/// // content is a ContentBase object
	/// if (content is ContentText)
	/// {
	///	content = (ContentText)content;
	///	Console.WriteLine("content is a text: {0}", contText.Text);
	///	Console.WriteLine("text style: {0}", contText.Style.ToString());
	/// }
	/// </code>
	/// </example>
	public class ContentText : ContentBase
	{
		/// <summary>The style of a context.</summary>
		public enum StyleEnum : int
		{
			/// <summary>Normal style</summary>
			Normal,
			/// <summary>Bold style</summary>
			Bold,
			/// <summary>Italic style</summary>
			Italic,
			/// <summary>Header style 1</summary>
			H1,
			/// <summary>Header style 2</summary>
			H2,
			/// <summary>Header style 3</summary>
			H3,
			/// <summary>Line break style</summary>
			LineBreak,
		};
		private StyleEnum _style;
		

		#region Properties

		/// <summary>The content's text.</summary>
		public string Text {
			get {
				return _text;
			}
		}

		/// <summary>The content's style.</summary>
		public StyleEnum Style {
			get {
				return _style;
			}
			//Handled by ContentBlock when creating a content...
			internal set {
				_style = value;
			}
		}
		#endregion


		#region Privates

		private string _text = "";
		#endregion


		#region Construction

		/// <summary>Initializes a new instance of the ContentText class.</summary>
		/// <param name="parentContent">The content this content is part of.</param>
		/// <param name="node">The node to parse.</param>
		internal ContentText(ContentBase parentContent, XmlNode node) : base(parentContent) {
			// get text
			_text = node.Value;
            if (_text != null)
            {
                // remove white-space from start of _text and set start space when needed
                bool trimmed = false;
                while (_text.Length > 0 && (_text[0] == ' ' || _text[0] == '\t' || _text[0] == '\r' || _text[0] == '\n'))
                {
                    trimmed = true;
                    _text = _text.Substring(1);
                }
                if (trimmed)
                {
                    _text = " " + _text;
                }
                // remove white-space from end of _text and set trailing space when needed
                trimmed = false;
                // The same collapse at the end; a text made only of white-space becomes a single
                // space, because the leading pass already emptied it before adding one.
                while (_text.Length > 0 && (_text[_text.Length - 1] == ' ' || _text[_text.Length - 1] == '\t' || _text[_text.Length - 1] == '\r' || _text[_text.Length - 1] == '\n'))
                {
                    trimmed = true;
                    _text = _text.Remove(_text.Length - 1);
                }
                if (trimmed)
                {
                    _text += " ";
                }
            }
			//this doesnt have sub contents, go get content!
			foreach (XmlNode subNode in node.ChildNodes) {
				switch (subNode.NodeType) {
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
