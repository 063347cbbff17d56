namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// An operand: an integer, a string literal or a symbol.
	/// </summary>
	internal abstract class ConditionElementValue : ConditionElementBase
	{
		protected ConditionElementValue(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
		}
	}
}
