/*
 * Models an ExternalFile element with three child kinds, each in a plain WixElementsList, and four
 * attributes: required File and Order, and optional Source and src. The properties return the
 * child lists as they are and read or write the attribute fields' Values.
 */
using System.IO;

namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element ExternalFile.
	/// </summary>
	public class WixExternalFile : WixElementBase
	{
		#region Wix tree structure

		protected			WixElementsList<WixIgnoreRange>		_wixIgnoreRange;
		protected			WixElementsList<WixProtectRange>		_wixProtectRange;
		protected			WixElementsList<WixSymbolPath>		_wixSymbolPath;

		/// <summary>
		/// The child order is ProtectRange, SymbolPath, IgnoreRange, which differs from the order
		/// of the fields and properties; this array, not the field order, names the sequence.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				string[]	array = { "ProtectRange", "SymbolPath", "IgnoreRange" };
				return array;
			}
		}

		#endregion

		#region Attributes

		protected WixAttribute<WixAString>		_wixaFile = new WixAttribute<WixAString>( "File", WixAttributeNecessity.Required );
		/// <summary>
		/// Order is a required WixAInt, so it holds an integer value rather than text.
		/// </summary>
		protected WixAttribute<WixAInt>			_wixaOrder = new WixAttribute<WixAInt>( "Order", WixAttributeNecessity.Required );
		protected WixAttribute<WixAString>		_wixaSource = new WixAttribute<WixAString>( "Source", WixAttributeNecessity.Optional );
		/// <summary>
		/// The lowercase src attribute is a separate optional field beside Source; the two are not
		/// linked, so setting one leaves the other unchanged.
		/// </summary>
		protected WixAttribute<WixAString>		_wixasrc = new WixAttribute<WixAString>( "src", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixExternalFile( WixElementBase wixParent )
			: base( wixParent, "ExternalFile" )
		{
		}

		#region Interface

		public			WixElementsList<WixIgnoreRange>		IgnoreRange
		{
			get
			{
				return _wixIgnoreRange;
			}
		}

		public			WixElementsList<WixProtectRange>		ProtectRange
		{
			get
			{
				return _wixProtectRange;
			}
		}
		public			WixElementsList<WixSymbolPath>		SymbolPath
		{
			get
			{
				return _wixSymbolPath;
			}
		}

		public			WixAString		AFile
		{
			get
			{
				return _wixaFile.Value;
			}
			set
			{
				_wixaFile.Value = value;
			}
		}
		public			WixAInt			AOrder
		{
			get
			{
				return _wixaOrder.Value;
			}
			set
			{
				_wixaOrder.Value = value;
			}
		}
		public			WixAString		ASource
		{
			get
			{
				return _wixaSource.Value;
			}
			set
			{
				_wixaSource.Value = value;
			}
		}
		public			WixAString		Asrc
		{
			get
			{
				return _wixasrc.Value;
			}
			set
			{
				_wixasrc.Value = value;
			}
		}

		#endregion
	}
}
