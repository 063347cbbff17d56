using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIgnoreRange
	/// <summary>
	/// Defines a contiguous range of bytes of the file. The bytes inside of the
    /// range are excluded from the comparison.
	/// </summary>
	public class WixIgnoreRange : WixElementBase
	{
		#region Attributes
        /// <summary>
        /// Offset and Length are both required integers; together they mark the excluded bytes from
        /// Offset up to Offset plus Length, for example Offset 16 and Length 8 cover bytes 16 to
        /// 23.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaLength = new WixAttribute<WixAInt>("Length",WixAttributeNecessity.Required);
        protected WixAttribute<WixAInt> _wixaOffset = new WixAttribute<WixAInt>("Offset",WixAttributeNecessity.Required);
        #endregion
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// No child elements and no namespace of its own; the element only carries its two
		/// byte-range attributes.
		/// </summary>
		public WixIgnoreRange(WixElementBase wixParent) : base(wixParent, "IgnoreRange")
        {
        }

		#region Attributes
        /// <summary>
        /// Required length of the byte-range.
        ///
        /// Attribute type: xs:int
        /// </summary>
        public WixAInt ALength
        {	get { return _wixaLength.Value; }
			set { _wixaLength.Value = value; }
		}

        /// <summary>
        /// Required starting offset of the byte-range.
        ///
        /// Attribute type: xs:int
        /// </summary>
        public WixAInt AOffset
        {	get { return _wixaOffset.Value; }
			set { _wixaOffset.Value = value; }
		}
        #endregion
	}
	#endregion

}
