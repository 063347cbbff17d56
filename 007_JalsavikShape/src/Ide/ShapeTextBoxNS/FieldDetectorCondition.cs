using Jalsavik.Shape.MSICondition;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    /// <summary>Splits a condition into its elements with the MSI condition parser; every element is a field.</summary>
    internal class FieldDetectorCondition : FieldDetectorBase
    {
        public override FieldDetectorResult ParseString(string text)
        {
            FieldDetectorResult ret = new FieldDetectorResult();
            foreach (ConditionElementBase element in new Condition(text ?? "").Elements)
            {
                if (element.Text.Length > 0)
                    ret.Fields.Add(new FieldCondition(ParentFieldManager, element));
            }
            return ret;
        }
    }
}
