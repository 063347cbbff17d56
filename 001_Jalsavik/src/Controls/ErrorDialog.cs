using System;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

using Jalsavik.Controls;
using Jalsavik.Advanced.Properties;

namespace Jalsavik.Controls
{
	/// <summary>
	/// This is a form that displays errors.  It comes in different types,
	/// different sizes, and has the option to show a button to report the 
	/// error.  It has variants that can be built and displayed directly.
	/// </summary>
	public partial class ErrorDialog : Form
	{
		/// <summary>
		/// The configuration container for this given error dialog.
		/// </summary>
		private ErrorDialogConfiguration _configuration;

		/// <summary>
		/// Get the configuration object for this error dialog.
		/// </summary>
		public ErrorDialogConfiguration Configuration
		{
			get
			{
				return _configuration;
			}
		}

		/// <summary>
		/// Create an unconfigured error dialog.
		/// </summary>
		public ErrorDialog()
		{
			InitializeComponent();
			// The configuration is created after InitializeComponent because its setters write
			// straight to the designer controls (uxPicture, uxHeader, uxOK and the report
			// controls), which must already exist.
			_configuration = new ErrorDialogConfiguration(this);
		}

		/// <summary>
		/// Create an error dialog configured to the specified type and
		/// localized error dialog.
		/// </summary>
		/// <remarks>
		/// This constructor loads the title, header, and description by
		/// combining the localizedErrorDialogName parameter with "#DialogTitle",
		/// "#Header", and "#Description" appropriately, and then finding the
		/// localized string using that string.
		/// </remarks>
		/// <param name="type">the type of error dialog</param>
		/// <param name="localizedErrorDialogName">the prefix to the title,
		/// header, and description localized strings.</param>
		/// <param name="args">parameters passed to the {#} specifiers in the
		/// title, header, and description strings</param>
		public ErrorDialog(Type type, string localizedErrorDialogName, params object[] args)
			: this()
		{
			this._configuration.DialogType = type;
			// Each key is the prefix plus a fixed suffix, so the prefix "ErrorDialogs.Foo" gives
			// "ErrorDialogs.Foo#DialogTitle", "ErrorDialogs.Foo#Header" and
			// "ErrorDialogs.Foo#Description". The same args feed all three strings. Each is stored
			// as plain text on assignment.
			this._configuration.DialogTitle = new LocString(localizedErrorDialogName + "#DialogTitle", args);
			this._configuration.Header = new LocString(localizedErrorDialogName + "#Header", args);
			this._configuration.Description = new LocString(localizedErrorDialogName + "#Description", args);
			this._configuration.OKButtonText = new LocString("ErrorDialogs.DefaultOKButton");
		}

		/// <summary>
		/// Create an error dialog configured for direct display
		/// using the passed strings.
		/// </summary>
		/// <param name="type">the type (level of alarm) of this error dialog</param>
		/// <param name="dialogTitle">the title of this error dialog (appears in dialog caption)</param>
		/// <param name="header">the level of detail (general or specific) that this error
		/// dialog should express about the error</param>
		/// <param name="description">the description of the error, suggestion of link to more information</param>
		public ErrorDialog(Type type, string dialogTitle, string header, string description)
			: this()
		{
			this._configuration.DialogType = type;
			this._configuration.DialogTitle = dialogTitle;
			this._configuration.Header = header;
			this._configuration.Description = description;
			// Unlike the localized constructor, this one uses the literal "OK" and does no lookup.
			this._configuration.OKButtonText = "OK";
		}
        
		/// <summary>
		/// This closes the error dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxOK_Click(object sender, EventArgs e)
		{
			// On a modal dialog, Close ends the ShowDialog call in Show or ShowDirect.
			this.Close();
		}

