using System.Xml;

namespace Jalsavik.Help
{
	internal static class XmlHelper
	{
		/// <summary>Gets the value of an attribute, or null if the node has no such attribute.</summary>
		public static string GetAttribute(XmlNode node, string name) {
			return GetAttribute(node, name, null);
		}

		/// <summary>Gets the value of an attribute, or defaultValue if the node has no such attribute.</summary>
		public static string GetAttribute(XmlNode node, string name, string defaultValue) {
			XmlAttribute attribute = (node.Attributes != null) ? node.Attributes[name] : null;
			return (attribute != null) ? attribute.Value : defaultValue;
		}
	}
}
