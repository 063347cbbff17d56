using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// A Windows Installer condition split into its elements and checked against the condition
	/// syntax: operands (property, %environment, $?&amp;! state symbols, "literal", integer) joined by
	/// comparisons, combined with NOT, AND, OR, XOR, EQV, IMP and parentheses. An empty condition is
	/// valid. The first error found is reported as the span ErrorPosStart..ErrorPosStop (stop
	/// exclusive); both are -1 when there is none.
	/// </summary>
	internal class Condition
	{
		private readonly string _text;
		private readonly List<ConditionElementBase> _elements = new List<ConditionElementBase>();
		private List<ConditionElementBase> _important;
		private int _pos;
		private int _errorPosStart = -1;
		private int _errorPosStop = -1;

		public Condition(string text)
		{
			_text = text ?? "";
			_Split();
			_important = _elements.FindAll(e => !(e is ConditionElementSpace));
			if (_important.Count > 0 && _ParseExpression() && _pos < _important.Count)
			{
				// A complete expression followed by more, e.g. "A B" or "A)".
				_SetError(_important[_pos]);
			}
		}

		/// <summary>
		/// All elements in text order, spaces included.
		/// </summary>
		public List<ConditionElementBase> Elements { get { return _elements; } }

		public bool HasErrors { get { return _errorPosStart >= 0; } }

		public int ErrorPosStart { get { return _errorPosStart; } }

		public int ErrorPosStop { get { return _errorPosStop; } }

		#region Splitting into elements

		private static bool _IsNameChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '.';
		}

		private int _ScanWhile(int i, Func<char, bool> predicate)
		{
			while (i < _text.Length && predicate(_text[i]))
			{
				i++;
			}
			return i;
		}

		/// <summary>
		/// Length of the comparison operator at index i, "~" included, or 0 if there is none.
		/// </summary>
		private int _ComparisonLength(int i)
		{
			int start = i;
			if (i < _text.Length && _text[i] == '~')
			{
				i++;
			}
			if (i >= _text.Length || "=<>".IndexOf(_text[i]) < 0)
			{
				return 0;
			}
			string two = i + 1 < _text.Length ? _text.Substring(i, 2) : "";
			return i - start + (two == "<>" || two == ">=" || two == "<=" || two == "><" || two == "<<" || two == ">>" ? 2 : 1);
		}

		/// <summary>
		/// Index after the element that starts at i, or i if no valid element starts there.
		/// </summary>
		private int _ElementEnd(int i)
		{
			char c = _text[i];
			if (char.IsWhiteSpace(c))
			{
				return _ScanWhile(i, char.IsWhiteSpace);
			}
			if (c == '(' || c == ')')
			{
				return i + 1;
			}
			if (c == '"')
			{
				int close = _text.IndexOf('"', i + 1);
				return close < 0 ? _text.Length : close + 1;
			}
			if (char.IsDigit(c) || (c == '-' && i + 1 < _text.Length && char.IsDigit(_text[i + 1])))
			{
				return _ScanWhile(i + 1, char.IsDigit);
			}
			if (_IsNameChar(c) || "%$?&!".IndexOf(c) >= 0)
			{
				return _ScanWhile(i + 1, _IsNameChar);
			}
			return i + _ComparisonLength(i);
		}

		private void _Split()
		{
			int i = 0;
			while (i < _text.Length)
			{
				int end = _ElementEnd(i);
				ConditionElementBase previous = _elements.Count > 0 ? _elements[_elements.Count - 1] : null;
				ConditionElementBase element;
				char c = _text[i];
				if (end == i)
				{
					// Unknown characters are gathered up to the next one that starts an element.
					end = i + 1;
					while (end < _text.Length && _ElementEnd(end) == end)
					{
						end++;
					}
					element = new ConditionElementInvalid(_text.Substring(i, end - i), i, previous);
				}
				else
				{
					string text = _text.Substring(i, end - i);
					if (char.IsWhiteSpace(c))
					{
						element = new ConditionElementSpace(text, i, previous);
					}
					else if (c == '(' || c == ')')
					{
						element = new ConditionElementBracket(text, i, previous);
					}
					else if (c == '"')
					{
						element = new ConditionElementLiteral(text, i, previous);
					}
					else if (char.IsDigit(c) || c == '-')
					{
						element = new ConditionElementInteger(text, i, previous);
					}
					else if (c == '~' || c == '=' || c == '<' || c == '>')
					{
						element = new ConditionElementOperator(text, i, previous);
					}
					else
					{
						switch (text.ToUpperInvariant())
						{
							case "NOT":
							case "AND":
							case "OR":
							case "XOR":
							case "EQV":
							case "IMP":
								element = new ConditionElementOperator(text, i, previous);
								break;
							default:
								element = new ConditionElementSymbol(text, i, previous);
								break;
						}
					}
				}
				_elements.Add(element);
				if (element is ConditionElementInvalid
					|| (element is ConditionElementLiteral && !((ConditionElementLiteral)element).IsClosed)
					|| (element is ConditionElementSymbol && ((ConditionElementSymbol)element).Type == SymbolType.Invalid))
				{
					_SetError(element);
				}
				i = end;
			}
		}

		#endregion

		#region Syntax check

		/// <summary>
		/// Keeps the error that starts first.
		/// </summary>
		private void _SetError(ConditionElementBase element)
		{
			if (_errorPosStart < 0 || element.StartIndex < _errorPosStart)
			{
				_errorPosStart = element.StartIndex;
				_errorPosStop = element.StartIndex + element.Text.Length;
			}
		}

		private ConditionElementBase _Current { get { return _pos < _important.Count ? _important[_pos] : null; } }

		/// <summary>
		/// Marks an element missing at the current place: the unexpected element, or at the end of
		/// the text the last element, which then lacks what should follow it.
		/// </summary>
		private bool _Missing()
		{
			_SetError(_Current ?? _important[_important.Count - 1]);
			return false;
		}

		/// <summary>
		/// expression := term { (AND | OR | XOR | EQV | IMP) term }
		/// </summary>
		private bool _ParseExpression()
		{
			if (!_ParseTerm())
			{
				return false;
			}
			while (_Current is ConditionElementOperator
				&& ((ConditionElementOperator)_Current).Type == OperatorType.Logical
				&& ((ConditionElementOperator)_Current).Operator != Operator.LOG_NOT)
			{
				_pos++;
				if (!_ParseTerm())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// term := NOT term | "(" expression ")" | value [ comparison value ]
		/// </summary>
		private bool _ParseTerm()
		{
			ConditionElementBase current = _Current;
			if (current is ConditionElementOperator && ((ConditionElementOperator)current).Operator == Operator.LOG_NOT)
			{
				_pos++;
				return _ParseTerm();
			}
			if (current is ConditionElementBracket && ((ConditionElementBracket)current).Type == BracketType.Open)
			{
				_pos++;
				if (!_ParseExpression())
				{
					return false;
				}
				if (_Current == null)
				{
					// Unclosed: the open bracket is marked.
					_SetError(current);
					return false;
				}
				if (!(_Current is ConditionElementBracket && ((ConditionElementBracket)_Current).Type == BracketType.Close))
				{
					return _Missing();
				}
				_pos++;
				return true;
			}
			if (!(current is ConditionElementValue))
			{
				return _Missing();
			}
			_pos++;
			if (_Current is ConditionElementOperator && ((ConditionElementOperator)_Current).Type != OperatorType.Logical)
			{
				_pos++;
				if (!(_Current is ConditionElementValue))
				{
					return _Missing();
				}
				_pos++;
			}
			return true;
		}

		#endregion
	}
}
