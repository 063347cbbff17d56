using System;

namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// Desribes the symbol type.
	/// </summary>
	internal enum SymbolType
	{
		/// <summary>
		/// Invalid is zero, so an unclassified symbol never reads as a Property.
		/// </summary>
		Invalid = 0,
		Property,
		Environment,
		ComponentActionState,
		ComponentInstalledState,
		FeatureActionState,
		FeatureInstalledState,
	}
}
