using System;
using System.Windows.Forms;
using Jalsavik.WindowsAPI;
using System.Drawing;
using Jalsavik.WindowsAPI;

namespace Jalsavik.Controls
{
  public class PopupWindowBase : Form, IMessageFilter
  {
		public enum PopupAlignment
	  {
			BottomRight, BottomLeft
		}

		Form _parentForm;
		WindowDeactivationSuppressor _windowDeactivationSuppressor;
		PopupWindowBase _lastPopupWindow;
		Form _dontCloseIfThisFormIsActive;
		System.ComponentModel.IContainer components;

		/// <summary>
		/// If not set to null then popup won't be closed if DontCloseIfThisFormIsActive form is activated.
		/// </summary>
		public Form DontCloseIfThisFormIsActive
		{
			get { return _dontCloseIfThisFormIsActive; }
			set { _dontCloseIfThisFormIsActive = value; }
		}

		public PopupWindowBase()
		{
			InitializeComponent();

			_parentForm = null;
			_windowDeactivationSuppressor = null;
			_lastPopupWindow = null;
			_dontCloseIfThisFormIsActive = null;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = FormShadow.Enable(base.CreateParams);
				// Mono draws a 3 px dialog frame for WS_EX_DLGMODALFRAME (set by ShowIcon = false) even without a border.
				if( Type.GetType("Mono.Runtime") != null ) cp.ExStyle &= ~0x1;
				return cp;
			}
		}

		bool _DoesControlFitScreen(Point location, Size size)
		{
			Rectangle workingArea = Screen.FromPoint(location).WorkingArea;

			if( location.X < workingArea.Left ||
					location.X + size.Width > workingArea.Right ||
					location.Y < workingArea.Top ||
					location.Y + size.Height > workingArea.Bottom )
			{
				return false;
			}

			return true;
		}

		Point _AdjustControlToFitScreen(Point location, Size size)
		{
			// The screen is chosen by the top-left point only.
			Rectangle workingArea = Screen.FromPoint(location).WorkingArea;

			// Right and bottom are clamped after left and top. A popup larger than the working
			// area therefore keeps its bottom or right edge on screen. Example: area 0..700,
			// height 800 gives Y = -100.
			if( location.X < workingArea.Left ) location.X = workingArea.Left;
			if( location.X + size.Width > workingArea.Right ) location.X = workingArea.Right - size.Width;

			if( location.Y < workingArea.Top ) location.Y = workingArea.Top;
			if( location.Y + size.Height > workingArea.Bottom ) location.Y = workingArea.Bottom - size.Height;

			return location;
		}

		Point _FlipControlIfNotFittingScreenAndAdjust(Point location, Size size, int xOffsetIfFlipping, int yOffsetIfFlipping)
		{
			Rectangle workingArea = Screen.FromPoint(location).WorkingArea;

			if( location.X + size.Width > workingArea.Right ) location.X -= size.Width + xOffsetIfFlipping;
			if( location.Y + size.Height > workingArea.Bottom ) location.Y -= size.Height + yOffsetIfFlipping;

			return _AdjustControlToFitScreen(location, size);
		}

		/// <summary>
		/// Пoказывает всплывающее окно, распологающее bottom-left углом от screenLocation (абсолютный location на экране).
		/// Окно не дает отобразиться себе на экране если оно выходит за его границы.
		/// </summary>  
		/// <param name="parentControl">Родитель всплывающего окна.</param>  
		/// <param name="screenLocation"></param>  
		protected void ShowPopup(Control parentConrol, Point screenLocation)
		{
			// A popup instance can be shown only once, while it has no handle yet.
			if( IsHandleCreated )
				throw new ProgrammingException("Handle is already created. Can't show a popup twice.");

			if( parentConrol == null )
				throw new ProgrammingException(new ArgumentNullException("parentConrol"));

			if( DesignTime.InDesignTime )
				throw new ProgrammingException("You can't show popups in design time. You must initialize the program manager first.");


			_parentForm = parentConrol.FindForm();
			if( _parentForm == null )
				throw new ProgrammingException("parentConrol.FindForm() == null");


			// Manual start position keeps Windows from moving the location computed here.
			StartPosition = FormStartPosition.Manual;
			Location = _AdjustControlToFitScreen( screenLocation, Size );


			// When the whole application loses activation, the popup closes.
			_windowDeactivationSuppressor = new WindowDeactivationSuppressor(_parentForm, true);
			_windowDeactivationSuppressor.ApplicationGetsDeactivated += new EventHandler(_windowDeactivationSuppressor_ApplicationGetsDeactivated);
			
			Show(_parentForm);
		}

