namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>
    /// A field found in a ShapeTextBox's text ("[PROP]", "{var}", a condition element). Stop indexes are
    /// one past the last character; the inner name is the name without its delimiters.
    /// </summary>
    internal abstract class FieldBase
    {
        protected FieldManager _parentFieldManager;
        protected string _fullName;
        protected string _innerName;
        protected int _fullNameStartIndex;
        protected int _fullNameStopIndex;
        protected int _innerNameStartIndex;
        protected int _innerNameStopIndex;

        protected FieldBase(FieldManager parentFieldManager)
        {
            _parentFieldManager = parentFieldManager;
        }

        public string FullName { get { return _fullName; } }
        public string InnerName { get { return _innerName; } }
        public int FullNameStartIndex { get { return _fullNameStartIndex; } }
        public int FullNameLength { get { return _fullNameStopIndex - _fullNameStartIndex; } }
        public int InnerNameStartIndex { get { return _innerNameStartIndex; } }
        public int InnerNameStopIndex { get { return _innerNameStopIndex; } }

        /// <summary>Colours the field; the field's text is selected in the box when this is called.</summary>
        public abstract void FormatFieldInShapeTextBox(ShapeTextBoxI shapeTextBox);

        /// <summary>Shows the selector of this field's kind for the box, on this field.</summary>
        public void Edit(ShapeTextBoxI shapeTextBox)
        {
            _parentFieldManager.FieldSelector.Edit((ShapeTextBox)shapeTextBox, this);
        }
    }
}
