/*
 * Models a WiX Feature element as an object. Each XML attribute is a WixAttribute field, created
 * with its XML name and a necessity flag. Each allowed kind of child element has its own typed
 * list field. The properties prefixed with A read and write an attribute's Value, and the
 * unprefixed properties hand out the child lists. The constructor registers the element with its
 * parent under the name "Feature". _ElementOrderList overrides the base member with the child
 * element names in a fixed sequence.
 */
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// Derives from WixElementWithIdBase&lt;WixAString&gt;, so the base holds the identifier as a
    /// WixAString. This class adds the Feature-specific attributes and child lists on top of it.
    /// </summary>
    public class WixFeature : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// The string passed to each constructor is the attribute's name, not the field name, so a
        /// renamed field keeps its XML name. Each instance builds its own attribute objects here.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Feature_Absent>> _wixaAbsent = new WixAttribute<WixAEnum<WixAET_Feature_Absent>>("Absent", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_Feature_AllowAdvertise>> _wixaAllowAdvertise = new WixAttribute<WixAEnum<WixAET_Feature_AllowAdvertise>>("AllowAdvertise", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaConfigurableDirectory = new WixAttribute<WixAString>("ConfigurableDirectory", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDisplay = new WixAttribute<WixAString>("Display", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_Feature_InstallDefault>> _wixaInstallDefault = new WixAttribute<WixAEnum<WixAET_Feature_InstallDefault>>("InstallDefault", WixAttributeNecessity.Optional);
        /// <summary>
        /// Level is the only attribute in this class marked Required; all eight others are
        /// Optional. It holds a WixAInt, so it takes an integer value rather than text.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaLevel = new WixAttribute<WixAInt>("Level", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaTitle = new WixAttribute<WixAString>("Title", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_Feature_TypicalDefault>> _wixaTypicalDefault = new WixAttribute<WixAEnum<WixAET_Feature_TypicalDefault>>("TypicalDefault", WixAttributeNecessity.Optional);

        /// <summary>
        /// None of the child list fields has an initializer in this class. The properties below
        /// return each field as it stands, without wrapping or copying it.
        /// </summary>
        protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
        protected WixElementWithIdsList<WixComponentGroupRef, WixAString> _wixComponentGroupRef;
        protected WixElementWithIdsList<WixComponentRef, WixAString> _wixComponentRef;
        /// <summary>
        /// Condition uses WixElementsList with no id type argument, unlike the other seven child
        /// lists, which are keyed by WixAString.
        /// </summary>
        protected WixElementsList<WixCondition> _wixCondition;
        /// <summary>
        /// A Feature can hold nested WixFeature children, so features can form a tree through this
        /// list.
        /// </summary>
        protected WixElementWithIdsList<WixFeature, WixAString> _wixFeature;
        protected WixElementWithIdsList<WixFeatureGroupRef, WixAString> _wixFeatureGroupRef;
        protected WixElementWithIdsList<WixFeatureRef, WixAString> _wixFeatureRef;
        protected WixElementWithIdsList<WixMergeRef, WixAString> _wixMergeRef;

        /// <summary>
        /// Instance field initializers run before this base call, so all nine attribute objects
        /// exist by the time the base constructor executes. "Feature" is the element name handed to
        /// the base.
        /// </summary>
        public WixFeature(WixElementBase wixParent)
            : base(wixParent, "Feature")
        {
        }

        #region Child elements.

        /// <summary>
        /// The child list properties have no setter. Callers add or remove children through the
        /// returned list, but cannot swap in a different list object.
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

        public WixElementsList<WixCondition> Condition
        {
            get
            {
                return _wixCondition;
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

        #region Specific to Feature.

        /// <summary>
        /// Each A property forwards to its attribute's Value. Reads and writes therefore go to the
        /// same WixAttribute object that was created with the XML name.
        /// </summary>
        public WixAEnum<WixAET_Feature_Absent> AAbsent
        {
            get
            {
                return _wixaAbsent.Value;
            }
            set
            {
                _wixaAbsent.Value = value;
            }
        }

        public WixAEnum<WixAET_Feature_AllowAdvertise> AAllowAdvertise
        {
            get
            {
                return _wixaAllowAdvertise.Value;
            }
            set
            {
                _wixaAllowAdvertise.Value = value;
            }
        }

        public WixAString AConfigurableDirectory
        {
            get
            {
                return _wixaConfigurableDirectory.Value;
            }
            set
            {
                _wixaConfigurableDirectory.Value = value;
            }
        }

        public WixAString ADescription
        {
            get
            {
                return _wixaDescription.Value;
            }
            set
            {
                _wixaDescription.Value = value;
            }
        }

        public WixAString ADisplay
        {
            get
            {
                return _wixaDisplay.Value;
            }
            set
            {
                _wixaDisplay.Value = value;
            }
        }

        /// <summary>
        /// The new modifier hides the inherited AId, and both accessors forward to base.AId. Code
        /// holding a WixFeature reference and code holding a base reference therefore reach the
        /// same stored id.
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

        public WixAEnum<WixAET_Feature_InstallDefault> AInstallDefault
        {
            get
            {
                return _wixaInstallDefault.Value;
            }
            set
            {
                _wixaInstallDefault.Value = value;
            }
        }

        /// <summary>
        /// ALevel reads and writes the Required Level attribute, and its value type is WixAInt.
        /// </summary>
        public WixAInt ALevel
        {
            get
            {
                return _wixaLevel.Value;
            }
            set
            {
                _wixaLevel.Value = value;
            }
        }

        public WixAString ATitle
        {
            get
            {
                return _wixaTitle.Value;
            }
            set
            {
                _wixaTitle.Value = value;
            }
        }

        public WixAEnum<WixAET_Feature_TypicalDefault> ATypicalDefault
        {
            get
            {
                return _wixaTypicalDefault.Value;
            }
            set
            {
                _wixaTypicalDefault.Value = value;
            }
        }

        #endregion

        #endregion

        #region Strings, numbers, keys.

        /// <summary>
        /// Builds a new array on every read, so changing a returned array never alters later
        /// results. The eight names cover the eight child list properties, one each, in the same
        /// sequence as the fields.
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
                    "Condition",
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
