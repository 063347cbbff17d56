using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>Key moves inside a selector list.</summary>
    internal enum Direction
    {
        Up,
        Down,
        PageUp,
        PageDown,
        Top,
        Bottom
    }

    /// <summary>Writes a new text for the current field into the box; null closes the selector.</summary>
    internal delegate void ShapeTextBox_ReplaceCurrentFieldHandler(string newFieldString);

    /// <summary>One page of the condition builder (properties, operators, ...).</summary>
    internal interface IFieldSelectorConditionSection
    {
        void OnFirstTimeCreation(ShapeTextBox_ReplaceCurrentFieldHandler replaceCurrentFieldHandler);
        void OnGetsVisible(ShapeTextBoxI assignedShapeTextBox);
        void OnEdit(FieldCondition assignedField);
        void MoveAction(Direction direction);
        bool OnShapeTextBox_OtherKeyDown(KeyEventArgs e);
        void OnShapeTextBox_ReturnKeyDown();
    }

    /// <summary>Base control of the condition builder's pages.</summary>
    internal class FieldSelectorConditionBase : UserControl
    {
    }
}
