/*
 * Represents one brace-delimited variable found in a text. It derives the inner name and index
 * range from the raw match and colors the variable by whether it is closed.
 */
using System;
using System.Drawing;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
	/// <summary>
	/// Variable detected inside a text
	/// </summary>
	class FieldVariable : FieldBase
	{
		public FieldVariable(FieldManager parentFieldManager, string fullName, int fullNameStartIndex, int fullNameLength)
			: base(parentFieldManager)
		{
			if (fullName == null || fullName.Length < 1)
				throw new ProgrammingException(new ArgumentException("fullName"));
			if (fullNameLength < 1)
				throw new ProgrammingException(new ArgumentException("fullNameLength"));
			if (!fullName.StartsWith("{"))
				throw new ProgrammingException(new ArgumentException("fullName doesn't start with \"{\"", "fullName"));
			this._fullName = fullName;
			this._fullNameStartIndex = fullNameStartIndex;
			this._fullNameStopIndex = fullNameStartIndex + fullNameLength;
			this._innerNameStartIndex = this._fullNameStartIndex + 1;
			this._innerNameStopIndex = this._fullNameStopIndex;
			// IsClosed reads _fullName, so _fullName must be assigned first. For "{ab}" at index 5
			// with length 4, the full and inner stop indexes are 9 and 8 and the inner name is
			// "ab". For unclosed "{ab" at 5 they are 8 and 8, and the name is also "ab".
			if (this.IsClosed)
				this._innerNameStopIndex--;
			// Calculate inner name by removing { and possibly }
			this._innerName = fullName.Substring(1, this._innerNameStopIndex - this._innerNameStartIndex);
		}

		/// <summary>
		/// Whether this variable is closed or not, i.e. if it has a ending } or not.
		/// </summary>
		public bool IsClosed
		{
			get
			{
				return this._fullName.EndsWith("}");
			}
		}

		public override void FormatFieldInShapeTextBox(ShapeTextBoxI shapeTextBox)
		{
			// Unclosed variables get the same DarkRed on Moccasin as unclosed properties.
			if (!this.IsClosed)
			{
				shapeTextBox.SelectionColor = Color.DarkRed;
				shapeTextBox.SelectionBackColor = Color.Moccasin;
			}
			else
			{
				shapeTextBox.SelectionColor = Color.Blue;
				shapeTextBox.SelectionBackColor = Color.Lavender;
			}
		}
	}
}
