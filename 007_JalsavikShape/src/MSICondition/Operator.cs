namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// Operators in an Expression.
	/// </summary>
	internal enum Operator
	{
		/// <summary>
		/// Invalid is the zero default. The three dual operators below test substrings for strings
		/// and bits for integers, while the ? forms always test substrings.
		/// </summary>
		Invalid = 0,

		// Logical Operators:
		LOG_NOT, // ~
		LOG_AND, // And
		LOG_OR, // Or
		LOG_XOR, // Xor
		LOG_EQU, // Equal
		LOG_IMP, // Imp

		// Comparative Operators:
		CMP_Equal, // =
		CMP_NotEqual, // <>
		CMP_Greater, // >
		CMP_GreaterOrEqual, // >=
		CMP_Less, // <
		CMP_LessOrEqual, // <=

		// Substring or Integer Operators:
		STR_Contains_OR_INT_AND, // <<
		STR_StartsWith_OR_INT_High16Equal, // >>
		STR_EndsWith_OR_INT_Low16Equal, // ><

		// Substring Operators:
		STR_Contains_NoCase, // <<?
		STR_StartsWith_NoCase, // >>?
		STR_EndsWith_NoCase, // ><?
	}
}
