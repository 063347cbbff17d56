using System;
using System.Collections.Generic;

namespace Jalsavik.Help
{
	/// <summary>
	/// The class for a content context of any type.
	/// </summary>
	public class ContentBase
	{
		#region Extended Properties

		private HelpDocument _parentDocument;
		///<summary>The document this document is part of.</summary>
		///<remarks>this is always the parent document of the content.</remarks>
		public HelpDocument ParentDocument {
			get {
				return _parentDocument;
			}
		}


		private ContentBase _parentContent;
		///<summary>The content this item is part of.</summary>
		///<remarks>The root context will return null!</remarks>
		public ContentBase ParentContent {
			get {
				return _parentContent;
			}
		}


		///<summary>The HelpFile this item is part of.</summary>
		public HelpFile ParentHelpFile {
			get {
				return _parentDocument.ParentHelpFile;
			}
		}

		///<summary>Gets this items relative id.</summary>
		public string Id {
			get {
				return _id;
			}
		}

		///<summary>Gets the sub contents of this item.</summary>
		public IEnumerable<ContentBase> SubContents {
			get {
				foreach (ContentBase _content in _subContentsList) {
					yield return _content;
				}
			}
		}

		#endregion


		#region Privates

		protected string _id;
		protected List<ContentBase> _subContentsList = new List<ContentBase>();
		#endregion


		#region Construction

		/// <summary>Initializes a new instance of the ContentBase class.</summary>
		/// <param name="parentDocument">The document this content is part of.</param>
		public ContentBase(HelpDocument parentDocument) {
			if (parentDocument == null) {
				throw new ProgrammingException(new ArgumentNullException("parentDocument"));
			}
			_parentDocument = parentDocument;
			_parentContent = null;
		}

		/// <summary>Initializes a new instance of the ContentBase class.</summary>
		/// <param name="parentContent">The content this document is part of.</param>
		public ContentBase(ContentBase parentContent)
		{
			if (parentContent == null) {
				throw new ProgrammingException(new ArgumentNullException("parentContent"));
			}
			_parentDocument = parentContent.ParentDocument;
			_parentContent = parentContent;
		}
		#endregion


		
		/// <summary>The global id for the context, or null if no global id is set.</summary>
		public string FullId {
			get {
				// id is null or empty
				if (_parentContent != null && (_id == null || _id.Length == 0))
					return null;
				//this is a RootContent context
				if (_parentContent == null)
					return _parentDocument.FullId;
				//this is a RootContent.SubContext context
				if (_parentContent.ParentContent == null)
					return _parentContent.FullId + "#" + _id;
				//this is a RootContent.SubContext.SubContext... context context
				return _parentContent.FullId + "." + _id;
			}
		}




		/// <summary>Gets the ContentBase context that has the relativeId (a dot seperated id).</summary>
		public ContentBase GetSubContext(string relativeId) {
			if (relativeId == null) {
				return null;
			}
			//not seperated...
			if (relativeId.Length == 0) {
				return this;
			}
			// Splits into at most two parts, so "a.b.c" becomes "a" and "b.c" and the remainder is
			// resolved by the child recursively.
			String[] relativeIdParts = relativeId.Split(new Char[] { '.' }, 2);	//split parts by '.'
			String childId = relativeIdParts[0];
			//find matching child...
			foreach (ContentBase child in _subContentsList) {
				if (child.Id == childId) {
					// An empty remainder makes the child return itself, which ends the recursion.
					return child.GetSubContext(relativeIdParts.Length > 1 ? relativeIdParts[1] : "");
				}
			}
			return null;
		}


		public override string ToString() {
			return String.Format("{0}: {1}", this.GetType().Name, this.FullId);
		}

	}
}
