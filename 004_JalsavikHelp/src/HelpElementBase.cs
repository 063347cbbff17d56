/*
 * Holds the parent link, owning help file, name and id shared by folders and documents, and builds
 * each element's slash-separated path from its chain of parents.
 */
using System;

namespace Jalsavik.Help
{
	public abstract class HelpElementBase
	{
		private HelpElementBase _parentElement;
		/// <summary>
		/// Gets the parent element of this element or null if this is the root element.
		/// </summary>
		public HelpElementBase ParentElement {
			get {
				return _parentElement;
			}
		}

		private HelpFile _parentHelpFile;
		public HelpFile ParentHelpFile {
			get {
				return _parentHelpFile;
			}
		}

		protected string _name;
		public string Name {
			get {
				return _name;
			}
		}

		protected string _id;
		public string Id {
			get {
				return _id;
			}
		}

		/// <summary>
		/// The help file is copied from the parent, so every element in a tree reports the root's
		/// help file.
		/// </summary>
		public HelpElementBase(HelpElementBase parentElement) {
			if (parentElement == null) {
				throw new ProgrammingException(new ArgumentNullException("parentElement"));
			}
			_parentHelpFile = parentElement.ParentHelpFile;
			_parentElement = parentElement;
		}

		/// <summary>
		/// Root constructor: with no parent, FullId returns "/".
		/// </summary>
		public HelpElementBase(HelpFile rootHelpFile) {
			if (rootHelpFile == null) {
				throw new ProgrammingException(new ArgumentNullException("parentElement"));
			}
			_parentHelpFile = rootHelpFile;
			_parentElement = null;
		}

		public string FullId {
			get {
				if (_parentElement == null) {
					return "/";
				}
				// A direct child of the root returns "/" + id so the path never gets a doubled
				// slash; for example, document "doc" in folder "f" under the root gives "/f" +
				// "/doc" = "/f/doc".
				if (_parentElement._parentElement == null) {
					return "/" + _id;
				}
				return _parentElement.FullId + "/" + _id;
			}
		}

		public override string ToString() {
			return String.Format("{0}: {1}", this.GetType().Name, this.FullId);
		}
	}
}
