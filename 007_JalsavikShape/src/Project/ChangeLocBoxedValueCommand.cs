using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Sets (or, with null, removes) the value of one language of a localized box; undo restores it.
	/// </summary>
	internal class ChangeLocBoxedValueCommand<T> : CommandBase
	{
		private LocBoxed<T> _boxed;
		private T _newValue;
		private string _language;
		private object _oldValue;

		public ChangeLocBoxedValueCommand(LocBoxed<T> boxed, T newValue, string language, Context context)
			: base(string.Format("{0} ({1})", boxed.ElementName, language), CommandStatus.Ready, CommandUndoable.Undoable, context)
		{
			_boxed = boxed;
			_newValue = newValue;
			_language = language;
		}

		protected override void _DoExecute()
		{
			_oldValue = ((ILocBoxed)_boxed).SetValueAsObject(_language, _newValue);
		}

		protected override void _DoUndo()
		{
			((ILocBoxed)_boxed).SetValueAsObject(_language, _oldValue);
		}
	}
}
