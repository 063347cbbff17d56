/*
 * Exception derived from JalsavikException that can also carry the WixElementBase an error
 * concerns, read through ConcerningElement; the message-only constructor leaves that element null.
 */
using System;
namespace Jalsavik.Shape.WixBase
{
	internal class WixBaseElementException : JalsavikException
	{
		private WixElementBase _concerningElement;

		public WixBaseElementException(string message) : base(message) { }

		/// <summary>
		/// Constructor. 
		/// </summary>
		public WixBaseElementException(string message, WixElementBase wixElement) : base(message)
		{
			_concerningElement = wixElement;
		}

		/// <summary>
		/// Constructor. 
		/// </summary>
		public WixBaseElementException(Exception innerException, WixElementBase wixElement)
			: base("WixBaseElementException: " + innerException.Message, innerException)
		{
			_concerningElement = wixElement;
		}

		/// <summary>
		/// Constructor. 
		/// </summary>
		public WixBaseElementException(string message, Exception innerException, WixElementBase wixElement)
			: base(message, innerException)
		{
			_concerningElement = wixElement;
		}

		public WixElementBase ConcerningElement
		{
			get
			{
				return _concerningElement;
			}
		}

		/// <summary>
		/// Generates a string representation of the exception
		/// </summary>
		public override string ToString()
		{
			return base.ToString();
		}

	}
}
