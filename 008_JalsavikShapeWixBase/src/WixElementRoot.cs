/*
 * Serves as the parent of the top-level element: its node is the XmlDocument itself, so New on the
 * top element appends straight to the document. Its order list holds one name, so only an element
 * with that name can be created under it.
 */
using System.Xml;

namespace Jalsavik.Shape.WixBase
{
  class WixElementRoot : WixElementBase
  {
    private string _rootOfElementName = "Wix";

    protected override string[] _ElementOrderList
    {
      get
      {
        return new string[] { _rootOfElementName };
      } // get
    }

    /// <summary>
    /// Uses the WiX namespace, which a child's New inherits when it has none of its own.
    /// </summary>
    public WixElementRoot(XmlDocument xmlDocument) : base(null, "RootDocument")
    {
      _xmlDoc = xmlDocument;
      _xmlNamespace = WixElementBase.WixXmlNamespace;
      _xmlNode = _xmlDoc;
    } // constructor WixElementRoot
    /// <summary>
    /// An empty, non-null namespace is inherited by the child as is, so the top element gets no
    /// namespace; the allowed root name is replaced.
    /// </summary>
    public WixElementRoot(XmlDocument xmlDocument, string rootOfElementName) : base(null, "RootDocument")
    {
      _xmlDoc = xmlDocument;
      _xmlNamespace = "";
      _xmlNode = _xmlDoc;
      _rootOfElementName = rootOfElementName;
    } // constructor WixElementRoot
  } // class WixElementRoot : WixElementBase
} // namespace Jalsavik.Shape.WixBase
