namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// Characters that start no element of the condition syntax, such as "#" or a lone "~".
	/// </summary>
	internal class ConditionElementInvalid : ConditionElementBase
	{
		public ConditionElementInvalid(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
		}
	}
}
