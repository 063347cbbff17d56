/*
 * Models the ListView element. Like ListBox, it holds ListItem children in a WixElementsList, has
 * one required Property attribute, and passes its own tag name to the base.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix ListView element
	/// </summary>
	public class WixListView : WixElementBase
	{
		#region Protected stuff
		/// <summary>
		/// The same element type as in ListBox, so one WixListItem class serves both containers.
		/// </summary>
		protected WixElementsList<WixListItem> _wixListItem;
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[]
					{
						"ListItem"
					};
			}
		}

		/// <summary>
		/// Required, and the only attribute ListView declares.
		/// </summary>
		protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Required);
		#endregion

		public WixListView(WixElementBase wixParent)
			: base(wixParent, "ListView")
		{ }

		#region Public members

		/// <summary>
		/// ListItem list
		/// </summary>
		public WixElementsList<WixListItem> ListItem { get { return _wixListItem; } }

		/// <summary>
		/// AProperty attribute
		/// </summary>
		public WixAString AProperty { get { return _wixaProperty.Value; } set { _wixaProperty.Value = value; } }

		#endregion
	}
}
