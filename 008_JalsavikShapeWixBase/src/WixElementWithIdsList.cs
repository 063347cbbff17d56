/*
 * Keeps ID-bearing elements of one type in a dictionary keyed by the string form of each element's
 * AId. It keeps those keys current by listening to each element's AIdHasChanged and
 * ElementWillGetRemoved events. Init must run before New or Load, because both pass the stored
 * parent to every element they create.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using System.Xml;


namespace Jalsavik.Shape.WixBase
{
	public class WixElementWithIdsList<TWixElementWithID, TWixIdAttributeType> : IWixElementsList, System.Collections.Generic.IEnumerable<TWixElementWithID>, System.Collections.IEnumerable
		where TWixElementWithID : WixElementWithIdBase<TWixIdAttributeType>
		where TWixIdAttributeType : WixAttributeTypeBase, new()
	{
		private string _containingElementsName;
		private WixElementBase _wixParent;
		private Dictionary<string, TWixElementWithID> _wixElements = new Dictionary<string, TWixElementWithID>();

		private ConstructorInfo _ctorTWixElement = typeof(TWixElementWithID).GetConstructor(new Type[] { typeof(WixElementBase) });

		public WixElementWithIdsList()
		{			
			// Create a dummy wix element to find out it's base type
			TWixElementWithID wixDummyElement = (TWixElementWithID)_ctorTWixElement.Invoke(new object[] { null });

			// If the element type lacks a public WixElementBase constructor, _ctorTWixElement is
			// null and Invoke fails before reaching here; the dummy built with null is discarded
			// once its name is read.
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

		public TWixElementWithID New(TWixIdAttributeType wixaId)
		{
			TWixElementWithID wixNewElement = (TWixElementWithID)_ctorTWixElement.Invoke(new object[] { _wixParent });

			wixNewElement.New();


			wixNewElement.AId = wixaId;
			// The handlers are attached only after AId is assigned. If that assignment raised
			// AIdHasChanged while this list was subscribed, the handler would look up an old key
			// that isn't in the dictionary yet and throw KeyNotFoundException.
			wixNewElement.AIdHasChanged += new WixElementWithIdBase<TWixIdAttributeType>.AIdHasChangedHandler(AIdHasChangedHandler);
			wixNewElement.ElementWillGetRemoved += new WixElementBase.ElementWillGetRemovedHandler(ElementWillGetRemovedHandler);

			// Dictionary.Add throws ArgumentException when another element already holds the same
			// id string, and by then the new element has already been created and subscribed.
			_wixElements.Add(wixNewElement.AId.GetString(), wixNewElement);

			return wixNewElement;
		}

		public void Load(XmlNode xmlNode)
		{
			TWixElementWithID wixNewElement = (TWixElementWithID)_ctorTWixElement.Invoke(new object[] { _wixParent });

			wixNewElement.Load(xmlNode);

			wixNewElement.AIdHasChanged += new WixElementWithIdBase<TWixIdAttributeType>.AIdHasChangedHandler(AIdHasChangedHandler);
			wixNewElement.ElementWillGetRemoved += new WixElementBase.ElementWillGetRemovedHandler(ElementWillGetRemovedHandler);

			_wixElements.Add(wixNewElement.AId.GetString(), wixNewElement);
		}


		/// <summary>
		/// Gets an element by it's AId.
		/// If the element doesn't exist it is created.
		/// </summary>
		public TWixElementWithID this[TWixIdAttributeType wixaId]
		{
			get
			{
				// On an empty list, this[id] calls New(id) and returns the new element, leaving
				// Count at 1; a second this[id] finds the key and returns the same object. Exists
				// checks without creating anything.
				if (_wixElements.ContainsKey(wixaId.GetString()))
				{
					return _wixElements[wixaId.GetString()];
				}
				else
				{
					return New(wixaId);
				}
			}
		}

		public bool Exists(TWixIdAttributeType wixaId)
		{
			return _wixElements.ContainsKey(wixaId.GetString());
		}

		private void AIdHasChangedHandler(string oldStringValue, string newStringValue)
		{
			TWixElementWithID wixElement = _wixElements[oldStringValue];
			// Adding under the new key before removing the old one means a clash with an existing
			// id throws and leaves the old entry in place; renaming "A" to "B" moves the element
			// from key "A" to key "B".
			_wixElements.Add(newStringValue, wixElement);
			_wixElements.Remove(oldStringValue);
		}

		private void ElementWillGetRemovedHandler(WixElementBase wixElement)
		{
			_wixElements.Remove(((TWixElementWithID)wixElement).AId.GetString());
		}

		#region IEnumerable stuff

		System.Collections.Generic.IEnumerator<TWixElementWithID> System.Collections.Generic.IEnumerable<TWixElementWithID>.GetEnumerator()
		{
			// Yields in Dictionary order, which is not defined as insertion order. Renaming or
			// removing an element mid-loop changes the dictionary through the handlers, so the
			// next step throws InvalidOperationException.
			foreach (KeyValuePair<string, TWixElementWithID> entry in _wixElements)
			{
				yield return entry.Value;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<TWixElementWithID>)this).GetEnumerator();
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
				return "WixElementWithIDsList of " + _containingElementsName + "s: " + count.ToString();
			}
			else
			{
				return "";
			}
		}

		#endregion
	}
}
