/*
 * Moves UI dialogs and their show sequences between projects through a serialized file. Export
 * wraps both lists in this class and writes the serialized bytes. Import rebuilds the entities
 * against the target project and gives the dialogs Ids free there. It then returns add commands
 * instead of changing the project, so the caller decides whether to execute them and can undo
 * them.
 */
using System.Collections.Generic;
using System.IO;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Dialogs with their show sequences in a file of their own (".sc": a serialization context
	/// holding the lists "_dialogs" and "_showSequences"). Import makes the add commands for the
	/// current project; references to what the file does not hold (properties, custom actions) stay
	/// empty.
	/// </summary>
	internal class ImportExportUIDialogs : ISerializationContextAble
	{
		public const string DlgImportExportFileFilter = "SC Files (*.sc)|*.sc|All Files|*.*";

		private List<UIDialogEntity> _dialogs;
		private List<ShowSequenceEntity> _showSequences;

		private ImportExportUIDialogs(List<UIDialogEntity> dialogs, List<ShowSequenceEntity> showSequences)
		{
			_dialogs = dialogs;
			_showSequences = showSequences;
		}

		void ISerializationContextAble.Save(SerializationContext sc)
		{
			sc.Add("_dialogs", _dialogs);
			sc.Add("_showSequences", _showSequences);
		}

		public static void ExportDialogsToFile(List<UIDialogEntity> dialogs, List<ShowSequenceEntity> showSequences, ProjectData pd, string fileName)
		{
			// The file is tagged with the project file version.
			SerializationContext sc = SerializationContext.Serialize(new ImportExportUIDialogs(dialogs, showSequences), GlobalConsts.Project_FileVersion);
			File.WriteAllBytes(fileName, sc.ToBytes());
		}

		/// <summary>The commands that add the file's dialogs (with Ids free in the project) and show sequences.</summary>
		public static List<CommandBase> ImportDialogsFromFile(string fileName, ProjectData pd, Context context)
		{
			List<UIDialogEntity> dialogs;
			return ImportDialogsFromFile(fileName, pd, context, out dialogs);
		}

		public static List<CommandBase> ImportDialogsFromFile(string fileName, ProjectData pd, Context context, out List<UIDialogEntity> importedDialogs)
		{
			List<UIDialogEntity> dialogs = new List<UIDialogEntity>();
			List<ShowSequenceEntity> sequences = new List<ShowSequenceEntity>();
			// Read and parse errors are not caught here and reach the caller.
			SerializationContext root = SerializationContext.FromBytes(File.ReadAllBytes(fileName));
			try
			{
				root.Load<ImportExportUIDialogs>(delegate(SerializationContext sc)
				{
					foreach (SerializationContext dsc in sc.GetEnumerable<SerializationContext>("_dialogs"))
					{
						UIDialogEntity dialog = new UIDialogEntity(dsc, pd.UI);
						// Announcing each dialog lets show sequences in the same file resolve
						// their references to it.
						sc.AnnounceReferenceableObject(dsc, dialog);
						dialogs.Add(dialog);
					}
					foreach (SerializationContext ssc in sc.GetEnumerable<SerializationContext>("_showSequences"))
						sequences.Add(new ShowSequenceEntity(ssc, pd.Sequences));
				});
			}
			catch (SerializationContextUnresolvedReferencesFoundException exc)
			{
				Log.Warning(exc.UnresolvedReferencesList.Count + " references of the imported dialogs point outside the file and stay empty.");
			}
			List<string> ids = new List<string>();
			foreach (UIDialogEntity dialog in dialogs)
			{
				// The new dialogs are not yet in the project, so the ID manager cannot see Ids
				// given earlier in this loop. The ids list catches those: if a second dialog
				// "MyDlg" gets an Id already handed out, the loop tries "MyDlg1", "MyDlg2", and so
				// on until one is unused.
				string id = pd.UI.IDManager.GetNewId(dialog.Id);
				for (int i = 1; ids.Contains(id); i++)
					id = pd.UI.IDManager.GetNewId(dialog.Id + i);
				ids.Add(id);
				// Set directly rather than through a command, since the dialog is not yet part of
				// the project.
				dialog.SetAttributeDirectly("Id", id);
			}
			List<CommandBase> commands = new List<CommandBase>();
			// Dialogs are added before sequences, and a command is only created for a list that is
			// not empty.
			if (dialogs.Count > 0)
				commands.Add(new AddSubEntityCommand<UIDialogsEntity, UIDialogEntity>(dialogs, pd.UI, new LocString("Commands.UI.Import"), context));
			if (sequences.Count > 0)
				commands.Add(new AddSubEntityCommand<SequencesEntity, ShowSequenceEntity>(sequences, pd.Sequences, new LocString("Commands.UI.Import"), context));
			importedDialogs = dialogs;
			return commands;
		}
	}
}
