/*
 * Defines a grid column whose cells hold string names painted in gray text. The column only
 * accepts a NameCell-compatible template, and NameCell declares no editing control and paints each
 * cell as if unselected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Jalsavik.Shape.Ide.LocGrid
{
	class NameColumn
		: DataGridViewColumn
	{
		public NameColumn()
			: base(new NameCell())
		{
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}

			set
			{
				// A non-null template passes only if its type is NameCell or a type NameCell
				// derives from; a null template goes straight to the base.
				if (value != null
						&& !value.GetType().IsAssignableFrom(typeof(NameCell)))
				{
					throw new InvalidCastException("Must be a NameCell");
				}

				base.CellTemplate = value;
			}
		}
	}

	class NameCell
		:DataGridViewTextBoxCell
	{
		#region DataGridViewTextBoxCell overrides

		public override Type EditType
		{
			get
			{
				// With no edit control type, the grid has no editor to host for this cell.
				return null;
			}
		}

		public override System.Type ValueType
		{
			get
			{
				return typeof(string);
			}
		}

		public override Type FormattedValueType
		{
			get
			{
				return typeof(string);
			}
		}

		public override object DefaultNewRowValue
		{
			get
			{
				return "";
			}
		}

		#endregion
		#region DataGridViewCell overrides


		protected override void Paint(Graphics graphics, Rectangle clipBounds,
				Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
				object value, object formattedValue, string errorText,
				DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
				DataGridViewPaintParts paintParts)
		{
			// Clearing the state drops selection highlighting, so a selected row still paints this
			// cell with the normal background.
			cellState = DataGridViewElementStates.None;
			cellStyle.ForeColor = System.Drawing.SystemColors.GrayText;

			base.Paint(graphics, clipBounds, cellBounds, rowIndex,
				cellState, value, formattedValue, errorText,
				cellStyle, advancedBorderStyle, paintParts);
		}

		#endregion
	}
}
