/*
 * Models a FeatureGroup element with a WixAString id taken from WixElementWithIdBase and seven
 * child lists. It declares no attribute fields of its own. Its child set is WixFeature's without
 * Condition. _ElementOrderList gives the seven names in the order of the fields.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixFeatureGroup : WixElementWithIdBase<WixAString>
    {
        protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
        protected WixElementWithIdsList<WixComponentGroupRef, WixAString> _wixComponentGroupRef;
        protected WixElementWithIdsList<WixComponentRef, WixAString> _wixComponentRef;
        /// <summary>
        /// Nested WixFeature children are allowed, so a group can define features directly as well
        /// as reference them through FeatureRef.
        /// </summary>
        protected WixElementWithIdsList<WixFeature, WixAString> _wixFeature;
        protected WixElementWithIdsList<WixFeatureGroupRef, WixAString> _wixFeatureGroupRef;
        protected WixElementWithIdsList<WixFeatureRef, WixAString> _wixFeatureRef;
        protected WixElementWithIdsList<WixMergeRef, WixAString> _wixMergeRef;

        /// <summary>
        /// Passes "FeatureGroup" as the element name. Because this class declares no attribute
        /// fields, its only attribute property is the forwarded AId.
        /// </summary>
        public WixFeatureGroup(WixElementBase wixParent)
            : base(wixParent, "FeatureGroup")
        {
        }

        #region Child elements.

        /// <summary>
        /// Like the other child properties, this one is read-only and returns the list field as is.
        /// </summary>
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
        /// Both accessors delegate to base.AId. The new modifier only changes which declaration the
        /// compiler binds to for a WixFeatureGroup-typed reference.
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

        /// <summary>
        /// Returns a fresh array on each read. The seven names match the seven list fields in
        /// declaration order, with no Condition entry as in WixFeature.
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
                    "FeatureGroupRef",
                    "FeatureRef",
                    "MergeRef",
                };
            }
        }
        #endregion
    }
}
