/*
 * Models a RadioButton leaf element with ten attributes. Value and the four layout numbers Height,
 * Width, X and Y are Required; the other five are Optional. The layout values use
 * WixALocalizableInt, the same type WixProduct uses for Language, while the text fields are
 * WixAString.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Instances sit in WixRadioButtonGroup's RadioButton list, whose order list names
	/// "RadioButton", the element name this constructor passes.
	/// </summary>
	public class WixRadioButton : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
			// An empty array: this element lists no child element names.
			get { return new string[] {  }; }
		}

		protected WixAttribute<WixAString> _wixaBitmap = new WixAttribute<WixAString>("Bitmap", WixAttributeNecessity.Optional);
		/// <summary>
		/// Height, Width, X and Y are all Required WixALocalizableInt values; nothing here checks
		/// them against each other or against any range.
		/// </summary>
		protected WixAttribute<WixALocalizableInt> _wixaHeight = new WixAttribute<WixALocalizableInt>("Height", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaHelp = new WixAttribute<WixAString>("Help", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaIcon = new WixAttribute<WixAString>("Icon", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaText = new WixAttribute<WixAString>("Text", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaToolTip = new WixAttribute<WixAString>("ToolTip", WixAttributeNecessity.Optional);
		/// <summary>
		/// Value is the only Required attribute typed as a string.
		/// </summary>
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);
		protected WixAttribute<WixALocalizableInt> _wixaWidth = new WixAttribute<WixALocalizableInt>("Width", WixAttributeNecessity.Required);
		protected WixAttribute<WixALocalizableInt> _wixaX = new WixAttribute<WixALocalizableInt>("X", WixAttributeNecessity.Required);
		protected WixAttribute<WixALocalizableInt> _wixaY = new WixAttribute<WixALocalizableInt>("Y", WixAttributeNecessity.Required);

		/// <summary>
		/// Passes "RadioButton" to the base. The body is empty, and the ten attribute fields are
		/// already initialized before the base constructor runs.
		/// </summary>
		public WixRadioButton(WixElementBase wixParent) : base(wixParent, "RadioButton")
		{
		}

		public WixAString ABitmap
		{
			get { return _wixaBitmap.Value; }
			set { _wixaBitmap.Value = value; }
		}

		public WixALocalizableInt AHeight
		{
			get { return _wixaHeight.Value; }
			set { _wixaHeight.Value = value; }
		}

		public WixAString AHelp
		{
			get { return _wixaHelp.Value; }
			set { _wixaHelp.Value = value; }
		}

		public WixAString AIcon
		{
			get { return _wixaIcon.Value; }
			set { _wixaIcon.Value = value; }
		}

		public WixAString AText
		{
			get { return _wixaText.Value; }
			set { _wixaText.Value = value; }
		}

		public WixAString AToolTip
		{
			get { return _wixaToolTip.Value; }
			set { _wixaToolTip.Value = value; }
		}

		public WixAString AValue
		{
			get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}

		public WixALocalizableInt AWidth
		{
			get { return _wixaWidth.Value; }
			set { _wixaWidth.Value = value; }
		}

		public WixALocalizableInt AX
		{
			get { return _wixaX.Value; }
			set { _wixaX.Value = value; }
		}

		public WixALocalizableInt AY
		{
			get { return _wixaY.Value; }
			set { _wixaY.Value = value; }
		}
	}
}
