using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Changes a boxed value through the project's command controller, so that it can be undone.
	/// </summary>
	internal static class ChangeBoxedHelper
	{
		/// <param name="locName">Localization key of the undo description; {0} in its text is the new value.</param>
		public static void ChangeBoxed<T>(string locName, Boxed<T> boxed, T newValue, Context context)
		{
			if (EqualityComparer<T>.Default.Equals(boxed.Value, newValue))
			{
				return;
			}
			boxed.ParentEntity.CommandController.ExecuteCommand(
				new ChangeBoxedValueCommand<T>(boxed, newValue, new LocString(locName, newValue), context));
		}
	}
}
