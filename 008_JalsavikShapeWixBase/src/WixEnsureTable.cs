/*
 * Models an EnsureTable element whose only data is the Id kept by WixElementWithIdBase: it lists
 * no child elements, declares no attributes, and its AId property just forwards to the base.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EnsureTable.
	/// </summary>
	public class WixEnsureTable : WixElementWithIdBase<WixAString>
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

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEnsureTable( WixElementBase wixParent )
			: base( wixParent, "EnsureTable" )
		{
		}

		#region Interface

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

		#endregion

	}
}
