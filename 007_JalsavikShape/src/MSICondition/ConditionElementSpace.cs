namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// A run of white space between other elements.
	/// </summary>
	internal class ConditionElementSpace : ConditionElementBase
	{
		public ConditionElementSpace(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
		}
	}
}
