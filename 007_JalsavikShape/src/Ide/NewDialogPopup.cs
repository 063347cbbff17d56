/*
 * A popup that lists the dialog templates from the template file as 90×60 thumbnails and, on a
 * click, builds the commands that add the chosen dialog to the project's UI. ShowPopup must run
 * first, because it stores the project data the click handler uses and refills the list every time
 * the popup opens. The commands are not executed here: they go, with the new dialog entities, to
 * subscribers of DialogSelectionFinished. CreateFromTemplate is static, so the same commands can
 * be made without the popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	/// <summary>
	/// Drop-down of "Add dialog": the dialog templates shipped with the program (Templates\Dialogs.wxs,
	/// read with the WiX import) as thumbnails. Choosing one hands the commands that add a fresh copy
	/// of it to the caller.
	/// </summary>
	internal class NewDialogPopup : PopupWindowBase
	{
		/// <summary>
		/// Raised after the popup has closed. commands is empty when the template id was not found.
		/// </summary>
		public delegate void DialogSelectionFinishedHandler(NewDialogPopup sender, List<CommandBase> commands, List<UIDialogEntity> importedDialogs);
		public event DialogSelectionFinishedHandler DialogSelectionFinished;

		private ListViewEx uxTemplates;
		private ProjectData _pd;

		/// <summary>The template file next to the program.</summary>
		public static string TemplateFile
		{
			// The path is built from the application's base directory rather than the working
			// directory, so it points beside the program wherever the program is started from.
			get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), "Dialogs.wxs"); }
		}

		public NewDialogPopup()
		{
			uxTemplates = new ListViewEx();
			uxTemplates.Name = "uxTemplates";
			uxTemplates.Dock = DockStyle.Fill;
			uxTemplates.View = View.LargeIcon;
			uxTemplates.MultiSelect = false;
			uxTemplates.LargeImageList = new ImageList();
			uxTemplates.LargeImageList.ImageSize = new Size(90, 60);
			uxTemplates.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
			uxTemplates.Click += uxTemplates_Click;
			Controls.Add(uxTemplates);
			Size = new Size(420, 260);
		}

		public void ShowPopup(Control parentControl, Point screenLocation, ProjectData pd)
		{
			_pd = pd;
			uxTemplates.Items.Clear();
			// A read failure is logged and not rethrown, so the popup still opens and lists
			// whatever SourceIds the reader holds.
			UIDecompiler decompiler = new UIDecompiler(TemplateFile, pd);
			try
			{
				decompiler.DecompileDialogs();
			}
			catch (Exception exc)
			{
				Log.Error("Dialog templates could not be read from " + TemplateFile + ": " + exc.Message);
			}
			foreach (string id in decompiler.SourceIds)
			{
				ListViewItem item = uxTemplates.Items.Add(id);
				// The thumbnail's index in the shared image list becomes the item's image, and the
				// id goes into Tag so the click handler can find the template again.
				item.ImageIndex = uxTemplates.LargeImageList.Images.Add(decompiler.GetDialogBySourceId(id).ThumbnailImage90, Color.Transparent);
				item.Tag = id;
			}
			ShowPopup(parentControl, screenLocation);
		}

		/// <summary>The commands that add a fresh copy of the named template dialog.</summary>
		public static List<CommandBase> CreateFromTemplate(ProjectData pd, string templateId, out List<UIDialogEntity> importedDialogs)
		{
			importedDialogs = new List<UIDialogEntity>();
			// The template file is read again on every call. Unlike in ShowPopup, an error here is
			// not caught, so it reaches the caller.
			UIDecompiler decompiler = new UIDecompiler(TemplateFile, pd);
			decompiler.DecompileDialogs();
			UIDialogEntity dialog = decompiler.GetDialogBySourceId(templateId);
			if (dialog != null)
				importedDialogs.Add(dialog);
			List<CommandBase> commands = new List<CommandBase>();
			if (importedDialogs.Count > 0)
				commands.Add(new AddSubEntityCommand<UIDialogsEntity, UIDialogEntity>(importedDialogs, pd.UI, new LocString("Commands.UI.Add.UIDialogEntity"), null));
			return commands;
		}

		private void uxTemplates_Click(object sender, EventArgs e)
		{
			if (uxTemplates.SelectedItems.Count != 1)
				return;
			List<UIDialogEntity> dialogs;
			List<CommandBase> commands = CreateFromTemplate(_pd, (string)uxTemplates.SelectedItems[0].Tag, out dialogs);
			// The popup closes before the event fires, so handlers run after it is already closed.
			ClosePopupSafely();
			if (DialogSelectionFinished != null)
				DialogSelectionFinished(this, commands, dialogs);
		}
	}
}
