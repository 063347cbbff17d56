using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Jalsavik.Help
{
	/// <summary>
	/// The class for a document in a help file.
	/// </summary>
	public class HelpDocument : HelpElementBase
	{
		#region Extended Properties

		private ContentBlock _content;
		public ContentBlock Content {
			get {
				return _content;
			}
		}

		#endregion


		#region Private

		private Dictionary<string, ContentBase> _controlsDict = new Dictionary<string, ContentBase>();	//dictionary to cache controls such as buttons to a content
		#endregion


		#region Construction

		/// <summary>
		/// Initializes a new HelpDocument from the data in the specified XML data.
		/// </summary>
		internal HelpDocument(HelpElementBase parentElement, XmlNode node)
			: base(parentElement) {
			// Name and id are read before the content is parsed, because parsing registers
			// controls and may report FullId, which needs the id.
			_name = XmlHelper.GetAttribute(node, "name");
			_id = XmlHelper.GetAttribute(node, "id");
			_content = new ContentBlock(this, node);
		}
		#endregion


		#region Controls
		internal void AddToControlsDict(string controls, ContentBase content) {
			// Null means no controls; the block parser passes "" when the attribute is absent,
			// which also adds nothing.
			if (controls == null) {
				return;
			}
			string[] controlIds = controls.Split(',');
			foreach (string controlId in controlIds) {
				string trimmedControlId = controlId.Trim();
				// Empty entries such as in "a,,b" or a trailing comma are skipped, not treated as
				// ids.
				if (trimmedControlId.Length == 0) {
					continue;
				}
				if (_controlsDict.ContainsKey(trimmedControlId) == true) {
					throw new HelpFileException(String.Format("Duplicated control id \"{0}\" found in <{1}>", trimmedControlId, FullId));
				}
				_controlsDict.Add(trimmedControlId, content);
			}
		}
		#endregion

		/// <summary>Gets the ContentBase context that has the relativeId (a '.' seperated id).</summary>
		public ContentBase GetContent(string relativeId) {
			if (relativeId == null || relativeId.Length == 0) {
				return _content;
			}
			return _content.GetSubContext(relativeId);
		}

		/// <summary>Creates a new ContentBase object from a Windows Forms control.</summary>
		/// <remarks>The control must be cached using AddToControlsDict.</remarks>
		public ContentBase GetContentFromControl(Control ctrl) {
			if (ctrl == null) {
				return null;
			}

			// Walks up the parent chain until a registered control name matches; reaching a
			// control without a parent returns null.
			string ctrlName = ctrl.Name; ;
			if (_controlsDict.ContainsKey(ctrlName) == true) {
				return _controlsDict[ctrlName];
			} else {
				return GetContentFromControl(ctrl.Parent);
			}
		}
	}
}
