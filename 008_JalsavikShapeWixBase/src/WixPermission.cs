/*
 * Models a Permission element as a flat set of twenty-seven attributes with no children.
 * Twenty-five are yes/no flags and two, Domain and User, are strings. User is the only one marked
 * Required; all others are Optional. Each attribute lives in a WixAttribute field keyed by its XML
 * name, and a matching A-prefixed property reads and writes that field's Value. The constructor
 * passes only the parent and the element name to the base and assigns no XML namespace, unlike the
 * extension elements next to it.
 */
#define __Generator__Jalsavik_Shape_

using System;

using Jalsavik;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase {
    public class WixPermission : WixElementBase {

        protected override String[] _ElementOrderList {
            get {
                // No child element names are listed, so this element takes only attributes.
                return new String[] {  };
            }
        }

        /// <summary>
        /// Fields follow the alphabetical order of their XML names. Each yes/no field takes a
        /// WixAYesNo value and is Optional.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaAppend = new WixAttribute<WixAYesNo>("Append", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaChangePermission = new WixAttribute<WixAYesNo>("ChangePermission", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaCreateChild = new WixAttribute<WixAYesNo>("CreateChild", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaCreateFile = new WixAttribute<WixAYesNo>("CreateFile", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaCreateLink = new WixAttribute<WixAYesNo>("CreateLink", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaCreateSubkeys = new WixAttribute<WixAYesNo>("CreateSubkeys", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDelete = new WixAttribute<WixAYesNo>("Delete", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDeleteChild = new WixAttribute<WixAYesNo>("DeleteChild", WixAttributeNecessity.Optional);
        /// <summary>
        /// Domain is one of only two string attributes here; it is Optional, while User is
        /// Required.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDomain = new WixAttribute<WixAString>("Domain", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaEnumerateSubkeys = new WixAttribute<WixAYesNo>("EnumerateSubkeys", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaExecute = new WixAttribute<WixAYesNo>("Execute", WixAttributeNecessity.Optional);
        /// <summary>
        /// The Generic flags are separate attributes from the specific rights. Nothing in this
        /// class links them, so setting GenericAll leaves every other field unchanged.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaGenericAll = new WixAttribute<WixAYesNo>("GenericAll", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaGenericExecute = new WixAttribute<WixAYesNo>("GenericExecute", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaGenericRead = new WixAttribute<WixAYesNo>("GenericRead", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaGenericWrite = new WixAttribute<WixAYesNo>("GenericWrite", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaNotify = new WixAttribute<WixAYesNo>("Notify", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRead = new WixAttribute<WixAYesNo>("Read", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaReadAttributes = new WixAttribute<WixAYesNo>("ReadAttributes", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaReadExtendedAttributes = new WixAttribute<WixAYesNo>("ReadExtendedAttributes", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaReadPermission = new WixAttribute<WixAYesNo>("ReadPermission", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSynchronize = new WixAttribute<WixAYesNo>("Synchronize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTakeOwnership = new WixAttribute<WixAYesNo>("TakeOwnership", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTraverse = new WixAttribute<WixAYesNo>("Traverse", WixAttributeNecessity.Optional);
        /// <summary>
        /// The single Required attribute of this element. Its necessity flag is stored with the
        /// wrapper, and this class makes no check when it is left unset.
        /// </summary>
        protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>("User", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo> _wixaWrite = new WixAttribute<WixAYesNo>("Write", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaWriteAttributes = new WixAttribute<WixAYesNo>("WriteAttributes", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaWriteExtendedAttributes = new WixAttribute<WixAYesNo>("WriteExtendedAttributes", WixAttributeNecessity.Optional);

        /// <summary>
        /// No namespace assignment here, so _xmlNamespace keeps whatever value the base constructor
        /// leaves.
        /// </summary>
        public WixPermission(WixElementBase wixParent) : base(wixParent, "Permission") {
        }


        /// <summary>
        /// The getter and setter pass straight through to the wrapper's Value, and every property
        /// below follows the same pattern.
        /// </summary>
        public WixAYesNo AAppend {
            get {
                return _wixaAppend.Value;
            }
            set {
                _wixaAppend.Value = value;
            }
        }

        public WixAYesNo AChangePermission {
            get {
                return _wixaChangePermission.Value;
            }
            set {
                _wixaChangePermission.Value = value;
            }
        }

        public WixAYesNo ACreateChild {
            get {
                return _wixaCreateChild.Value;
            }
            set {
                _wixaCreateChild.Value = value;
            }
        }

        public WixAYesNo ACreateFile {
            get {
                return _wixaCreateFile.Value;
            }
            set {
                _wixaCreateFile.Value = value;
            }
        }

        public WixAYesNo ACreateLink {
            get {
                return _wixaCreateLink.Value;
            }
            set {
                _wixaCreateLink.Value = value;
            }
        }

        public WixAYesNo ACreateSubkeys {
            get {
                return _wixaCreateSubkeys.Value;
            }
            set {
                _wixaCreateSubkeys.Value = value;
            }
        }

        public WixAYesNo ADelete {
            get {
                return _wixaDelete.Value;
            }
            set {
                _wixaDelete.Value = value;
            }
        }

        public WixAYesNo ADeleteChild {
            get {
                return _wixaDeleteChild.Value;
            }
            set {
                _wixaDeleteChild.Value = value;
            }
        }

        /// <summary>
        /// Typed as a string, unlike the yes/no properties around it.
        /// </summary>
        public WixAString ADomain {
            get {
                return _wixaDomain.Value;
            }
            set {
                _wixaDomain.Value = value;
            }
        }

        public WixAYesNo AEnumerateSubkeys {
            get {
                return _wixaEnumerateSubkeys.Value;
            }
            set {
                _wixaEnumerateSubkeys.Value = value;
            }
        }

        public WixAYesNo AExecute {
            get {
                return _wixaExecute.Value;
            }
            set {
                _wixaExecute.Value = value;
            }
        }

        /// <summary>
        /// Independent of the specific rights properties: reading this one tells nothing about
        /// ARead or AWrite.
        /// </summary>
        public WixAYesNo AGenericAll {
            get {
                return _wixaGenericAll.Value;
            }
            set {
                _wixaGenericAll.Value = value;
            }
        }

        public WixAYesNo AGenericExecute {
            get {
                return _wixaGenericExecute.Value;
            }
            set {
                _wixaGenericExecute.Value = value;
            }
        }

        public WixAYesNo AGenericRead {
            get {
                return _wixaGenericRead.Value;
            }
            set {
                _wixaGenericRead.Value = value;
            }
        }

        public WixAYesNo AGenericWrite {
            get {
                return _wixaGenericWrite.Value;
            }
            set {
                _wixaGenericWrite.Value = value;
            }
        }

        public WixAYesNo ANotify {
            get {
                return _wixaNotify.Value;
            }
            set {
                _wixaNotify.Value = value;
            }
        }

        public WixAYesNo ARead {
            get {
                return _wixaRead.Value;
            }
            set {
                _wixaRead.Value = value;
            }
        }

        public WixAYesNo AReadAttributes {
            get {
                return _wixaReadAttributes.Value;
            }
            set {
                _wixaReadAttributes.Value = value;
            }
        }

        public WixAYesNo AReadExtendedAttributes {
            get {
                return _wixaReadExtendedAttributes.Value;
            }
            set {
                _wixaReadExtendedAttributes.Value = value;
            }
        }

        public WixAYesNo AReadPermission {
            get {
                return _wixaReadPermission.Value;
            }
            set {
                _wixaReadPermission.Value = value;
            }
        }

        public WixAYesNo ASynchronize {
            get {
                return _wixaSynchronize.Value;
            }
            set {
                _wixaSynchronize.Value = value;
            }
        }

        public WixAYesNo ATakeOwnership {
            get {
                return _wixaTakeOwnership.Value;
            }
            set {
                _wixaTakeOwnership.Value = value;
            }
        }

        public WixAYesNo ATraverse {
            get {
                return _wixaTraverse.Value;
            }
            set {
                _wixaTraverse.Value = value;
            }
        }

        /// <summary>
        /// In the shown code, setting this property is the only way to fill the Required User
        /// attribute.
        /// </summary>
        public WixAString AUser {
            get {
                return _wixaUser.Value;
            }
            set {
                _wixaUser.Value = value;
            }
        }

        public WixAYesNo AWrite {
            get {
                return _wixaWrite.Value;
            }
            set {
                _wixaWrite.Value = value;
            }
        }

        public WixAYesNo AWriteAttributes {
            get {
                return _wixaWriteAttributes.Value;
            }
            set {
                _wixaWriteAttributes.Value = value;
            }
        }

        /// <summary>
        /// The last pass-through property. Adding an attribute needs both a field and a property
        /// like this pair, with the XML name written once, in the field.
        /// </summary>
        public WixAYesNo AWriteExtendedAttributes {
            get {
                return _wixaWriteExtendedAttributes.Value;
            }
            set {
                _wixaWriteExtendedAttributes.Value = value;
            }
        }
    }
}
