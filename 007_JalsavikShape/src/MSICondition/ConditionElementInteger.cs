namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// An integer such as 501 or -1.
	/// </summary>
	internal class ConditionElementInteger : ConditionElementValue
	{
		public ConditionElementInteger(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
		}
	}
}
