/*
 * Models a WiX Control element for an installer dialog. Attribute fields pair each XML attribute
 * name with a value type and a necessity flag, and A-prefixed properties pass values to and from
 * them. Child elements are held in lists for the repeatable Condition, Publish and Subscribe, and
 * in single fields for the other seven kinds. The order list gives the base class the ranking of
 * those children, and the constructor fixes the element name as "Control".
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public class WixControl
        : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Every attribute field below follows one pattern: the string is the attribute name as it
        /// appears on the element. Renaming the C# field or property leaves that name unchanged,
        /// while editing the string changes which attribute the value belongs to.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaBitmap = new WixAttribute<WixAYesNo>("Bitmap", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaCancel = new WixAttribute<WixAYesNo>("Cancel", WixAttributeNecessity.Optional);
        /// <summary>
        /// CDROM, Fixed, Floppy, RAMDisk, Remote and Removable are separate yes/no flags, each in
        /// its own wrapper; nothing here ties them together or makes them exclusive.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaCDROM = new WixAttribute<WixAYesNo>("CDROM", WixAttributeNecessity.Optional);
        /// <summary>
        /// CheckBoxPropertyRef and CheckBoxValue are plain strings; nothing here links them to a
        /// Property element.
        /// </summary>
        protected WixAttribute<WixAString> _wixaCheckBoxPropertyRef = new WixAttribute<WixAString>("CheckBoxPropertyRef", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaCheckBoxValue = new WixAttribute<WixAString>("CheckBoxValue", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaComboList = new WixAttribute<WixAYesNo>("ComboList", WixAttributeNecessity.Optional);
        /// <summary>
        /// Default and Cancel are independent flags, and nothing in this class limits how many
        /// controls set them.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaDefault = new WixAttribute<WixAYesNo>("Default", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDisabled = new WixAttribute<WixAYesNo>("Disabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaElevationShield = new WixAttribute<WixAYesNo>("ElevationShield", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaFixed = new WixAttribute<WixAYesNo>("Fixed", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaFixedSize = new WixAttribute<WixAYesNo>("FixedSize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaFloppy = new WixAttribute<WixAYesNo>("Floppy", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaFormatSize = new WixAttribute<WixAYesNo>("FormatSize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaHasBorder = new WixAttribute<WixAYesNo>("HasBorder", WixAttributeNecessity.Optional);
        /// <summary>
        /// Height is one of five Required attributes, along with Type, Width, X and Y; all the rest
        /// are Optional. It uses WixALocalizableInt rather than WixAInt, which WixCondition uses
        /// for Level.
        /// </summary>
        protected WixAttribute<WixALocalizableInt> _wixaHeight = new WixAttribute<WixALocalizableInt>("Height", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaHelp = new WixAttribute<WixAString>("Help", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaHidden = new WixAttribute<WixAYesNo>("Hidden", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaIcon = new WixAttribute<WixAYesNo>("Icon", WixAttributeNecessity.Optional);
        /// <summary>
        /// IconSize is the only enum-typed attribute on this element, limited to
        /// WixAET_Control_IconSize values.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Control_IconSize>> _wixaIconSize = new WixAttribute<WixAEnum<WixAET_Control_IconSize>>("IconSize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaImage = new WixAttribute<WixAYesNo>("Image", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaIndirect = new WixAttribute<WixAYesNo>("Indirect", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaInteger = new WixAttribute<WixAYesNo>("Integer", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaLeftScroll = new WixAttribute<WixAYesNo>("LeftScroll", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaMultiline = new WixAttribute<WixAYesNo>("Multiline", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaNoPrefix = new WixAttribute<WixAYesNo>("NoPrefix", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaNoWrap = new WixAttribute<WixAYesNo>("NoWrap", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPassword = new WixAttribute<WixAYesNo>("Password", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaProgressBlocks = new WixAttribute<WixAYesNo>("ProgressBlocks", WixAttributeNecessity.Optional);
        /// <summary>
        /// The Property attribute is separate from the Property child element held in _wixProperty.
        /// AProperty reaches this attribute, and Property reaches the child.
        /// </summary>
        protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPushLike = new WixAttribute<WixAYesNo>("PushLike", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRAMDisk = new WixAttribute<WixAYesNo>("RAMDisk", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRemote = new WixAttribute<WixAYesNo>("Remote", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRemovable = new WixAttribute<WixAYesNo>("Removable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRightAligned = new WixAttribute<WixAYesNo>("RightAligned", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRightToLeft = new WixAttribute<WixAYesNo>("RightToLeft", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaShowRollbackCost = new WixAttribute<WixAYesNo>("ShowRollbackCost", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSorted = new WixAttribute<WixAYesNo>("Sorted", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSunken = new WixAttribute<WixAYesNo>("Sunken", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTabSkip = new WixAttribute<WixAYesNo>("TabSkip", WixAttributeNecessity.Optional);
        /// <summary>
        /// Likewise, the Text attribute, read through AText, is distinct from the Text child
        /// element in _wixText.
        /// </summary>
        protected WixAttribute<WixAString> _wixaText = new WixAttribute<WixAString>("Text", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaToolTip = new WixAttribute<WixAString>("ToolTip", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTransparent = new WixAttribute<WixAYesNo>("Transparent", WixAttributeNecessity.Optional);
        /// <summary>
        /// Type is Required but stored as a free WixAString, so any control type name is accepted
        /// here.
        /// </summary>
        protected WixAttribute<WixAString> _wixaType = new WixAttribute<WixAString>("Type", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo> _wixaUserLanguage = new WixAttribute<WixAYesNo>("UserLanguage", WixAttributeNecessity.Optional);
        /// <summary>
        /// Width, X and Y are Required and localizable like Height, so all four size and position
        /// values share the WixALocalizableInt type.
        /// </summary>
        protected WixAttribute<WixALocalizableInt> _wixaWidth = new WixAttribute<WixALocalizableInt>("Width", WixAttributeNecessity.Required);
        protected WixAttribute<WixALocalizableInt> _wixaX = new WixAttribute<WixALocalizableInt>("X", WixAttributeNecessity.Required);
        protected WixAttribute<WixALocalizableInt> _wixaY = new WixAttribute<WixALocalizableInt>("Y", WixAttributeNecessity.Required);

        /// <summary>
        /// Lists hold the child kinds that may repeat. These three use WixElementsList, which,
        /// unlike WixElementWithIdsList, takes no id type.
        /// </summary>
        protected WixElementsList<WixCondition> _wixCondition;
        protected WixElementsList<WixPublish> _wixPublish;
        protected WixElementsList<WixSubscribe> _wixSubscribe;

        /// <summary>
        /// There is one field per kind for these seven children, so the class holds at most one
        /// Binary, ComboBox, ListBox, ListView, Property, RadioButtonGroup and Text.
        /// </summary>
        protected WixBinary _wixBinary;
        protected WixComboBox _wixComboBox;
        protected WixListBox _wixListBox;
        protected WixListView _wixListView;
        protected WixProperty _wixProperty;
        protected WixRadioButtonGroup _wixRadioButtonGroup;
        protected WixText _wixText;

        /// <summary>
        /// This is the order given to the base class: Text first and the three repeatable kinds
        /// last. It differs from the order in which the fields and properties are declared, so edit
        /// this list, not the declarations, to change the order the base class receives. A new
        /// array is built on each read.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {
            "Text",
            "ComboBox",
            "ListBox",
            "ListView",
            "RadioButtonGroup",
            "Property",
            "Binary",
            "Condition",
            "Publish",
            "Subscribe",
        }; } }

        /// <summary>
        /// The parent is passed on unchanged with the fixed name "Control". No attribute value or
        /// child is assigned here, so callers must set the five Required attributes themselves.
        /// </summary>
        public WixControl(WixElementBase wixParent)
            : base(wixParent, "Control")
        { }

        /// <summary>
        /// The list properties have getters only, so callers work on the list object the field
        /// holds and cannot swap in another list.
        /// </summary>
        public WixElementsList<WixCondition> Condition
        {
            get { return _wixCondition; }
        }

        public WixElementsList<WixPublish> Publish
        {
            get { return _wixPublish; }
        }

        public WixElementsList<WixSubscribe> Subscribe
        {
            get { return _wixSubscribe; }
        }

        /// <summary>
        /// Single-child properties are read-only too; each returns the field's current object as it
        /// is.
        /// </summary>
        public WixBinary Binary
        {
            get { return _wixBinary; }
        }

        public WixComboBox ComboBox
        {
            get { return _wixComboBox; }
        }

        public WixListBox ListBox
        {
            get { return _wixListBox; }
        }

        public WixListView ListView
        {
            get { return _wixListView; }
        }

        /// <summary>
        /// This is the child element; AProperty is the attribute of the same name.
        /// </summary>
        public WixProperty Property
        {
            get { return _wixProperty; }
        }

        public WixRadioButtonGroup RadioButtonGroup
        {
            get { return _wixRadioButtonGroup; }
        }

        /// <summary>
        /// This is the Text child element; the attribute of that name is AText.
        /// </summary>
        public WixText Text
        {
            get { return _wixText; }
        }

        /// <summary>
        /// The attribute properties from here on are thin pass-throughs to each wrapper's Value:
        /// the getter returns it and the setter stores the given value. They do no checking of
        /// their own.
        /// </summary>
        public WixAYesNo ABitmap
        {
            get { return _wixaBitmap.Value; }
            set { _wixaBitmap.Value = value; }
        }

        public WixAYesNo ACancel
        {
            get { return _wixaCancel.Value; }
            set { _wixaCancel.Value = value; }
        }

        public WixAYesNo ACDROM
        {
            get { return _wixaCDROM.Value; }
            set { _wixaCDROM.Value = value; }
        }

        /// <summary>
        /// Holds a property name as a plain string; nothing here confirms that the property exists.
        /// </summary>
        public WixAString ACheckBoxPropertyRef
        {
            get { return _wixaCheckBoxPropertyRef.Value; }
            set { _wixaCheckBoxPropertyRef.Value = value; }
        }

        public WixAString ACheckBoxValue
        {
            get { return _wixaCheckBoxValue.Value; }
            set { _wixaCheckBoxValue.Value = value; }
        }

        public WixAYesNo AComboList
        {
            get { return _wixaComboList.Value; }
            set { _wixaComboList.Value = value; }
        }

        public WixAYesNo ADefault
        {
            get { return _wixaDefault.Value; }
            set { _wixaDefault.Value = value; }
        }

        public WixAYesNo ADisabled
        {
            get { return _wixaDisabled.Value; }
            set { _wixaDisabled.Value = value; }
        }

        public WixAYesNo AElevationShield
        {
            get { return _wixaElevationShield.Value; }
            set { _wixaElevationShield.Value = value; }
        }

        public WixAYesNo AFixed
        {
            get { return _wixaFixed.Value; }
            set { _wixaFixed.Value = value; }
        }

        public WixAYesNo AFixedSize
        {
            get { return _wixaFixedSize.Value; }
            set { _wixaFixedSize.Value = value; }
        }

        public WixAYesNo AFloppy
        {
            get { return _wixaFloppy.Value; }
            set { _wixaFloppy.Value = value; }
        }

        public WixAYesNo AFormatSize
        {
            get { return _wixaFormatSize.Value; }
            set { _wixaFormatSize.Value = value; }
        }

        public WixAYesNo AHasBorder
        {
            get { return _wixaHasBorder.Value; }
            set { _wixaHasBorder.Value = value; }
        }

        /// <summary>
        /// AHeight returns the WixALocalizableInt wrapper object, not a plain int; the same holds
        /// for AWidth, AX and AY.
        /// </summary>
        public WixALocalizableInt AHeight
        {
            get { return _wixaHeight.Value; }
            set { _wixaHeight.Value = value; }
        }

        public WixAString AHelp
        {
            get { return _wixaHelp.Value; }
            set { _wixaHelp.Value = value; }
        }

        public WixAYesNo AHidden
        {
            get { return _wixaHidden.Value; }
            set { _wixaHidden.Value = value; }
        }

        public WixAYesNo AIcon
        {
            get { return _wixaIcon.Value; }
            set { _wixaIcon.Value = value; }
        }

        /// <summary>
        /// Takes and returns a WixAEnum over WixAET_Control_IconSize, the same wrapper type the
        /// field stores.
        /// </summary>
        public WixAEnum<WixAET_Control_IconSize> AIconSize
        {
            get { return _wixaIconSize.Value; }
            set { _wixaIconSize.Value = value; }
        }

        /// <summary>
        /// Forwards to the base class, which stores the id as WixAString through
        /// WixElementWithIdBase&lt;WixAString&gt;; Control keeps no id field of its own.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        public WixAYesNo AImage
        {
            get { return _wixaImage.Value; }
            set { _wixaImage.Value = value; }
        }

        public WixAYesNo AIndirect
        {
            get { return _wixaIndirect.Value; }
            set { _wixaIndirect.Value = value; }
        }

        public WixAYesNo AInteger
        {
            get { return _wixaInteger.Value; }
            set { _wixaInteger.Value = value; }
        }

        public WixAYesNo ALeftScroll
        {
            get { return _wixaLeftScroll.Value; }
            set { _wixaLeftScroll.Value = value; }
        }

        public WixAYesNo AMultiline
        {
            get { return _wixaMultiline.Value; }
            set { _wixaMultiline.Value = value; }
        }

        public WixAYesNo ANoPrefix
        {
            get { return _wixaNoPrefix.Value; }
            set { _wixaNoPrefix.Value = value; }
        }

        public WixAYesNo ANoWrap
        {
            get { return _wixaNoWrap.Value; }
            set { _wixaNoWrap.Value = value; }
        }

        public WixAYesNo APassword
        {
            get { return _wixaPassword.Value; }
            set { _wixaPassword.Value = value; }
        }

        public WixAYesNo AProgressBlocks
        {
            get { return _wixaProgressBlocks.Value; }
            set { _wixaProgressBlocks.Value = value; }
        }

        /// <summary>
        /// This is the Property attribute, distinct from the Property child returned above.
        /// </summary>
        public WixAString AProperty
        {
            get { return _wixaProperty.Value; }
            set { _wixaProperty.Value = value; }
        }

        public WixAYesNo APushLike
        {
            get { return _wixaPushLike.Value; }
            set { _wixaPushLike.Value = value; }
        }

        public WixAYesNo ARAMDisk
        {
            get { return _wixaRAMDisk.Value; }
            set { _wixaRAMDisk.Value = value; }
        }

        public WixAYesNo ARemote
        {
            get { return _wixaRemote.Value; }
            set { _wixaRemote.Value = value; }
        }

        public WixAYesNo ARemovable
        {
            get { return _wixaRemovable.Value; }
            set { _wixaRemovable.Value = value; }
        }

        public WixAYesNo ARightAligned
        {
            get { return _wixaRightAligned.Value; }
            set { _wixaRightAligned.Value = value; }
        }

        public WixAYesNo ARightToLeft
        {
            get { return _wixaRightToLeft.Value; }
            set { _wixaRightToLeft.Value = value; }
        }

        public WixAYesNo AShowRollbackCost
        {
            get { return _wixaShowRollbackCost.Value; }
            set { _wixaShowRollbackCost.Value = value; }
        }

        public WixAYesNo ASorted
        {
            get { return _wixaSorted.Value; }
            set { _wixaSorted.Value = value; }
        }

        public WixAYesNo ASunken
        {
            get { return _wixaSunken.Value; }
            set { _wixaSunken.Value = value; }
        }

        public WixAYesNo ATabSkip
        {
            get { return _wixaTabSkip.Value; }
            set { _wixaTabSkip.Value = value; }
        }

        /// <summary>
        /// This is the Text attribute, distinct from the Text child element.
        /// </summary>
        public WixAString AText
        {
            get { return _wixaText.Value; }
            set { _wixaText.Value = value; }
        }

        public WixAString AToolTip
        {
            get { return _wixaToolTip.Value; }
            set { _wixaToolTip.Value = value; }
        }

        public WixAYesNo ATransparent
        {
            get { return _wixaTransparent.Value; }
            set { _wixaTransparent.Value = value; }
        }

        /// <summary>
        /// Required Type as free text; the setter accepts any WixAString.
        /// </summary>
        public WixAString AType
        {
            get { return _wixaType.Value; }
            set { _wixaType.Value = value; }
        }

        public WixAYesNo AUserLanguage
        {
            get { return _wixaUserLanguage.Value; }
            set { _wixaUserLanguage.Value = value; }
        }

        /// <summary>
        /// Width is independent of Height, X and Y; nothing here checks them against each other or
        /// against the dialog.
        /// </summary>
        public WixALocalizableInt AWidth
        {
            get { return _wixaWidth.Value; }
            set { _wixaWidth.Value = value; }
        }

        /// <summary>
        /// X and Y give the control's position; like Width and Height, they are Required and
        /// localizable.
        /// </summary>
        public WixALocalizableInt AX
        {
            get { return _wixaX.Value; }
            set { _wixaX.Value = value; }
        }

        public WixALocalizableInt AY
        {
            get { return _wixaY.Value; }
            set { _wixaY.Value = value; }
        }
    }
}
