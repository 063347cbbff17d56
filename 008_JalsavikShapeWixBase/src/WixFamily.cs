/*
 * Models a Family element whose children are UpgradeImage elements in a list keyed by WixAString
 * Id, and ExternalFile and ProtectFile elements in plain lists. Six attributes describe it: a
 * required Name, and an optional disk Id, disk prompt, media source property, sequence start and
 * volume label. Properties return the child list fields as they are and read or write the
 * attribute fields' Values.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element Family.
	/// </summary>
	public class WixFamily : WixElementBase
	{
		#region Wix tree structure

		/// <summary>
		/// Lists for the three child kinds; only UpgradeImage uses the Id-keyed list type.
		/// </summary>
		protected			WixElementsList<WixExternalFile>		_wixExternalFile;
		protected			WixElementsList<WixProtectFile>		_wixProtectFile;
		protected			WixElementWithIdsList<WixUpgradeImage,WixAString>		_wixUpgradeImage;

		/// <summary>
		/// UpgradeImage comes first here although its field is declared last; this array gives the
		/// child sequence, not the field order.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				string[]	array = { "UpgradeImage", "ExternalFile", "ProtectFile" };
				return array;
			}
		}

		#endregion

		#region Attributes

		/// <summary>
		/// DiskId and SequenceStart are the two WixAInt attributes; this class makes no range
		/// checks on them.
		/// </summary>
		protected WixAttribute<WixAInt>			_wixaDiskId = new WixAttribute<WixAInt>( "DiskId", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaDiskPrompt = new WixAttribute<WixAString>( "DiskPrompt", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaMediaSrcProp = new WixAttribute<WixAString>( "MediaSrcProp", WixAttributeNecessity.Optional );
		/// <summary>
		/// Name is the only Required attribute of Family.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaName = new WixAttribute<WixAString>( "Name", WixAttributeNecessity.Required );
		protected WixAttribute<WixAInt>			_wixaSequenceStart = new WixAttribute<WixAInt>( "SequenceStart", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAString>		_wixaVolumeLabel = new WixAttribute<WixAString>( "VolumeLabel", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixFamily( WixElementBase wixParent )
			: base( wixParent, "Family" )
		{
		}

		#region Interface

		public			WixElementsList<WixExternalFile>		ExternalFile
		{
			get
			{
				return _wixExternalFile;
			}
		}
		public			WixElementsList<WixProtectFile>		ProtectFile
		{
			get
			{
				return _wixProtectFile;
			}
		}

		public			WixElementWithIdsList<WixUpgradeImage,WixAString>		UpgradeImage
		{
			get
			{
				return _wixUpgradeImage;
			}
		}

		public			WixAInt			ADiskId
		{
			get
			{
				return _wixaDiskId.Value;
			}
			set
			{
				_wixaDiskId.Value = value;
			}
		}
		public			WixAString		ADiskPrompt
		{
			get
			{
				return _wixaDiskPrompt.Value;
			}
			set
			{
				_wixaDiskPrompt.Value = value;
			}
		}
		public			WixAString		AMediaSrcProp
		{
			get
			{
				return _wixaMediaSrcProp.Value;
			}
			set
			{
				_wixaMediaSrcProp.Value = value;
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
		public			WixAInt			ASequenceStart
		{
			get
			{
				return _wixaSequenceStart.Value;
			}
			set
			{
				_wixaSequenceStart.Value = value;
			}
		}
		public			WixAString		AVolumeLabel
		{
			get
			{
				return _wixaVolumeLabel.Value;
			}
			set
			{
				_wixaVolumeLabel.Value = value;
			}
		}

		#endregion

	}
}
