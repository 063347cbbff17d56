/*
 * Holds elements of one type in a list, in creation and load order, with no key. Elements are
 * built by reflection the same way WixElementWithIdsList builds them, using the parent set once by
 * Init, and each element is dropped when it raises ElementWillGetRemoved.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using System.Xml;


namespace Jalsavik.Shape.WixBase
{
	public class WixElementsList<TWixElement> : IWixElementsList, System.Collections.Generic.IEnumerable<TWixElement>, System.Collections.IEnumerable where TWixElement : WixElementBase
	{
		private string _containingElementsName;
		private WixElementBase _wixParent;
		private List<TWixElement> _wixElements = new List<TWixElement>();

		private ConstructorInfo _ctorTWixElement = typeof(TWixElement).GetConstructor(new Type[] { typeof(WixElementBase) });

		public WixElementsList()
		{			
			// Create a dummy wix element to find out it's base type
			TWixElement wixDummyElement = (TWixElement)_ctorTWixElement.Invoke(new object[] { null });

			// The null-parent dummy exists only to read ElementName and never joins the list.
			_containingElementsName = wixDummyElement.ElementName;
		}

		public void Init(WixElementBase wixParent)
		{
			if (_wixParent != null)
			{
				throw new WixBaseElementException("Init may only be called once.");
			}
			else
			{
				_wixParent = wixParent;
			}
		}

		public TWixElement New()
		{
			TWixElement wixNewElement = (TWixElement)_ctorTWixElement.Invoke(new object[] { _wixParent });

			wixNewElement.New();

			// Only removal is tracked; without this subscription, a removed element would stay in
			// the list and still be enumerated.
			wixNewElement.ElementWillGetRemoved += new WixElementBase.ElementWillGetRemovedHandler(ElementWillGetRemovedHandler);

			_wixElements.Add(wixNewElement);

			return wixNewElement;
		}

		public void Load(XmlNode xmlNode)
		{
			TWixElement wixNewElement = (TWixElement)_ctorTWixElement.Invoke(new object[] { _wixParent });

			wixNewElement.Load(xmlNode);

			wixNewElement.ElementWillGetRemoved += new WixElementBase.ElementWillGetRemovedHandler(ElementWillGetRemovedHandler);
			
			_wixElements.Add(wixNewElement);
		}

		private void ElementWillGetRemovedHandler(WixElementBase wixElement)
		{
			// List.Remove drops the first matching entry and does nothing if the element isn't
			// present.
			_wixElements.Remove((TWixElement)wixElement);
		}

		#region IEnumerable stuff

		System.Collections.Generic.IEnumerator<TWixElement> System.Collections.Generic.IEnumerable<TWixElement>.GetEnumerator()
		{
			foreach (TWixElement wixElement in _wixElements)
			{
				yield return wixElement;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<TWixElement>)this).GetEnumerator();
		}


		/// <summary>
		/// Compares each element's XmlNode attribute value using an exact, case-sensitive string
		/// match. Elements lacking the attribute are skipped, and the result is a new list that is
		/// empty when nothing matches. Example: with three elements whose Id attributes are "a",
		/// "b" and "a", asking for Id "a" returns the first and third, in list order.
		/// </summary>
		public List<TWixElement> GetElementsByAttribute(string attributeName, string expectedValue)
		{
			List<TWixElement> theseElements = new List<TWixElement>();
			XmlAttribute anAttribute;

			foreach (TWixElement element in _wixElements)
			{
				anAttribute = element.XmlNode.Attributes[attributeName];
				if (anAttribute != null && anAttribute.Value == expectedValue)
				{
					theseElements.Add(element);
				}
			}

			return theseElements;
		}


		#endregion

		#region IWixElementsList members

		public string ContainingElementsName
		{
			get
			{
				return _containingElementsName;
			}
		}

		#endregion

		#region ToString

		public override string ToString()
		{
			int count = _wixElements.Count;
			if (count > 0)
			{
				// With three elements named File, this gives "WixElementsList of Files: 3"; an
				// empty list gives an empty string.
				return "WixElementsList of " + _containingElementsName + "s: " + count.ToString();
			}
			else
			{
				return "";
			}
		}

		#endregion
	}
}
