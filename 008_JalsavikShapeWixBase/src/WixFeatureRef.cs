/*
 * Models a FeatureRef element: a WixAString id, an Optional IgnoreParent flag and eight child
 * lists. Unlike WixFeatureGroupRef it can hold children, including full WixFeatureGroup
 * definitions. Unlike WixFeature it has no Condition list. _ElementOrderList names the same eight
 * kinds but puts FeatureRef ahead of FeatureGroup and FeatureGroupRef, which differs from the
 * field order.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixFeatureRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// IgnoreParent is the only attribute declared here besides the inherited id. It is
        /// Optional and typed WixAYesNo.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaIgnoreParent = new WixAttribute<WixAYesNo>("IgnoreParent", WixAttributeNecessity.Optional);

        protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
        protected WixElementWithIdsList<WixComponentGroupRef, WixAString> _wixComponentGroupRef;
        protected WixElementWithIdsList<WixComponentRef, WixAString> _wixComponentRef;
        protected WixElementWithIdsList<WixFeature, WixAString> _wixFeature;
        /// <summary>
        /// Unlike WixFeature and WixFeatureGroup, this class accepts WixFeatureGroup children, not
        /// only references to groups.
        /// </summary>
        protected WixElementWithIdsList<WixFeatureGroup, WixAString> _wixFeatureGroup;
        protected WixElementWithIdsList<WixFeatureGroupRef, WixAString> _wixFeatureGroupRef;
        protected WixElementWithIdsList<WixFeatureRef, WixAString> _wixFeatureRef;
        protected WixElementWithIdsList<WixMergeRef, WixAString> _wixMergeRef;

        /// <summary>
        /// The base receives "FeatureRef" as the element name. The IgnoreParent field is already
        /// initialized before that call runs.
        /// </summary>
        public WixFeatureRef(WixElementBase wixParent)
            : base(wixParent, "FeatureRef")
        {
        }

        #region Child elements.

        public WixElementWithIdsList<WixComponent, WixAString> Component
        {
            get
            {
                return _wixComponent;
            }
        }

        public WixElementWithIdsList<WixComponentGroupRef, WixAString> ComponentGroupRef
        {
            get
            {
                return _wixComponentGroupRef;
            }
        }

        public WixElementWithIdsList<WixComponentRef, WixAString> ComponentRef
        {
            get
            {
                return _wixComponentRef;
            }
        }

        public WixElementWithIdsList<WixFeature, WixAString> Feature
        {
            get
            {
                return _wixFeature;
            }
        }

        /// <summary>
        /// Read-only access to the FeatureGroup list. As with the other child properties, there is
        /// no setter.
        /// </summary>
        public WixElementWithIdsList<WixFeatureGroup, WixAString> FeatureGroup
        {
            get
            {
                return _wixFeatureGroup;
            }
        }

        public WixElementWithIdsList<WixFeatureGroupRef, WixAString> FeatureGroupRef
        {
            get
            {
                return _wixFeatureGroupRef;
            }
        }

        public WixElementWithIdsList<WixFeatureRef, WixAString> FeatureRef
        {
            get
            {
                return _wixFeatureRef;
            }
        }

        public WixElementWithIdsList<WixMergeRef, WixAString> MergeRef
        {
            get
            {
                return _wixMergeRef;
            }
        }

        #endregion

        #region Attributes.

        #region Generic to Id elements.

        /// <summary>
        /// Both accessors delegate to base.AId, so there is a single stored id.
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

        #region Specific to FeatureRef.

        /// <summary>
        /// Reads and writes the IgnoreParent attribute's Value directly, with no checks in this
        /// class.
        /// </summary>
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

        #endregion

        #endregion

        #region Strings, numbers, keys.

        /// <summary>
        /// Returns a new array on each read. The sequence here is Feature, FeatureRef,
        /// FeatureGroup, FeatureGroupRef, which differs from the field order. Edits to this
        /// sequence belong in the array, because reordering the fields does not change it.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[]
                {
                    "Component",
                    "ComponentGroupRef",
                    "ComponentRef",
                    "Feature",
                    "FeatureRef",
                    "FeatureGroup",
                    "FeatureGroupRef",
                    "MergeRef",
                };
            }
        }
        #endregion
    }
}
