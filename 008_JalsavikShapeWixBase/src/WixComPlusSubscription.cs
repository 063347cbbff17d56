/*
 * Models the ComPlusSubscription element of the ComPlus extension namespace as an object. Each
 * attribute lives in its own WixAttribute field, which carries the XML attribute name and whether
 * it is optional or required. A public A-prefixed property reads and writes that field's Value.
 * The Id attribute is kept by the base class and is only re-exposed here. The element lists no
 * child element names, so an instance carries attributes only.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixComPlusSubscription : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// The string argument is the attribute name, and the C# field name plays no part in it.
		/// Keep each string exactly as written, casing included: EventClassPartitionID ends in
		/// upper-case ID while SubscriptionId does not.
		/// </summary>
		protected WixAttribute<WixAString> _wixaComponent = new WixAttribute<WixAString>("Component", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		/// <summary>
		/// Enabled, PerUser and Queued are typed WixAYesNo rather than WixAString, so these three
		/// hold a yes/no value instead of free text.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaEnabled = new WixAttribute<WixAYesNo>("Enabled", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaEventClassPartitionID = new WixAttribute<WixAString>("EventClassPartitionID", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaEventCLSID = new WixAttribute<WixAString>("EventCLSID", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaFilterCriteria = new WixAttribute<WixAString>("FilterCriteria", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaInterfaceID = new WixAttribute<WixAString>("InterfaceID", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaMachineName = new WixAttribute<WixAString>("MachineName", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaMethodName = new WixAttribute<WixAString>("MethodName", WixAttributeNecessity.Optional);
		/// <summary>
		/// Name is the only attribute this class marks Required. The Id attribute comes from the
		/// base class and is not declared among these fields.
		/// </summary>
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		protected WixAttribute<WixAYesNo> _wixaPerUser = new WixAttribute<WixAYesNo>("PerUser", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaPublisherID = new WixAttribute<WixAString>("PublisherID", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaQueued = new WixAttribute<WixAYesNo>("Queued", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaSubscriberMoniker = new WixAttribute<WixAString>("SubscriberMoniker", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaSubscriptionId = new WixAttribute<WixAString>("SubscriptionId", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaUserName = new WixAttribute<WixAString>("UserName", WixAttributeNecessity.Optional);
		/// <summary>
		/// The base constructor receives the parent and the element name first. _xmlNamespace is
		/// assigned afterwards, so this value overwrites whatever the base constructor left there
		/// and places the element in the ComPlus extension namespace.
		/// </summary>
		public WixComPlusSubscription(WixElementBase wixParent)
			: base(wixParent, "ComPlusSubscription")
		{
			_xmlNamespace = @"http://schemas.microsoft.com/wix/ComPlusExtension";
		}
		/// <summary>
		/// A new empty array is built on every read, so this element names no child elements, and a
		/// caller changing the returned array affects nothing later.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get { return new string[] {}; }
		}
		/// <summary>
		/// Every A-prefixed property here is a plain pass-through to its field's Value with no
		/// checks of its own. Setting one simply replaces the value held by that WixAttribute.
		/// </summary>
		public WixAString AComponent
		{
			get { return _wixaComponent.Value; }
			set { _wixaComponent.Value = value; }
		}
		public WixAString ADescription
		{
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}
		public WixAYesNo AEnabled
		{
			get { return _wixaEnabled.Value; }
			set { _wixaEnabled.Value = value; }
		}
		public WixAString AEventClassPartitionID
		{
			get { return _wixaEventClassPartitionID.Value; }
			set { _wixaEventClassPartitionID.Value = value; }
		}
		public WixAString AEventCLSID
		{
			get { return _wixaEventCLSID.Value; }
			set { _wixaEventCLSID.Value = value; }
		}
		public WixAString AFilterCriteria
		{
			get { return _wixaFilterCriteria.Value; }
			set { _wixaFilterCriteria.Value = value; }
		}
		/// <summary>
		/// The new modifier hides the inherited AId with a property of the same type that forwards
		/// both ways to base.AId. Reading or writing through this class or through a base-typed
		/// reference therefore reaches the same value.
		/// </summary>
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		public WixAString AInterfaceID
		{
			get { return _wixaInterfaceID.Value; }
			set { _wixaInterfaceID.Value = value; }
		}
		public WixAString AMachineName
		{
			get { return _wixaMachineName.Value; }
			set { _wixaMachineName.Value = value; }
		}
		public WixAString AMethodName
		{
			get { return _wixaMethodName.Value; }
			set { _wixaMethodName.Value = value; }
		}
		/// <summary>
		/// AName fronts the one required attribute; the class itself does nothing to ensure it is
		/// set.
		/// </summary>
		public WixAString AName
		{
			get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}
		public WixAYesNo APerUser
		{
			get { return _wixaPerUser.Value; }
			set { _wixaPerUser.Value = value; }
		}
		public WixAString APublisherID
		{
			get { return _wixaPublisherID.Value; }
			set { _wixaPublisherID.Value = value; }
		}
		public WixAYesNo AQueued
		{
			get { return _wixaQueued.Value; }
			set { _wixaQueued.Value = value; }
		}
		public WixAString ASubscriberMoniker
		{
			get { return _wixaSubscriberMoniker.Value; }
			set { _wixaSubscriberMoniker.Value = value; }
		}
		public WixAString ASubscriptionId
		{
			get { return _wixaSubscriptionId.Value; }
			set { _wixaSubscriptionId.Value = value; }
		}
		public WixAString AUserName
		{
			get { return _wixaUserName.Value; }
			set { _wixaUserName.Value = value; }
		}
	}
}
