
/*
 * Models a WiX ComponentGroup element. The constructor names it "ComponentGroup" under the given
 * parent, three id-keyed lists hold its Component, ComponentGroupRef and ComponentRef children,
 * and AId forwards to the id kept by the base class.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixComponentGroup 
        : WixElementWithIdBase<WixAString>
    {
        protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
        protected WixElementWithIdsList<WixComponentGroupRef, WixAString> _wixComponentGroupRef;
        protected WixElementWithIdsList<WixComponentRef, WixAString> _wixComponentRef;

        /// <summary>
        /// Gives the base class the child element names in this order. The getter builds a new
        /// array on each read, so changing a returned array alters nothing stored.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {
            "Component",
            "ComponentGroupRef",
            "ComponentRef",
        }; } }

        public WixComponentGroup(WixElementBase wixParent)
            : base(wixParent, "ComponentGroup")
        { }

        public WixElementWithIdsList<WixComponent, WixAString> Component
        {
            get { return _wixComponent; }
        }

        public WixElementWithIdsList<WixComponentGroupRef, WixAString> ComponentGroupRef
        {
            get { return _wixComponentGroupRef; }
        }

        public WixElementWithIdsList<WixComponentRef, WixAString> ComponentRef
        {
            get { return _wixComponentRef; }
        }

        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
    }
}
