/*
 * Models a PermissionEx element with an optional Id, a required Sddl string and one Condition
 * child held in a single field rather than a list. The properties forward to their wrappers'
 * Values, and no XML namespace is set, so the base class's value stands.
 */
#define __Generator__Jalsavik_Shape_

using System;

using Jalsavik;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase {
    public class WixPermissionEx : WixElementBase {

        /// <summary>
        /// A single reference, not a list, matching the one "Condition" entry in the order list.
        /// </summary>
        protected WixCondition _wixCondition;

        protected override String[] _ElementOrderList {
            get {
                return new String[1] { "Condition" };
            }
        }

        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSddl = new WixAttribute<WixAString>("Sddl", WixAttributeNecessity.Required);

        public WixPermissionEx(WixElementBase wixParent) : base(wixParent, "PermissionEx") {
        }


        /// <summary>
        /// Read-only here; the stored field is returned as it is.
        /// </summary>
        public WixCondition Condition {
            get {
                return _wixCondition; 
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

        public WixAString ASddl {
            get {
                return _wixaSddl.Value;
            }
            set {
                _wixaSddl.Value = value;
            }
        }
    }
}
