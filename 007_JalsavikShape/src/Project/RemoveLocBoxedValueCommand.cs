using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Removes the value of one language of a localized box; undo puts it back.
	/// </summary>
	internal class RemoveLocBoxedValueCommand : CommandBase
	{
		private ILocBoxed _boxed;
		private string _language;
		private object _oldValue;

		public RemoveLocBoxedValueCommand(ILocBoxed boxed, string language, Context context)
			: base(string.Format("{0} ({1})", boxed is IElement ? ((IElement)boxed).ElementName : "", language), CommandStatus.Ready, CommandUndoable.Undoable, context)
		{
			_boxed = boxed;
			_language = language;
		}

		protected override void _DoExecute()
		{
			_oldValue = _boxed.SetValueAsObject(_language, null);
		}

		protected override void _DoUndo()
		{
			_boxed.SetValueAsObject(_language, _oldValue);
		}
	}
}
