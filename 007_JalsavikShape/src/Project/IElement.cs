using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Describes an element an element.
	/// </summary>
	internal interface IElement
	{
		/// <summary>
		/// Gets the element name.
		/// </summary>
		string ElementName
		{
			get;
		}

		/// <summary>
		/// Gets the element full name.
		/// </summary>
		string ElementFullName
		{
			get;
		}

		/// <summary>
		/// Gets the element parent.
		/// </summary>
		IElement ElementParent
		{
			get;
		}

		/// <summary>
		/// Gets the element value.
		/// </summary>
		string ElementValue
		{
			// ElementSubElements and ElementReferences fill a list the caller creates and passes
			// in, rather than returning a new one.
			get;
		}

		/// <summary>
		/// Gets the sub elements.
		/// </summary>
		/// <param name="list">List of element.</param>
		void ElementSubElements(List<IElement> list);

		/// <summary>
		/// Gets the elements references list.
		/// </summary>
		/// <param name="referencesList">List of references.</param>
		void ElementReferences(List<IElement> referencesList);
	}
}
