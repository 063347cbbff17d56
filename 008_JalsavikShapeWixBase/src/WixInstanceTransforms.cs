/*
 * Models the InstanceTransforms element, which holds Instance children in an id-keyed list and has
 * one required Property attribute. The order list names only Instance, matching the tag that
 * WixInstance passes to its base.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix InstanceTransforms element
	/// </summary>
	public class WixInstanceTransforms : WixElementBase
	{
		#region Protected stuff
		/// <summary>
		/// The second type argument, WixAString, is the same Id type that WixInstance declares
		/// through WixElementWithIdBase&lt;WixAString&gt;.
		/// </summary>
		protected WixElementWithIdsList<WixInstance, WixAString> _wixInstance;
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[]
					{
						"Instance"
					};
			}
		}

		/// <summary>
		/// Required attribute. AProperty gets and sets this holder's Value.
		/// </summary>
		protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Required);
		#endregion

		public WixInstanceTransforms(WixElementBase wixParent)
			: base(wixParent, "InstanceTransforms")
		{ }

		#region Public members

		/// <summary>
		/// Instance containers list
		/// </summary>
		public WixElementWithIdsList<WixInstance, WixAString> Instance { get { return _wixInstance; } }

		/// <summary>
		/// AProperty attribute
		/// </summary>
		public WixAString AProperty { get { return _wixaProperty.Value; } set { _wixaProperty.Value = value; } }

		#endregion
	}
}
