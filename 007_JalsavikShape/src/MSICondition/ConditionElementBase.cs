using System;

namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// One element of a Condition: the text it covers, where it starts, and the element before it.
	/// </summary>
	internal abstract class ConditionElementBase
	{
		/// <summary>
		/// What the condition builder should offer after an element.
		/// </summary>
		public enum ForecastType
		{
			Property,
			Operator,
			Installstate,
		}

		private readonly string _text;
		private readonly int _startIndex;
		private readonly ConditionElementBase _previous;

		protected ConditionElementBase(string text, int startIndex, ConditionElementBase previous)
		{
			_text = text;
			_startIndex = startIndex;
			_previous = previous;
		}

		/// <summary>
		/// The text of the element as written in the condition.
		/// </summary>
		public string Text { get { return _text; } }

		/// <summary>
		/// Index of the first character in the condition string.
		/// </summary>
		public int StartIndex { get { return _startIndex; } }

		/// <summary>
		/// The nearest element before this one that is not a space, or null at the start.
		/// </summary>
		public ConditionElementBase PreviousImportantElement
		{
			get
			{
				ConditionElementBase element = _previous;
				while (element is ConditionElementSpace)
				{
					element = element._previous;
				}
				return element;
			}
		}

		/// <summary>
		/// Forecasts what comes after the given element: a space counts as the element before it, null
		/// is the start. An operand is followed by an operator; an open bracket or an operator by an
		/// operand, which is an install state when a comparison has a feature or component state on
		/// its left (as in "&amp;Feature = 3").
		/// </summary>
		public static ForecastType ForecastNextElement(ConditionElementBase element)
		{
			if (element is ConditionElementSpace)
			{
				element = element.PreviousImportantElement;
			}
			if (element is ConditionElementValue)
			{
				return ForecastType.Operator;
			}
			if (element is ConditionElementBracket)
			{
				return ((ConditionElementBracket)element).Type == BracketType.Close ? ForecastType.Operator : ForecastType.Property;
			}
			var op = element as ConditionElementOperator;
			if (op != null && op.Type != OperatorType.Logical)
			{
				var left = op.PreviousImportantElement as ConditionElementSymbol;
				if (left != null && left.Type != SymbolType.Property && left.Type != SymbolType.Environment && left.Type != SymbolType.Invalid)
				{
					return ForecastType.Installstate;
				}
			}
			return ForecastType.Property;
		}
	}
}
