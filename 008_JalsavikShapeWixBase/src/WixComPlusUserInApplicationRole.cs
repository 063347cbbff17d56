/*
 * Models the ComPlusUserInApplicationRole element in the ComPlus extension namespace. User is
 * marked required and ApplicationRole optional, and each is exposed through a property that reads
 * and writes its WixAttribute's Value. AId forwards to the base class.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixComPlusUserInApplicationRole : WixElementWithIdBase<WixAString>
	{
		protected WixAttribute<WixAString> _wixaApplicationRole = new WixAttribute<WixAString>("ApplicationRole", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>("User", WixAttributeNecessity.Required);
		public WixComPlusUserInApplicationRole(WixElementBase wixParent)
			: base(wixParent, "ComPlusUserInApplicationRole")
		{
			_xmlNamespace = @"http://schemas.microsoft.com/wix/ComPlusExtension";
		}
		protected override string[] _ElementOrderList
		{
			// A fresh empty array on each read: this element names no child elements.
			get { return new string[] {}; }
		}
		public WixAString AApplicationRole
		{
			get { return _wixaApplicationRole.Value; }
			set { _wixaApplicationRole.Value = value; }
		}
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		public WixAString AUser
		{
			get { return _wixaUser.Value; }
			set { _wixaUser.Value = value; }
		}
	}
}
