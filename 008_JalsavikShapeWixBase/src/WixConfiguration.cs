/*
 * Models a WiX Configuration element with eleven attributes and no child elements. Each attribute
 * is a WixAttribute field built with its XML name and a necessity flag, and a matching A-prefixed
 * property reads or writes that field's Value. Nothing links the property name, the field name and
 * the attribute string, so all three must be kept in step by hand. Only Format and Name are marked
 * Required; the other nine are Optional.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public class WixConfiguration
        : WixElementBase
    {
        protected WixAttribute<WixAString> _wixaContextData = new WixAttribute<WixAString>("ContextData", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDefaultValue = new WixAttribute<WixAString>("DefaultValue", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDisplayName = new WixAttribute<WixAString>("DisplayName", WixAttributeNecessity.Optional);
        /// <summary>
        /// Format is Required and typed as WixAEnum over WixAET_Configuration_Format, so its values
        /// come from that enumeration rather than from free text.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Configuration_Format>> _wixaFormat = new WixAttribute<WixAEnum<WixAET_Configuration_Format>>("Format", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaHelpKeyword = new WixAttribute<WixAString>("HelpKeyword", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaHelpLocation = new WixAttribute<WixAString>("HelpLocation", WixAttributeNecessity.Optional);
        /// <summary>
        /// KeyNoOrphan and NonNullable are WixAYesNo flags. They are the only attributes here that
        /// are neither a string nor an enum.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaKeyNoOrphan = new WixAttribute<WixAYesNo>("KeyNoOrphan", WixAttributeNecessity.Optional);
        /// <summary>
        /// Name is the other Required attribute; every remaining attribute of this element may be
        /// left unset at this level.
        /// </summary>
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo> _wixaNonNullable = new WixAttribute<WixAYesNo>("NonNullable", WixAttributeNecessity.Optional);
        /// <summary>
        /// Unlike Format, Type is a plain WixAString, so no enumeration limits what is stored.
        /// </summary>
        protected WixAttribute<WixAString> _wixaType = new WixAttribute<WixAString>("Type", WixAttributeNecessity.Optional);

        /// <summary>
        /// Empty because Configuration takes no child elements.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        public WixConfiguration(WixElementBase wixParent)
            : base(wixParent, "Configuration")
        { }

        public WixAString AContextData
        {
            get { return _wixaContextData.Value; }
            set { _wixaContextData.Value = value; }
        }

        public WixAString ADefaultValue
        {
            get { return _wixaDefaultValue.Value; }
            set { _wixaDefaultValue.Value = value; }
        }

        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }

        public WixAString ADisplayName
        {
            get { return _wixaDisplayName.Value; }
            set { _wixaDisplayName.Value = value; }
        }

        public WixAEnum<WixAET_Configuration_Format> AFormat
        {
            get { return _wixaFormat.Value; }
            set { _wixaFormat.Value = value; }
        }

        public WixAString AHelpKeyword
        {
            get { return _wixaHelpKeyword.Value; }
            set { _wixaHelpKeyword.Value = value; }
        }

        public WixAString AHelpLocation
        {
            get { return _wixaHelpLocation.Value; }
            set { _wixaHelpLocation.Value = value; }
        }

        public WixAYesNo AKeyNoOrphan
        {
            get { return _wixaKeyNoOrphan.Value; }
            set { _wixaKeyNoOrphan.Value = value; }
        }

        /// <summary>
        /// AName passes straight through to the Required Name wrapper; the setter does no checking
        /// of its own.
        /// </summary>
        public WixAString AName
        {
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
        }

        public WixAYesNo ANonNullable
        {
            get { return _wixaNonNullable.Value; }
            set { _wixaNonNullable.Value = value; }
        }

        public WixAString AType
        {
            get { return _wixaType.Value; }
            set { _wixaType.Value = value; }
        }
    }
}
