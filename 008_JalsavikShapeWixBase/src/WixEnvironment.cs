/*
 * Models an Environment element with an inherited Id, no child elements and seven attributes held
 * in WixAttribute fields. Action and Part are typed as WixAEnum over WixAET_Environment_Action and
 * WixAET_Environment_Part, so only members of those enums can be assigned. The rest are strings or
 * WixAYesNo flags. Each A-prefixed property reads or writes one field's Value.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element Environment.
	/// </summary>
	public class WixEnvironment : WixElementWithIdBase<WixAString>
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
		/// Action and Part wrap enum types instead of strings, so their allowed values come from
		/// the WixAET enums rather than from free text.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_Environment_Action>>		_wixaAction = new WixAttribute<WixAEnum<WixAET_Environment_Action>>( "Action", WixAttributeNecessity.Optional );
		/// <summary>
		/// Name is the only Required attribute in this class; all others are Optional.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaName = new WixAttribute<WixAString>( "Name", WixAttributeNecessity.Required );
		protected WixAttribute<WixAEnum<WixAET_Environment_Part>>		_wixaPart = new WixAttribute<WixAEnum<WixAET_Environment_Part>>( "Part", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaPermanent = new WixAttribute<WixAYesNo>( "Permanent", WixAttributeNecessity.Optional );
		/// <summary>
		/// Separator is a plain WixAString, so any text is accepted here without length or content
		/// checks.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaSeparator = new WixAttribute<WixAString>( "Separator", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaSystem = new WixAttribute<WixAYesNo>( "System", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaValue = new WixAttribute<WixAString>( "Value", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEnvironment( WixElementBase wixParent )
			: base( wixParent, "Environment" )
		{
		}

		#region Interface

		public			WixAEnum<WixAET_Environment_Action>		AAction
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
		/// <summary>
		/// Forwards to the Id of WixElementWithIdBase; there is no local Id field.
		/// </summary>
		public			WixAString		AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId = value;
			}
		}
		public			WixAString		AName
		{
			get
			{
				return _wixaName.Value;
			}
			set
			{
				_wixaName.Value = value;
			}
		}
		public			WixAEnum<WixAET_Environment_Part>		APart
		{
			get
			{
				return _wixaPart.Value;
			}
			set
			{
				_wixaPart.Value = value;
			}
		}
		public			WixAYesNo		APermanent
		{
			get
			{
				return _wixaPermanent.Value;
			}
			set
			{
				_wixaPermanent.Value = value;
			}
		}
		public			WixAString		ASeparator
		{
			get
			{
				return _wixaSeparator.Value;
			}
			set
			{
				_wixaSeparator.Value = value;
			}
		}
		public			WixAYesNo		ASystem
		{
			get
			{
				return _wixaSystem.Value;
			}
			set
			{
				_wixaSystem.Value = value;
			}
		}
		public			WixAString		AValue
		{
			get
			{
				return _wixaValue.Value;
			}
			set
			{
				_wixaValue.Value = value;
			}
		}

		#endregion
	}
}
