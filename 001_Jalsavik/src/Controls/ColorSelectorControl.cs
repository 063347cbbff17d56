/*
 * Lets the user pick a color either from a list of opaque, non-system named colors or by setting
 * red, green and blue through trackbars, numeric boxes or a hex box. Each input handler writes
 * _currentColor and then calls _DisplayColor, which pushes that color back into every input,
 * selects the matching list entry and repaints the gradient strips above the trackbars.
 * _internalChange is raised while the control updates its own inputs, so their change events do
 * not feed back into _currentColor. Requests to close reach the host through CloseRequested,
 * raised by the close image, the swatch, a double click on a list entry or Return in an edit box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
	/// <summary>Exposes a control to select a color.</summary>
	public class ColorSelectorControl : UserControl
	{
		/// <summary>
		/// Backing store for the named color cache; null until first read, then shared by every
		/// instance.
		/// </summary>
		static List<Color> _staticNamedColorListInternal;
		/// <summary>
		/// Built once by reflection over the public static Color properties, keeping only named,
		/// non-system colors with alpha 255. Color.Empty is inserted at index 0 as the default
		/// entry, and each index matches the uxNamedColors item at the same position, which
		/// _DisplayColor relies on.
		/// </summary>
		static List<Color> _staticNamedColorList
		{
			get
			{
				if (_staticNamedColorListInternal is null)
				{
					_staticNamedColorListInternal = [];
					object? colorObj;

					foreach (var prop in typeof(Color).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
					{
						if (!prop.CanRead)
						{
							continue;
						}

						colorObj = prop.GetValue(null, null);
						if (!(colorObj is Color))
						{
							continue;
						}

						if (!((Color)colorObj).IsNamedColor)
						{
							continue;
						}

						if (((Color)colorObj).IsSystemColor)
						{
							continue;
						}

						if (((Color)colorObj).A != 255)
						{
							continue;
						}

						_staticNamedColorListInternal.Add((Color)colorObj);
					}
					// Sorting happens before Color.Empty is inserted, so the default entry stays
					// first whatever the comparer does with it.
					_staticNamedColorListInternal.Sort(ColorComparer);

					_staticNamedColorListInternal.Insert(0, Color.Empty);
				}

				return _staticNamedColorListInternal;
			}
		}

		/// <summary>
		/// Orders by name when both colors are named and by ARGB value otherwise; every entry is
		/// named when the sort runs, so the list ends up alphabetical.
		/// </summary>
		static int ColorComparer(Color x, Color y)
		{
			if (!x.IsNamedColor || !y.IsNamedColor)
			{
				return x.ToArgb().CompareTo(y.ToArgb());
			}

			return x.Name.CompareTo(y.Name);
		}

		Color _currentColor;
		public Color CurrentColor
		{
			get { return _currentColor; }
		}

		/// <summary>
		/// Assigns across Color and ColorWithDefault in both directions, relying on the conversions
		/// between the two types.
		/// </summary>
		public ColorWithDefault CurrentColorWithDefault
		{
			get { return _currentColor; }
			set { _currentColor = value; }
		}

		/// <summary>
		/// True while the control is writing to its own inputs; every input handler returns early
		/// when it is set.
		/// </summary>
		bool _internalChange;

		public ColorSelectorControl(Color currentColor)
		{
			_currentColor = currentColor;
			_Init();
		}

		public ColorSelectorControl(ColorWithDefault currentColorWithDefault)
		{
			_currentColor = currentColorWithDefault;
			_Init();
		}

		/// <summary>
		/// InitializeComponent must run first so the child controls exist. Items are added in cache
		/// order so item indexes equal cache indexes. The flag suppresses SelectedIndexChanged
		/// while the initial selection is made.
		/// </summary>
		void _Init()
		{
			_internalChange = true;
			
			this.InitializeComponent();

			foreach (Color clr in _staticNamedColorList)
			{
				ListViewItem lvi = new();
				if (clr.IsEmpty)
				{
					lvi.Text = new LocString("ColorSelector.DefaultColor");
				}
				else
				{
					lvi.Text = clr.Name;
				}
				lvi.Tag = clr;
				uxNamedColors.Items.Add(lvi);
			}
			uxNamedColors.DrawItem += uxNamedColors_DrawItem;

			_DisplayColor();

			_internalChange = false;
		}

		/// <summary>
		/// Selected rows get a solid fill. A 24-pixel swatch is drawn 5 pixels in with a black
		/// outline, and the text starts 32 pixels in. The default entry's Tag is Color.Empty, whose
		/// alpha is zero, so its swatch shows only the outline.
		/// </summary>
		private void uxNamedColors_DrawItem(object? sender, DrawListViewItemEventArgs e)
		{
			if (e.Item.Selected)
			{
				e.Graphics.FillRectangle(Brushes.DodgerBlue, e.Bounds);
			}
			else
			{
				e.DrawBackground();
			}

			Color clr = this.BackColor;
			if (e.Item.Tag is not null && e.Item.Tag is Color)
			{
				clr = (Color)e.Item.Tag;
			}

			Brush clrBrush = new SolidBrush(clr);
			e.Graphics.FillRectangle(clrBrush, new Rectangle(e.Bounds.Left + 5, e.Bounds.Top + 1, 24, e.Bounds.Height - 2));
			e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.Left + 5, e.Bounds.Top + 1, 24, e.Bounds.Height - 2));
			clrBrush.Dispose();

			Brush textBrush = new SolidBrush(e.Item.ForeColor);
			e.Graphics.DrawString(e.Item.Text, this.Font, textBrush,
				new RectangleF(e.Bounds.Left + 32, e.Bounds.Top, e.Bounds.Right - 32, e.Bounds.Height));
			textBrush.Dispose();
		}

		/// <summary>
		/// The gradient strips are painted straight onto this control's surface, so they must be
		/// redrawn on every paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			_DisplayColor_Gradient(e.Graphics);
		}

		/// <summary>
		/// Looks up the current color in the cache by ARGB value, so a color built from channels
		/// adopts the named instance when one matches. For example, R=255, G=0, B=0 becomes Red.
		/// Where two names share a value, such as Aqua and Cyan, the first in sorted order wins.
		/// </summary>
		void _DisplayColor()
		{
			_internalChange = true;

			int currentColorArgb = _currentColor.ToArgb();
			int colorIndex = 0;
			for (; colorIndex < _staticNamedColorList.Count; colorIndex++)
			{
				Color testColor = _staticNamedColorList[colorIndex];
				if (testColor.ToArgb() == currentColorArgb)
				{
					uxNamedColors.Items[colorIndex].Selected = true;
					uxNamedColors.Items[colorIndex].EnsureVisible();
					_currentColor = testColor;
					break;
				}
			}
			// The loop ran to the end without a match, so any earlier selection is cleared instead
			// of left pointing at a stale entry.
			if (colorIndex == _staticNamedColorList.Count)
			{
				foreach (ListViewItem unImportant in uxNamedColors.SelectedItems)
				{
					unImportant.Selected = false;
				}
			}

			uxRedTracker.Value = _currentColor.R;
			uxRedEdit.Value = _currentColor.R;

			uxGreenTracker.Value = _currentColor.G;
			uxGreenEdit.Value = _currentColor.G;

			uxBlueTracker.Value = _currentColor.B;
			uxBlueEdit.Value = _currentColor.B;

			// Keeps only the low 24 bits for the three-byte hex box; Red (0xFFFF0000) shows as
			// 0xFF0000.
			uxHexEdit.Value = (uint)_currentColor.ToArgb() & 0xffffff;

			uxColor.BackColor = _currentColor;

			// Draws the strips at once rather than waiting for the next paint.
			Graphics gr = this.CreateGraphics();
			_DisplayColor_Gradient(gr);
			gr.Dispose();

			_internalChange = false;
		}

		/// <summary>
		/// Each strip is inset 12 pixels from both ends of its trackbar and occupies the 16 pixels
		/// ending 2 pixels above it.
		/// </summary>
		void _DisplayColor_Gradient(Graphics gr)
		{
			_DisplayColor_GradientSingle(gr,
				Rectangle.FromLTRB(uxRedTracker.Left + 12, uxRedTracker.Top - 18, uxRedTracker.Right - 12, uxRedTracker.Top - 2),
				GradientColor.Red);
			_DisplayColor_GradientSingle(gr,
				Rectangle.FromLTRB(uxGreenTracker.Left + 12, uxGreenTracker.Top - 18, uxGreenTracker.Right - 12, uxGreenTracker.Top - 2),
				GradientColor.Green);
			_DisplayColor_GradientSingle(gr,
				Rectangle.FromLTRB(uxBlueTracker.Left + 12, uxBlueTracker.Top - 18, uxBlueTracker.Right - 12, uxBlueTracker.Top - 2),
				GradientColor.Blue);
		}

		/// <summary>
		/// Varies one channel from 0 on the left to 255 on the right while holding the other two at
		/// the current values, so the strip previews what moving that trackbar would give. The
		/// brush is defined on a rectangle one pixel larger on each side than the area filled.
		/// </summary>
		private void _DisplayColor_GradientSingle(Graphics gr, Rectangle rect, GradientColor color)
		{
			Color clr1 = Color.Empty;
			Color clr2 = Color.Empty;
			switch (color)
			{
				case GradientColor.Red:
					clr1 = Color.FromArgb(0, _currentColor.G, _currentColor.B);
					clr2 = Color.FromArgb(255, _currentColor.G, _currentColor.B);
					break;
				case GradientColor.Green:
					clr1 = Color.FromArgb(_currentColor.R, 0, _currentColor.B);
					clr2 = Color.FromArgb(_currentColor.R, 255, _currentColor.B);
					break;
				case GradientColor.Blue:
					clr1 = Color.FromArgb(_currentColor.R, _currentColor.G, 0);
					clr2 = Color.FromArgb(_currentColor.R, _currentColor.G, 255);
					break;
				default:
					throw new ProgrammingException("unknown GradientColor");
			}

			Rectangle rect2 = rect;
			rect2.Inflate(1, 1);

			Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rect2, clr1, clr2, 0.0F);
			gr.FillRectangle(b, rect);
			b.Dispose();
		}

		/// <summary>
		/// Also fires when an item is deselected, so only a single selected item carrying a Color
		/// is applied.
		/// </summary>
		private void uxNamedColors_SelectedIndexChanged(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			if (uxNamedColors.SelectedItems.Count != 1)
			{
				return;
			}

			object? tag = uxNamedColors.SelectedItems[0].Tag;
			if (tag is not Color)
			{
				return;
			}

			_currentColor = (Color)tag;
			_DisplayColor();
		}

		/// <summary>
		/// FromArgb with three channels sets alpha to 255, so a tracker change always yields an
		/// opaque color.
		/// </summary>
		private void uxRedTracker_Scroll(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			_currentColor = Color.FromArgb(uxRedTracker.Value, _currentColor.G, _currentColor.B);
			_DisplayColor();
		}

		private void uxGreenTracker_Scroll(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			_currentColor = Color.FromArgb(_currentColor.R, uxGreenTracker.Value, _currentColor.B);
			_DisplayColor();
		}

		private void uxBlueTracker_Scroll(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			_currentColor = Color.FromArgb(_currentColor.R, _currentColor.G, uxBlueTracker.Value);
			_DisplayColor();
		}

		/// <summary>
		/// Runs on Validated, so the value is applied only after focus leaves the box with accepted
		/// input.
		/// </summary>
		private void uxRedEdit_Validated(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			_currentColor = Color.FromArgb(uxRedEdit.Value, _currentColor.G, _currentColor.B);
			_DisplayColor();
		}

		private void uxGreenEdit_Validated(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			_currentColor = Color.FromArgb(_currentColor.R, uxGreenEdit.Value, _currentColor.B);
			_DisplayColor();
		}

		private void uxBlueEdit_Validated(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			_currentColor = Color.FromArgb(_currentColor.R, _currentColor.G, uxBlueEdit.Value);
			_DisplayColor();
		}

		private void uxHexEdit_Validated(object? sender, EventArgs e)
		{
			if (_internalChange)
			{
				return;
			}

			// ORing with -16777216 (0xFF000000) forces alpha to 255. For example, 0x00FF00 becomes
			// 0xFF00FF00, which _DisplayColor then matches to Lime.
			_currentColor = Color.FromArgb((int)uxHexEdit.Value | -16777216);
			_DisplayColor();
		}

		private void uxClose_Click(object? sender, EventArgs e)
		{
			OnCloseRequested(false);
		}

		private void uxNamedColors_MouseDoubleClick(object? sender, MouseEventArgs e)
		{
			if (uxNamedColors.SelectedItems.Count == 1)
			{
				OnCloseRequested(false);
			}
		}

		private void uxColor_Click(object? sender, EventArgs e)
		{
			OnCloseRequested(false);
		}

		/// <summary>
		/// Every caller in this control passes false.
		/// </summary>
		public delegate void CloseRequestedHandler(bool abort);

		public event CloseRequestedHandler? CloseRequested;

		protected void OnCloseRequested(bool abort)
		{
			if (CloseRequested is not null)
			{
				CloseRequested(abort);
			}
		}

		private enum GradientColor
		{
			Red,
			Green,
			Blue
		}

		/// <summary>
		/// Applies the typed value first because Validated has not fired yet when Return is
		/// pressed, then asks to close.
		/// </summary>
		private void uxHexEdit_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				uxHexEdit_Validated(this, EventArgs.Empty);
				OnCloseRequested(false);
			}
		}

		private void uxRedEdit_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				uxRedEdit_Validated(this, EventArgs.Empty);
				OnCloseRequested(false);
			}
		}

		private void uxGreenEdit_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				uxGreenEdit_Validated(this, EventArgs.Empty);
				OnCloseRequested(false);
			}
		}

		private void uxBlueEdit_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				uxBlueEdit_Validated(this, EventArgs.Empty);
				OnCloseRequested(false);
			}
		}

		#region Dispose

		/// <summary>
		/// Disposes the designer container when disposing, then hands off to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null!;

		/// <summary>
		/// Owner-drawn list whose items are filled in _Init and parallel the cached color list by
		/// index.
		/// </summary>
		private Jalsavik.Controls.ListViewEx uxNamedColors;
		private System.Windows.Forms.TrackBar uxRedTracker;
		private System.Windows.Forms.ColumnHeader uxNamedColorsColumn;
		private System.Windows.Forms.TrackBar uxGreenTracker;
		private System.Windows.Forms.TrackBar uxBlueTracker;
		private System.Windows.Forms.Label uxRedText;
		private System.Windows.Forms.Label uxGreenText;
		private System.Windows.Forms.Label uxBlueText;
		private Jalsavik.Controls.HLineControl hLineControl1;
		private System.Windows.Forms.Label uxHexText;
		private System.Windows.Forms.Panel uxColor;
		private System.Windows.Forms.PictureBox uxClose;
		private Jalsavik.Controls.NumericTextBox uxRedEdit;
		private Jalsavik.Controls.NumericTextBox uxGreenEdit;
		private Jalsavik.Controls.NumericTextBox uxBlueEdit;
		private Jalsavik.Controls.HexTextBox uxHexEdit;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uxRedTracker = new System.Windows.Forms.TrackBar();
			this.uxGreenTracker = new System.Windows.Forms.TrackBar();
			this.uxBlueTracker = new System.Windows.Forms.TrackBar();
			this.uxRedText = new System.Windows.Forms.Label();
			this.uxGreenText = new System.Windows.Forms.Label();
			this.uxBlueText = new System.Windows.Forms.Label();
			this.uxHexText = new System.Windows.Forms.Label();
			this.uxColor = new System.Windows.Forms.Panel();
			this.uxHexEdit = new Jalsavik.Controls.HexTextBox();
			this.uxBlueEdit = new Jalsavik.Controls.NumericTextBox();
			this.uxGreenEdit = new Jalsavik.Controls.NumericTextBox();
			this.uxRedEdit = new Jalsavik.Controls.NumericTextBox();
			this.hLineControl1 = new Jalsavik.Controls.HLineControl();
			this.uxNamedColors = new Jalsavik.Controls.ListViewEx();
			this.uxNamedColorsColumn = new System.Windows.Forms.ColumnHeader();
			this.uxClose = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.uxRedTracker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxGreenTracker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBlueTracker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxClose)).BeginInit();
			this.SuspendLayout();
			// 
			// uxRedTracker
			// 
			this.uxRedTracker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxRedTracker.AutoSize = false;
			this.uxRedTracker.LargeChange = 32;
			this.uxRedTracker.Location = new System.Drawing.Point(265, 112);
			this.uxRedTracker.Maximum = 255;
			this.uxRedTracker.Name = "uxRedTracker";
			this.uxRedTracker.Size = new System.Drawing.Size(150, 34);
			this.uxRedTracker.TabIndex = 6;
			this.uxRedTracker.TickFrequency = 32;
			this.uxRedTracker.Scroll += new System.EventHandler(this.uxRedTracker_Scroll);
			// 
			// uxGreenTracker
			// 
			this.uxGreenTracker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxGreenTracker.AutoSize = false;
			this.uxGreenTracker.LargeChange = 32;
			this.uxGreenTracker.Location = new System.Drawing.Point(265, 176);
			this.uxGreenTracker.Maximum = 255;
			this.uxGreenTracker.Name = "uxGreenTracker";
			this.uxGreenTracker.Size = new System.Drawing.Size(150, 34);
			this.uxGreenTracker.TabIndex = 7;
			this.uxGreenTracker.TickFrequency = 32;
			this.uxGreenTracker.Scroll += new System.EventHandler(this.uxGreenTracker_Scroll);
			// 
			// uxBlueTracker
			// 
			this.uxBlueTracker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxBlueTracker.AutoSize = false;
			this.uxBlueTracker.LargeChange = 32;
			this.uxBlueTracker.Location = new System.Drawing.Point(265, 239);
			this.uxBlueTracker.Maximum = 255;
			this.uxBlueTracker.Name = "uxBlueTracker";
			this.uxBlueTracker.Size = new System.Drawing.Size(150, 34);
			this.uxBlueTracker.TabIndex = 8;
			this.uxBlueTracker.TickFrequency = 32;
			this.uxBlueTracker.Scroll += new System.EventHandler(this.uxBlueTracker_Scroll);
			// 
			// uxRedText
			// 
			this.uxRedText.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.uxRedText.AutoSize = true;
			this.uxRedText.Location = new System.Drawing.Point(214, 119);
			this.uxRedText.Name = "uxRedText";
			this.uxRedText.Size = new System.Drawing.Size(30, 13);
			this.uxRedText.TabIndex = 1;
			this.uxRedText.Text = "Red:";
			// 
			// uxGreenText
			// 
			this.uxGreenText.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.uxGreenText.AutoSize = true;
			this.uxGreenText.Location = new System.Drawing.Point(214, 181);
			this.uxGreenText.Name = "uxGreenText";
			this.uxGreenText.Size = new System.Drawing.Size(40, 13);
			this.uxGreenText.TabIndex = 2;
			this.uxGreenText.Text = "Green:";
			// 
			// uxBlueText
			// 
			this.uxBlueText.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.uxBlueText.AutoSize = true;
			this.uxBlueText.Location = new System.Drawing.Point(214, 244);
			this.uxBlueText.Name = "uxBlueText";
			this.uxBlueText.Size = new System.Drawing.Size(31, 13);
			this.uxBlueText.TabIndex = 3;
			this.uxBlueText.Text = "Blue:";
			// 
			// uxHexText
			// 
			this.uxHexText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.uxHexText.Location = new System.Drawing.Point(296, 30);
			this.uxHexText.Name = "uxHexText";
			this.uxHexText.Size = new System.Drawing.Size(88, 13);
			this.uxHexText.TabIndex = 9;
			this.uxHexText.Text = "Hex value:";
			this.uxHexText.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// uxColor
			// 
			this.uxColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uxColor.Location = new System.Drawing.Point(201, 11);
			this.uxColor.Name = "uxColor";
			this.uxColor.Size = new System.Drawing.Size(86, 50);
			this.uxColor.TabIndex = 5;
			this.uxColor.Click += new System.EventHandler(this.uxColor_Click);
			// 
			// uxHexEdit
			// 
			this.uxHexEdit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.uxHexEdit.ByteCount = 3;
			this.uxHexEdit.Location = new System.Drawing.Point(390, 27);
			this.uxHexEdit.Name = "uxHexEdit";
			this.uxHexEdit.Size = new System.Drawing.Size(61, 21);
			this.uxHexEdit.TabIndex = 13;
			this.uxHexEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.uxHexEdit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uxHexEdit_PreviewKeyDown);
			this.uxHexEdit.Validated += new System.EventHandler(this.uxHexEdit_Validated);
			// 
			// uxBlueEdit
			// 
			this.uxBlueEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.uxBlueEdit.Location = new System.Drawing.Point(421, 241);
			this.uxBlueEdit.MaxValue = 255;
			this.uxBlueEdit.MinValue = 0;
			this.uxBlueEdit.Name = "uxBlueEdit";
			this.uxBlueEdit.Size = new System.Drawing.Size(30, 21);
			this.uxBlueEdit.TabIndex = 12;
			this.uxBlueEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.uxBlueEdit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uxBlueEdit_PreviewKeyDown);
			this.uxBlueEdit.Validated += new System.EventHandler(this.uxBlueEdit_Validated);
			// 
			// uxGreenEdit
			// 
			this.uxGreenEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.uxGreenEdit.Location = new System.Drawing.Point(421, 178);
			this.uxGreenEdit.MaxValue = 255;
			this.uxGreenEdit.MinValue = 0;
			this.uxGreenEdit.Name = "uxGreenEdit";
			this.uxGreenEdit.Size = new System.Drawing.Size(30, 21);
			this.uxGreenEdit.TabIndex = 11;
			this.uxGreenEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.uxGreenEdit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uxGreenEdit_PreviewKeyDown);
			this.uxGreenEdit.Validated += new System.EventHandler(this.uxGreenEdit_Validated);
			// 
			// uxRedEdit
			// 
			this.uxRedEdit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.uxRedEdit.Location = new System.Drawing.Point(421, 116);
			this.uxRedEdit.MaxValue = 255;
			this.uxRedEdit.MinValue = 0;
			this.uxRedEdit.Name = "uxRedEdit";
			this.uxRedEdit.Size = new System.Drawing.Size(30, 21);
			this.uxRedEdit.TabIndex = 10;
			this.uxRedEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.uxRedEdit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uxRedEdit_PreviewKeyDown);
			this.uxRedEdit.Validated += new System.EventHandler(this.uxRedEdit_Validated);
			// 
			// hLineControl1
			// 
			this.hLineControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hLineControl1.Location = new System.Drawing.Point(194, 73);
			this.hLineControl1.Name = "hLineControl1";
			this.hLineControl1.Size = new System.Drawing.Size(277, 2);
			this.hLineControl1.TabIndex = 4;
			// 
			// uxNamedColors
			// 
			this.uxNamedColors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.uxNamedColorsColumn});
			this.uxNamedColors.Dock = System.Windows.Forms.DockStyle.Left;
			this.uxNamedColors.FullRowSelect = true;
			this.uxNamedColors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.uxNamedColors.HideSelection = false;
			this.uxNamedColors.LabelWrap = false;
			this.uxNamedColors.Location = new System.Drawing.Point(0, 0);
			this.uxNamedColors.MultiSelect = false;
			this.uxNamedColors.Name = "uxNamedColors";
			this.uxNamedColors.OwnerDraw = true;
			this.uxNamedColors.Size = new System.Drawing.Size(194, 283);
			this.uxNamedColors.TabIndex = 0;
			this.uxNamedColors.UseCompatibleStateImageBehavior = false;
			this.uxNamedColors.View = System.Windows.Forms.View.Details;
			this.uxNamedColors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uxNamedColors_MouseDoubleClick);
			this.uxNamedColors.SelectedIndexChanged += new System.EventHandler(this.uxNamedColors_SelectedIndexChanged);
			// 
			// uxNamedColorsColumn
			// 
			this.uxNamedColorsColumn.Text = "";
			this.uxNamedColorsColumn.Width = 186;
			// 
			// uxClose
			// 
			this.uxClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.uxClose.Image = Jalsavik.Advanced.Properties.Resources.Close16;
			this.uxClose.Location = new System.Drawing.Point(451, 3);
			this.uxClose.Name = "uxClose";
			this.uxClose.Size = new System.Drawing.Size(16, 16);
			this.uxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.uxClose.TabIndex = 6;
			this.uxClose.TabStop = false;
			this.uxClose.Click += new System.EventHandler(this.uxClose_Click);
			// 
			// ColorSelectorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.uxHexEdit);
			this.Controls.Add(this.uxBlueEdit);
			this.Controls.Add(this.uxGreenEdit);
			this.Controls.Add(this.uxRedEdit);
			this.Controls.Add(this.uxClose);
			this.Controls.Add(this.uxColor);
			this.Controls.Add(this.hLineControl1);
			this.Controls.Add(this.uxHexText);
			this.Controls.Add(this.uxBlueText);
			this.Controls.Add(this.uxGreenText);
			this.Controls.Add(this.uxRedText);
			this.Controls.Add(this.uxBlueTracker);
			this.Controls.Add(this.uxGreenTracker);
			this.Controls.Add(this.uxRedTracker);
			this.Controls.Add(this.uxNamedColors);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimumSize = new System.Drawing.Size(467, 259);
			this.Name = "ColorSelectorControl";
			this.Size = new System.Drawing.Size(470, 283);
			((System.ComponentModel.ISupportInitialize)(this.uxRedTracker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxGreenTracker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBlueTracker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxClose)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
