/*
 * Models the Instance element with a string-typed Id taken from WixElementWithIdBase<WixAString>,
 * a required ProductCode attribute and an optional ProductName attribute. It has no child
 * elements, so its order list is empty. AId re-declares the base property with new and only
 * forwards to base.AId, so reads and writes reach the same stored value.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix Instance element
	/// </summary>
	public class WixInstance : WixElementWithIdBase<WixAString>
	{
		#region Protected stuff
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
		/// The attribute name and the Required flag are fixed when the object is built. The
		/// AProductCode property reads and writes only the Value of this holder.
		/// </summary>
		protected WixAttribute<WixAString> _wixaProductCode = new WixAttribute<WixAString>("ProductCode", WixAttributeNecessity.Required);
		/// <summary>
		/// Marked Optional, unlike ProductCode. AProductName forwards to this holder's Value.
		/// </summary>
		protected WixAttribute<WixAString> _wixaProductName = new WixAttribute<WixAString>("ProductName", WixAttributeNecessity.Optional);
		#endregion

		/// <summary>
		/// The tag name Instance matches the single entry in WixInstanceTransforms' order list.
		/// </summary>
		public WixInstance(WixElementBase wixParent)
			: base(wixParent, "Instance")
		{ }

		#region Public members

		/// <summary>
		/// AId attribute
		/// </summary>
		public new WixAString AId { get { return base.AId; } set { base.AId = value; } }

		/// <summary>
		/// AProductCode attribute
		/// </summary>
		public WixAString AProductCode { get { return _wixaProductCode.Value; } set { _wixaProductCode.Value = value; } }

		/// <summary>
		/// AProductName attribute
		/// </summary>
		public WixAString AProductName { get { return _wixaProductName.Value; } set { _wixaProductName.Value = value; } }

		#endregion
	}
}
