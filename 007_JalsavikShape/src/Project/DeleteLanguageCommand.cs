/*
 * Undoable command that removes one language tag from the project. Execute takes the tag out of
 * AvailableLanguages and, by walking every element of the project, strips that tag's text from
 * each localized string while keeping a full copy of the old values. Undo puts the tag back at its
 * old index and restores those copies.
 */
using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Removes a language from the project: from the available languages and its texts from
	/// every localized value. Undo restores both.
	/// </summary>
	internal class DeleteLanguageCommand : CommandBase {
		private LanguageEntity _language;
		private string _ietfTag;
		private int _position;
		private Dictionary<LocBoxed<string>, Dictionary<string, string>> _oldValues;

		public DeleteLanguageCommand(LanguageEntity language, string ietfTag, Context context)
			: base((string)new LocString("Commands.Language.Remove", ietfTag), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_language = language;
			_ietfTag = ietfTag;
		}

		protected override void _DoExecute() {
			// Recorded before removal; it is -1 when the tag was not listed, and undo then does
			// not insert it.
			_position = _language.AvailableLanguages.IndexOf(_ietfTag);
			_language.AvailableLanguages.Remove(_ietfTag);
			_oldValues = new Dictionary<LocBoxed<string>, Dictionary<string, string>>();
			List<IElement> elements = new List<IElement>();
			// The list grows while it is walked: each entity found appends its own sub-elements,
			// so the loop reaches nested entities without recursion.
			_language.ProjectData.ElementSubElements(elements);
			for (int i = 0; i < elements.Count; i++) {
				LocBoxed<string> box = elements[i] as LocBoxed<string>;
				if (box != null) {
					Dictionary<string, string> values = box.Copy_GetValues();
					if (values.ContainsKey(_ietfTag)) {
						// The whole dictionary is copied before the tag is removed, so undo
						// restores every language's text for this box, not just the deleted one.
						_oldValues.Add(box, new Dictionary<string, string>(values));
						values.Remove(_ietfTag);
						box.Copy_SetValues(values);
					}
				} else if (elements[i] is EntityBase) {
					elements[i].ElementSubElements(elements);
				}
			}
			_language.Touch();
		}

		protected override void _DoUndo() {
			if (_position >= 0)
				_language.AvailableLanguages.Insert(_position, _ietfTag);
			foreach (KeyValuePair<LocBoxed<string>, Dictionary<string, string>> kvp in _oldValues)
				kvp.Key.Copy_SetValues(kvp.Value);
			_language.Touch();
		}
	}
}
