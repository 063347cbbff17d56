/*
 * Models a Row element that holds a list of Data children and has no attributes of its own.
 */
namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRow
	//===========================================================================
	public class WixRow : WixElementBase
	{
		#region Members

		protected WixElementsList <WixData> _wixData;

		protected override string[] _ElementOrderList
		{
			// Data is the only child name listed, which matches the single list field.
			get {return new string[]{
				"Data"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRow
		//---------------------------------------------------------------------------
		public WixRow (WixElementBase wixParent) : base (wixParent, "Row")
		{
		}
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Returns the stored list itself, so callers change the row's children through it.
		/// </summary>
		public WixElementsList <WixData> Data
		{
			get {return _wixData;}
		}

		#endregion Attributes
	}
}
