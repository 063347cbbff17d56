using System;


namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// Type of square brackets (open / close) in an Expression.
	/// </summary>
	internal enum BracketType
	{
		/// <summary>
		/// Invalid is zero, so an unset bracket is never Open or Close.
		/// </summary>
		Invalid = 0,
		Open,
		Close,
	}
}
