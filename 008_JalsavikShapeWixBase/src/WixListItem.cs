/*
 * Models the ListItem element used as a child of both ListBox and ListView. It has no children and
 * three attributes: a required Value and optional Text and Icon, each reached through an
 * A-prefixed property that forwards to the holder's Value.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix ListItem element
	/// </summary>
	public class WixListItem : WixElementBase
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
		/// Optional. Icon and Text can both be omitted while Value is still required.
		/// </summary>
		protected WixAttribute<WixAString> _wixaIcon = new WixAttribute<WixAString>("Icon", WixAttributeNecessity.Optional);
		/// <summary>
		/// Optional text attribute, independent of Value.
		/// </summary>
		protected WixAttribute<WixAString> _wixaText = new WixAttribute<WixAString>("Text", WixAttributeNecessity.Optional);
		/// <summary>
		/// The only Required attribute of ListItem.
		/// </summary>
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);
		#endregion

		public WixListItem(WixElementBase wixParent)
			: base(wixParent, "ListItem")
		{ }

		#region Public members

		/// <summary>
		/// AIcon attribute
		/// </summary>
		public WixAString AIcon { get { return _wixaIcon.Value; } set { _wixaIcon.Value = value; } }

		/// <summary>
		/// AText attribute
		/// </summary>
		public WixAString AText { get { return _wixaText.Value; } set { _wixaText.Value = value; } }

		/// <summary>
		/// AValue attribute
		/// </summary>
		public WixAString AValue { get { return _wixaValue.Value; } set { _wixaValue.Value = value; } }

		#endregion
	}
}
