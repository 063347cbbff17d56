/*
 * Models a Failure element with no child elements and two required string attributes, Action and
 * Delay, each read and written through a property that wraps its WixAttribute field.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element Failure.
	/// </summary>
	public class WixFailure : WixElementBase
	{
		#region Wix tree structure

		protected override string[] _ElementOrderList
		{
			get
			{
				string[]	array = { };
				return array;
			}
		}

		#endregion

		#region Attributes

		/// <summary>
		/// Delay is stored as a WixAString, so no numeric parsing or range check happens in this
		/// class.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaAction = new WixAttribute<WixAString>( "Action", WixAttributeNecessity.Required );
		protected WixAttribute<WixAString>		_wixaDelay = new WixAttribute<WixAString>( "Delay", WixAttributeNecessity.Required );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixFailure( WixElementBase wixParent )
			: base( wixParent, "Failure" )
		{
		}

		#region Interface

		public	WixAString		AAction
		{
			get
			{
				return _wixaAction.Value;
			}
			set
			{
				_wixaAction.Value = value;
			}
		}
		public	WixAString		ADelay
		{
			get
			{
				return _wixaDelay.Value;
			}
			set
			{
				_wixaDelay.Value = value;
			}
		}
		#endregion
	}
}
