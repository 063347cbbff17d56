/*
 * A DataGridView column whose cells are edited with a ShapeTextBox in condition-builder mode. The
 * column holds the ProjectData. When editing starts, the cell gives that ProjectData to the grid's
 * shared editing control and loads the cell text into it. The editing control implements
 * IDataGridViewEditingControl: it keeps the caret-movement keys for itself and reports the first
 * text change so the grid marks the cell dirty. On Mono the cell and the control skip or add some
 * steps so that the grid's own text box does not replace or unfocus this one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Grid column of text cells edited with a condition-builder ShapeTextBox of the project.</summary>
    internal class ShapeTextBoxDGColumn : DataGridViewColumn
    {
        private ProjectData _projectData;

        public ShapeTextBoxDGColumn()
            : base(new ShapeTextBoxDGCell())
        {
        }

        /// <summary>
        /// Hidden from the designer and not serialised, so it must be set in code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectData ProjectData
        {
            get { return _projectData; }
            set { _projectData = value; }
        }

        public override object Clone()
        {
            ShapeTextBoxDGColumn clone = (ShapeTextBoxDGColumn)base.Clone();
            // DataGridViewColumn.Clone copies only the base column's state, so the project data
            // has to be copied here by hand.
            clone._projectData = _projectData;
            return clone;
        }
    }

    internal class ShapeTextBoxDGCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            // The grid creates and reuses an editing control of this type for cells of this kind.
            get { return typeof(ShapeTextBoxEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own text box in as the editing control (disposing this one)
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Relies on the grid's EditingControl being the ShapeTextBoxEditingControl requested
            // through EditType.
            ShapeTextBoxEditingControl control = (ShapeTextBoxEditingControl)DataGridView.EditingControl;
            ShapeTextBoxDGColumn column = OwningColumn as ShapeTextBoxDGColumn;
            // Without a column of this type or with no project data set, the control keeps
            // whatever project data it already had.
            if (column != null && column.ProjectData != null)
                control.SetProjectData(column.ProjectData);
            // A null or non-string formatted value opens the editor empty.
            control.Text = initialFormattedValue as string ?? "";
        }
    }

    internal class ShapeTextBoxEditingControl : ShapeTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Set by the first text change and cleared by the grid through EditingControlValueChanged,
        /// so the cell is marked dirty only once per edit.
        /// </summary>
        private bool _valueChanged;

        public ShapeTextBoxEditingControl()
        {
            Mode = ShapeTextBoxMode.ConditionBuilder;
            BorderStyle = BorderStyle.None;
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string ?? ""; }
        }

        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            // Text changes never make the grid move or resize the editing control.
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Modifiers are masked off, so Shift+Left is handled here like Left.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Up:
                case Keys.Down:
                    // Caret and line movement stays inside the box instead of moving the grid's
                    // current cell.
                    return true;
                default:
                    // For every other key, the box takes it only when the grid does not want it,
                    // so Tab and Enter still reach the grid.
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Mono's grid does not focus the editing control (its own text box focuses itself here)
            if (Type.GetType("Mono.Runtime") != null)
                Focus();
            if (selectAll)
                SelectAll();
            else
                SelectionStart = Text.Length;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The check on EditingControlDataGridView skips notification while the control is not
            // attached to a grid.
            if (EditingControlDataGridView != null && !_valueChanged)
            {
                _valueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
