/*
 * Models the ComPlusUserInPartitionRole element in the ComPlus extension namespace. User is marked
 * required and PartitionRole optional, and each is exposed through a pass-through property over
 * its WixAttribute's Value. AId forwards to the base class.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixComPlusUserInPartitionRole : WixElementWithIdBase<WixAString>
	{
		protected WixAttribute<WixAString> _wixaPartitionRole = new WixAttribute<WixAString>("PartitionRole", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>("User", WixAttributeNecessity.Required);
		public WixComPlusUserInPartitionRole(WixElementBase wixParent)
			: base(wixParent, "ComPlusUserInPartitionRole")
		{
			_xmlNamespace = @"http://schemas.microsoft.com/wix/ComPlusExtension";
		}
		protected override string[] _ElementOrderList
		{
			// A fresh empty array on each read: this element names no child elements.
			get { return new string[] {}; }
		}
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		public WixAString APartitionRole
		{
			get { return _wixaPartitionRole.Value; }
			set { _wixaPartitionRole.Value = value; }
		}
		public WixAString AUser
		{
			get { return _wixaUser.Value; }
			set { _wixaUser.Value = value; }
		}
	}
}
