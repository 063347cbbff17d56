/*
 * Models a PerformanceCategory XML element as an object with nine optional attributes and a list
 * of PerformanceCounter children. Each attribute is held in a WixAttribute field keyed by its XML
 * name, and a matching A-prefixed property reads and writes that field's Value, so the field and
 * the property always show the same value. The constructor passes the parent element and the
 * element name to the base class, then sets the element's XML namespace to the Util extension URI.
 * The order-list override names the one child element kind this element may hold.
 */
#define __Generator__Jalsavik_Shape_

using System;

using Jalsavik;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase {
    public class WixPerformanceCategory : WixElementBase {

        /// <summary>
        /// Holds the PerformanceCounter children; the shown code only reads it, through the
        /// PerformanceCounter property.
        /// </summary>
        protected WixElementsList<WixPerformanceCounter> _wixPerformanceCounter;

        /// <summary>
        /// Lists child element names in order. A new one-item array is built on every get, so a
        /// caller that changes the returned array does not affect later reads.
        /// </summary>
        protected override String[] _ElementOrderList {
            get {
                return new String[1] { "PerformanceCounter" };
            }
        }

        /// <summary>
        /// Every attribute here is Optional. The string passed is the XML attribute name, so
        /// changing it changes the emitted name, not the C# property.
        /// </summary>
        protected WixAttribute<WixAString> _wixaClose = new WixAttribute<WixAString>("Close", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaCollect = new WixAttribute<WixAString>("Collect", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDefaultLanguage = new WixAttribute<WixAString>("DefaultLanguage", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaHelp = new WixAttribute<WixAString>("Help", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaLibrary = new WixAttribute<WixAString>("Library", WixAttributeNecessity.Optional);
        /// <summary>
        /// The only yes/no typed attribute of this element; the others take WixAString values.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaMultiInstance = new WixAttribute<WixAYesNo>("MultiInstance", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaOpen = new WixAttribute<WixAString>("Open", WixAttributeNecessity.Optional);

        public WixPerformanceCategory(WixElementBase wixParent) : base(wixParent, "PerformanceCategory") {
            // Set after the base constructor has returned, so any code in the base constructor
            // sees the value this field had before this line.
            _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
        }


        /// <summary>
        /// Returns the stored list reference itself, so changes made through it act on this
        /// element's own list.
        /// </summary>
        public WixElementsList<WixPerformanceCounter> PerformanceCounter {
            get {
                return _wixPerformanceCounter; 
            }
        }


        /// <summary>
        /// Each A-prefixed property forwards straight to the Value of its attribute field and does
        /// no checking of its own.
        /// </summary>
        public WixAString AClose {
            get {
                return _wixaClose.Value;
            }
            set {
                _wixaClose.Value = value;
            }
        }

        public WixAString ACollect {
            get {
                return _wixaCollect.Value;
            }
            set {
                _wixaCollect.Value = value;
            }
        }

        public WixAString ADefaultLanguage {
            get {
                return _wixaDefaultLanguage.Value;
            }
            set {
                _wixaDefaultLanguage.Value = value;
            }
        }

        public WixAString AHelp {
            get {
                return _wixaHelp.Value;
            }
            set {
                _wixaHelp.Value = value;
            }
        }

        public WixAString AId {
            get {
                return _wixaId.Value;
            }
            set {
                _wixaId.Value = value;
            }
        }

        public WixAString ALibrary {
            get {
                return _wixaLibrary.Value;
            }
            set {
                _wixaLibrary.Value = value;
            }
        }

        public WixAYesNo AMultiInstance {
            get {
                return _wixaMultiInstance.Value;
            }
            set {
                _wixaMultiInstance.Value = value;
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

        public WixAString AOpen {
            get {
                return _wixaOpen.Value;
            }
            set {
                _wixaOpen.Value = value;
            }
        }
    }
}
