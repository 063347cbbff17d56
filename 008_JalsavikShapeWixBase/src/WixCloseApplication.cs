/*
 * Models a CloseApplication element with a string id and seven attributes, of which only Target is
 * marked Required, plus element text exposed through InnerText. Its constructor switches the
 * element to an extension namespace. Attribute properties forward to each WixAttribute's Value,
 * while InnerText goes straight to the node held in _xmlNode.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixCloseApplication : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		protected WixAttribute<WixAYesNo> _wixaCloseMessage = new WixAttribute<WixAYesNo>("CloseMessage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaElevatedCloseMessage = new WixAttribute<WixAYesNo>("ElevatedCloseMessage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaRebootPrompt = new WixAttribute<WixAYesNo>("RebootPrompt", WixAttributeNecessity.Optional);
		/// <summary>
		/// The only integer attribute in this element; the other six are strings or yes/no values.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaTarget = new WixAttribute<WixAString>("Target", WixAttributeNecessity.Required);
		
		public WixCloseApplication(WixElementBase wixParent) : base(wixParent, "CloseApplication")
		{
			// Set after the base constructor has run, replacing any namespace it assigned.
			_xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
		}
		
		public WixAYesNo ACloseMessage
		{
			get { return _wixaCloseMessage.Value; }
			set { _wixaCloseMessage.Value = value; }
		}
		
		public WixAString ADescription
		{
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}
		
		public WixAYesNo AElevatedCloseMessage
		{
			get { return _wixaElevatedCloseMessage.Value; }
			set { _wixaElevatedCloseMessage.Value = value; }
		}
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAString AProperty
		{
			get { return _wixaProperty.Value; }
			set { _wixaProperty.Value = value; }
		}
		
		public WixAYesNo ARebootPrompt
		{
			get { return _wixaRebootPrompt.Value; }
			set { _wixaRebootPrompt.Value = value; }
		}
		
		public WixAInt ASequence
		{
			get { return _wixaSequence.Value; }
			set { _wixaSequence.Value = value; }
		}
		
		public WixAString ATarget
		{
			get { return _wixaTarget.Value; }
			set { _wixaTarget.Value = value; }
		}
		
		/// <summary>
		/// Reads and writes the text of _xmlNode directly rather than through a WixAttribute. This
		/// value is therefore element content, not an attribute, and is not among the seven
		/// declared attribute fields.
		/// </summary>
		public string InnerText
		{
			get { return _xmlNode.InnerText; }
			set { _xmlNode.InnerText = value; }
		}
	}
}
