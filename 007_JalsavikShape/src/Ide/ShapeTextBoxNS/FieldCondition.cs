/*
 * Wraps one parsed MSI condition element as a field of the condition builder. Its full and inner
 * names, and their start and stop positions, all come from the element's text and start index.
 * When the builder formats the box, the element's class chooses the colour: operators are also
 * bold except on Mono, and elements of any other class keep their current formatting.
 */
using System.Drawing;
using Jalsavik.Shape.MSICondition;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>One element of an MSI condition (space, bracket, operator, value, ...) as a field of the condition builder.</summary>
    internal class FieldCondition : FieldBase
    {
        private readonly ConditionElementBase _element;

        public FieldCondition(FieldManager parentFieldManager, ConditionElementBase element)
            : base(parentFieldManager)
        {
            _element = element;
            _fullName = _innerName = element.Text;
            _fullNameStartIndex = _innerNameStartIndex = element.StartIndex;
            // The stop index is exclusive, so "AND" starting at 10 stops at 13.
            _fullNameStopIndex = _innerNameStopIndex = element.StartIndex + element.Text.Length;
        }

        public ConditionElementBase Element
        {
            get { return _element; }
        }

        public override void FormatFieldInShapeTextBox(ShapeTextBoxI shapeTextBox)
        {
            if (_element is ConditionElementOperator)
            {
                shapeTextBox.SelectionColor = Color.Blue;
                // Mono draws a bold run over the text after it: there operators keep the regular font
                if (System.Type.GetType("Mono.Runtime") == null) shapeTextBox.SelectionFont = shapeTextBox.BoldFont;
            }
            else if (_element is ConditionElementSymbol)
                shapeTextBox.SelectionColor = ((ConditionElementSymbol)_element).Type == SymbolType.Property ? Color.DarkGreen : Color.DarkCyan;
            else if (_element is ConditionElementLiteral)
                shapeTextBox.SelectionColor = Color.Brown;
            else if (_element is ConditionElementInteger)
                shapeTextBox.SelectionColor = Color.DarkMagenta;
            else if (_element is ConditionElementInvalid)
                shapeTextBox.SelectionColor = Color.Red;
            else if (_element is ConditionElementBracket)
                shapeTextBox.SelectionColor = Color.Gray;
        }
    }
}
