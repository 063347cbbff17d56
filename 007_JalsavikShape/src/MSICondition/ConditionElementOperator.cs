/*
 * Turns the text of an operator element into an Operator and an OperatorType. The constructor
 * drops a leading "~", matches the rest without regard to case and throws on any other text. It
 * then picks the type by where the Operator value lies in the enum's order. The parser in
 * Condition and ForecastNextElement use Type to tell logical joins from comparisons.
 */
using System;

namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// A logical operator (NOT, AND, OR, XOR, EQV, IMP; any case) or a comparison, optionally with
	/// a leading "~" that compares without case.
	/// </summary>
	internal class ConditionElementOperator : ConditionElementBase
	{
		private readonly Operator _operator;
		private readonly OperatorType _type;

		public ConditionElementOperator(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
			// The "~" changes only the three substring operators; "~=" still gives CMP_Equal with
			// type Comparative.
			bool noCase = text.StartsWith("~");
			switch ((noCase ? text.Substring(1) : text).ToUpperInvariant())
			{
				case "NOT": _operator = Operator.LOG_NOT; break;
				case "AND": _operator = Operator.LOG_AND; break;
				case "OR": _operator = Operator.LOG_OR; break;
				case "XOR": _operator = Operator.LOG_XOR; break;
				case "EQV": _operator = Operator.LOG_EQU; break;
				case "IMP": _operator = Operator.LOG_IMP; break;
				case "=": _operator = Operator.CMP_Equal; break;
				case "<>": _operator = Operator.CMP_NotEqual; break;
				case ">": _operator = Operator.CMP_Greater; break;
				case ">=": _operator = Operator.CMP_GreaterOrEqual; break;
				case "<": _operator = Operator.CMP_Less; break;
				case "<=": _operator = Operator.CMP_LessOrEqual; break;
				// Windows Installer: >< contains (integers: bitwise and), << starts with (high 16
				// bits equal), >> ends with (low 16 bits equal).
				case "><": _operator = noCase ? Operator.STR_Contains_NoCase : Operator.STR_Contains_OR_INT_AND; break;
				case "<<": _operator = noCase ? Operator.STR_StartsWith_NoCase : Operator.STR_StartsWith_OR_INT_High16Equal; break;
				case ">>": _operator = noCase ? Operator.STR_EndsWith_NoCase : Operator.STR_EndsWith_OR_INT_Low16Equal; break;
				// The splitter in Condition builds operator elements only from the spellings
				// above, so only other callers can reach this throw.
				default: throw new ArgumentException("no operator: " + text, "text");
			}
			// These ranges depend on the declaration order of Operator: logical values up to
			// LOG_IMP, then comparisons up to CMP_LessOrEqual, then the substring operators. For
			// example, "~><" gives STR_Contains_NoCase with type Substring.
			if (_operator <= Operator.LOG_IMP)
			{
				_type = OperatorType.Logical;
			}
			else if (_operator <= Operator.CMP_LessOrEqual)
			{
				_type = OperatorType.Comparative;
			}
			else
			{
				_type = noCase ? OperatorType.Substring : OperatorType.SubstringOrInteger;
			}
		}

		public Operator Operator { get { return _operator; } }

		public OperatorType Type { get { return _type; } }
	}
}