		/// <summary>
		/// Пoказывает всплывающее окно, распологающее bottom-left углом от bottom-right угла parentConrol.
		/// Окно не дает отобразиться себе на экране если оно выходит за его границы.
		/// </summary>
		/// <param name="parentControl">Родитель всплывающего окна.</param>    
		protected void ShowPopup(Control parentConrol)
		{
			ShowPopup(parentConrol, PopupAlignment.BottomRight);
		}

		/// <summary>
		/// Пoказывает всплывающее окно указанным углом (AlignToParentBottomLeftCorner)
		/// от bottom-right or bottom-left угла parentConrol (AlignToParentBottomRightCorner or AlignToParentBottomLeftCorner).
		/// Окно не дает отобразиться себе на экране если оно выходит за его границы.
		/// </summary>  
		/// <param name="parentControl">Родитель всплывающего окна.</param>  
		/// <param name="popupAlignment">Выравнивание всплывающего окна относительно родителя.</param>  
		protected void ShowPopup(Control parentConrol, PopupAlignment popupAlignment)
		{
			if( parentConrol == null )
				throw new ProgrammingException(new ArgumentNullException("parentConrol"));


			Point popupLocation;


			switch( popupAlignment )
			{
				case PopupAlignment.BottomRight:
					popupLocation = parentConrol.PointToScreen( new Point(0, parentConrol.Height) );
					break;

				case PopupAlignment.BottomLeft:
					popupLocation = parentConrol.PointToScreen( new Point(parentConrol.Width - Width, parentConrol.Height) );
					break;

				default:
					throw new ProgrammingException("unknown PopupAlignment");
			}


			// When the popup would overflow, it flips around the control. With a negative x
			// offset, a right overflow lines up the popup's right edge with the control's right
			// edge. A bottom overflow puts the popup above the control. Example: control top 500,
			// height 20, popup 150 high, working area bottom 600: Y = 520 - (150 + 20) = 350, so
			// the popup ends at 500.
			popupLocation = _FlipControlIfNotFittingScreenAndAdjust( popupLocation, Size, -parentConrol.Size.Width, parentConrol.Size.Height );

			ShowPopup(parentConrol, popupLocation);
		}

		/// <summary>
		/// Пoказывает всплывающее окно, распологающее bottom-left углом от bottom-right угла parentToolStripItem.
		/// Окно не дает отобразиться себе на экране если оно выходит за его границы.
		/// </summary>
		/// <param name="parentControl">Родитель всплывающего окна.</param>    
		protected void ShowPopup(ToolStripItem parentToolStripItem)
		{
			if( parentToolStripItem == null )
				throw new ProgrammingException(new ArgumentNullException("(ToolStripItem): parentToolStripItem"));

			Control parentConrol = parentToolStripItem.Owner;
			if( parentConrol == null )
				throw new ProgrammingException(new ArgumentNullException("(ToolStripItem): parentConrol"));

			// Item bounds are relative to the owning ToolStrip, so the owner converts the item's
			// bottom-left corner to the screen.
			Point itemScreenLocation = parentConrol.PointToScreen( new Point(parentToolStripItem.Bounds.Left, parentToolStripItem.Bounds.Bottom) );
			itemScreenLocation = _FlipControlIfNotFittingScreenAndAdjust( itemScreenLocation, Size, -parentToolStripItem.Size.Width, parentToolStripItem.Size .Height );

			ShowPopup(parentConrol, itemScreenLocation);
		}

		/// <summary>
		/// Метод возвращает управление только после того как попап (окно) будет закрыто.
		/// </summary>
		public void WaitForPopupCloses()
		{
			// This pumps messages, so other event handlers can run while it waits. It returns once
			// the handle is gone or the popup is hidden. Sleep(1) keeps the loop from spinning a
			// full core.
			while( IsHandleCreated && Visible )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
		}

