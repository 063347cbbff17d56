using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIcon
	/// <summary>
	/// Icon used for shortcuts, progIds or the product itself.
	/// </summary>
	public class WixIcon : WixElementWithIdBase<WixAString>
	{
		#region Attributes
        /// <summary>
        /// SourceFile and src both hold the icon path, and both are optional, so neither one is
        /// enforced on its own.
        /// </summary>
        protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>("SourceFile",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src",WixAttributeNecessity.Optional);
        #endregion
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// No namespace is set, so Icon keeps whatever default namespace the base gives it.
		/// </summary>
		public WixIcon(WixElementBase wixParent) : base(wixParent, "Icon")
        {
        }

		#region Attributes
        /// <summary>
        /// Required identifier.
        /// Identifier for this element.
        ///
        /// Attribute type: xs:string, 72 character maximum
        /// </summary>
        public new WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// Path to the icon file.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString ASourceFile
        {	get { return _wixaSourceFile.Value; }
			set { _wixaSourceFile.Value = value; }
		}

        /// <summary>
        /// Path to the icon file (older attribute name).
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString Asrc
        {	get { return _wixasrc.Value; }
			set { _wixasrc.Value = value; }
		}
        #endregion
	}
	#endregion

}
