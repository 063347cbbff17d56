/*
 * Models a PerformanceCounter element with four optional string attributes (Help, Language, Name,
 * Type) and no child elements. Each property forwards to the Value of its attribute wrapper, and
 * the constructor places the element in the same Util extension namespace as PerformanceCategory,
 * whose list holds instances of this type.
 */
#define __Generator__Jalsavik_Shape_

using System;

using Jalsavik;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase {
    public class WixPerformanceCounter : WixElementBase {

        protected override String[] _ElementOrderList {
            get {
                // An empty array, so this element declares no child element kinds and carries only
                // attributes.
                return new String[] {  };
            }
        }

        protected WixAttribute<WixAString> _wixaHelp = new WixAttribute<WixAString>("Help", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaLanguage = new WixAttribute<WixAString>("Language", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaType = new WixAttribute<WixAString>("Type", WixAttributeNecessity.Optional);

        public WixPerformanceCounter(WixElementBase wixParent) : base(wixParent, "PerformanceCounter") {
            // Overrides the namespace after base construction, the same way PerformanceCategory
            // does.
            _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
        }


        public WixAString AHelp {
            get {
                return _wixaHelp.Value;
            }
            set {
                _wixaHelp.Value = value;
            }
        }

        public WixAString ALanguage {
            get {
                return _wixaLanguage.Value;
            }
            set {
                _wixaLanguage.Value = value;
            }
        }

        public WixAString AName {
            get {
                return _wixaName.Value;
            }
            set {
                _wixaName.Value = value;
            }
        }

        public WixAString AType {
            get {
                return _wixaType.Value;
            }
            set {
                _wixaType.Value = value;
            }
        }
    }
}
