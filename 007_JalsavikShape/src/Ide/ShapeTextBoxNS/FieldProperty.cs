using System;
using System.Drawing;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
	/// <summary>
	/// Property detected inside a text
	/// </summary>
	class FieldProperty : FieldBase
	{
		/// <summary>
		/// fullName must be non-empty and start with "[". An unclosed name is allowed.
		/// </summary>
		public FieldProperty(FieldManager parentFieldManager, string fullName, int fullNameStartIndex, int fullNameLength)
			: base(parentFieldManager)
		{
			if (fullName == null || fullName.Length < 1)
				throw new ProgrammingException(new ArgumentException("fullName"));
			if (fullNameLength < 1)
				throw new ProgrammingException(new ArgumentException("fullNameLength"));
			if (!fullName.StartsWith("["))
				throw new ProgrammingException(new ArgumentException("fullName doesn't start with \"[\"", "fullName"));
			this._fullName = fullName;
			this._fullNameStartIndex = fullNameStartIndex;
			// Stop indexes are one past the last character. "[AB]" at 5 with length 4 gives a full
			// range of 5 to 9, an inner range of 6 to 8, and the name "AB". The unclosed "[AB"
			// gives the same inner name.
			this._fullNameStopIndex = fullNameStartIndex + fullNameLength;
			this._innerNameStartIndex = this._fullNameStartIndex + 1;
			this._innerNameStopIndex = this._fullNameStopIndex;
			// IsClosed reads _fullName, so _fullName must be assigned before this check.
			if (this.IsClosed)
				this._innerNameStopIndex--;
			// Calculate inner name by removing [ and possibly ]
			this._innerName = fullName.Substring(1, this._innerNameStopIndex - this._innerNameStartIndex);
		}

		/// <summary>
		/// Whether this property is closed or not, i.e. if it has a ending ] or not.
		/// </summary>
		public bool IsClosed
		{
			get
			{
				return this._fullName.EndsWith("]");
			}
		}

		/// <summary>
		/// Whether this property is a special property or not
		/// </summary>
		public bool IsSpecial
		{
			get
			{
				if (this._innerName.Length > 0)
				{
					// Whether a property is special depends only on its first inner character. An
					// empty name such as "[]" is never special.
					switch (this._innerName[0])
					{
						case '~': // Current language strings
						case '\\':// Platforms
						case '%':	// Strings
						case '$':
						case '!':	// Original featureset
						case '#':
							return true;
						default:
							// We'll just handle the "standard" cases then	
							break;
					}
				}
				return false;
			}
		}

		public override void FormatFieldInShapeTextBox(ShapeTextBoxI shapeTextBox)
		{
			// An unclosed property takes the warning colours even if it is also special.
			if (!this.IsClosed)
			{
				shapeTextBox.SelectionColor = Color.DarkRed;
				shapeTextBox.SelectionBackColor = Color.Moccasin;
			}
			else if (this.IsSpecial)
			{
				shapeTextBox.SelectionColor = Color.Olive;
				shapeTextBox.SelectionBackColor = Color.LemonChiffon;
			}
			else
			{
				shapeTextBox.SelectionColor = Color.DarkGreen;
				shapeTextBox.SelectionBackColor = Color.LightCyan;
			}
		}
	}
}
