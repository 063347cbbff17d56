/*
 * Models a FeatureGroupRef element: a WixAString id plus two Optional WixAYesNo attributes,
 * IgnoreParent and Primary. It has no child lists, so its _ElementOrderList is empty.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixFeatureGroupRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// IgnoreParent and Primary each get their own WixAttribute object, so setting one leaves
        /// the other unchanged.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaIgnoreParent = new WixAttribute<WixAYesNo>("IgnoreParent", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPrimary = new WixAttribute<WixAYesNo>("Primary", WixAttributeNecessity.Optional);

        public WixFeatureGroupRef(WixElementBase wixParent)
            : base(wixParent, "FeatureGroupRef")
        {
        }

        #region Attributes.

        #region Generic to Id elements.

        /// <summary>
        /// Forwards to base.AId, so the id lives in the base rather than in a field here.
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

        #region Specific to FeatureGroupRef.

        public WixAYesNo AIgnoreParent
        {
            get
            {
                return _wixaIgnoreParent.Value;
            }
            set
            {
                _wixaIgnoreParent.Value = value;
            }
        }

        public WixAYesNo APrimary
        {
            get
            {
                return _wixaPrimary.Value;
            }
            set
            {
                _wixaPrimary.Value = value;
            }
        }

        #endregion

        #endregion

        #region Strings, numbers, keys.

        /// <summary>
        /// Returns an empty array on each read, which matches this class declaring no child lists.
        /// </summary>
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
