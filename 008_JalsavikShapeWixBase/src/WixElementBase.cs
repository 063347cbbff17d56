/*
 * Wraps one XML element of a WiX document and discovers its attributes, single child elements and
 * child lists through reflection over the subclass's non-public fields. An element is either
 * created under its parent with New, which builds a fresh node at the position fixed by the
 * parent's _ElementOrderList, or bound to an existing node with Load, which also loads matching
 * children recursively. Both paths run Init, which constructs child objects and lists and
 * registers everything in name-keyed dictionaries, so New or Load must come before any attribute
 * or child access. Remove notifies subscribers, detaches the node and clears all state with Reset.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace Jalsavik.Shape.WixBase
{
  public abstract class WixElementBase
  {
    /// <summary>
    /// Raised by Remove before the node is detached, so handlers still see the element attached.
    /// </summary>
    public delegate void ElementWillGetRemovedHandler(WixElementBase wixElement);

    public static readonly string WixXmlNamespace = "http://schemas.microsoft.com/wix/2006/wi";

    /// <summary>
    /// Child element names in the order they must appear under this node; New places children by it
    /// and throws for names missing from it.
    /// </summary>
    protected abstract string[] _ElementOrderList
    {
      get;
    }
    private string _elementName;
    private bool _inited;
    protected WixElementBase _wixParent;
    protected XmlDocument _xmlDoc;
    protected string _xmlNamespace;
    protected XmlNode _xmlNode;
    /// <summary>
    /// Keyed by XML name and filled by CreateAndFillDictionaries; LoadAllChildElements dispatches
    /// child nodes through the three element dictionaries.
    /// </summary>
    protected Dictionary<string, WixAttributeBase> _allAttributes;
    protected Dictionary<string, WixElementBase> _allChildElements;
    protected Dictionary<string, IWixElementsList> _allChildElementsLists;
    protected Dictionary<string, IWixElementsList> _allChildElementWithIdsLists;
    public event ElementWillGetRemovedHandler ElementWillGetRemoved;

    /// <summary>
    /// A null or empty name throws; the XML node is not created here but later by New or Load.
    /// </summary>
    protected WixElementBase(WixElementBase wixParent, string elementName)
    {
      if (elementName == null || elementName == "")
        throw new WixBaseElementException(String.Format("Argument Error (elementName). ({0}, {1}).", this.GetType().Name, this.ElementName), new ArgumentException(), this);
      _elementName = elementName;
      _inited = false;
      _wixParent = wixParent;
    } // constructor WixElementBase

    /// <summary>
    /// Keeps _elementName and _wixParent, so only the XML binding and discovered members are
    /// dropped.
    /// </summary>
    protected void Reset()
    {
      // Throw away all former references and settins
      _inited = false;
      _xmlDoc = null;
      _xmlNamespace = null;
      _xmlNode = null;
      _allAttributes = null;
      _allChildElements = null;
      _allChildElementsLists = null;
      _allChildElementWithIdsLists = null;
    } // Reset

    /// <summary>
    /// Runs on the parent: the new node goes before the first existing child whose order index is
    /// higher. With order {A,B,C}, children A,C and new B (index 1): A is 0, not higher; C is 2, so
    /// B is inserted before C.
    /// </summary>
    private void Parent_SearchCorrectPositionAndAppendSubNode(XmlNode xmlNewSubNode)
    {
      // Insert into XML structure
      List<string> l = new List<string>(_ElementOrderList);
      int indexNewSub = l.IndexOf(xmlNewSubNode.Name);
      if (indexNewSub < 0)
        throw new WixBaseElementException(String.Format("Wix Xml ordering error: Element \"{0}\" not found. ({1}, {2}).", xmlNewSubNode.Name, this.GetType().Name, this.ElementName), this);

      // Existing children missing from the order list get index -1, never higher, so they are
      // always stepped over.
      XmlNode xmlChild = _xmlNode.FirstChild;
      while (xmlChild != null)
      {
        int indexChild = l.IndexOf(xmlChild.Name);
        if (indexChild > indexNewSub)
        {
          _xmlNode.InsertBefore(xmlNewSubNode, xmlChild);
          break;
        } // if
        xmlChild = xmlChild.NextSibling;
      } // while
      // The loop found no child with a higher index, so the node goes last.
      if (xmlChild == null)
        _xmlNode.AppendChild(xmlNewSubNode);
    } // Parent_SearchCorrectPositionAndAppendSubNode

    private XmlNode _CreateXmlNode()
    {
      XmlNode xmlResult;

      if (_xmlDoc == null)
        throw new WixBaseElementException(String.Format("Cannot create node because _xmlDoc is null. ({0}, {1}).", this.GetType().Name, this.ElementName), this);
      // The element is created in this element's namespace, then placed by the parent, not
      // appended blindly.
      xmlResult = _xmlDoc.CreateNode(XmlNodeType.Element, _elementName, _xmlNamespace);
      _wixParent.Parent_SearchCorrectPositionAndAppendSubNode(xmlResult);
      return xmlResult;
    } // CreateXmlNode

    /// <summary>
    /// The parent must already hold its document and node, such as an inited element or the root.
    /// </summary>
    public void New()
    {
      Log.Debug("Creating WixElement \"{0}\".", this.ElementName);
      _xmlDoc = _wixParent._xmlDoc;
      // A namespace already set is kept; otherwise the parent's is inherited.
      _xmlNamespace = _xmlNamespace ?? _wixParent._xmlNamespace;
      _xmlNode = _CreateXmlNode();
      Init();
    } // New

    /// <summary>
    /// Init must run before loading children, because it creates the child objects and dictionaries
    /// that loading dispatches into.
    /// </summary>
    public void Load(XmlNode xmlNode)
    {
      Log.Debug("Loading WixElement \"{0}\".", this.ElementName);
      if (xmlNode == null)
        throw new WixBaseElementException(String.Format("Argument Error (xmlNode). ({0}, {1}).", this.GetType().Name, this.ElementName), new ArgumentNullException(), this);

      _xmlDoc = xmlNode.OwnerDocument;
      _xmlNamespace = xmlNode.NamespaceURI;
      _xmlNode = xmlNode;
      Init();
      LoadAllChildElements();
    } // Load

    public void Remove()
    {
      Log.Debug("Removing WixElement \"{0}\".", this.ElementName);
      if (ElementWillGetRemoved != null)
      {
        ElementWillGetRemoved(this);  // notify all fellows
      } // if
      // Removes from the parent's node even when no handler is attached.
      _wixParent.XmlNode.RemoveChild(_xmlNode);  // remove always from parent
      Reset();
    } // Remove

    /// <summary>
    /// Starts from the base type, so a field declared exactly as WixElementBase, like _wixParent,
    /// is not counted as a child. Comparison is by type name only.
    /// </summary>
    private bool IsDerivedFromWixElement(Type type)
    {
      string strWixElementBase = typeof(WixElementBase).Name;
      if (type != null)
        type = type.BaseType;
      while (type != null)
      {
        if (type.Name == strWixElementBase)
          return true;
        type = type.BaseType;
      } // while
      return false;
    } // IsDerivedFromWixElement

    private void CreateAndFillDictionaries()
    {
      _allAttributes = new Dictionary<string, WixAttributeBase>();
      _allChildElements = new Dictionary<string, WixElementBase>();
      _allChildElementsLists = new Dictionary<string, IWixElementsList>();
      _allChildElementWithIdsLists = new Dictionary<string, IWixElementsList>();
      // Without DeclaredOnly this also returns protected fields declared in base classes, such as
      // the attribute fields of WixElementSequenceBase.
      foreach (FieldInfo fieldInfo in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
      {
        // Only fields whose direct base type is WixAttributeBase count; a deeper inheritance chain
        // is not matched.
        if (fieldInfo.FieldType.BaseType.Name == typeof(WixAttributeBase).Name)
        {
          WixAttributeBase wixa = (WixAttributeBase) fieldInfo.GetValue(this);
          // Two members with the same XML name make Dictionary.Add throw ArgumentException.
          _allAttributes.Add(wixa.AttributeName, wixa);
        } // if
        if (IsDerivedFromWixElement(fieldInfo.FieldType))
        {
          WixElementBase wixe = (WixElementBase) fieldInfo.GetValue(this);
          _allChildElements.Add(wixe.ElementName, wixe);
        } // if
        // A constructed generic type's Name equals the open one's, "WixElementsList`1", so any
        // item type matches.
        if (fieldInfo.FieldType.Name == typeof(WixElementsList<>).Name)
        {
          IWixElementsList wixl = (IWixElementsList) fieldInfo.GetValue(this);
          _allChildElementsLists.Add(wixl.ContainingElementsName, wixl);
        } // if
        if (fieldInfo.FieldType.Name == typeof(WixElementWithIdsList<,>).Name)
        {
          IWixElementsList wixl = (IWixElementsList) fieldInfo.GetValue(this);
          _allChildElementWithIdsLists.Add(wixl.ContainingElementsName, wixl);
        } // if
      } // foreach FieldInfo
    } // CreateAndFillDictionaries

    /// <summary>
    /// Each call replaces previously created children and lists with fresh, unloaded instances.
    /// </summary>
    private void Init()
    {
      // Init new child-elements and child-elements lists
      foreach (FieldInfo fieldInfo in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
      {
        if (IsDerivedFromWixElement(fieldInfo.FieldType))
        {
          // Every child element type needs a public constructor taking a WixElementBase, which
          // receives this element as parent.
          ConstructorInfo constructorInfo = fieldInfo.FieldType.GetConstructor(new Type[] { typeof(WixElementBase) });
          fieldInfo.SetValue(this, constructorInfo.Invoke(new object[] { this }));
        } // if
        if (fieldInfo.FieldType.Name == typeof(WixElementsList<>).Name)
        {
          ConstructorInfo constructorInfo = fieldInfo.FieldType.GetConstructor(new Type[] { });
          fieldInfo.SetValue(this, constructorInfo.Invoke(new object[] { }));
        } // if
        if (fieldInfo.FieldType.Name == typeof(WixElementWithIdsList<,>).Name)
        {
          ConstructorInfo constructorInfo = fieldInfo.FieldType.GetConstructor(new Type[] { });
          fieldInfo.SetValue(this, constructorInfo.Invoke(new object[] { }));
        } // if
      } // foreach FieldInfo
      // Must follow construction, since registration reads names from the freshly created objects.
      CreateAndFillDictionaries();

      // Init dictionaries
      foreach (KeyValuePair<string, WixAttributeBase> pair in _allAttributes)
        pair.Value.Init(this);
      foreach (KeyValuePair<string, IWixElementsList> pair in _allChildElementsLists)
        pair.Value.Init(this);
      foreach (KeyValuePair<string, IWixElementsList> pair in _allChildElementWithIdsLists)
        pair.Value.Init(this);
      _inited = true;
    } // Init

    /// <summary>
    /// Nodes whose names match no dictionary, such as comments or whitespace, are ignored; a
    /// repeated single child name loads the same object again, and that Load's Init replaces its
    /// children.
    /// </summary>
    private void LoadAllChildElements()
    {
      // Load all child-elements and child-elements lists from current xmlNode
      foreach (XmlNode xmlChild in _xmlNode.ChildNodes)
      {
        if (_allChildElements.ContainsKey(xmlChild.Name))
          _allChildElements[xmlChild.Name].Load(xmlChild);
        if (_allChildElementsLists.ContainsKey(xmlChild.Name))
          _allChildElementsLists[xmlChild.Name].Load(xmlChild);
        if (_allChildElementWithIdsLists.ContainsKey(xmlChild.Name))
          _allChildElementWithIdsLists[xmlChild.Name].Load(xmlChild);
      } // foreach XmlNode xmlChild
    } // LoadAllChildElements

    public string ElementName
    {
      get
      {
        return _elementName;
      } // get
    } // ElementName
    public bool Inited
    {
      get
      {
        return _inited;
      } // get
    } // Inited
    public XmlNode XmlNode
    {
      get
      {
        return _xmlNode;
      } // get
    } // XmlNode
    public XmlDocument XmlDocument
    {
      get
      {
        return _xmlDoc;
      } // get
    } // XmlDocument
    /// <summary>
    /// Uninitialized or removed elements print as an empty string.
    /// </summary>
    public override string ToString()
    {
      if (!_inited)
        return "";
      return ElementName;
    } // ToString
  } // WixElementBase
} // Jalsavik.Shape.WixBase
