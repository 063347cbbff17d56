/*
 * A dialog designer: a panel face holds preview controls built from a dialog entity and paints
 * grid dots, dashed selection frames and, for a single resizable selection, eight resize handles.
 * Mouse and key input on the face and on the previews hooked to it changes the selection held by
 * SelectedControlsManager, or starts a drag. While dragging, the previews' pixel bounds are set
 * directly to show the change. On release, the pixel delta is converted to dialog units and passed
 * to UIDesigner.RequestChange, which raises BoundsChangeRequested with new entity bounds or
 * rebuilds the previews through ShowDialog. Pixel and dialog-unit conversion goes through
 * UIDescriptor with the screen scale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>A selected control of the designer: its preview and its entity.</summary>
	internal class SelectedControlInfo
	{
		public SelectedControlInfo(IUIControl uiControl)
		{
			UIControl = uiControl;
		}

		public IUIControl UIControl;
		/// <summary>
		/// Read through the preview on each call, so it follows whatever entity the preview is
		/// associated with at that moment.
		/// </summary>
		public UIControlEntity Entity { get { return UIControl.AssociatedEntity; } }
	}

	/// <summary>The selection of the designer: some controls, or the dialog itself (nothing else selected).</summary>
	internal class SelectedControlsManager
	{
		private List<SelectedControlInfo> _infos = new List<SelectedControlInfo>();

		public List<SelectedControlInfo> SelectedControlsInfos { get { return _infos; } }
		/// <summary>
		/// An empty list is how the dialog itself counts as selected; clearing the list selects the
		/// dialog.
		/// </summary>
		public bool IsRootDialogSelected { get { return _infos.Count == 0; } }

		public List<UIControlEntity> SelectedEntities
		{
			// Builds a new list on each call, so ShowDialog's copy survives the clearing of the
			// infos.
			get { return _infos.ConvertAll(i => i.Entity); }
		}

		public bool Contains(UIControlEntity entity)
		{
			// Matches on the entity rather than on the preview.
			return _infos.Exists(i => i.Entity == entity);
		}
	}

	/// <summary>
	/// The dialog face of the designer: the preview controls at their positions, the grid and the
	/// selection frames. Mouse and keys on it (and on the previews) select, move and resize; the
	/// changes in dialog units go to the owner (<see cref="UIDesigner"/>) as requests.
	/// </summary>
	internal class UIDesignerDialog : Panel
	{
		private const int HandleSize = 5;
		private UIDesigner _owner;
		/// <summary>
		/// None while no drag is under way; otherwise Move or one edge value, set by _BeginDrag and
		/// reset in _MouseUp.
		/// </summary>
		private UIChangeActivity _dragMode = UIChangeActivity.None;
		private Point _dragStart;
		/// <summary>
		/// Stays false until the pointer has moved 3 pixels on an axis; a press and release without
		/// that sends no change request.
		/// </summary>
		private bool _dragging;
		/// <summary>
		/// Pixel bounds of every selected preview when the drag began; each move recomputes from
		/// these with the total delta, so rounding does not build up from step to step.
		/// </summary>
		private Dictionary<IUIControl, Rectangle> _dragOrigin = new Dictionary<IUIControl, Rectangle>();

		public UIDesignerDialog(UIDesigner owner)
		{
			_owner = owner;
			// Selectable and TabStop let the face take focus, so arrows, Delete and Ctrl+C/V/X
			// reach OnKeyDown; the double-buffered user paint keeps the grid and frames from
			// flickering while dragging.
			SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			TabStop = true;
			BackColor = SystemColors.Control;
			AllowDrop = true;
		}

		public IEnumerable<IUIControl> UIControls
		{
			get { foreach (Control c in Controls) if (c is IUIControl) yield return (IUIControl)c; }
		}

		/// <summary>The dialog face scaled to the given size (thumbnails).</summary>
		public Image GetThumbnailImage(Size size)
		{
			// Math.Max(1, ...) because a bitmap with a zero width or height cannot be created.
			Bitmap full = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			try
			{
				DrawToBitmap(full, new Rectangle(Point.Empty, full.Size));
			}
			catch (Exception exc)
			{
				// not every toolkit can print its controls: the frames of the controls are drawn instead
				Log.Debug("DrawToBitmap failed: {0}", exc.Message);
				using (Graphics g = Graphics.FromImage(full))
				{
					g.Clear(BackColor);
					foreach (IUIControl c in UIControls)
						g.DrawRectangle(Pens.Gray, c.Control.Bounds);
				}
			}
			// The full-size image is only scaled down into this one and then disposed; the caller
			// owns the returned thumbnail.
			Bitmap thumb = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			using (Graphics g = Graphics.FromImage(thumb))
				g.DrawImage(full, new Rectangle(Point.Empty, thumb.Size));
			full.Dispose();
			return thumb;
		}

		/// <summary>Lets mouse events of a preview (and its parts) act on the dialog face.</summary>
		public void HookMouse(Control control)
		{
			// Hooked recursively, so presses on the inner parts of a preview also select and drag;
			// TabStop false keeps the keyboard focus on the face.
			control.MouseDown += _Child_MouseDown;
			control.MouseMove += _Child_MouseMove;
			control.MouseUp += _Child_MouseUp;
			control.TabStop = false;
			foreach (Control child in control.Controls)
				HookMouse(child);
		}

		private MouseEventArgs _ToFace(object sender, MouseEventArgs e)
		{
			// Goes through screen coordinates to get face coordinates, so hit tests and deltas use
			// one space whichever control raised the event.
			Point p = PointToClient(((Control)sender).PointToScreen(e.Location));
			return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
		}

		private IUIControl _PreviewOf(object sender)
		{
			// Walks up the parents to the face and returns the first preview found; null when the
			// sender is not inside a preview.
			for (Control c = sender as Control; c != null && c != this; c = c.Parent)
				if (c is IUIControl)
					return (IUIControl)c;
			return null;
		}

		private void _Child_MouseDown(object sender, MouseEventArgs e) { _MouseDown(_ToFace(sender, e), _PreviewOf(sender)); }
		private void _Child_MouseMove(object sender, MouseEventArgs e)
		{
			MouseEventArgs face = _ToFace(sender, e);
			if (_dragMode == UIChangeActivity.None)
				((Control)sender).Cursor = _CursorOf(_HitHandle(face.Location));
			_MouseMove(face);
		}
		private void _Child_MouseUp(object sender, MouseEventArgs e) { _MouseUp(_ToFace(sender, e)); }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_MouseDown(e, null);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_dragMode == UIChangeActivity.None)
				Cursor = _CursorOf(_HitHandle(e.Location));
			_MouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_MouseUp(e);
		}

		private void _MouseDown(MouseEventArgs e, IUIControl hit)
		{
			Focus();
			// Other buttons are ignored; the right button selects but never grabs a handle or
			// starts a drag.
			if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
				return;
			// the handles of the selection come before the controls under them
			UIChangeActivity edge = e.Button == MouseButtons.Left ? _HitHandle(e.Location) : UIChangeActivity.None;
			if (edge != UIChangeActivity.None)
			{
				_BeginDrag(e.Location, edge);
				return;
			}
			bool toggle = (ModifierKeys & (Keys.Control | Keys.Shift)) != 0;
			_owner.SelectControl(hit, toggle);
			// The toggle may just have removed hit from the selection; only a control still
			// selected starts a move, and the move takes every selected control along.
			if (hit != null && e.Button == MouseButtons.Left && _owner.SelectedControlsManager.Contains(hit.AssociatedEntity))
				_BeginDrag(e.Location, UIChangeActivity.Move);
		}

		private void _BeginDrag(Point start, UIChangeActivity mode)
		{
			_dragMode = mode;
			_dragStart = start;
			_dragging = false;
			_dragOrigin.Clear();
			foreach (SelectedControlInfo info in _owner.SelectedControlsManager.SelectedControlsInfos)
				_dragOrigin[info.UIControl] = info.UIControl.Control.Bounds;
		}

		private void _MouseMove(MouseEventArgs e)
		{
			if (_dragMode == UIChangeActivity.None || e.Button != MouseButtons.Left)
				return;
			Size delta = new Size(e.X - _dragStart.X, e.Y - _dragStart.Y);
			// For example a delta of (2, 1) is ignored, while (3, 0) starts the drag.
			if (!_dragging && Math.Abs(delta.Width) < 3 && Math.Abs(delta.Height) < 3)
				return;
			_dragging = true;
			foreach (KeyValuePair<IUIControl, Rectangle> kvp in _dragOrigin)
				kvp.Key.Control.Bounds = _owner.ToPixels(_owner.ChangeBounds(_owner.ToDialogUnits(kvp.Value), _owner.DeltaToDialogUnits(delta), _dragMode));
			Invalidate();
		}

		private void _MouseUp(MouseEventArgs e)
		{
			if (_dragMode == UIChangeActivity.None)
				return;
			UIChangeActivity mode = _dragMode;
			// Reset before the checks below, so a press without movement also ends the drag state.
			_dragMode = UIChangeActivity.None;
			Focus();
			if (!_dragging)
				return;
			// The live bounds were only feedback; the entities are changed by the host from the
			// delta between start and release.
			Size delta = _owner.DeltaToDialogUnits(new Size(e.X - _dragStart.X, e.Y - _dragStart.Y));
			_owner.RequestChange(delta, mode);
		}

		private Rectangle[] _Handles(Rectangle b)
		{
			int s = HandleSize, cx = b.Left + b.Width / 2 - s / 2, cy = b.Top + b.Height / 2 - s / 2;
			// The order runs clockwise from the top left and must stay in step with _edges, which
			// _HitHandle indexes the same way.
			return new Rectangle[] {
				new Rectangle(b.Left - s - 1, b.Top - s - 1, s, s), new Rectangle(cx, b.Top - s - 1, s, s), new Rectangle(b.Right + 1, b.Top - s - 1, s, s),
				new Rectangle(b.Right + 1, cy, s, s), new Rectangle(b.Right + 1, b.Bottom + 1, s, s), new Rectangle(cx, b.Bottom + 1, s, s),
				new Rectangle(b.Left - s - 1, b.Bottom + 1, s, s), new Rectangle(b.Left - s - 1, cy, s, s) };
		}

		private static readonly UIChangeActivity[] _edges = {
			UIChangeActivity.EdgeTopLeft, UIChangeActivity.EdgeTop, UIChangeActivity.EdgeTopRight, UIChangeActivity.EdgeRight,
			UIChangeActivity.EdgeBottomRight, UIChangeActivity.EdgeBottom, UIChangeActivity.EdgeBottomLeft, UIChangeActivity.EdgeLeft };

		/// <summary>The resize handles belong to a single selected control that may be resized.</summary>
		private IUIControl _ResizableSelection()
		{
			List<SelectedControlInfo> infos = _owner.SelectedControlsManager.SelectedControlsInfos;
			// Handles exist only for exactly one selected control with Resize permission; a
			// multiple selection can only be moved.
			if (infos.Count != 1 || (infos[0].UIControl.UIChangePermissions & UIChangeActivity.Resize) == 0)
				return null;
			return infos[0].UIControl;
		}

		private UIChangeActivity _HitHandle(Point p)
		{
			IUIControl c = _ResizableSelection();
			if (c == null)
				return UIChangeActivity.None;
			Rectangle[] handles = _Handles(c.Control.Bounds);
			for (int i = 0; i < handles.Length; i++)
				if (Rectangle.Inflate(handles[i], 1, 1).Contains(p))
					return _edges[i];
			return UIChangeActivity.None;
		}

		private static Cursor _CursorOf(UIChangeActivity edge)
		{
			switch (edge)
			{
				case UIChangeActivity.EdgeTopLeft: case UIChangeActivity.EdgeBottomRight: return Cursors.SizeNWSE;
				case UIChangeActivity.EdgeTopRight: case UIChangeActivity.EdgeBottomLeft: return Cursors.SizeNESW;
				case UIChangeActivity.EdgeTop: case UIChangeActivity.EdgeBottom: return Cursors.SizeNS;
				case UIChangeActivity.EdgeLeft: case UIChangeActivity.EdgeRight: return Cursors.SizeWE;
			}
			return Cursors.Default;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			if (_owner.ShowGrid)
			{
				Size step = _owner.ToPixels(new Size(_owner.GridSize, _owner.GridSize));
				// Dots are skipped below a 4-pixel step; for example a grid of 2 units at scale
				// 4/3 rounds to 3 pixels and shows no dots.
				if (step.Width >= 4 && step.Height >= 4)
					for (int x = 0; x < Width; x += step.Width)
						for (int y = 0; y < Height; y += step.Height)
							g.FillRectangle(SystemBrushes.ControlDark, x, y, 1, 1);
			}
			foreach (SelectedControlInfo info in _owner.SelectedControlsManager.SelectedControlsInfos)
			{
				Rectangle b = info.UIControl.Control.Bounds;
				using (Pen pen = new Pen(SystemColors.Highlight) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
					g.DrawRectangle(pen, b.Left - 2, b.Top - 2, b.Width + 3, b.Height + 3);
			}
			IUIControl resizable = _ResizableSelection();
			if (resizable != null)
				foreach (Rectangle h in _Handles(resizable.Control.Bounds))
				{
					g.FillRectangle(SystemBrushes.Window, h);
					g.DrawRectangle(SystemPens.Highlight, h);
				}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				// Arrow keys are claimed as input so they reach OnKeyDown instead of moving the
				// focus.
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Keys move by one dialog unit, or by the grid size when the grid is used.
			int step = _owner.UseGrid ? _owner.GridSize : 1;
			Size delta = Size.Empty;
			switch (e.KeyCode)
			{
				case Keys.Left: delta = new Size(-step, 0); break;
				case Keys.Right: delta = new Size(step, 0); break;
				case Keys.Up: delta = new Size(0, -step); break;
				case Keys.Down: delta = new Size(0, step); break;
				case Keys.Delete: _owner.OnKeyAction(Keys.Delete); e.Handled = true; return;
				case Keys.C: case Keys.V: case Keys.X:
					// C, V and X act only with Ctrl; without it they are left unhandled.
					if (e.Control) { _owner.OnKeyAction(e.KeyCode); e.Handled = true; }
					return;
				case Keys.Escape: _owner.SelectControl(null, false); return;
				default: return;
			}
			e.Handled = true;
			if (!_owner.SelectedControlsManager.IsRootDialogSelected)
				_owner.RequestChange(delta, e.Shift ? UIChangeActivity.EdgeBottomRight : UIChangeActivity.Move, false);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			e.Effect = e.Data.GetDataPresent(ControlAddListView.DragDropFormat) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			if (e.Data.GetDataPresent(ControlAddListView.DragDropFormat))
				_owner.OnAddRequested((UIControlTypesEnum)e.Data.GetData(ControlAddListView.DragDropFormat), _owner.ToDialogUnits(PointToClient(new Point(e.X, e.Y))));
		}
	}

	/// <summary>
	/// The dialog designer: the dialog face (<see cref="uiDesignerDialog"/>) in a scrolled area, its
	/// previews built from a dialog entity, the selection and the grid. Changes are handed to the host
	/// as events in dialog units; the host turns them into commands.
	/// </summary>
	internal class UIDesigner : UserControl
	{
		public UIDesignerDialog uiDesignerDialog;
		private SelectedControlsManager _selectedControlsManager = new SelectedControlsManager();
		/// <summary>
		/// Taken once when the designer is created.
		/// </summary>
		private SizeF _scale = UIDescriptor.ScreenScale;
		private UIDialogEntityBase _dialog;

		public bool ShowGrid;
		public bool UseGrid;
		/// <summary>
		/// In dialog units; ChangeBounds treats values below 1 as 1.
		/// </summary>
		public int GridSize = 1;

		public delegate void BoundsChangeHandler(Dictionary<UIControlEntity, Rectangle> newBounds);
		public delegate void AddControlHandler(UIControlTypesEnum type, Point location);
		public delegate void KeyActionHandler(Keys key);
		public event BoundsChangeHandler BoundsChangeRequested;
		public event AddControlHandler AddControlRequested;
		public event KeyActionHandler KeyAction;
		public event EventHandler SelectionChanged;

		public UIDesigner()
		{
			uiDesignerDialog = new UIDesignerDialog(this);
			uiDesignerDialog.Name = "uiDesignerDialog";
			uiDesignerDialog.Location = new Point(12, 12);
			AutoScroll = true;
			BackColor = SystemColors.AppWorkspace;
			Controls.Add(uiDesignerDialog);
		}

		public SelectedControlsManager SelectedControlsManager { get { return _selectedControlsManager; } }

		/// <summary>
		/// A descriptor without an entity, made per call for its conversion alone.
		/// </summary>
		public Point ToPixels(Point du) { return new UIDescriptor(null, _scale).ToPixels(du); }
		public Size ToPixels(Size du) { return new UIDescriptor(null, _scale).ToPixels(du); }
		public Rectangle ToPixels(Rectangle du) { return new Rectangle(ToPixels(du.Location), ToPixels(du.Size)); }
		public Point ToDialogUnits(Point px) { return new UIDescriptor(null, _scale).ToDialogUnits(px); }
		public Size DeltaToDialogUnits(Size px) { return (Size)ToDialogUnits((Point)px); }
		/// <summary>
		/// The size is converted as a point, so each dimension is rounded on its own.
		/// </summary>
		public Rectangle ToDialogUnits(Rectangle px) { return new Rectangle(ToDialogUnits(px.Location), (Size)ToDialogUnits((Point)px.Size)); }

		/// <summary>(Re)builds the previews of the dialog's controls; the selection is kept by entity.</summary>
		public void ShowDialog(UIDialogEntityBase dialog)
		{
			// The selection is kept only when the same dialog is shown again; it is taken before
			// the infos are cleared below.
			List<UIControlEntity> selected = _dialog == dialog ? _selectedControlsManager.SelectedEntities : new List<UIControlEntity>();
			_dialog = dialog;
			uiDesignerDialog.SuspendLayout();
			// The children are copied out first, since disposing while iterating Controls would
			// change the collection being walked.
			List<Control> old = new List<Control>();
			foreach (Control c in uiDesignerDialog.Controls)
				old.Add(c);
			uiDesignerDialog.Controls.Clear();
			foreach (Control c in old)
				c.Dispose();
			_selectedControlsManager.SelectedControlsInfos.Clear();
			// The dialog's size is in dialog units, and the face is sized to match.
			uiDesignerDialog.Size = ToPixels(dialog.Size);
			foreach (UIControlEntity entity in dialog.Controls)
			{
				// the dialog's own control is the face itself
				if (entity.Type == UIControlTypesEnum.Dialog)
					continue;
				IUIControl preview = CreatePreview(entity, _scale);
				preview.AssociatedEntity = entity;
				preview.ApplyUIProperties();
				uiDesignerDialog.Controls.Add(preview.Control);
				uiDesignerDialog.HookMouse(preview.Control);
				// later controls lie over earlier ones; frames and pictures lie under all
				if (_IsBackground(entity.Type))
					preview.Control.SendToBack();
				else
					preview.Control.BringToFront();
				// Restores the selection for entities that still have a preview.
				if (selected.Contains(entity))
					_selectedControlsManager.SelectedControlsInfos.Add(new SelectedControlInfo(preview));
			}
			uiDesignerDialog.ResumeLayout();
			uiDesignerDialog.Invalidate();
			// Raised only when the count differs, that is when a selected entity got no preview
			// this time.
			if (_selectedControlsManager.SelectedControlsInfos.Count != selected.Count)
				_OnSelectionChanged();
		}

		private static bool _IsBackground(UIControlTypesEnum type)
		{
			return type == UIControlTypesEnum.GroupBox || type == UIControlTypesEnum.RadioButtonGroup || type == UIControlTypesEnum.Bitmap || type == UIControlTypesEnum.BillboardControl;
		}

		/// <summary>The preview of a control: the preview control of its type, else the plain one.</summary>
		public static IUIControl CreatePreview(UIControlEntity entity, SizeF scale)
		{
			UIDescriptor d = new UIDescriptor(entity, scale);
			switch (entity.Type)
			{
				case UIControlTypesEnum.DirectoryCombo: return new UIDirectoryComboControl(d);
				case UIControlTypesEnum.DirectoryList: return new UIDirectoryListControl(d);
				case UIControlTypesEnum.RadioButtonGroup: return new UIRadioButtonGroupControl(d);
				case UIControlTypesEnum.SelectionTree: return new UISelectionTreeControl(d);
				case UIControlTypesEnum.VolumeCostList: return new UIVolumeCostListControl(d);
				case UIControlTypesEnum.VolumeSelectCombo: return new UIVolumeSelectComboControl(d);
				default: return new UIGenericControl(entity.Type, d);
			}
		}

		/// <summary>Selects a control (null: the dialog itself); toggle adds it to or takes it from the selection.</summary>
		public void SelectControl(IUIControl control, bool toggle)
		{
			List<SelectedControlInfo> infos = _selectedControlsManager.SelectedControlsInfos;
			if (control == null)
			{
				// Null with toggle does nothing, and selecting the dialog when it is already
				// selected raises no event.
				if (toggle || infos.Count == 0)
					return;
				infos.Clear();
			}
			else if (toggle)
			{
				SelectedControlInfo info = infos.Find(i => i.UIControl == control);
				if (info != null)
					infos.Remove(info);
				else
					infos.Add(new SelectedControlInfo(control));
			}
			else
			{
				// Pressing a control that is already selected keeps the multiple selection, so a
				// group move can start from any of its members.
				if (infos.Exists(i => i.UIControl == control))
					return;
				infos.Clear();
				infos.Add(new SelectedControlInfo(control));
			}
			uiDesignerDialog.Invalidate();
			_OnSelectionChanged();
		}

		/// <summary>Selects the previews of the given entities.</summary>
		public void SelectEntities(List<UIControlEntity> entities)
		{
			// Always raises SelectionChanged, even when the set is the same.
			_selectedControlsManager.SelectedControlsInfos.Clear();
			foreach (IUIControl c in uiDesignerDialog.UIControls)
				if (entities.Contains(c.AssociatedEntity))
					_selectedControlsManager.SelectedControlsInfos.Add(new SelectedControlInfo(c));
			uiDesignerDialog.Invalidate();
			_OnSelectionChanged();
		}

		private void _OnSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Bounds (dialog units) after a move or a resize by delta; with the grid on, the moved edge or
		/// the location is put on the grid.
		/// </summary>
		public Rectangle ChangeBounds(Rectangle b, Size delta, UIChangeActivity mode)
		{
			return ChangeBounds(b, delta, mode, UseGrid);
		}

		public Rectangle ChangeBounds(Rectangle b, Size delta, UIChangeActivity mode, bool snap)
		{
			// Math.Round rounds midpoints to even: with a grid of 4, a value of 13 snaps to 12 and
			// 10 snaps to 8.
			int g = snap ? Math.Max(1, GridSize) : 1;
			Func<int, int> s = v => (int)Math.Round(v / (double)g) * g;
			if (mode == UIChangeActivity.Move)
				return new Rectangle(s(b.X + delta.Width), s(b.Y + delta.Height), b.Width, b.Height);
			int left = b.Left, top = b.Top, right = b.Right, bottom = b.Bottom;
			// Edges are clamped so width and height stay at least one unit; with bounds (10, 10,
			// 20, 10), EdgeRight and delta -25, right becomes 5, is clamped to 11, and the width
			// is 1.
			if ((mode & (UIChangeActivity.EdgeLeft | UIChangeActivity.EdgeTopLeft | UIChangeActivity.EdgeBottomLeft)) != 0) left = Math.Min(s(left + delta.Width), right - 1);
			if ((mode & (UIChangeActivity.EdgeRight | UIChangeActivity.EdgeTopRight | UIChangeActivity.EdgeBottomRight)) != 0) right = Math.Max(s(right + delta.Width), left + 1);
			if ((mode & (UIChangeActivity.EdgeTop | UIChangeActivity.EdgeTopLeft | UIChangeActivity.EdgeTopRight)) != 0) top = Math.Min(s(top + delta.Height), bottom - 1);
			if ((mode & (UIChangeActivity.EdgeBottom | UIChangeActivity.EdgeBottomLeft | UIChangeActivity.EdgeBottomRight)) != 0) bottom = Math.Max(s(bottom + delta.Height), top + 1);
			return Rectangle.FromLTRB(left, top, right, bottom);
		}

		/// <summary>Asks the host to move or resize the selected controls by delta (dialog units).</summary>
		public void RequestChange(Size delta, UIChangeActivity mode)
		{
			RequestChange(delta, mode, UseGrid);
		}

		public void RequestChange(Size delta, UIChangeActivity mode, bool snap)
		{
			Dictionary<UIControlEntity, Rectangle> bounds = new Dictionary<UIControlEntity, Rectangle>();
			foreach (SelectedControlInfo info in _selectedControlsManager.SelectedControlsInfos)
			{
				UIChangeActivity allowed = info.UIControl.UIChangePermissions;
				// Controls lacking the permission for this mode are skipped; the other selected
				// controls still change.
				if ((mode == UIChangeActivity.Move && (allowed & UIChangeActivity.Move) == 0) || (mode != UIChangeActivity.Move && (allowed & UIChangeActivity.Resize) == 0))
					continue;
				// Starts from the entity's own location and size, not from the preview's pixel
				// bounds, so the pixel rounding of the drag is not carried in.
				bounds[info.Entity] = ChangeBounds(new Rectangle(info.Entity.Location, info.Entity.Size), delta, mode, snap);
			}
			// With nothing to change or no listener, the previews are rebuilt from the unchanged
			// entities, which undoes the live feedback of a drag.
			if (bounds.Count > 0 && BoundsChangeRequested != null)
				BoundsChangeRequested(bounds);
			else
				ShowDialog(_dialog);
		}

		public void OnAddRequested(UIControlTypesEnum type, Point location)
		{
			if (AddControlRequested != null)
				AddControlRequested(type, location);
		}

		public void OnKeyAction(Keys key)
		{
			if (KeyAction != null)
				KeyAction(key);
		}
	}
}