		protected override void OnLoad(EventArgs e)
		{
			// The DialogType setter shows the report controls for ErrorWithReport. They are hidden
			// again here if no handler is attached by the time the dialog loads, so a handler may
			// subscribe after construction. The event is static, so one handler serves every
			// dialog.
			if (_configuration.DialogType == Type.ErrorWithReport)
			{
				if (ErrorDialog.ExternalBugReportRequested == null)
				{
					this.uxReportIcon.Visible = false;
					this.uxReportLink.Visible = false;
				}
			}
			// base.OnLoad raises the Load event while AutoSize is still on, so Load handlers see
			// the auto-sized layout.
			base.OnLoad(e);

			//-- The related SO question and answers: http://stackoverflow.com/questions/1306653/dialog-box-in-c-sharp-not-autosizing-on-windows-vista
			//-- I had to find both solutions combined to get the size right.
			Size s = this.Size;
			this.AutoSize = false;
			uxDescriptionPanel.AutoSize = false;
			this.Size = s;

			// Mono does not wrap an AutoSize label: it is wrapped here at the panel's width, and the dialog grows to show it.
			if (System.Type.GetType("Mono.Runtime") != null)
			{
				uxDescription.AutoSize = false;
				uxDescription.Size = TextRenderer.MeasureText(uxDescription.Text, uxDescription.Font, new Size(uxDescriptionPanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, 0), TextFormatFlags.WordBreak);
				this.Height += Math.Max(0, Math.Min(uxDescription.Height, uxDescriptionPanel.MaximumSize.Height) - uxDescriptionPanel.ClientSize.Height);
			}
		}

		/// <summary>
		/// Show an error dialog using the passed parameters.
		/// </summary>
		/// <remarks>
		/// This method loads the title, header, and description by
		/// combining the localizedErrorDialogName parameter with "#DialogTitle",
		/// "#Header", and "#Description" appropriately, and then finding the
		/// localized string using that string.
		/// </remarks>
		/// <param name="owner">the owner form or null</param>
		/// <param name="type">the type of error dialog</param>
		/// <param name="localizedErrorDialogName">the prefix to the title,
		/// header, and description localized strings.</param>
		/// <param name="args">parameters passed to the {#} specifiers in the
		/// title, header, and description strings</param>
		public static void Show(Form owner, Type type, string localizedErrorDialogName, params object[] args)
		{
			ErrorDialog ed = new ErrorDialog(type, localizedErrorDialogName, args);
			// CenterParent needs an owner, so without one the dialog centres on the screen.
			// ShowDialog accepts a null owner.
			if (owner == null)
			{
				ed.StartPosition = FormStartPosition.CenterScreen;
			}
			ed.ShowDialog(owner);
		}

		/// <summary>
		/// Show an error dialog configured for direct display
		/// using the passed strings.
		/// </summary>
		/// <param name="owner">the Form that owns this dialog or null</param>
		/// <param name="type">the type (level of alarm) of this error dialog</param>
		/// <param name="dialogTitle">the title of this error dialog (appears in dialog caption)</param>
		/// <param name="header">the level of detail (general or specific) that this error
		/// dialog should express about the error</param>
		/// <param name="description">the description of the error, suggestion of link to more information</param>
		public static void ShowDirect(Form owner, Type type, string dialogTitle, string header, string description)
		{
			ErrorDialog ed = new ErrorDialog(type, dialogTitle, header, description);
			if (owner == null)
			{
				ed.StartPosition = FormStartPosition.CenterScreen;
			}
			ed.ShowDialog(owner);
		}

		/// <summary>
		/// This shows the support menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ErrorDialog_Click(object sender, EventArgs e)
		{
			// This is wired to the header, the description, its panel and the form background, so
			// clicking any of them opens the support menu at the cursor.
			this.uxSupportMenu.Show(Control.MousePosition);
		}

		/// <summary>
		/// Click the copy to clipboard link.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxCopyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			uxMenuCopy_Click(sender, e);
		}

