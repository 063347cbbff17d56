namespace Jalsavik.Shape.Ide
{
    /// <summary>What a ShapeTextBox detects: [properties]/{variables} (Normal) or a whole MSI condition.</summary>
    internal enum ShapeTextBoxMode
    {
        Normal,
        ConditionBuilder
    }
}
