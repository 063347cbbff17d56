/*
 * Models an EmbeddedUI element, which derives from WixElementBase rather than the Id base and so
 * keeps its own optional Id attribute. Its only child kind is EmbeddedUIResource, exposed as a
 * list keyed by WixAString Id and named in the order list. Eighteen optional Ignore flags, a
 * SupportBasicUI flag, an optional long file name and a required source file are each held in a
 * WixAttribute field. Every A-prefixed property reads or writes that field's Value with no checks
 * of its own.
 */
namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix element EmbeddedUI.
	/// </summary>
	public class WixEmbeddedUI : WixElementBase
	{
		#region Wix tree structure

		/// <summary>
		/// Holds the EmbeddedUIResource children as a list typed by element class and by its
		/// WixAString Id; its element name matches the single entry in _ElementOrderList.
		/// </summary>
		protected			WixElementWithIdsList<WixEmbeddedUIResource,WixAString>		_wixEmbeddedUIResource;

		/// <summary>
		/// Names EmbeddedUIResource as the one child element; the array is rebuilt on each get, so
		/// a caller that changes the returned array does not affect later reads.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				string[]	array = { "EmbeddedUIResource" };
				return array;
			}
		}

		#endregion

		#region Attributes

		/// <summary>
		/// Optional Id declared here as a plain attribute, since this class does not inherit the Id
		/// handling of WixElementWithIdBase.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaId = new WixAttribute<WixAString>( "Id", WixAttributeNecessity.Optional );
		/// <summary>
		/// First of eighteen Ignore flags, each an optional WixAYesNo attribute with its own field
		/// and a matching A-prefixed property below; a new flag follows the same pattern of one
		/// field plus one property.
		/// </summary>
		protected WixAttribute<WixAYesNo>		_wixaIgnoreActionData = new WixAttribute<WixAYesNo>( "IgnoreActionData", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreActionStart = new WixAttribute<WixAYesNo>( "IgnoreActionStart", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreCommonData = new WixAttribute<WixAYesNo>( "IgnoreCommonData", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreError = new WixAttribute<WixAYesNo>( "IgnoreError", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreFatalExit = new WixAttribute<WixAYesNo>( "IgnoreFatalExit", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreFilesInUse = new WixAttribute<WixAYesNo>( "IgnoreFilesInUse", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreInfo = new WixAttribute<WixAYesNo>( "IgnoreInfo", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreInitialize = new WixAttribute<WixAYesNo>( "IgnoreInitialize", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreInstallEnd = new WixAttribute<WixAYesNo>( "IgnoreInstallEnd", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreInstallStart = new WixAttribute<WixAYesNo>( "IgnoreInstallStart", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreOutOfDiskSpace = new WixAttribute<WixAYesNo>( "IgnoreOutOfDiskSpace", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreProgress = new WixAttribute<WixAYesNo>( "IgnoreProgress", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreResolveSource = new WixAttribute<WixAYesNo>( "IgnoreResolveSource", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreRMFilesInUse = new WixAttribute<WixAYesNo>( "IgnoreRMFilesInUse", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreShowDialog = new WixAttribute<WixAYesNo>( "IgnoreShowDialog", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreTerminate = new WixAttribute<WixAYesNo>( "IgnoreTerminate", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreUser = new WixAttribute<WixAYesNo>( "IgnoreUser", WixAttributeNecessity.Optional );
		protected WixAttribute<WixAYesNo>		_wixaIgnoreWarning = new WixAttribute<WixAYesNo>( "IgnoreWarning", WixAttributeNecessity.Optional );
		/// <summary>
		/// Name uses WixALongFileName rather than WixAString, so it has a different value type from
		/// the other string-like attributes here.
		/// </summary>
		protected WixAttribute<WixALongFileName>	_wixaName = new WixAttribute<WixALongFileName>( "Name", WixAttributeNecessity.Optional );
		/// <summary>
		/// SourceFile is the only attribute marked Required in this class; every other attribute
		/// here is Optional.
		/// </summary>
		protected WixAttribute<WixAString>		_wixaSourceFile = new WixAttribute<WixAString>( "SourceFile", WixAttributeNecessity.Required );
		protected WixAttribute<WixAYesNo>		_wixaSupportBasicUI = new WixAttribute<WixAYesNo>( "SupportBasicUI", WixAttributeNecessity.Optional );

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public WixEmbeddedUI( WixElementBase wixParent )
			: base( wixParent, "EmbeddedUI" )
		{
		}

		#region Interface

		/// <summary>
		/// Returns the child list field as it stands; the getter creates nothing and copies
		/// nothing.
		/// </summary>
		public			WixElementWithIdsList<WixEmbeddedUIResource,WixAString>	EmbeddedUIResource
		{
			get
			{
				return _wixEmbeddedUIResource;
			}
		}

		/// <summary>
		/// Reads and writes the local _wixaId field, not a base Id, because this class derives from
		/// WixElementBase.
		/// </summary>
		public			WixAString		AId
		{
			get
			{
				return _wixaId.Value;
			}
			set
			{
				_wixaId.Value = value;
			}
		}
		/// <summary>
		/// Each Ignore property from here on passes the WixAYesNo value straight to or from its
		/// attribute field, with no conversion or validation in this class.
		/// </summary>
		public			WixAYesNo		AIgnoreActionData
		{
			get
			{
				return _wixaIgnoreActionData.Value;
			}
			set
			{
				_wixaIgnoreActionData.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreActionStart
		{
			get
			{
				return _wixaIgnoreActionStart.Value;
			}
			set
			{
				_wixaIgnoreActionStart.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreCommonData
		{
			get
			{
				return _wixaIgnoreCommonData.Value;
			}
			set
			{
				_wixaIgnoreCommonData.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreError
		{
			get
			{
				return _wixaIgnoreError.Value;
			}
			set
			{
				_wixaIgnoreError.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreFatalExit
		{
			get
			{
				return _wixaIgnoreFatalExit.Value;
			}
			set
			{
				_wixaIgnoreFatalExit.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreFilesInUse
		{
			get
			{
				return _wixaIgnoreFilesInUse.Value;
			}
			set
			{
				_wixaIgnoreFilesInUse.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreInfo
		{
			get
			{
				return _wixaIgnoreInfo.Value;
			}
			set
			{
				_wixaIgnoreInfo.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreInitialize
		{
			get
			{
				return _wixaIgnoreInitialize.Value;
			}
			set
			{
				_wixaIgnoreInitialize.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreInstallEnd
		{
			get
			{
				return _wixaIgnoreInstallEnd.Value;
			}
			set
			{
				_wixaIgnoreInstallEnd.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreInstallStart
		{
			get
			{
				return _wixaIgnoreInstallStart.Value;
			}
			set
			{
				_wixaIgnoreInstallStart.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreOutOfDiskSpace
		{
			get
			{
				return _wixaIgnoreOutOfDiskSpace.Value;
			}
			set
			{
				_wixaIgnoreOutOfDiskSpace.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreProgress
		{
			get
			{
				return _wixaIgnoreProgress.Value;
			}
			set
			{
				_wixaIgnoreProgress.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreResolveSource
		{
			get
			{
				return _wixaIgnoreResolveSource.Value;
			}
			set
			{
				_wixaIgnoreResolveSource.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreRMFilesInUse
		{
			get
			{
				return _wixaIgnoreRMFilesInUse.Value;
			}
			set
			{
				_wixaIgnoreRMFilesInUse.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreShowDialog
		{
			get
			{
				return _wixaIgnoreShowDialog.Value;
			}
			set
			{
				_wixaIgnoreShowDialog.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreTerminate
		{
			get
			{
				return _wixaIgnoreTerminate.Value;
			}
			set
			{
				_wixaIgnoreTerminate.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreUser
		{
			get
			{
				return _wixaIgnoreUser.Value;
			}
			set
			{
				_wixaIgnoreUser.Value = value;
			}
		}
		public			WixAYesNo		AIgnoreWarning
		{
			get
			{
				return _wixaIgnoreWarning.Value;
			}
			set
			{
				_wixaIgnoreWarning.Value = value;
			}
		}
		/// <summary>
		/// Exposes the long file name attribute with its own WixALongFileName type, so callers
		/// assign that type and not a WixAString.
		/// </summary>
		public			WixALongFileName		AName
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
		/// <summary>
		/// Gives access to the one Required attribute; what happens when it is left unset is
		/// decided by WixAttribute and the base class, not here.
		/// </summary>
		public			WixAString		ASourceFile
		{
			get
			{
				return _wixaSourceFile.Value;
			}
			set
			{
				_wixaSourceFile.Value = value;
			}
		}
		public			WixAYesNo		ASupportBasicUI
		{
			get
			{
				return _wixaSupportBasicUI.Value;
			}
			set
			{
				_wixaSupportBasicUI.Value = value;
			}
		}

		#endregion
	}
}
