using System;

namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// The exception which is may thrown by <see cref="JalsavikShape"/> object.
	/// </summary>
	class WixBaseAttributeException : JalsavikException
	{
		/// <summary>
		/// No constructor sets this; it stays null until ConcerningAttribute is assigned.
		/// </summary>
		private WixAttributeBase _concerningAttribute;

		public WixBaseAttributeException(string message) : base(message) { }
		
		public WixBaseAttributeException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// A null innerException throws NullReferenceException here, since its Message is read
		/// while building the base message.
		/// </summary>
		public WixBaseAttributeException(Exception innerException) : base("WixBaseAttributeException: " + innerException.Message, innerException) { }

		public WixAttributeBase ConcerningAttribute
		{
			get { return _concerningAttribute; }
			set { _concerningAttribute = value; }
		}

		/// <summary>
		/// Overrides the <see cref="System.Object.ToString"/> function.
		/// </summary>
		/// <returns>See <see cref="System.Object.ToString"/></returns>
		public override string  ToString()
		{
			return base.ToString();
		}
	}
}
