/*
 * Models a PlayTask element with a required Name and an optional Arguments string, and no child
 * elements. The constructor sets the Gaming extension namespace after base construction, and both
 * properties forward to the Values of their attribute wrappers.
 */
#define __Generator__Jalsavik_Shape_

using System;

using Jalsavik;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase {
    public class WixPlayTask : WixElementBase {

        protected override String[] _ElementOrderList {
            get {
                return new String[] {  };
            }
        }

        protected WixAttribute<WixAString> _wixaArguments = new WixAttribute<WixAString>("Arguments", WixAttributeNecessity.Optional);
        /// <summary>
        /// Name is Required and Arguments is Optional; each flag is stored with its wrapper.
        /// </summary>
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);

        public WixPlayTask(WixElementBase wixParent) : base(wixParent, "PlayTask") {
            _xmlNamespace = "http://schemas.microsoft.com/wix/GamingExtension";
        }


        public WixAString AArguments {
            get {
                return _wixaArguments.Value;
            }
            set {
                _wixaArguments.Value = value;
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
    }
}
