using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIgnoreModularization
	/// <summary>
	/// Ignores a modularization conflict for the particular symbol.
	/// </summary>
	public class WixIgnoreModularization : WixElementBase
	{
		#region Attributes
        /// <summary>
        /// The symbol name is the required key; Type is optional and typed as an enumeration.
        /// </summary>
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name",WixAttributeNecessity.Required);
        protected WixAttribute<WixAEnum<WixAET_IgnoreModularization_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_IgnoreModularization_Type>>("Type",WixAttributeNecessity.Optional);
        #endregion
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// Derives from WixElementBase, so it has no Id; Name serves as the primary key instead.
		/// </summary>
		public WixIgnoreModularization(WixElementBase wixParent) : base(wixParent, "IgnoreModularization")
        {
        }

		#region Attributes
        /// <summary>
        /// Required primary key.  Name of the symbol to ignore.
        ///
        /// Attribute type: xs:string, 72 character maximum
        /// </summary>
        public WixAString AName
        {	get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

        /// <summary>
        /// Determines the type of Name.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAEnum<WixAET_IgnoreModularization_Type> AType
        {	get { return _wixaType.Value; }
			set { _wixaType.Value = value; }
		}
        #endregion
	}
	#endregion

}
