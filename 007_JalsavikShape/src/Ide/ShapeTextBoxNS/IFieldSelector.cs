namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>The popup that offers values for the field under the caret of a ShapeTextBox.</summary>
    internal interface IFieldSelector
    {
        FieldManager ParentFieldManager { get; set; }

        /// <summary>The box the selector is shown for, null when hidden.</summary>
        ShapeTextBox AssignedShapeTextBox { get; }

        bool IsSelectorVisible { get; }

        /// <summary>Shows the selector (if hidden) for the box and lets it offer values for the field.</summary>
        void Edit(ShapeTextBox shapeTextBox, FieldBase field);

        /// <summary>Hides the selector if it is shown for the box.</summary>
        void RemoveSelector(ShapeTextBox shapeTextBox);
    }
}
