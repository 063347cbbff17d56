/*
 * Models a Class element with a WixAGuid id, three child kinds and nineteen attributes, all of
 * them marked Optional. Child lists are exposed as read-only properties that return the protected
 * fields. Each attribute is a WixAttribute built with its name when the object is created, and
 * each A-prefixed property forwards get and set straight to that attribute's Value. The class is
 * the child type of WixAppId's Class list, and its AppId attribute uses the same WixAGuid type as
 * WixAppId's id.
 */
namespace Jalsavik.Shape.WixBase
{
	public class WixClass : WixElementWithIdBase<WixAGuid>
	{
		/// <summary>
		/// This is the only child list here without an id type argument; Interface and ProgId use
		/// WixElementWithIdsList.
		/// </summary>
		protected WixElementsList<WixFileTypeMask> _wixFileTypeMask;
		/// <summary>
		/// Declared with WixAGuid as the id type, while the ProgId list uses WixAString.
		/// </summary>
		protected WixElementWithIdsList<WixInterface, WixAGuid> _wixInterface;
		protected WixElementWithIdsList<WixProgId, WixAString> _wixProgId;
		/// <summary>
		/// Orders the children as ProgId, FileTypeMask, Interface, which differs from the
		/// alphabetical field order; this array, not the field order, states the sequence. The
		/// array is rebuilt on every read.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "ProgId", "FileTypeMask", "Interface" };
			}
		}
		protected WixAttribute<WixAYesNo> _wixaAdvertise = new WixAttribute<WixAYesNo>("Advertise", WixAttributeNecessity.Optional);
		/// <summary>
		/// Shares its WixAGuid type with WixAppId's id, so a value read from a WixAppId's AId can
		/// be assigned here directly.
		/// </summary>
		protected WixAttribute<WixAGuid> _wixaAppId = new WixAttribute<WixAGuid>("AppId", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaArgument = new WixAttribute<WixAString>("Argument", WixAttributeNecessity.Optional);
		/// <summary>
		/// One of two enum-typed attributes here, with ThreadingModel; its values come through
		/// WixAEnum, not as free text.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_Class_Context>> _wixaContext = new WixAttribute<WixAEnum<WixAET_Class_Context>>("Context", WixAttributeNecessity.Optional);
		/// <summary>
		/// This attribute is named Control and typed WixAYesNo; it is separate from the Control
		/// child elements of WixBillboard.
		/// </summary>
		protected WixAttribute<WixAYesNo> _wixaControl = new WixAttribute<WixAYesNo>("Control", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaForeignServer = new WixAttribute<WixAString>("ForeignServer", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaHandler = new WixAttribute<WixAString>("Handler", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaIcon = new WixAttribute<WixAString>("Icon", WixAttributeNecessity.Optional);
		/// <summary>
		/// The only integer attribute here. It is independent of Icon, and nothing in this class
		/// sets one when the other is set.
		/// </summary>
		protected WixAttribute<WixAInt> _wixaIconIndex = new WixAttribute<WixAInt>("IconIndex", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaInsertable = new WixAttribute<WixAYesNo>("Insertable", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaProgrammable = new WixAttribute<WixAYesNo>("Programmable", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaRelativePath = new WixAttribute<WixAYesNo>("RelativePath", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSafeForInitializing = new WixAttribute<WixAYesNo>("SafeForInitializing", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSafeForScripting = new WixAttribute<WixAYesNo>("SafeForScripting", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaServer = new WixAttribute<WixAString>("Server", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaShortPath = new WixAttribute<WixAYesNo>("ShortPath", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_Class_ThreadingModel>> _wixaThreadingModel = new WixAttribute<WixAEnum<WixAET_Class_ThreadingModel>>("ThreadingModel", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaVersion = new WixAttribute<WixAString>("Version", WixAttributeNecessity.Optional);
		
		/// <summary>
		/// Passes the element name Class, the same name WixAppId lists as its child kind. No
		/// namespace is set here, unlike in WixCertificate.
		/// </summary>
		public WixClass(WixElementBase wixParent) : base(wixParent, "Class") { }
		
		public WixElementsList<WixFileTypeMask> FileTypeMask
		{
			get { return _wixFileTypeMask; }
		}
		
		public WixElementWithIdsList<WixInterface, WixAGuid> Interface
		{
			get { return _wixInterface; }
		}
		
		public WixElementWithIdsList<WixProgId, WixAString> ProgId
		{
			get { return _wixProgId; }
		}
		
		public WixAYesNo AAdvertise
		{
			get { return _wixaAdvertise.Value; }
			set { _wixaAdvertise.Value = value; }
		}
		
		public WixAGuid AAppId
		{
			get { return _wixaAppId.Value; }
			set { _wixaAppId.Value = value; }
		}
		
		public WixAString AArgument
		{
			get { return _wixaArgument.Value; }
			set { _wixaArgument.Value = value; }
		}
		
		public WixAEnum<WixAET_Class_Context> AContext
		{
			get { return _wixaContext.Value; }
			set { _wixaContext.Value = value; }
		}
		
		public WixAYesNo AControl
		{
			get { return _wixaControl.Value; }
			set { _wixaControl.Value = value; }
		}
		
		public WixAString ADescription
		{
			get { return _wixaDescription.Value; }
			set { _wixaDescription.Value = value; }
		}
		
		public WixAString AForeignServer
		{
			get { return _wixaForeignServer.Value; }
			set { _wixaForeignServer.Value = value; }
		}
		
		public WixAString AHandler
		{
			get { return _wixaHandler.Value; }
			set { _wixaHandler.Value = value; }
		}
		
		public WixAString AIcon
		{
			get { return _wixaIcon.Value; }
			set { _wixaIcon.Value = value; }
		}
		
		public WixAInt AIconIndex
		{
			get { return _wixaIconIndex.Value; }
			set { _wixaIconIndex.Value = value; }
		}
		
		/// <summary>
		/// Hides the inherited AId with the same WixAGuid type and forwards both accessors to it,
		/// so the id is one stored value however the object is referenced.
		/// </summary>
		public new WixAGuid AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		
		public WixAYesNo AInsertable
		{
			get { return _wixaInsertable.Value; }
			set { _wixaInsertable.Value = value; }
		}
		
		public WixAYesNo AProgrammable
		{
			get { return _wixaProgrammable.Value; }
			set { _wixaProgrammable.Value = value; }
		}
		
		public WixAYesNo ARelativePath
		{
			get { return _wixaRelativePath.Value; }
			set { _wixaRelativePath.Value = value; }
		}
		
		public WixAYesNo ASafeForInitializing
		{
			get { return _wixaSafeForInitializing.Value; }
			set { _wixaSafeForInitializing.Value = value; }
		}
		
		public WixAYesNo ASafeForScripting
		{
			get { return _wixaSafeForScripting.Value; }
			set { _wixaSafeForScripting.Value = value; }
		}
		
		public WixAString AServer
		{
			get { return _wixaServer.Value; }
			set { _wixaServer.Value = value; }
		}
		
		public WixAYesNo AShortPath
		{
			get { return _wixaShortPath.Value; }
			set { _wixaShortPath.Value = value; }
		}
		
		public WixAEnum<WixAET_Class_ThreadingModel> AThreadingModel
		{
			get { return _wixaThreadingModel.Value; }
			set { _wixaThreadingModel.Value = value; }
		}
		
		public WixAString AVersion
		{
			get { return _wixaVersion.Value; }
			set { _wixaVersion.Value = value; }
		}
	}
}
