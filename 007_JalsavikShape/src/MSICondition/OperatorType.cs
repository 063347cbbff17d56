namespace Jalsavik.Shape.MSICondition
{
	/// <summary>
	/// Types of operators, by their kind of supported data.
	/// </summary>
	internal enum OperatorType
	{
		/// <summary>
		/// Invalid is the zero default. The kinds match the groups in Operator. With integers, 13
		/// &lt;&lt; 27 ands 01101 with 11011, giving 01001, which is 9.
		/// </summary>
		Invalid = 0,

		/// <summary>
		/// Logical operators are used to evaluate a composite condition.
		/// The operator requires two operands that can be conditions.
		/// Logical operators include:
		/// NOT negation
		/// AND comparison
		/// OR comparison
		/// XOR comparison
		/// EQV comparison
		/// IMP comparison
		/// </summary>
		Logical,

		/// <summary>
		/// Comparative operators are used to compare two values; 
		/// they return True (0), False (non-zero number), or 
		/// Unknown (an empty string) (32767). 
		/// Comparative operators include:
		/// =
		/// <>
		/// >
		/// <
		/// <=
		/// >=
		/// </summary>
		Comparative,

		/// <summary>
		/// <<
		/// 
		/// The operator acts as:
		/// - a Substring operator, if a linguistic string is being operated
		/// - a comparison operator, if an integer is being operated.
		/// In this case the operator will function as though its operands
		/// were converted into 32-bit binary values then a bitwise And
		/// will be perforemd on each value. For example, 13 << 27, becomes
		/// 1101 And 1011, which returns a value of 9.
		/// </summary>
		SubstringOrInteger,

		/// <summary>
		/// <<?
		/// 
		/// The operator acts as a Substring operator regardless of the
		/// operands types. This enables the expression editor to give
		/// intuitive forms of GUI experience in Visual Studio without
		/// having to worry about operand types when inputing operators.
		/// </summary>
		Substring,
	}
}