		// popup management
		private static volatile PopupWindowBase _staticCurrentPopupWindow = null;
		private static object _staticCurrentPopupWindowLock = new object();

		protected override void OnHandleCreated(EventArgs e)
		{
			if( DesignTime.InDesignTime )
			{
				base.OnHandleCreated(e);
				return;
			}

			// Popups form a stack. Each new handle saves the previous current popup and becomes
			// current. OnHandleDestroyed restores the saved one, which assumes popups close in the
			// reverse order of opening.
			lock( _staticCurrentPopupWindowLock )
			{
				// The filter lives exactly as long as the handle and is removed in
				// OnHandleDestroyed.
				Application.AddMessageFilter(this);
				base.OnHandleCreated (e);

				// remember the old popup window in case this is nested (multi-level) popup
				_lastPopupWindow = _staticCurrentPopupWindow;
				_staticCurrentPopupWindow = this;
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if( DesignTime.InDesignTime )
			{
				base.OnHandleDestroyed (e);
				return;
			}

			Application.RemoveMessageFilter(this);
			base.OnHandleDestroyed (e);

			if( _windowDeactivationSuppressor != null )
				_windowDeactivationSuppressor.StopSuppressing();


			lock( _staticCurrentPopupWindowLock )
			{
				// notice: this is done for backward compatibility
				//				 otherwise there could be many problems with multiple popups if parent window
				//				 remains active all the time (e.g. true dropdown window)
				_staticCurrentPopupWindow = _lastPopupWindow;
			}
		}

		/// <summary>
		/// Implements <see cref="IMessageFilter.PreFilterMessage"/>.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			// Every open popup has this filter installed, but only the innermost one (the current
			// popup) reacts. Returning true swallows the click or Escape, so it never reaches the
			// control underneath.
			if( ReferenceEquals(this, _staticCurrentPopupWindow) )
			{
				switch( (WinAPI.Messages)m.Msg )
				{
					// hide popup when any mouse button is pressed
					// if the mouse is moved out of the boundaries (trick for listboxes!)
					case WinAPI.Messages.WM_LBUTTONDOWN:
					case WinAPI.Messages.WM_NCLBUTTONDOWN:
					case WinAPI.Messages.WM_MBUTTONDOWN:
					case WinAPI.Messages.WM_NCMBUTTONDOWN:
					case WinAPI.Messages.WM_RBUTTONDOWN:
					case WinAPI.Messages.WM_NCRBUTTONDOWN:

						// Bounds of a top-level form are in screen coordinates, as is
						// Cursor.Position. A click outside closes the popup unless the form named
						// in DontCloseIfThisFormIsActive is the active one.
						if( !Bounds.Contains(Cursor.Position) && !(_dontCloseIfThisFormIsActive != null && ReferenceEquals(Form.ActiveForm, _dontCloseIfThisFormIsActive)) )
						{
							AbortPopup();
							return true;
						}
						break;

					// hide popup on Escape
					case WinAPI.Messages.WM_KEYDOWN:

						if( m.WParam.ToInt32() == 27 ) // 27 == Escape
						{
							AbortPopup();
							return true;
						}
						break;
				}
			}

			return false;
		}

		void _windowDeactivationSuppressor_ApplicationGetsDeactivated(object sender, EventArgs e)
		{
			AbortPopup();
		}

		/// <summary>
		/// Визуально закрывает из кода попап (окно). Метод генерирует <see cref="PopupAborted"/>.
		/// </summary>
		public void AbortPopup()
		{
			if( !IsHandleCreated )
				return;

			// The event is raised before Close, while the popup is still open.
			OnPopupAborted( EventArgs.Empty );
			Close();
		}

		public event EventHandler PopupAborted;

		protected virtual void OnPopupAborted(EventArgs e)
		{
			if( PopupAborted != null )
				PopupAborted(this, e);
		}

		public void ClosePopupSafely()
		{
			// The close is posted to the UI thread, not run inside the current call.
			if( !IsDisposed )
				BeginInvoke( new VoidHandler(_ClosePopupSafely) );
		}

		void _ClosePopupSafely()
		{
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PopupWindowBase
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(261, 235);
			this.ControlBox = false;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PopupWindowBase";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);

		}
		#endregion

	}
}
