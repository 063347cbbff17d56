/*
 * Models a ProtectRange leaf element with no children, carrying two required integer attributes,
 * Offset and Length.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixProtectRange : WixElementBase
	{
		protected override string[] _ElementOrderList
		{
			get { return new string[] {  }; }
		}

		/// <summary>
		/// Both attributes are WixAInt and Required; nothing in this class relates Offset to Length
		/// or checks either for a negative value.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaLength = new WixAttribute<WixAInt>("Length", WixAttributeNecessity.Required);
		protected WixAttribute<WixAInt> _wixaOffset = new WixAttribute<WixAInt>("Offset", WixAttributeNecessity.Required);

		public WixProtectRange(WixElementBase wixParent) : base(wixParent, "ProtectRange")
		{
		}

		public WixAInt ALength
		{
			get { return _wixaLength.Value; }
			set { _wixaLength.Value = value; }
		}

		public WixAInt AOffset
		{
			get { return _wixaOffset.Value; }
			set { _wixaOffset.Value = value; }
		}
	}
}
