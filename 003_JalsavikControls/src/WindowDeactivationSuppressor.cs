using System;
using System.Windows.Forms;
using Jalsavik.WindowsAPI;

namespace Jalsavik.Controls
{
	public class WindowDeactivationSuppressor
	{
		private class FormMessageFilter : NativeWindow
		{
			private WindowDeactivationSuppressor _parentWindowDeactivationSuppressor;
			private Boolean _applicationIsActive = true;

			public FormMessageFilter(WindowDeactivationSuppressor parentWindowDeactivationSuppressor)
			{
				_parentWindowDeactivationSuppressor = parentWindowDeactivationSuppressor;
			}

			public Boolean ApplicationIsActive
			{
				get { return _applicationIsActive; }
				set { _applicationIsActive = value; }
			}

			/// <summary>
			/// Subclasses the form's window procedure, so every message to the form passes here
			/// first and still reaches the form through base.WndProc.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				switch ((WinAPI.Messages)m.Msg)
				{
					case WinAPI.Messages.WM_ACTIVATEAPP:
						if (m.WParam == WinAPI.TRUE)
						{
							//The application is becoming active
							_applicationIsActive = true;
							//Post a message that will cause .NET to handle it. Otherwise, activation still won't work.
							WinAPI.PostMessage(m.HWnd, WinAPI.Messages.WM_NCACTIVATE, WinAPI.TRUE, WinAPI.NULL);
						}
						else
						{
							//The application is going to become inactive
							_applicationIsActive = false;

							//Post a message that will cause .NET to handle it. Otherwise, deactivation still won't work.
							//Windows forms will still cause the window to be active.
							WinAPI.PostMessage(m.HWnd, WinAPI.Messages.WM_NCACTIVATE, WinAPI.FALSE, WinAPI.NULL);

							_parentWindowDeactivationSuppressor.OnApplicationGetsDeactivated(EventArgs.Empty);
						}
						break;
					case WinAPI.Messages.WM_NCACTIVATE:
						// While the application is active, a request to draw the title bar
						// inactive is turned into an active one, so focus moving to an owned
						// pop-up leaves the form looking active.
						if (m.WParam == WinAPI.FALSE && _applicationIsActive)
						{ //Prevent the window from being deactivated
							m.WParam = WinAPI.TRUE;
						}
						break;
				}

				// Always forwards the message, with WParam possibly rewritten, so Windows Forms
				// still processes every activation change.
				base.WndProc(ref m);
			}
		}

		private Form                  _form;
		private FormMessageFilter     _formMessageFilter;
		private Boolean               _isSuppressing;

		public bool IsSuppressing
		{
			get { return _isSuppressing; }
		}

		public WindowDeactivationSuppressor(Form form, Boolean instantlyStartSuppressing)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}

			_form                       = form;
			_isSuppressing              = false;
			_formMessageFilter          = new FormMessageFilter(this);

			if (instantlyStartSuppressing)
			{
				StartSuppressing();
			}
		}

		/// <summary>
		/// Releases the subclass if the caller never called StopSuppressing.
		/// </summary>
		~WindowDeactivationSuppressor()
		{
			StopSuppressing();
		}

		public void StartSuppressing()
		{
			if (_isSuppressing)
			{
				return;
			}

			_isSuppressing = true;
			// Assumes the application is in front when suppression starts; otherwise the first
			// WM_NCACTIVATE before a WM_ACTIVATEAPP would not be overridden.
			_formMessageFilter.ApplicationIsActive = true;
			// Reading Handle creates the form's window if it does not exist yet.
			_formMessageFilter.AssignHandle(_form.Handle);
		}

		public void StopSuppressing()
		{
			if (!_isSuppressing)
			{
				return;
			}

			_isSuppressing = false;
			_formMessageFilter.ReleaseHandle();
		}

		public event EventHandler ApplicationGetsDeactivated;
		
		/// <summary>
		/// Raised only when WM_ACTIVATEAPP reports the application going inactive.
		/// </summary>
		protected void OnApplicationGetsDeactivated(EventArgs e)
		{
			if (ApplicationGetsDeactivated != null)
				ApplicationGetsDeactivated(this, e);
		}
	}
}
