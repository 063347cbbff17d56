using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Jalsavik.Controls;

namespace Jalsavik.Help
{
	/// <summary>
	/// Shows help: one viewer window (table of contents and a document) and one popup for a single content
	/// element.
	/// </summary>
	public static class HelpViewer
	{
		private static HelpViewerForm _viewer;
		private static HelpPopup _popup;

		/// <summary>Shows a document in the viewer window.</summary>
		public static void ShowViewer(HelpDocument doc) {
			if (doc == null) {
				throw new ProgrammingException(new ArgumentNullException("doc"));
			}
			ShowViewer(doc.ParentHelpFile, doc);
		}

		/// <summary>Shows the viewer window for a help file, at doc or (if null) at the first document.</summary>
		public static void ShowViewer(HelpFile helpFile, HelpDocument doc) {
			if (helpFile == null) {
				throw new ProgrammingException(new ArgumentNullException("helpFile"));
			}
			if (_viewer == null || _viewer.IsDisposed || _viewer.HelpFile != helpFile) {
				if (_viewer != null && !_viewer.IsDisposed) {
					_viewer.Close();
				}
				_viewer = new HelpViewerForm(helpFile);
			}
			// Shown first: Mono's RichTextBox drops the formatting of text added before its handle exists.
			_viewer.Show();
			_viewer.Activate();
			_viewer.ShowDocument(doc != null ? doc : helpFile.RootFolder.GetFirstDocument());
		}

		/// <summary>Shows a content element in a popup at a screen position; an open popup is closed first.</summary>
		public static void ShowPopup(Control owner, Point screenPos, ContentBase content) {
			ClosePopup();
			_popup = new HelpPopup(content);
			_popup.ShowAt(owner, screenPos);
		}

		public static void ClosePopup() {
			if (_popup != null && !_popup.IsDisposed) {
				_popup.AbortPopup();
			}
			_popup = null;
		}

		/// <summary>Opens a link outside the help file with the system's handler.</summary>
		public static void OpenExternalLink(string url) {
			try {
				Process.Start(url);
			} catch (Exception e) {
				Log.Warning("Help: Cannot open external link \"{0}\" ({1})", url, e.Message);
			}
		}

		/// <summary>
		/// Creates the control that renders help. Mono's WebBrowser shows no page, so there the rich text
		/// renderer is used.
		/// </summary>
		internal static Control CreateRenderer() {
			if (Type.GetType("Mono.Runtime") != null) {
				return new HelpRichTextBox();
			}
			return new HelpHtmlControl();
		}

		private class HelpPopup : PopupWindowBase
		{
			public HelpPopup(ContentBase content) {
				FormBorderStyle = FormBorderStyle.FixedSingle;
				ControlBox = false;
				Text = "";
				ShowInTaskbar = false;
				Size = new Size(360, 200);
				Control renderer = CreateRenderer();
				renderer.Dock = DockStyle.Fill;
				Controls.Add(renderer);
				_renderer = (IHelpRenderer)renderer;
				_content = content;
			}

			private IHelpRenderer _renderer;
			private ContentBase _content;

			public void ShowAt(Control owner, Point screenPos) {
				ShowPopup(owner, screenPos);
				_renderer.Render(_content);
			}
		}
	}
}
