/*
 * Models a Binary element with a string id, no child kinds, and three optional attributes whose
 * properties forward to each WixAttribute's Value.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixBinary : WixElementWithIdBase<WixAString>
	{
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}
		protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>("SourceFile", WixAttributeNecessity.Optional);
		/// <summary>
		/// This attribute is separate from SourceFile and is stored under the name src. The class
		/// never sets either one from the other, so each keeps its own value.
		/// </summary>
		protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSuppressModularization = new WixAttribute<WixAYesNo>("SuppressModularization", WixAttributeNecessity.Optional);
		
		public WixBinary(WixElementBase wixParent) : base(wixParent, "Binary") { }
		
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAString ASourceFile
		{
			get { return _wixaSourceFile.Value; }
			set { _wixaSourceFile.Value = value; }
		}
		
		public WixAString Asrc
		{
			get { return _wixasrc.Value; }
			set { _wixasrc.Value = value; }
		}
		
		public WixAYesNo ASuppressModularization
		{
			get { return _wixaSuppressModularization.Value; }
			set { _wixaSuppressModularization.Value = value; }
		}
	}
}
