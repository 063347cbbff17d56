using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Sets a boxed value; undo restores the old one. For a localized box the value of the
	/// current language is changed, and undo restores (or removes again) that language's value.
	/// </summary>
	internal class ChangeBoxedValueCommand<T> : CommandBase
	{
		private Boxed<T> _boxed;
		private T _newValue;
		private object _oldValue;

		public ChangeBoxedValueCommand(Boxed<T> boxed, T newValue, string description)
			: this(boxed, newValue, description, null)
		{
		}

		public ChangeBoxedValueCommand(Boxed<T> boxed, T newValue, string description, Context context)
			: base(description, CommandStatus.Ready, CommandUndoable.Undoable, context)
		{
			_boxed = boxed;
			_newValue = newValue;
		}

		protected override void _DoExecute()
		{
			ILocBoxed locBoxed = _boxed as ILocBoxed;
			_oldValue = locBoxed != null ? locBoxed.GetValueAsObject(null) : _boxed.StoredValue;
			_boxed.SetValue(_newValue);
		}

		protected override void _DoUndo()
		{
			ILocBoxed locBoxed = _boxed as ILocBoxed;
			if (locBoxed != null)
			{
				locBoxed.SetValueAsObject(null, _oldValue);
			}
			else
			{
				_boxed.SetValue((T)_oldValue);
			}
		}
	}
}
