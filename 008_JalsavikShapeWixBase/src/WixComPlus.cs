/*
 * Models the elements of the WiX COM+ extension schema as classes, one class per element kind,
 * each built on WixElementBase or on WixElementWithIdBase<WixAString>. Each constructor passes its
 * parent element and XML element name to the base constructor, then sets the extension's XML
 * namespace on the instance. XML attributes are WixAttribute fields that pair the attribute name
 * with its necessity, Required or Optional, and A-prefixed properties read and write each field's
 * Value. Nested elements are held in WixElementWithIdsList fields, and each class overrides
 * _ElementOrderList to name its child element kinds in a fixed sequence. The classes nest: a
 * partition holds roles, users and applications, a component holds interfaces, roles and
 * subscriptions, an interface holds methods and roles, and a method holds roles.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Element that names one assembly another depends on. It derives from WixElementBase rather
	/// than the Id base, so it has no AId property, and its only attribute is RequiredAssembly.
	/// </summary>
	public class WixComPlusAssemblyDependency : WixElementBase
	{
		/// <summary>
		/// Returns an empty array because this element declares no child element kinds. Each get
		/// builds a new array, so callers can't change what later calls see.
		/// </summary>
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		/// <summary>
		/// The one attribute here, marked Required. The XML name given to the WixAttribute is the
		/// text written into the document, so it must match the schema exactly; the C# field name
		/// does not affect it.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaRequiredAssembly					= new WixAttribute<	WixAString					>("RequiredAssembly"					, WixAttributeNecessity.Required);

		/// <summary>
		/// The base constructor runs before this body, so the namespace set here replaces any value
		/// the base put in _xmlNamespace. The attribute field initializers run even earlier, before
		/// the base constructor, so the WixAttribute objects already exist while it runs.
		/// </summary>
		public WixComPlusAssemblyDependency(WixElementBase wixParent)
			 : base(wixParent, "ComPlusAssemblyDependency")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		/// <summary>
		/// Reads and writes go straight to the WixAttribute's Value; nothing is cached in this
		/// class, so the attribute object stays the single store for the value.
		/// </summary>
		public WixAString			ARequiredAssembly
		{
			get
			{
				return _wixaRequiredAssembly.Value;
			}
			set
			{
				_wixaRequiredAssembly.Value		= value;
			}
		}
	}

	/// <summary>
	/// Element for one COM+ component, keyed by an Id of type WixAString. It has the most
	/// attributes in this document, thirty-one, and can hold interfaces, role links and
	/// subscriptions as children.
	/// </summary>
	public class WixComPlusComponent : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// The three child lists start as null, and the getters below return these fields as they
		/// are, without creating a list. Each list is typed by both its element class and its Id
		/// type WixAString, matching the Id base that those child classes use.
		/// </summary>
		protected WixElementWithIdsList<	WixComPlusInterface							,
											WixAString										>	_wixComPlusInterface				= null;
		protected WixElementWithIdsList<	WixComPlusRoleForComponent					,
											WixAString										>	_wixComPlusRoleForComponent			= null;
		protected WixElementWithIdsList<	WixComPlusSubscription						,
											WixAString										>	_wixComPlusSubscription				= null;

		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// Three entries in a set order: role links first, then interfaces, then
				// subscriptions. This order differs from the order in which the list fields and
				// getters are declared, so the array is the only source for the sequence.
				pStringArray							= new string[3];
				pStringArray[0]							= "ComPlusRoleForComponent";
				pStringArray[1]							= "ComPlusInterface";
				pStringArray[2]							= "ComPlusSubscription";
				return pStringArray;
			}
		}

		/// <summary>
		/// Of the thirty-one attributes declared from here on, only CLSID is Required; every other
		/// one is Optional. The value types follow the kind of data: WixAYesNo for flags, WixAInt
		/// for counts and timeouts, WixAGuid for CLSID, WixAEnum for the three fixed-choice
		/// attributes, and WixAString for the rest.
		/// </summary>
		protected WixAttribute<	WixAYesNo						>		_wixaAllowInprocSubscribers						=
													new WixAttribute<	WixAYesNo						>	("AllowInprocSubscribers"						, WixAttributeNecessity.Optional	);
		/// <summary>
		/// The CLSID is the only Required attribute of a component and is typed WixAGuid. That
		/// keeps it apart from the free-text WixAString values held by the other attributes.
		/// </summary>
		protected WixAttribute<	WixAGuid						>		_wixaCLSID										=
													new WixAttribute<	WixAGuid						>	("CLSID"										, WixAttributeNecessity.Required	);
		protected WixAttribute<	WixAYesNo						>		_wixaComponentAccessChecksEnabled				=
													new WixAttribute<	WixAYesNo						>	("ComponentAccessChecksEnabled"					, WixAttributeNecessity.Optional	);
		/// <summary>
		/// The timeout value and the flag declared next, ComponentTransactionTimeoutEnabled, are
		/// two separate attributes. Setting one leaves the other unchanged, because this class does
		/// not link them.
		/// </summary>
		protected WixAttribute<	WixAInt							>		_wixaComponentTransactionTimeout				=
													new WixAttribute<	WixAInt							>	("ComponentTransactionTimeout"					, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaComponentTransactionTimeoutEnabled			=
													new WixAttribute<	WixAYesNo						>	("ComponentTransactionTimeoutEnabled"			, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaCOMTIIntrinsics							=
													new WixAttribute<	WixAYesNo						>	("COMTIIntrinsics"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaConstructionEnabled						=
													new WixAttribute<	WixAYesNo						>	("ConstructionEnabled"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAString						>		_wixaConstructorString							=
													new WixAttribute<	WixAString						>	("ConstructorString"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAInt							>		_wixaCreationTimeout							=
													new WixAttribute<	WixAInt							>	("CreationTimeout"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAString						>		_wixaDescription								=
													new WixAttribute<	WixAString						>	("Description"									, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaEventTrackingEnabled						=
													new WixAttribute<	WixAYesNo						>	("EventTrackingEnabled"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAString						>		_wixaExceptionClass								=
													new WixAttribute<	WixAString						>	("ExceptionClass"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaFireInParallel								=
													new WixAttribute<	WixAYesNo						>	("FireInParallel"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaIISIntrinsics								=
													new WixAttribute<	WixAYesNo						>	("IISIntrinsics"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaInitializesServerApplication				=
													new WixAttribute<	WixAYesNo						>	("InitializesServerApplication"					, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaIsEnabled									=
													new WixAttribute<	WixAYesNo						>	("IsEnabled"									, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaIsPrivateComponent							=
													new WixAttribute<	WixAYesNo						>	("IsPrivateComponent"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaJustInTimeActivation						=
													new WixAttribute<	WixAYesNo						>	("JustInTimeActivation"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaLoadBalancingSupported						=
													new WixAttribute<	WixAYesNo						>	("LoadBalancingSupported"						, WixAttributeNecessity.Optional	);
		/// <summary>
		/// MaxPoolSize and MinPoolSize are stored separately as WixAInt. Nothing in this class
		/// compares them, so for example Max 2 with Min 5 is held here exactly as it was given.
		/// </summary>
		protected WixAttribute<	WixAInt							>		_wixaMaxPoolSize								=
													new WixAttribute<	WixAInt							>	("MaxPoolSize"									, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAInt							>		_wixaMinPoolSize								=
													new WixAttribute<	WixAInt							>	("MinPoolSize"									, WixAttributeNecessity.Optional	);
		/// <summary>
		/// Although its name refers to a CLSID, this attribute is declared as WixAString, not
		/// WixAGuid like the Required CLSID attribute above.
		/// </summary>
		protected WixAttribute<	WixAString						>		_wixaMultiInterfacePublisherFilterCLSID			=
													new WixAttribute<	WixAString						>	("MultiInterfacePublisherFilterCLSID"			, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaMustRunInClientContext						=
													new WixAttribute<	WixAYesNo						>	("MustRunInClientContext"						, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaMustRunInDefaultContext					=
													new WixAttribute<	WixAYesNo						>	("MustRunInDefaultContext"						, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAYesNo						>		_wixaObjectPoolingEnabled						=
													new WixAttribute<	WixAYesNo						>	("ObjectPoolingEnabled"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAString						>		_wixaPublisherID								=
													new WixAttribute<	WixAString						>	("PublisherID"									, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAString						>		_wixaSoapAssemblyName							=
													new WixAttribute<	WixAString						>	("SoapAssemblyName"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAString						>		_wixaSoapTypeName								=
													new WixAttribute<	WixAString						>	("SoapTypeName"									, WixAttributeNecessity.Optional	);
		/// <summary>
		/// The three enum attributes wrap WixAEnum around a separate enum type each,
		/// WixAET_ComPlusComponent_Synchronization, _Transaction and _TxIsolationLevel. This keeps
		/// a value from one of them from being assigned to another by mistake.
		/// </summary>
		protected WixAttribute<	WixAEnum<WixAET_ComPlusComponent_Synchronization	>>		_wixaSynchronization			=
													new WixAttribute<	WixAEnum<WixAET_ComPlusComponent_Synchronization	>>	("Synchronization"							, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAEnum<WixAET_ComPlusComponent_Transaction		>>		_wixaTransaction				=
													new WixAttribute<	WixAEnum<WixAET_ComPlusComponent_Transaction		>>	("Transaction"								, WixAttributeNecessity.Optional	);
		protected WixAttribute<	WixAEnum<WixAET_ComPlusComponent_TxIsolationLevel	>>	_wixaTxIsolationLevel			=
													new WixAttribute<	WixAEnum<WixAET_ComPlusComponent_TxIsolationLevel	>>	("TxIsolationLevel"								, WixAttributeNecessity.Optional	);

		/// <summary>
		/// Passes the element name ComPlusComponent up to the base, then sets the COM+ extension
		/// namespace. As with every class in this document, the namespace is set after the base
		/// constructor has finished.
		/// </summary>
		public WixComPlusComponent(WixElementBase wixParent)
			 : base(wixParent, "ComPlusComponent")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		/// <summary>
		/// Returns the stored list reference itself, not a copy, so items added through it go into
		/// this component's own list. There is no setter, so the list can't be replaced through
		/// this property.
		/// </summary>
		public WixElementWithIdsList<	WixComPlusInterface						,
										WixAString									>	ComPlusInterface
		{
			get
			{
				return _wixComPlusInterface;
			}
		}

		public WixElementWithIdsList<	WixComPlusRoleForComponent				,
										WixAString									>	ComPlusRoleForComponent
		{
			get
			{
				return _wixComPlusRoleForComponent;
			}
		}

		public WixElementWithIdsList<	WixComPlusSubscription					,
										WixAString									>	ComPlusSubscription
		{
			get
			{
				return _wixComPlusSubscription;
			}
		}

		/// <summary>
		/// Each attribute property from here on follows the same pattern: get returns the
		/// WixAttribute's Value and set assigns it, with no checks in between. Any checking belongs
		/// to the attribute and value classes.
		/// </summary>
		public WixAYesNo					AAllowInprocSubscribers
		{
			get
			{
				return _wixaAllowInprocSubscribers.Value;
			}
			set
			{
				_wixaAllowInprocSubscribers.Value			= value;
			}
		}

		public WixAGuid						ACLSID
		{
			get
			{
				return _wixaCLSID.Value;
			}
			set
			{
				_wixaCLSID.Value							= value;
			}
		}

		public WixAYesNo					AComponentAccessChecksEnabled
		{
			get
			{
				return _wixaComponentAccessChecksEnabled.Value;
			}
			set
			{
				_wixaComponentAccessChecksEnabled.Value	= value;
			}
		}

		public WixAInt						AComponentTransactionTimeout
		{
			get
			{
				return _wixaComponentTransactionTimeout.Value;
			}
			set
			{
				_wixaComponentTransactionTimeout.Value	= value;
			}
		}

		public WixAYesNo					AComponentTransactionTimeoutEnabled
		{
			get
			{
				return _wixaComponentTransactionTimeoutEnabled.Value;
			}
			set
			{
				_wixaComponentTransactionTimeoutEnabled.Value	= value;
			}
		}

		public WixAYesNo					ACOMTIIntrinsics
		{
			get
			{
				return _wixaCOMTIIntrinsics.Value;
			}
			set
			{
				_wixaCOMTIIntrinsics.Value					= value;
			}
		}

		public WixAYesNo					AConstructionEnabled
		{
			get
			{
				return _wixaConstructionEnabled.Value;
			}
			set
			{
				_wixaConstructionEnabled.Value				= value;
			}
		}

		public WixAString					AConstructorString
		{
			get
			{
				return _wixaConstructorString.Value;
			}
			set
			{
				_wixaConstructorString.Value				= value;
			}
		}

		public WixAInt						ACreationTimeout
		{
			get
			{
				return _wixaCreationTimeout.Value;
			}
			set
			{
				_wixaCreationTimeout.Value					= value;
			}
		}

		public WixAString					ADescription
		{
			get
			{
				return _wixaDescription.Value;
			}
			set
			{
				_wixaDescription.Value						= value;
			}
		}

		public WixAYesNo					AEventTrackingEnabled
		{
			get
			{
				return _wixaEventTrackingEnabled.Value;
			}
			set
			{
				_wixaEventTrackingEnabled.Value				= value;
			}
		}

		public WixAString					AExceptionClass
		{
			get
			{
				return _wixaExceptionClass.Value;
			}
			set
			{
				_wixaExceptionClass.Value					= value;
			}
		}

		public WixAYesNo					AFireInParallel
		{
			get
			{
				return _wixaFireInParallel.Value;
			}
			set
			{
				_wixaFireInParallel.Value					= value;
			}
		}

		/// <summary>
		/// Hides the inherited AId with a member of the same type that forwards both get and set to
		/// base.AId. The Id is therefore stored only in the base class, and reading through either
		/// member gives the same value.
		/// </summary>
		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		public WixAYesNo					AIISIntrinsics
		{
			get
			{
				return _wixaIISIntrinsics.Value;
			}
			set
			{
				_wixaIISIntrinsics.Value					= value;
			}
		}

		public WixAYesNo					AInitializesServerApplication
		{
			get
			{
				return _wixaInitializesServerApplication.Value;
			}
			set
			{
				_wixaInitializesServerApplication.Value		= value;
			}
		}

		public WixAYesNo					AIsEnabled
		{
			get
			{
				return _wixaIsEnabled.Value;
			}
			set
			{
				_wixaIsEnabled.Value						= value;
			}
		}

		public WixAYesNo					AIsPrivateComponent
		{
			get
			{
				return _wixaIsPrivateComponent.Value;
			}
			set
			{
				_wixaIsPrivateComponent.Value				= value;
			}
		}

		public WixAYesNo					AJustInTimeActivation
		{
			get
			{
				return _wixaJustInTimeActivation.Value;
			}
			set
			{
				_wixaJustInTimeActivation.Value				= value;
			}
		}

		public WixAYesNo					ALoadBalancingSupported
		{
			get
			{
				return _wixaLoadBalancingSupported.Value;
			}
			set
			{
				_wixaLoadBalancingSupported.Value			= value;
			}
		}

		public WixAInt						AMaxPoolSize
		{
			get
			{
				return _wixaMaxPoolSize.Value;
			}
			set
			{
				_wixaMaxPoolSize.Value						= value;
			}
		}

		public WixAInt						AMinPoolSize
		{
			get
			{
				return _wixaMinPoolSize.Value;
			}
			set
			{
				_wixaMinPoolSize.Value						= value;
			}
		}

		public WixAString					AMultiInterfacePublisherFilterCLSID
		{
			get
			{
				return _wixaMultiInterfacePublisherFilterCLSID.Value;
			}
			set
			{
				_wixaMultiInterfacePublisherFilterCLSID.Value	= value;
			}
		}

		public WixAYesNo					AMustRunInClientContext
		{
			get
			{
				return _wixaMustRunInClientContext.Value;
			}
			set
			{
				_wixaMustRunInClientContext.Value				= value;
			}
		}

		public WixAYesNo					AMustRunInDefaultContext
		{
			get
			{
				return _wixaMustRunInDefaultContext.Value;
			}
			set
			{
				_wixaMustRunInDefaultContext.Value				= value;
			}
		}

		public WixAYesNo					AObjectPoolingEnabled
		{
			get
			{
				return _wixaObjectPoolingEnabled.Value;
			}
			set
			{
				_wixaObjectPoolingEnabled.Value				= value;
			}
		}

		public WixAString					APublisherID
		{
			get
			{
				return _wixaPublisherID.Value;
			}
			set
			{
				_wixaPublisherID.Value						= value;
			}
		}

		public WixAString					ASoapAssemblyName
		{
			get
			{
				return _wixaSoapAssemblyName.Value;
			}
			set
			{
				_wixaSoapAssemblyName.Value				= value;
			}
		}

		public WixAString					ASoapTypeName
		{
			get
			{
				return _wixaSoapTypeName.Value;
			}
			set
			{
				_wixaSoapTypeName.Value					= value;
			}
		}

		/// <summary>
		/// Typed by the enum wrapper, so only a WixAEnum over this same enum type can be assigned
		/// here.
		/// </summary>
		public WixAEnum<	WixAET_ComPlusComponent_Synchronization		>	ASynchronization
		{
			get
			{
				return _wixaSynchronization.Value;
			}
			set
			{
				_wixaSynchronization.Value				= value;
			}
		}

		/// <summary>
		/// Same pattern for the Transaction choice; the value is held in _wixaTransaction and
		/// passed through unchanged.
		/// </summary>
		public WixAEnum<	WixAET_ComPlusComponent_Transaction			>	ATransaction
		{
			get
			{
				return _wixaTransaction.Value;
			}
			set
			{
				_wixaTransaction.Value					= value;
			}
		}

		/// <summary>
		/// Isolation level choice, held in its own WixAEnum field like the two properties above.
		/// </summary>
		public WixAEnum<	WixAET_ComPlusComponent_TxIsolationLevel	>	ATxIsolationLevel
		{
			get
			{
				return _wixaTxIsolationLevel.Value;
			}
			set
			{
				_wixaTxIsolationLevel.Value				= value;
			}
		}
	}

	/// <summary>
	/// Links a group to an application role. Group is Required and ApplicationRole is Optional, and
	/// it declares no child element kinds.
	/// </summary>
	public class WixComPlusGroupInApplicationRole : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Empty because this element has no children; a new empty array is built on each get.
		/// </summary>
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		/// <summary>
		/// ApplicationRole is Optional while Group below is Required, so an instance with only
		/// Group set still meets the necessity marks declared here.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaApplicationRole			= new WixAttribute<	WixAString					>("ApplicationRole"				, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAString					>	_wixaGroup						= new WixAttribute<	WixAString					>("Group"						, WixAttributeNecessity.Required);

		/// <summary>
		/// Sets the element name ComPlusGroupInApplicationRole, then the COM+ extension namespace
		/// after the base constructor has run.
		/// </summary>
		public WixComPlusGroupInApplicationRole(WixElementBase wixParent)
			 : base(wixParent, "ComPlusGroupInApplicationRole")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public WixAString					AApplicationRole
		{
			get
			{
				return _wixaApplicationRole.Value;
			}
			set
			{
				_wixaApplicationRole.Value	= value;
			}
		}

		public WixAString					AGroup
		{
			get
			{
				return _wixaGroup.Value;
			}
			set
			{
				_wixaGroup.Value				= value;
			}
		}

		/// <summary>
		/// Forwards the Id to base.AId, so this class keeps no Id of its own.
		/// </summary>
		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}
	}

	/// <summary>
	/// Partition-level version of the class above: it links a group to a partition role. Group is
	/// Required, PartitionRole is Optional, and there are no child element kinds.
	/// </summary>
	public class WixComPlusGroupInPartitionRole : WixElementWithIdBase<WixAString>
	{
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		/// <summary>
		/// Group is Required here as well; the role reference PartitionRole is Optional.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaGroup						= new WixAttribute<	WixAString					>("Group"						, WixAttributeNecessity.Required);
		protected WixAttribute<	WixAString					>	_wixaPartitionRole				= new WixAttribute<	WixAString					>("PartitionRole"				, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusGroupInPartitionRole and the extension namespace.
		/// </summary>
		public WixComPlusGroupInPartitionRole(WixElementBase wixParent)
			 : base(wixParent, "ComPlusGroupInPartitionRole")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public WixAString					AGroup
		{
			get
			{
				return _wixaGroup.Value;
			}
			set
			{
				_wixaGroup.Value				= value;
			}
		}

		/// <summary>
		/// Same forwarding to base.AId as the other classes, placed between AGroup and
		/// APartitionRole in alphabetical order.
		/// </summary>
		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		public WixAString					APartitionRole
		{
			get
			{
				return _wixaPartitionRole.Value;
			}
			set
			{
				_wixaPartitionRole.Value		= value;
			}
		}
	}

	/// <summary>
	/// Element for one COM interface on a component. IID is its only Required attribute, and it can
	/// hold role links and methods as children.
	/// </summary>
	public class WixComPlusInterface : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Both child lists start as null and are returned as they are by the getters below.
		/// </summary>
		protected WixElementWithIdsList<	WixComPlusMethod						,
											WixAString										>	_wixComPlusMethod					= null;
		protected WixElementWithIdsList<	WixComPlusRoleForInterface				,
											WixAString										>	_wixComPlusRoleForInterface			= null;

		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// Two entries: role links come before methods. The fields and getters are declared
				// in the other order, so this array alone fixes the sequence.
				pStringArray							= new string[2];
				pStringArray[0]							= "ComPlusRoleForInterface";
				pStringArray[1]							= "ComPlusMethod";
				return pStringArray;
			}
		}

		protected WixAttribute<	WixAString					>	_wixaDescription				= new WixAttribute<	WixAString					>("Description"					, WixAttributeNecessity.Optional);
		/// <summary>
		/// The interface identifier is the only Required attribute of this class and is typed
		/// WixAGuid. Description and QueuingEnabled are Optional.
		/// </summary>
		protected WixAttribute<	WixAGuid					>	_wixaIID						= new WixAttribute<	WixAGuid					>("IID"							, WixAttributeNecessity.Required);
		protected WixAttribute<	WixAYesNo					>	_wixaQueuingEnabled				= new WixAttribute<	WixAYesNo					>("QueuingEnabled"				, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusInterface and the COM+ extension namespace.
		/// </summary>
		public WixComPlusInterface(WixElementBase wixParent)
			 : base(wixParent, "ComPlusInterface")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		/// <summary>
		/// Gives access to the method children as a list keyed by WixAString Ids.
		/// </summary>
		public WixElementWithIdsList<	WixComPlusMethod					,
										WixAString							>	ComPlusMethod
		{
			get
			{
				return _wixComPlusMethod;
			}
		}

		public WixElementWithIdsList<	WixComPlusRoleForInterface			,
										WixAString							>	ComPlusRoleForInterface
		{
			get
			{
				return _wixComPlusRoleForInterface;
			}
		}

		public WixAString					ADescription
		{
			get
			{
				return _wixaDescription.Value;
			}
			set
			{
				_wixaDescription.Value				= value;
			}
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		/// <summary>
		/// Reads and writes the Required IID through its WixAttribute, like the other attribute
		/// properties.
		/// </summary>
		public WixAGuid						AIID
		{
			get
			{
				return _wixaIID.Value;
			}
			set
			{
				_wixaIID.Value					= value;
			}
		}

		public WixAYesNo					AQueuingEnabled
		{
			get
			{
				return _wixaQueuingEnabled.Value;
			}
			set
			{
				_wixaQueuingEnabled.Value		= value;
			}
		}
	}

	/// <summary>
	/// Element for one method of an interface. None of its four attributes is Required, so only the
	/// Id from the base class sets one method apart from another.
	/// </summary>
	public class WixComPlusMethod : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Its single child list starts as null.
		/// </summary>
		protected WixElementWithIdsList<	WixComPlusRoleForMethod					,
											WixAString										>	_wixComPlusRoleForMethod			= null;

		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// One entry, because role links are this element's only child kind.
				pStringArray							= new string[1];
				pStringArray[0]							= "ComPlusRoleForMethod";
				return pStringArray;
			}
		}

		protected WixAttribute<	WixAYesNo					>	_wixaAutoComplete			= new WixAttribute<	WixAYesNo					>("AutoComplete"			, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAString					>	_wixaDescription			= new WixAttribute<	WixAString					>("Description"				, WixAttributeNecessity.Optional);
		/// <summary>
		/// Index is an integer and Name is free text. Both are Optional, and nothing here requires
		/// either one or checks them against each other.
		/// </summary>
		protected WixAttribute<	WixAInt						>	_wixaIndex					= new WixAttribute<	WixAInt						>("Index"					, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAString					>	_wixaName					= new WixAttribute<	WixAString					>("Name"					, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusMethod and the extension namespace.
		/// </summary>
		public WixComPlusMethod(WixElementBase wixParent)
			 : base(wixParent, "ComPlusMethod")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public WixElementWithIdsList<	WixComPlusRoleForMethod					,
										WixAString							>	ComPlusRoleForMethod
		{
			get
			{
				return _wixComPlusRoleForMethod;
			}
		}

		public WixAYesNo					AAutoComplete
		{
			get
			{
				return _wixaAutoComplete.Value;
			}
			set
			{
				_wixaAutoComplete.Value		= value;
			}
		}

		public WixAString					ADescription
		{
			get
			{
				return _wixaDescription.Value;
			}
			set
			{
				_wixaDescription.Value			= value;
			}
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		/// <summary>
		/// Passes the WixAInt Index through to its attribute without a range check.
		/// </summary>
		public WixAInt						AIndex
		{
			get
			{
				return _wixaIndex.Value;
			}
			set
			{
				_wixaIndex.Value				= value;
			}
		}

		public WixAString					AName
		{
			get
			{
				return _wixaName.Value;
			}
			set
			{
				_wixaName.Value				= value;
			}
		}
	}

	/// <summary>
	/// Element for a COM+ partition. All five of its attributes are Optional, and it holds
	/// partition roles, partition users and applications as children.
	/// </summary>
	public class WixComPlusPartition : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Three child lists, all starting as null. WixComPlusApplication is used here as the item
		/// type of the application list.
		/// </summary>
		protected WixElementWithIdsList<	WixComPlusApplication					,
											WixAString										>	_wixComPlusApplication				= null;
		protected WixElementWithIdsList<	WixComPlusPartitionRole					,
											WixAString										>	_wixComPlusPartitionRole			= null;
		protected WixElementWithIdsList<	WixComPlusPartitionUser					,
											WixAString										>	_wixComPlusPartitionUser			= null;

		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// Roles come first, then users, then applications. This is a different order from
				// the one the fields are declared in.
				pStringArray							= new string[3];
				pStringArray[0]							= "ComPlusPartitionRole";
				pStringArray[1]							= "ComPlusPartitionUser";
				pStringArray[2]							= "ComPlusApplication";
				return pStringArray;
			}
		}

		/// <summary>
		/// Changeable and Deleteable are yes/no flags. Name, Description and PartitionId are free
		/// text, and PartitionId is a WixAString here, not a WixAGuid.
		/// </summary>
		protected WixAttribute<	WixAYesNo					>	_wixaChangeable					= new WixAttribute<	WixAYesNo					>("Changeable"					, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAYesNo					>	_wixaDeleteable					= new WixAttribute<	WixAYesNo					>("Deleteable"					, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAString					>	_wixaDescription				= new WixAttribute<	WixAString					>("Description"					, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAString					>	_wixaName						= new WixAttribute<	WixAString					>("Name"						, WixAttributeNecessity.Optional);
		protected WixAttribute<	WixAString					>	_wixaPartitionId				= new WixAttribute<	WixAString					>("PartitionId"					, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusPartition and the extension namespace.
		/// </summary>
		public WixComPlusPartition(WixElementBase wixParent)
			 : base(wixParent, "ComPlusPartition")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		/// <summary>
		/// Returns the application list stored on this partition, not a copy.
		/// </summary>
		public WixElementWithIdsList<	WixComPlusApplication				,
										WixAString							>	ComPlusApplication
		{
			get
			{
				return _wixComPlusApplication;
			}
		}

		public WixElementWithIdsList<	WixComPlusPartitionRole				,
										WixAString							>	ComPlusPartitionRole
		{
			get
			{
				return _wixComPlusPartitionRole;
			}
		}

		public WixElementWithIdsList<	WixComPlusPartitionUser				,
										WixAString							>	ComPlusPartitionUser
		{
			get
			{
				return _wixComPlusPartitionUser;
			}
		}

		public WixAYesNo					AChangeable
		{
			get
			{
				return _wixaChangeable.Value;
			}
			set
			{
				_wixaChangeable.Value			= value;
			}
		}

		public WixAYesNo					ADeleteable
		{
			get
			{
				return _wixaDeleteable.Value;
			}
			set
			{
				_wixaDeleteable.Value			= value;
			}
		}

		public WixAString					ADescription
		{
			get
			{
				return _wixaDescription.Value;
			}
			set
			{
				_wixaDescription.Value			= value;
			}
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		public WixAString					AName
		{
			get
			{
				return _wixaName.Value;
			}
			set
			{
				_wixaName.Value				= value;
			}
		}

		/// <summary>
		/// Passes PartitionId through to its attribute as a plain string.
		/// </summary>
		public WixAString					APartitionId
		{
			get
			{
				return _wixaPartitionId.Value;
			}
			set
			{
				_wixaPartitionId.Value		= value;
			}
		}
	}

	/// <summary>
	/// Element for a role inside a partition. Name is Required, Partition is Optional, and it holds
	/// user and group memberships as children.
	/// </summary>
	public class WixComPlusPartitionRole : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// Both membership lists start as null. Their item types are the user and group classes for
		/// partition roles.
		/// </summary>
		protected WixElementWithIdsList<	WixComPlusGroupInPartitionRole			,
											WixAString										>	_wixComPlusGroupInPartitionRole		= null;
		protected WixElementWithIdsList<	WixComPlusUserInPartitionRole			,
											WixAString										>	_wixComPlusUserInPartitionRole		= null;

		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// Users are listed before groups, the reverse of the order in which the fields are
				// declared.
				pStringArray							= new string[2];
				pStringArray[0]							= "ComPlusUserInPartitionRole";
				pStringArray[1]							= "ComPlusGroupInPartitionRole";
				return pStringArray;
			}
		}

		/// <summary>
		/// Name is this role's Required attribute. Partition is Optional, so a role can be built
		/// without naming its partition.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaName						= new WixAttribute<	WixAString					>("Name"						, WixAttributeNecessity.Required);
		protected WixAttribute<	WixAString					>	_wixaPartition					= new WixAttribute<	WixAString					>("Partition"					, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusPartitionRole and the extension namespace.
		/// </summary>
		public WixComPlusPartitionRole(WixElementBase wixParent)
			 : base(wixParent, "ComPlusPartitionRole")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		/// <summary>
		/// Returns the group membership list stored on this role.
		/// </summary>
		public WixElementWithIdsList<	WixComPlusGroupInPartitionRole		,
										WixAString							>	ComPlusGroupInPartitionRole
		{
			get
			{
				return _wixComPlusGroupInPartitionRole;
			}
		}

		public WixElementWithIdsList<	WixComPlusUserInPartitionRole		,
										WixAString							>	ComPlusUserInPartitionRole
		{
			get
			{
				return _wixComPlusUserInPartitionRole;
			}
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		public WixAString					AName
		{
			get
			{
				return _wixaName.Value;
			}
			set
			{
				_wixaName.Value				= value;
			}
		}

		public WixAString					APartition
		{
			get
			{
				return _wixaPartition.Value;
			}
			set
			{
				_wixaPartition.Value			= value;
			}
		}
	}

	/// <summary>
	/// Puts one user into a partition. User is Required, Partition is Optional, and there are no
	/// child element kinds.
	/// </summary>
	public class WixComPlusPartitionUser : WixElementWithIdBase<WixAString>
	{
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// Empty child order, built new on each get.
				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		protected WixAttribute<	WixAString					>	_wixaPartition					= new WixAttribute<	WixAString					>("Partition"					, WixAttributeNecessity.Optional);
		/// <summary>
		/// User is the one Required attribute of this element.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaUser						= new WixAttribute<	WixAString					>("User"						, WixAttributeNecessity.Required);

		/// <summary>
		/// Sets the element name ComPlusPartitionUser and the extension namespace.
		/// </summary>
		public WixComPlusPartitionUser(WixElementBase wixParent)
			 : base(wixParent, "ComPlusPartitionUser")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		public WixAString					APartition
		{
			get
			{
				return _wixaPartition.Value;
			}
			set
			{
				_wixaPartition.Value			= value;
			}
		}

		/// <summary>
		/// Passes the Required User value through to its attribute.
		/// </summary>
		public WixAString					AUser
		{
			get
			{
				return _wixaUser.Value;
			}
			set
			{
				_wixaUser.Value				= value;
			}
		}
	}

	/// <summary>
	/// Links an application role to a component. ApplicationRole is Required, Component is
	/// Optional, and there are no child element kinds. This is the item type of the component's
	/// ComPlusRoleForComponent list.
	/// </summary>
	public class WixComPlusRoleForComponent : WixElementWithIdBase<WixAString>
	{
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// No children, so the order array is empty.
				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		/// <summary>
		/// ApplicationRole is Required, while the component reference is Optional.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaApplicationRole			= new WixAttribute<	WixAString					>("ApplicationRole"				, WixAttributeNecessity.Required);
		protected WixAttribute<	WixAString					>	_wixaComponent					= new WixAttribute<	WixAString					>("Component"					, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusRoleForComponent and the extension namespace.
		/// </summary>
		public WixComPlusRoleForComponent(WixElementBase wixParent)
			 : base(wixParent, "ComPlusRoleForComponent")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public WixAString					AApplicationRole
		{
			get
			{
				return _wixaApplicationRole.Value;
			}
			set
			{
				_wixaApplicationRole.Value	= value;
			}
		}

		public WixAString					AComponent
		{
			get
			{
				return _wixaComponent.Value;
			}
			set
			{
				_wixaComponent.Value			= value;
			}
		}

		/// <summary>
		/// Forwards to base.AId; this class keeps no separate Id field.
		/// </summary>
		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId								= value;
			}
		}
	}

	/// <summary>
	/// Interface-level version of the role link: ApplicationRole is Required and Interface is
	/// Optional. It is the item type of WixComPlusInterface's role list.
	/// </summary>
	public class WixComPlusRoleForInterface : WixElementWithIdBase<WixAString>
	{
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// No child kinds, so the array is empty.
				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		/// <summary>
		/// Same necessity marks as the component and method role links: the role is Required and
		/// the target reference is Optional.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaApplicationRole			= new WixAttribute<	WixAString					>("ApplicationRole"				, WixAttributeNecessity.Required);
		protected WixAttribute<	WixAString					>	_wixaInterface					= new WixAttribute<	WixAString					>("Interface"					, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusRoleForInterface and the extension namespace.
		/// </summary>
		public WixComPlusRoleForInterface(WixElementBase wixParent)
			 : base(wixParent, "ComPlusRoleForInterface")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public WixAString					AApplicationRole
		{
			get
			{
				return _wixaApplicationRole.Value;
			}
			set
			{
				_wixaApplicationRole.Value	= value;
			}
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		/// <summary>
		/// Passes the interface reference through to its attribute as a plain string.
		/// </summary>
		public WixAString					AInterface
		{
			get
			{
				return _wixaInterface.Value;
			}
			set
			{
				_wixaInterface.Value			= value;
			}
		}
	}

	/// <summary>
	/// Method-level version of the role link: ApplicationRole is Required and Method is Optional.
	/// It is the item type of WixComPlusMethod's role list.
	/// </summary>
	public class WixComPlusRoleForMethod : WixElementWithIdBase<WixAString>
	{
		protected override string[]		_ElementOrderList
		{
			get
			{
				string[]	pStringArray;

				// Empty because role links have no children.
				pStringArray							= new string[0];
				return pStringArray;
			}
		}

		/// <summary>
		/// ApplicationRole is Required; the method reference is Optional.
		/// </summary>
		protected WixAttribute<	WixAString					>	_wixaApplicationRole			= new WixAttribute<	WixAString					>("ApplicationRole"				, WixAttributeNecessity.Required);
		protected WixAttribute<	WixAString					>	_wixaMethod						= new WixAttribute<	WixAString					>("Method"					, WixAttributeNecessity.Optional);

		/// <summary>
		/// Sets the element name ComPlusRoleForMethod and the extension namespace.
		/// </summary>
		public WixComPlusRoleForMethod(WixElementBase wixParent)
			 : base(wixParent, "ComPlusRoleForMethod")
		{
			_xmlNamespace						= "http://schemas.microsoft.com/wix/ComPlusExtension";
		}

		public WixAString					AApplicationRole
		{
			get
			{
				return _wixaApplicationRole.Value;
			}
			set
			{
				_wixaApplicationRole.Value	= value;
			}
		}

		public new WixAString				AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId					= value;
			}
		}

		/// <summary>
		/// Passes the method reference through to its attribute without checking it against any
		/// WixComPlusMethod Id.
		/// </summary>
		public WixAString					AMethod
		{
			get
			{
				return _wixaMethod.Value;
			}
			set
			{
				_wixaMethod.Value			= value;
			}
		}
	}
}
