using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
	/// <summary>
	/// Result of parsing an entity string for fields
	/// </summary>
	class FieldDetectorResult
	{
		public FieldDetectorResult()
		{
		}

		/// <summary>
		/// Gets a list of detected fields
		/// </summary>
		public List<FieldBase> Fields
		{
			get
			{
				return this._fields;
			}
		}

		/// <summary>
		/// Adds fields from a "child" or sub determination to this result
		/// </summary>
		/// <param name="resultToAdd">Result to be added</param>
		public void AddFieldDetectorResult(FieldDetectorResult resultToAdd)
		{
			if (resultToAdd == null)
				return;
			// A null result is ignored. Fields are appended without removing duplicates.
			this._fields.AddRange(resultToAdd.Fields);
		}

		/// <summary>
		/// Gets the field that is at a certain position, or null if no field
		/// </summary>
		/// <param name="index">Index into text</param>
		/// <returns>Field, null if no field is there</returns>
		public FieldBase GetFieldOnCharIndex(int index)
		{
			foreach (FieldBase field in this._fields)
			{
				// The range is inclusive of the stop index, which is one past the inner name. For
				// "[AB]" at index 0, indexes 1 to 3 match and the "[" at 0 does not. The first
				// matching field wins.
				if (index >= field.InnerNameStartIndex && index <= field.InnerNameStopIndex)
					return field;
			}
			return null;
		}

		private List<FieldBase> _fields = new List<FieldBase>();
	}
}
