/*
 * Models a PlugCollectionInto element in the VS extension namespace, with six attributes and no
 * children. TargetCollection is the only Required attribute; SuppressExternalNamespaces is a
 * yes/no flag and the rest are strings. Each A-prefixed property reads and writes the Value of its
 * attribute field. The namespace is set in the constructor after the base constructor has run.
 */
#define __Generator__Jalsavik_Shape_

using System;

using Jalsavik;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase {
    public class WixPlugCollectionInto : WixElementBase {

        protected override String[] _ElementOrderList {
            get {
                // Empty, so no child element kinds are declared.
                return new String[] {  };
            }
        }

        protected WixAttribute<WixAString> _wixaAttributes = new WixAttribute<WixAString>("Attributes", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSuppressExternalNamespaces = new WixAttribute<WixAYesNo>("SuppressExternalNamespaces", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaTableOfContents = new WixAttribute<WixAString>("TableOfContents", WixAttributeNecessity.Optional);
        /// <summary>
        /// The one Required attribute. Its necessity is stored with the wrapper, and the property
        /// below sets it without any check.
        /// </summary>
        protected WixAttribute<WixAString> _wixaTargetCollection = new WixAttribute<WixAString>("TargetCollection", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaTargetFeature = new WixAttribute<WixAString>("TargetFeature", WixAttributeNecessity.Optional);
        /// <summary>
        /// An optional string kept apart from TableOfContents; the two fields hold their values
        /// independently.
        /// </summary>
        protected WixAttribute<WixAString> _wixaTargetTableOfContents = new WixAttribute<WixAString>("TargetTableOfContents", WixAttributeNecessity.Optional);

        public WixPlugCollectionInto(WixElementBase wixParent) : base(wixParent, "PlugCollectionInto") {
            _xmlNamespace = "http://schemas.microsoft.com/wix/VSExtension";
        }


        public WixAString AAttributes {
            get {
                return _wixaAttributes.Value;
            }
            set {
                _wixaAttributes.Value = value;
            }
        }

        public WixAYesNo ASuppressExternalNamespaces {
            get {
                return _wixaSuppressExternalNamespaces.Value;
            }
            set {
                _wixaSuppressExternalNamespaces.Value = value;
            }
        }

        public WixAString ATableOfContents {
            get {
                return _wixaTableOfContents.Value;
            }
            set {
                _wixaTableOfContents.Value = value;
            }
        }

        public WixAString ATargetCollection {
            get {
                return _wixaTargetCollection.Value;
            }
            set {
                _wixaTargetCollection.Value = value;
            }
        }

        public WixAString ATargetFeature {
            get {
                return _wixaTargetFeature.Value;
            }
            set {
                _wixaTargetFeature.Value = value;
            }
        }

        /// <summary>
        /// The last pass-through property; like the others, it does no validation of its own.
        /// </summary>
        public WixAString ATargetTableOfContents {
            get {
                return _wixaTargetTableOfContents.Value;
            }
            set {
                _wixaTargetTableOfContents.Value = value;
            }
        }
    }
}
