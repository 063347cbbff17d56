namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// An interface that allows scheduling update of a resolveable property (ResolvableProperties that can be used as MVS values defined in "localizeable").
	/// </summary>
	internal interface IUpdateResolveProperty
	{
		/// <summary>
		/// Updates value after checking wheteher it has a dependent path (e.g. a path that depends on a "Rule" entity would change immediately due to a BackgroundWatcher event about that entity).
		/// </summary>
		void UpdateResolvedValue_OtherThread();
	}
}
