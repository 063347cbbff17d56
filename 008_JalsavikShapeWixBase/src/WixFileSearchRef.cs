/*
 * Models a FileSearchRef element that carries only a WixAString id, held by WixElementWithIdBase,
 * and no child elements, so its _ElementOrderList is empty.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixFileSearchRef : WixElementWithIdBase<WixAString>
    {
        public WixFileSearchRef(WixElementBase wixParent)
            : base(wixParent, "FileSearchRef")
        {
        }

        #region Attributes.

        #region Generic to Id elements.

        /// <summary>
        /// Both accessors forward to base.AId, and new changes only compile-time binding.
        /// </summary>
        new public WixAString AId
        {
            get
            {
                return base.AId;
            }
            set
            {
                base.AId = value;
            }
        }

        #endregion

        #endregion

        #region Strings, numbers, keys.

        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }
        #endregion
    }
}
