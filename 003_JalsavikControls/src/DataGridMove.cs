/*
 * Extends the Windows Forms data grid with two optional image columns: one moves a row one step up
 * or down, the other removes the row. AddMove and AddRemove create the columns and fill in every
 * row's image. _GetAllowedDirection decides from a row's position which arrow image it shows. The
 * edit, add and remove overrides refresh the images of the touched rows and their neighbours,
 * because a row's image depends on where it sits. A click on a move cell picks a direction, raises
 * the cancellable UserMovingRow, moves the row by removing and reinserting it, and then raises
 * UserMovedRow.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.ComponentModel;
using System.Drawing;
using Jalsavik.Controls.Resources;
using Jalsavik.Controls.Resources.DataGrid;

namespace Jalsavik.Controls
{
    public class DataGridMove : DataGridView
    {
        #region properties

        /// <summary>
        /// The five images are loaded from the resources once, in the constructor, and are shared
        /// as cell values by every row.
        /// </summary>
        Image _imageNone;
        Image _imageMove;
        Image _imageMoveUpOnly;
        Image _imageMoveDownOnly;
        Image _imageRemove;
        
        /// <summary>
        /// These stay null until AddMove or AddRemove runs, and every use checks for null first, so
        /// the grid works with either column, both, or neither.
        /// </summary>
        DataGridViewImageColumn _uxMoveColumn;
        DataGridViewImageColumn _uxRemoveColumn;

        // if we put rows on top by function MoveRowOnTop(...),
        // the new row will be added and DataGridView.OnRowsAdded get called
        // if we just want to move a row, we don't want to fire OnRowsAdded,
        // so we (ab)use a private field.
        volatile bool _insideMoveDontFireEventsInternal = false;

        /// <summary>
        /// Exposes the blank image that the columns show for rows that cannot be moved or removed.
        /// </summary>
        public Image ImageNone
        {
            get
            {
                return _imageNone;
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Sets up a borderless grid with filling columns, auto-sized rows, edit on enter, no row
        /// headers and single selection; no image column exists until AddMove or AddRemove is
        /// called.
        /// </summary>
        public DataGridMove()
        {
            _uxMoveColumn = null;
            _uxRemoveColumn = null;
            _imageNone = DataGridResources.None;
            _imageMove = DataGridResources.Move;
            _imageMoveUpOnly = DataGridResources.MoveUpOnly;
            _imageMoveDownOnly = DataGridResources.MoveDownOnly;
            _imageRemove = DataGridResources.Remove;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            EditMode = DataGridViewEditMode.EditOnEnter;
            RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            RowHeadersVisible = false;
            AllowUserToResizeRows = false;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            MultiSelect = false;
        }

        #endregion

        

        #region modify columns

        /// <summary>
        /// Adds a fixed, read-only 15-pixel image column, then sets the image on every existing
        /// row, because rows added earlier were never given a value for this column.
        /// </summary>
        public void AddMove()
        {
            _uxMoveColumn = new DataGridViewImageColumn();
            _uxMoveColumn.HeaderText = "";
            _uxMoveColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _uxMoveColumn.Name = "uxMoveColumn";
            _uxMoveColumn.ReadOnly = true;
            _uxMoveColumn.Resizable = DataGridViewTriState.False;

            _uxMoveColumn.MinimumWidth = 15;
            _uxMoveColumn.Width = 15;

            Columns.Add(_uxMoveColumn);
            foreach (DataGridViewRow r in Rows)
            {
                _CheckRow(r.Index);
            }
        }

        /// <summary>
        /// Works the same way as AddMove, but for the remove column.
        /// </summary>
        public void AddRemove()
        {
            _uxRemoveColumn = new DataGridViewImageColumn();
            _uxRemoveColumn.HeaderText = "";
            _uxRemoveColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _uxRemoveColumn.Name = "uxRemoveColumn";
            _uxRemoveColumn.ReadOnly = true;
            _uxRemoveColumn.Resizable = DataGridViewTriState.False;

            _uxRemoveColumn.MinimumWidth = 15;
            _uxRemoveColumn.Width = 15;

            Columns.Add(_uxRemoveColumn);
            foreach (DataGridViewRow r in Rows)
            {
                _CheckRow(r.Index);
            }
        }

        #endregion

        #region validation

        /// <summary>
        /// A flags enum, so Both equals Up | Down, which is 3.
        /// </summary>
        public enum AllowedDirection
        {
            None = 0,
            Up = 1,
            Down = 2,
            Both = (Up | Down),
        }

        public enum Direction
        {
            Up,
            Down,
        }

        /// <summary>
        /// Treats the last row as the placeholder for new rows and the row above it as the last
        /// data row. With Rows.Count = 5, row 0 gives Down, rows 1 and 2 give Both, row 3 gives Up
        /// and row 4 gives None. With two rows or fewer, at most one data row exists, so every row
        /// gets None.
        /// </summary>
        AllowedDirection _GetAllowedDirection(int rowIndex)
        {
            if (Rows.Count <= 2)
            {
                return AllowedDirection.None;
            }

            if (rowIndex == 0)
            {
                return AllowedDirection.Down;
            }

            if (rowIndex == Rows.Count - 2)
            {
                return AllowedDirection.Up;
            }

            if (rowIndex == Rows.Count - 1)
            {
                return AllowedDirection.None;
            }

            return AllowedDirection.Both;
        }

        /// <summary>
        /// Maps the allowed direction to the image shown in the move column; all four enum values
        /// are covered, so the throw only guards against a value outside the enum.
        /// </summary>
        Image _GetImageMove(int rowIndex)
        {
            switch (_GetAllowedDirection(rowIndex))
            {
                case AllowedDirection.None:
                    return _imageNone;
                case AllowedDirection.Up:
                    return _imageMoveUpOnly;
                case AllowedDirection.Down:
                    return _imageMoveDownOnly;
                case AllowedDirection.Both:
                    return _imageMove;
                default:
                    throw new ProgrammingException("unknown AllowedDirection");
            }
            
        }

        /// <summary>
        /// Silently ignores indexes outside 0..Rows.Count-1, so callers can pass neighbours such as
        /// -1 or Rows.Count without checking them first. The new-row placeholder shows the blank
        /// image in the remove column.
        /// </summary>
        void _CheckRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count)
            {
                return;
            }

            DataGridViewRow thisRow = Rows[rowIndex];

            if (_uxMoveColumn != null)
            {
                thisRow.Cells[_uxMoveColumn.Index].Value = _GetImageMove(rowIndex);
            }

            if (_uxRemoveColumn != null)
            {
                thisRow.Cells[_uxRemoveColumn.Index].Value = Rows[rowIndex].IsNewRow ?
                    _imageNone : _imageRemove;
            }
        }

        /// <summary>
        /// Refreshes the row and the rows just above and below it, since a change in one row can
        /// change which arrows its neighbours may show.
        /// </summary>
        void _CheckRows(int rowIndex)
        {
            _CheckRow(rowIndex - 1);
            _CheckRow(rowIndex);
            _CheckRow(rowIndex + 1);
        }

        #endregion

        #region override events

        /// <summary>
        /// Refreshes images around the row whose edit begins, before the base raises CellBeginEdit.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            _CheckRows(e.RowIndex);
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// Refreshes images around the edited row again when the edit ends.
        /// </summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            _CheckRows(e.RowIndex);
            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// When a key is pressed while an image column holds the current cell, focus moves to the
        /// first cell of the next row, or to the cell on the left when the current row is the last
        /// one.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Under Mono the grid can hold the focus with no current cell.
            if (CurrentCell == null) return;

            if (_uxMoveColumn != null && CurrentCell.ColumnIndex == _uxMoveColumn.Index ||
                _uxRemoveColumn != null && CurrentCell.ColumnIndex == _uxRemoveColumn.Index)
            {

                if (CurrentCell.RowIndex < Rows.Count - 1)
                {
                    CurrentCell = Rows[CurrentCell.RowIndex + 1].Cells[0];
                }
                else
                {
                    CurrentCell = Rows[CurrentCell.RowIndex].Cells[CurrentCell.ColumnIndex - 1];
                }
                
            }
        }

        /// <summary>
        /// Clicks on the header row (index -1) are ignored. Clicks on the move or remove cell of a
        /// data row are handled here and never reach the base method, so CellContentClick is not
        /// raised for them.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            DataGridViewRow thisRow = Rows[e.RowIndex];

            if (_uxMoveColumn != null &&
                e.ColumnIndex == _uxMoveColumn.Index && 
                !thisRow.IsNewRow)
            {
                OnMoveCellClick(e);
            }
            else if (_uxRemoveColumn != null &&
                e.ColumnIndex == _uxRemoveColumn.Index &&
                !thisRow.IsNewRow)
            {
                OnRemoveCellClick(e);
            }
            else
            {
                base.OnCellContentClick(e);
            }
        }

        /// <summary>
        /// GetCellDisplayRectangle returns client coordinates, so the rectangle is converted to
        /// screen coordinates to compare it with Control.MousePosition. For a Both row with the
        /// cell top at 100 and height 20, a mouse Y of 115 gives a difference of 15, which is more
        /// than 10, so the row moves Down; a Y of 110 gives 10, which is not more than 10, so it
        /// moves Up. When the mouse is outside the cell, the direction stays Up.
        /// </summary>
        protected virtual void OnMoveCellClick(DataGridViewCellEventArgs e)
        {

            DataGridViewRow thisRow = Rows[e.RowIndex];
            Rectangle cellRectangle =RectangleToScreen( this.GetCellDisplayRectangle(
                    e.ColumnIndex, e.RowIndex, false));

            Point mousePosition = Control.MousePosition;
            
            Direction direction = Direction.Up;

            switch (_GetAllowedDirection(e.RowIndex))
            {
                case AllowedDirection.None:
                    return;
                case AllowedDirection.Up:
                    direction = Direction.Up;
                    break;
                case AllowedDirection.Down:
                    direction = Direction.Down;
                    break;
                case AllowedDirection.Both:
                    if (cellRectangle.Contains(mousePosition))
                    {
                        int yDifference = mousePosition.Y - cellRectangle.Top;
                        if (yDifference > cellRectangle.Height / 2)
                        {
                            direction = Direction.Down;
                        }
                    }
                    break;
                default:
                    throw new ProgrammingException("unknown AllowedDirection");
            }
            
            // Handlers of UserMovingRow can set Cancel; if they do, the row is not moved and
            // UserMovedRow is not raised.
            UserMovingRowCancelEventArgs ue = new UserMovingRowCancelEventArgs(thisRow, direction);
            OnUserMovingRow(ue);
            if (!ue.Cancel)
            {
                _MoveRow(e.RowIndex, direction);
                OnUserMovedRow(new UserMovedRowEventArgs(thisRow, direction));
            }

            
            
        }

        /// <summary>
        /// Each move is a single step, so the target index computed before the removal still lands
        /// correctly. For example, moving row 2 down removes it and inserts it at 3, which places
        /// it after the row that slid up into index 2. The flag only hides the base add and remove
        /// events; the overrides still refresh the images.
        /// </summary>
        private void _MoveRow(int rowIndex, Direction direction)
        {
            int newRowIndex = rowIndex;

            switch (direction)
            {
                case Direction.Up:
                    newRowIndex--;
                    break;
                case Direction.Down:
                    newRowIndex++;
                    break;
                default:
                    throw new ProgrammingException("unknown direcetion");
            }

            DataGridViewRow thisRow = Rows[rowIndex];
            _insideMoveDontFireEventsInternal = true;
            Rows.RemoveAt(rowIndex);
            Rows.Insert(newRowIndex, thisRow);
            _insideMoveDontFireEventsInternal = false;

            // Selects the moved row alone at its new position, so the selection follows the row.
            ClearSelection();
            Rows[newRowIndex].Selected = true;
        }

        /// <summary>
        /// With one row added at index 3, rows 1 through 4 are refreshed. The range spans two rows
        /// above the new rows to one below them, because adding rows shifts which rows are last,
        /// second to last, or the new-row placeholder.
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            if (!_insideMoveDontFireEventsInternal)
            {
                base.OnRowsAdded(e);
            }
            
            _CheckRow(e.RowIndex - 2);
            for (int i = e.RowIndex - 1; i <= e.RowIndex + e.RowCount; i++)
            {
                _CheckRow(i);
            }
        }

        /// <summary>
        /// Refreshes the row that now sits at the removed index, together with its neighbours,
        /// since those rows may have become first or last.
        /// </summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            if (!_insideMoveDontFireEventsInternal)
            {
                base.OnRowsRemoved(e);
            }

            _CheckRows(e.RowIndex);
        }

        #endregion

        #region additional events

        /// <summary>
        /// Passed to UserMovedRow after a move; it carries the moved row and the direction it went.
        /// </summary>
        public class UserMovedRowEventArgs : DataGridViewRowEventArgs
        {
            private Direction _direction;
            public Direction Direction
            {
                get
                {
                    return _direction;
                }
            }

            public UserMovedRowEventArgs(DataGridViewRow dataGridViewRow, Direction direction)
                : base(dataGridViewRow)
            {
                _direction = direction;
            }
        }

        /// <summary>
        /// Passed to UserMovingRow before a move; setting Cancel stops the move.
        /// </summary>
        public class UserMovingRowCancelEventArgs : DataGridViewRowCancelEventArgs
        {
            private Direction _direction;
            public Direction Direction
            {
                get
                {
                    return _direction;
                }
            }

            public UserMovingRowCancelEventArgs(DataGridViewRow dataGridViewRow, Direction direction)
                : base(dataGridViewRow)
            {
                _direction = direction;
            }
        }

        public delegate void UserMovedRowEventHandler(object sender, UserMovedRowEventArgs e);
        public delegate void UserMovingRowEventHandler(object sender, UserMovingRowCancelEventArgs e);

        /// <summary>
        /// Raised only after the row has been moved.
        /// </summary>
        public event UserMovedRowEventHandler UserMovedRow;

        protected virtual void OnUserMovedRow(UserMovedRowEventArgs e)
        {
            if (UserMovedRow != null)
            {
                UserMovedRow(this, e);
            }
        }

        /// <summary>
        /// Raised before the move, and only for data rows whose allowed direction is not None.
        /// </summary>
        public event UserMovingRowEventHandler UserMovingRow;

        protected virtual void OnUserMovingRow(UserMovingRowCancelEventArgs e)
        {
            if (UserMovingRow != null)
            {
                UserMovingRow(this, e);
            }
        }

        /// <summary>
        /// Uses the grid's built-in UserDeletingRow and UserDeletedRow events, so handlers can
        /// cancel a removal made through the remove cell just as they can a keyboard deletion.
        /// </summary>
        protected virtual void OnRemoveCellClick(DataGridViewCellEventArgs e)
        {
            DataGridViewRow thisRow = Rows[e.RowIndex];
            DataGridViewRowCancelEventArgs ue = new DataGridViewRowCancelEventArgs(thisRow);
            OnUserDeletingRow(ue);
            if (!ue.Cancel)
            {
                Rows.RemoveAt(e.RowIndex);
                OnUserDeletedRow(new DataGridViewRowEventArgs(thisRow));
            }
        }

        #endregion
    }
}