		/// <summary>
		/// Click the copy icon.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxCopyIcon_Click(object sender, EventArgs e)
		{
			// uxMenuCopy_Click ignores its arguments, so EventArgs.Empty is enough here.
			uxMenuCopy_Click(sender, EventArgs.Empty);
		}

		/// <summary>
		/// This actually copies the current error message to the clipboard.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxMenuCopy_Click(object sender, EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			// AppendLine plus the extra NewLine put a blank line between header and description,
			// for example "Disk full\r\n\r\nFree some space". Because the newlines are always
			// there, the text handed to Clipboard.SetText is never empty, even when both fields
			// are.
			sb.AppendLine(_configuration.Header);
			sb.Append(Environment.NewLine);
			sb.Append(_configuration.Description);
			Clipboard.SetText(sb.ToString());
		}

		/// <summary>
		/// Click the report icon at the left of the bottom.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxReportIcon_Click(object sender, EventArgs e)
		{
			_SendErrorReport();
		}

		/// <summary>
		/// Click the report link beside the report icon.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxReportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_SendErrorReport();
		}

		/// <summary>
		/// Click the report option in the ErrorDialog's support menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uxMenuReport_Click(object sender, EventArgs e)
		{
			_SendErrorReport();
		}

		/// <summary>
		/// Encapsulate the cleanup code for sending error report of any variety.
		/// </summary>
		private void _SendErrorReport()
		{
			#region Primary mechanism

			try
			{
				// The dialog closes only when the handler returns true. A false result, or an
				// exception (shown in a message box), leaves the dialog open so the user can retry
				// or copy the message.
				if (OnExternalBugReportRequested())
				{
					this.Close();
					return;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "ERROR: Cannot send report.");
			}

			#endregion
		}


		/// <summary>
		/// A delegate for a callback to use to report bugs from a slick 
		/// front-end.  Set this up in your Form class and it will do 
		/// automatic error reporting for you.
		/// </summary>
		/// <param name="errorDialog">the error dialog from which the error report originated</param>
		/// <param name="description">the detail and description of the bug</param>
		/// <param name="details">an encoded byte stream detailing extra information about the bug, like payload file errors and a crash log</param>
		/// <param name="email">the email address of the submitter</param>
		/// <returns>true if the method actually did something, false if the dialog just closed without the report button being pressed.</returns>
		public delegate bool ExternalBugReportRequestedHandler(ErrorDialog errorDialog,
                                                                        string description, string details,
			                                                            string email);

		/// <summary>
		/// Occurs when the user requests that a bug be reported.
		/// </summary>
		public static event ExternalBugReportRequestedHandler ExternalBugReportRequested;

		/// <summary>
		/// Call to raise the ExternalBugReportRequested event.
		/// </summary>
		/// <returns>true if a handler is attached and reports that it handled the request, false otherwise</returns>
        protected bool OnExternalBugReportRequested()
        {
            // The && skips the call when no handler is attached, so this returns false. With
            // several handlers, only the last one's return value counts. The text sent has a
            // single newline between header and description, unlike the clipboard copy. The email
            // argument is always empty.
            return ExternalBugReportRequested != null && ExternalBugReportRequested(this,
                   string.Format("{0}{1}{2}", _configuration.Header, Environment.NewLine, _configuration.Description),
                   Log.CreateCompleteEncodedLogReport(), "");
        }

		/// <summary>
		/// The types of error dialog.
		/// </summary>
		public enum Type
		{
			/// <summary>
			/// Creates an "information" type error dialog which does not show
			/// the bug report button.  The error dialog is equivalent to a
			/// message box.
			/// </summary>
			Info,
			/// <summary>
			/// Creates a "warning" type error dialog which does not show
			/// the bug report button.
			/// </summary>
			Warning,
			/// <summary>
			/// Creates an "error" type error dialog.
			/// </summary>
			Error,
			/// <summary>
			/// Creates an "error" type error dialog that allows reporting of bugs
			/// in an external fashion.  Subscribe to it's ExternalBugReportRequested
			/// event to implement this behavior.
			/// </summary>
			ErrorWithReport,
			Information = Info,
		}

		/// <summary>
		/// Configuration object for the dialog.  Allows hiding
		/// and showing the bug report button, and also allows
		/// manipulation of the title, header and description fields
		/// of this dialog.
		/// </summary>
		public class ErrorDialogConfiguration
		{
			/// <summary>
			/// Parent dialog.
			/// </summary>
			private ErrorDialog _parentErrorDialog;
			/// <summary>
			/// The type of error dialog.
			/// </summary>
			private Type _dialogType;

			/// <summary>
			/// Create the Error Dialog configuration for
			/// given parent error dialog.
			/// </summary>
			/// <param name="parentErrorDialog">the error dialog that this configuration will apply to</param>
			public ErrorDialogConfiguration(ErrorDialog parentErrorDialog)
			{
				this._parentErrorDialog = parentErrorDialog;
			}

			/// <summary>
			/// Allows the changing of the type of error dialog.
			/// </summary>
			internal Type DialogType
			{
				get
				{
					return _dialogType;
				}
				set
				{
					_dialogType = value;
					// Every case sets all three report controls, so changing the type later never
					// leaves stale visibility. Values outside the enum, such as a cast integer,
					// throw.
					switch (value)
					{
						case Type.Info:
							this._parentErrorDialog.uxPicture.Image = Jalsavik.Advanced.Properties.Resources.Info48;
							this._parentErrorDialog.uxReportIcon.Visible = false;
							this._parentErrorDialog.uxReportLink.Visible = false;
							this._parentErrorDialog.uxMenuReport.Visible = false;
							break;
						case Type.Warning:
							this._parentErrorDialog.uxPicture.Image = Jalsavik.Advanced.Properties.Resources.Warning48;
							this._parentErrorDialog.uxReportIcon.Visible = false;
							this._parentErrorDialog.uxReportLink.Visible = false;
							this._parentErrorDialog.uxMenuReport.Visible = false;
							break;
						case Type.Error:
							this._parentErrorDialog.uxPicture.Image = Jalsavik.Advanced.Properties.Resources.Error48;
							this._parentErrorDialog.uxReportIcon.Visible = false;
							this._parentErrorDialog.uxReportLink.Visible = false;
							this._parentErrorDialog.uxMenuReport.Visible = false;
							break;
						case Type.ErrorWithReport:
							this._parentErrorDialog.uxPicture.Image = Jalsavik.Advanced.Properties.Resources.Error48;
							this._parentErrorDialog.uxReportIcon.Visible = true;
							this._parentErrorDialog.uxReportLink.Visible = true;
							this._parentErrorDialog.uxMenuReport.Visible = true;
							break;
						default:
							throw new ProgrammingException("unknown ErrorDialog.Type");
					}
				}
			}
			/// <summary>
			/// Get or set the title.
			/// </summary>
			public string DialogTitle
			{
				get
				{
					return this._parentErrorDialog.Text;
				}
				set
				{
					this._parentErrorDialog.Text = value;
				}
			}
			/// <summary>
			/// Get or set the header.
			/// </summary>
			public string Header
			{
				get
				{
					return this._parentErrorDialog.uxHeader.Text;
				}
				set
				{
					this._parentErrorDialog.uxHeader.Text = value;
				}
			}
			/// <summary>
			/// Get or set the description.
			/// </summary>
			public string Description
			{
				get
				{
					return this._parentErrorDialog.uxDescription.Text;
				}
				set
				{
					this._parentErrorDialog.uxDescription.Text = value;
				}
			}
			/// <summary>
			/// Get and set the text of the OK button.
			/// </summary>
			public string OKButtonText
			{
				get
				{
					return this._parentErrorDialog.uxOK.Text;
				}
				set
				{
					this._parentErrorDialog.uxOK.Text = value;
				}
			}
		}
	}
}
