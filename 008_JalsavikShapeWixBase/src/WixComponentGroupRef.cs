/*
 * Models a WiX ComponentGroupRef element with no children. It carries an id, forwarded from the
 * base class through AId, and an optional Primary yes/no attribute that APrimary reads and writes.
 */
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.WixBase
{
    public class WixComponentGroupRef
        : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// The list is empty because this element names no child elements.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        protected WixAttribute<WixAYesNo> _wixaPrimary = new WixAttribute<WixAYesNo>("Primary", WixAttributeNecessity.Optional);

        public WixComponentGroupRef(WixElementBase wixParent)
            : base(wixParent, "ComponentGroupRef")
        { }

        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        public WixAYesNo APrimary
        {
            get { return _wixaPrimary.Value; }
            set { _wixaPrimary.Value = value; }
        }
    }
}
