namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>Finds the fields of one kind in a text.</summary>
    internal abstract class FieldDetectorBase
    {
        public FieldManager ParentFieldManager { get; set; }

        public abstract FieldDetectorResult ParseString(string text);
    }
}
