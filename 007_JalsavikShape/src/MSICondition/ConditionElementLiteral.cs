namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// A string in double quotes. Text keeps the quotes; an unclosed literal runs to the end.
	/// </summary>
	internal class ConditionElementLiteral : ConditionElementValue
	{
		public ConditionElementLiteral(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
		}

		public bool IsClosed { get { return Text.Length > 1 && Text.EndsWith("\""); } }
	}
}
