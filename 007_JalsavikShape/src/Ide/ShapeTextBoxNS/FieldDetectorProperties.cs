/*
 * Finds square-bracket property fields in a text and returns each one as a FieldProperty with its
 * position.
 */
using System;
using System.Text.RegularExpressions;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
	class FieldDetectorProperties : FieldDetectorBase
	{
		public FieldDetectorProperties()
		{
		}

		/// <summary>
		/// Matches closed runs that contain no nested brackets, or an unclosed run at the end of
		/// the text: "[a] [b" yields "[a]" at 0 and "[b" at 4.
		/// </summary>
		private const string _REGEX_ = @"(\[[^\[\]]*?\])|(\[[^\[\]]*?)$";

		public override FieldDetectorResult ParseString(string text)
		{
			FieldDetectorResult ret = new FieldDetectorResult();
			foreach (Match match in Regex.Matches(text, _REGEX_))
			{
				ret.Fields.Add(new FieldProperty(this.ParentFieldManager, match.Value, match.Index, match.Length));
			}
			return ret;
		}
	}
}
