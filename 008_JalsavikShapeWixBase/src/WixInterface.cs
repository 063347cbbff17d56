/*
 * Models the Interface element with a GUID-typed Id and six attributes, of which only Name is
 * Required. It has no child elements, so its order list is empty. The public A-prefixed properties
 * forward to each attribute holder's Value, and AId re-exposes the base Id with the WixAGuid type.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix Interface element
	/// </summary>
	public class WixInterface : WixElementWithIdBase<WixAGuid>
	{
		#region Protected stuff
		/// <summary>
		/// An empty array on each get, since this element lists no children.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[]
					{
					};
			}
		}

		/// <summary>
		/// Typed WixAGuid, like the Id and both proxy-stub attributes, whereas Name is a plain
		/// string.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaBaseInterface = new WixAttribute<WixAGuid>("BaseInterface", WixAttributeNecessity.Optional);
		/// <summary>
		/// The only Required attribute of this element. The other five are all Optional.
		/// </summary>
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		/// <summary>
		/// The only integer-typed attribute here, held as WixAInt.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaNumMethods = new WixAttribute<WixAInt>("NumMethods", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAGuid> _wixaProxyStubClassId = new WixAttribute<WixAGuid>("ProxyStubClassId", WixAttributeNecessity.Optional);
		/// <summary>
		/// A second GUID holder, separate from ProxyStubClassId. The two are set and read
		/// independently through their own properties.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaProxyStubClassId32 = new WixAttribute<WixAGuid>("ProxyStubClassId32", WixAttributeNecessity.Optional);
		/// <summary>
		/// Held as WixAYesNo and Optional.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaVersioned = new WixAttribute<WixAYesNo>("Versioned", WixAttributeNecessity.Optional);
		#endregion

		public WixInterface(WixElementBase wixParent)
			: base(wixParent, "Interface")
		{ }

		#region Public members

		/// <summary>
		/// ABaseInterface attribute
		/// </summary>
		public WixAGuid ABaseInterface { get { return _wixaBaseInterface.Value; } set { _wixaBaseInterface.Value = value; } }

		/// <summary>
		/// AId attribute
		/// </summary>
		public new WixAGuid AId { get { return base.AId; } set { base.AId = value; } }

		/// <summary>
		/// AName attribute
		/// </summary>
		public WixAString AName { get { return _wixaName.Value; } set { _wixaName.Value = value; } }

		/// <summary>
		/// ANumMethods attribute
		/// </summary>
		public WixAInt ANumMethods { get { return _wixaNumMethods.Value; } set { _wixaNumMethods.Value = value; } }

		/// <summary>
		/// AProxyStubClassId attribute
		/// </summary>
		public WixAGuid AProxyStubClassId { get { return _wixaProxyStubClassId.Value; } set { _wixaProxyStubClassId.Value = value; } }

		/// <summary>
		/// AProxyStubClassId32 attribute
		/// </summary>
		public WixAGuid AProxyStubClassId32 { get { return _wixaProxyStubClassId32.Value; } set { _wixaProxyStubClassId32.Value = value; } }

		/// <summary>
		/// AVersioned attribute
		/// </summary>
		public WixAYesNo AVersioned { get { return _wixaVersioned.Value; } set { _wixaVersioned.Value = value; } }

		#endregion
	}
}
