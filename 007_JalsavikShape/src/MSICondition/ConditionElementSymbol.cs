namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// A property name, or a name with a prefix: %environment variable, $component action state,
	/// ?component installed state, &amp;feature action state, !feature installed state. A prefix
	/// without a name has the type Invalid.
	/// </summary>
	internal class ConditionElementSymbol : ConditionElementValue
	{
		private readonly SymbolType _type;

		public ConditionElementSymbol(string text, int startIndex, ConditionElementBase previous)
			: base(text, startIndex, previous)
		{
			switch (text[0])
			{
				case '%': _type = SymbolType.Environment; break;
				case '$': _type = SymbolType.ComponentActionState; break;
				case '?': _type = SymbolType.ComponentInstalledState; break;
				case '&': _type = SymbolType.FeatureActionState; break;
				case '!': _type = SymbolType.FeatureInstalledState; break;
				default: _type = SymbolType.Property; break;
			}
			if (_type != SymbolType.Property && text.Length == 1)
			{
				_type = SymbolType.Invalid;
			}
		}

		public SymbolType Type { get { return _type; } }
	}
}
