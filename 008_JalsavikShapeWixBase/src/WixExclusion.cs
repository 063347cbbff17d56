/*
 * Models an Exclusion element with no child elements and five attributes: a required excluded Id,
 * optional minimum and maximum versions held as plain strings, and two optional integer language
 * attributes. Each A-prefixed property reads or writes the Value of one WixAttribute field.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element Exclusion.
	/// </summary>
	public class WixExclusion : WixElementBase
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
		/// ExcludedId is the only Required attribute; it is a local field because this class
		/// derives from WixElementBase, not from the Id base.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaExcludedId = new WixAttribute<WixAString>( "ExcludedId", WixAttributeNecessity.Required );
		/// <summary>
		/// Both versions are WixAString, so this class checks neither their format nor that the
		/// minimum is not above the maximum.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaExcludedMaxVersion = new WixAttribute<WixAString>( "ExcludedMaxVersion", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaExcludedMinVersion = new WixAttribute<WixAString>( "ExcludedMinVersion", WixAttributeNecessity.Optional );
		/// <summary>
		/// Both language attributes are WixAInt; nothing here stops ExcludeExceptLanguage and
		/// ExcludeLanguage from being set at once.
		/// </summary>
		protected WixAttribute<WixAInt>			_wixaExcludeExceptLanguage = new WixAttribute<WixAInt>( "ExcludeExceptLanguage", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAInt>			_wixaExcludeLanguage = new WixAttribute<WixAInt>( "ExcludeLanguage", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixExclusion( WixElementBase wixParent )
			: base( wixParent, "Exclusion" )
		{
		}

		#region Interface

		public			WixAString		AExcludedId
		{
			get
			{
				return _wixaExcludedId.Value;
			}
			set
			{
				_wixaExcludedId.Value = value;
			}
		}
	
		public			WixAString		AExcludedMaxVersion
		{
			get
			{
				return _wixaExcludedMaxVersion.Value;
			}
			set
			{
				_wixaExcludedMaxVersion.Value = value;
			}
		}
	
		public			WixAString		AExcludedMinVersion
		{
			get
			{
				return _wixaExcludedMinVersion.Value;
			}
			set
			{
				_wixaExcludedMinVersion.Value = value;
			}
		}
	
		public			WixAInt		AExcludeExceptLanguage
		{
			get
			{
				return _wixaExcludeExceptLanguage.Value;
			}
			set
			{
				_wixaExcludeExceptLanguage.Value = value;
			}
		}
	
		public			WixAInt		AExcludeLanguage
		{
			get
			{
				return _wixaExcludeLanguage.Value;
			}
			set
			{
				_wixaExcludeLanguage.Value = value;
			}
		}
		#endregion
	}
}
