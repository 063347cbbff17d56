
/*
 * Models a WiX ConfigurationData element: a Name and Value pair, both Required string attributes,
 * with no id and no child elements. AName and AValue read and write the values of the two
 * wrappers.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixConfigurationData
        : WixElementBase
    {
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);

        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        public WixConfigurationData(WixElementBase wixParent)
            : base(wixParent, "ConfigurationData")
        { }

        public WixAString AName
        {
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
        }

        public WixAString AValue
        {
            get { return _wixaValue.Value; }
            set { _wixaValue.Value = value; }
        }
    }
}
