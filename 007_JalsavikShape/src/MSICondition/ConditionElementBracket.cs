/*
 * Condition bracket element: "(" gives BracketType.Open; any other text gives Close.
 */
namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// An opening or closing parenthesis.
	/// </summary>
	internal class ConditionElementBracket : ConditionElementBase
	{
		private readonly BracketType _type;

		public ConditionElementBracket(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
			_type = text == "(" ? BracketType.Open : BracketType.Close;
		}

		public BracketType Type { get { return _type; } }
	}
}
