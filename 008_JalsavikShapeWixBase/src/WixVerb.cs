/*
 * Models a Verb element with an inherited Id and six optional attributes. It names no child
 * element kinds. The constructor gives the base the parent and the fixed element name. Each
 * attribute property forwards to its field's Value, and AId forwards to the base.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixVerb
    /// <summary>
    /// Verb
    /// An action on a file described by a ProgId element.
    /// Parent Element: ProgId
    /// </summary>
    public class WixVerb : WixElementWithIdBase<WixAString>
    {
        #region Element content

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new, empty array, so no child element kinds are listed for this
                // element.
                return new string[0];
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// All six attributes are Optional; the Id from the base is the one the region heading
        /// marks as required.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaArgument = new WixAttribute<WixAString>("Argument", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>   _wixaCommand = new WixAttribute<WixAString>("Command", WixAttributeNecessity.Optional);
        /// <summary>
        /// Sequence is the only numeric attribute here. It is typed WixAInt, so it takes a number
        /// rather than text.
        /// </summary>
        protected WixAttribute<WixAInt>      _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);
        /// <summary>
        /// Target, TargetFile and TargetProperty are three separate string holders, and this class
        /// keeps no rule among them.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaTarget = new WixAttribute<WixAString>("Target", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>   _wixaTargetFile = new WixAttribute<WixAString>("TargetFile", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>   _wixaTargetProperty = new WixAttribute<WixAString>("TargetProperty", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        /// <summary>
        /// The element name is a fixed literal; callers supply only the parent.
        /// </summary>
        public WixVerb(WixElementBase wixParent) : base(wixParent, "Verb")
        {
        }
        #endregion Element constructor

        #region Attribute : Argument
        public WixAString AArgument
        {
            get { return _wixaArgument.Value;  }
            set { _wixaArgument.Value = value; }
        }
        #endregion Attribute : Argument

        #region Attribute : Command
        public WixAString ACommand
        {
            get { return _wixaCommand.Value;  }
            set { _wixaCommand.Value = value; }
        }
        #endregion Attribute : Command

        #region Attribute : Id [Required]
        /// <summary>
        /// Shares storage with base.AId.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion Attribute : Id [Required]

        #region Attribute : Sequence
        public WixAInt ASequence
        {
            get { return _wixaSequence.Value;  }
            set { _wixaSequence.Value = value; }
        }
        #endregion Attribute : Sequence

        #region Attribute : Target
        public WixAString ATarget
        {
            get { return _wixaTarget.Value;  }
            set { _wixaTarget.Value = value; }
        }
        #endregion Attribute : Target

        #region Attribute : TargetFile
        public WixAString ATargetFile
        {
            get { return _wixaTargetFile.Value;  }
            set { _wixaTargetFile.Value = value; }
        }
        #endregion Attribute : TargetFile

        #region Attribute : TargetProperty
        public WixAString ATargetProperty
        {
            get { return _wixaTargetProperty.Value;  }
            set { _wixaTargetProperty.Value = value; }
        }
        #endregion Attribute : TargetProperty
    }
    #endregion Class WixVerb
}
