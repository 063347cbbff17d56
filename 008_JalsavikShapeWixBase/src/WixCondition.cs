/*
 * Models a WiX Condition element, which has no id and no children. Action, Level and Message are
 * optional attributes, and the condition itself lives in the element's text, reached through
 * InnerText.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public class WixCondition
        : WixElementBase
    {
        protected WixAttribute<WixAEnum<WixAET_Condition_Action>> _wixaAction = new WixAttribute<WixAEnum<WixAET_Condition_Action>>("Action", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaLevel = new WixAttribute<WixAInt>("Level", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaMessage = new WixAttribute<WixAString>("Message", WixAttributeNecessity.Optional);

        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        public WixCondition(WixElementBase wixParent)
            : base(wixParent, "Condition")
        { }

        public WixAEnum<WixAET_Condition_Action> AAction
        {
            get { return _wixaAction.Value; }
            set { _wixaAction.Value = value; }
        }

        public WixAInt ALevel
        {
            get { return _wixaLevel.Value; }
            set { _wixaLevel.Value = value; }
        }

        public WixAString AMessage
        {
            get { return _wixaMessage.Value; }
            set { _wixaMessage.Value = value; }
        }

        /// <summary>
        /// Reads and writes the text of the XML node held by the base class rather than an
        /// attribute wrapper. Setting it replaces the node's existing content with the given text.
        /// </summary>
        public string InnerText
        {
            get { return _xmlNode.InnerText; }
            set { _xmlNode.InnerText = value; }
        }
    }
}
