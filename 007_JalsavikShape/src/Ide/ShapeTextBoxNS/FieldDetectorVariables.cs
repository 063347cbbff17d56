/*
 * Finds curly-brace variable fields in a text and returns each one as a FieldVariable with its
 * position.
 */
using System;
using System.Text.RegularExpressions;
using Jalsavik.Project;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
	class FieldDetectorVariables : FieldDetectorBase
	{
		public FieldDetectorVariables()
		{
		}

		/// <summary>
		/// Braces cannot nest, and an unclosed brace at the end of the text also matches: "{x}{y"
		/// yields "{x}" at 0 and "{y" at 3.
		/// </summary>
		private const string _REGEX_ = @"(\{[^\{\}]*?\})|(\{[^\{\}]*?)$";

		public override FieldDetectorResult ParseString(string text)
		{
			FieldDetectorResult ret = new FieldDetectorResult();
			foreach (Match match in Regex.Matches(text, _REGEX_))
			{
				ret.Fields.Add(new FieldVariable(this.ParentFieldManager, match.Value, match.Index, match.Length));
			}
			return ret;
		}
	}
}
