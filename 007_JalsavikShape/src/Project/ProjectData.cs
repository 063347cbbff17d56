/*
 * Holds every top-level entity of one project version and forms the root of the element tree. The
 * constructor builds each entity from its named sub-context, Save writes them under the same
 * names, and RootEntities lists them in the same order. When an entity is added, all three places
 * must change together. A ReferencesManager is created first and owned by this object, and
 * ParentProjectManager links the version back to its manager.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// One version of a project: the whole content of the document. Built from a
	/// SerializationContext (Empty for a new project) and saved into one.
	/// </summary>
	internal partial class ProjectData : ISerializationContextAble, IElement
	{
		private ProjectManager _parentProjectManager;
		private ReferencesManager _referencesManager;

		private LanguageEntity _language;
		private ProductInfoEntity _productInfo;
		private VersionsEntity _versionInfo;
		private BuildSettingsEntity _buildSettings;
		private PropertiesEntity _properties;
		private VariablesEntity _variables;
		private ResourcesEntity _resources;
		private FeatureEntity _features;
		private FileSystemEntity _fileSystem;
		private RegistryEntity _registry;
		private EnvironmentsEntity _environments;
		private ServicesEntity _services;
		private UsersEntity _users;
		private FileExtensionsEntity _fileExtensions;
		private PrerequisitesEntity _prerequisites;
		private CustomActionsEntity _customActions;
		private SequencesEntity _sequences;
		private UIDialogsEntity _ui;

		/// <summary>
		/// Builds the entities in an order in which each finds what its constructor uses (the
		/// file system needs the properties). References between them resolve at the end of the load.
		/// </summary>
		public ProjectData(SerializationContext sc, ProjectManager parentProjectManager)
		{
			_parentProjectManager = parentProjectManager;
			// It exists before the first entity constructor runs, since every entity receives this
			// object during its construction.
			_referencesManager = new ReferencesManager(this);

			_language = new LanguageEntity(_Sub(sc, "_language"), this);
			_productInfo = new ProductInfoEntity(_Sub(sc, "_productInfo"), this);
			_versionInfo = new VersionsEntity(_Sub(sc, "_versionInfo"), this);
			_buildSettings = new BuildSettingsEntity(_Sub(sc, "_buildSettings"), this);
			_properties = new PropertiesEntity(_Sub(sc, "_properties"), this);
			_variables = new VariablesEntity(_Sub(sc, "_variables"), this);
			_resources = new ResourcesEntity(_Sub(sc, "_resources"), this);
			_features = new FeatureEntity(_Sub(sc, "_features"), this, null);
			// Unlike the other entities, the file system is constructed first and then loaded from
			// its sub-context in a second step.
			_fileSystem = new FileSystemEntity(this);
			_fileSystem.Load(_Sub(sc, "_fileSystem"));
			_registry = new RegistryEntity(_Sub(sc, "_registry"), this);
			_environments = new EnvironmentsEntity(_Sub(sc, "_environments"), this);
			_services = new ServicesEntity(_Sub(sc, "_services"), this);
			_users = new UsersEntity(_Sub(sc, "_users"), this);
			_fileExtensions = new FileExtensionsEntity(_Sub(sc, "_fileExtensions"), this);
			_prerequisites = new PrerequisitesEntity(_Sub(sc, "_prerequisites"), this);
			_customActions = new CustomActionsEntity(_Sub(sc, "_customActions"), this);
			_sequences = new SequencesEntity(_Sub(sc, "_sequences"), this);
			_ui = new UIDialogsEntity(_Sub(sc, "_ui"), this);

			// Linked is set only after every entity exists, in one pass over RootEntities, which
			// yields them in construction order.
			foreach (IElement element in RootEntities)
			{
				((EntityBase)element).Linked = true;
			}
		}

		/// <summary>
		/// Reads the named child context, typed as EntityBase; every root entity except the file
		/// system is built from it directly.
		/// </summary>
		private static SerializationContext _Sub(SerializationContext sc, string name)
		{
			return sc.GetSubContext<EntityBase>(name);
		}

		/// <summary>
		/// The keys written here mirror the names the constructor passes to _Sub, one per root
		/// entity.
		/// </summary>
		public void Save(SerializationContext sc)
		{
			sc.Add("_language", _language);
			sc.Add("_productInfo", _productInfo);
			sc.Add("_versionInfo", _versionInfo);
			sc.Add("_buildSettings", _buildSettings);
			sc.Add("_properties", _properties);
			sc.Add("_variables", _variables);
			sc.Add("_resources", _resources);
			sc.Add("_features", _features);
			sc.Add("_fileSystem", _fileSystem);
			sc.Add("_registry", _registry);
			sc.Add("_environments", _environments);
			sc.Add("_services", _services);
			sc.Add("_users", _users);
			sc.Add("_fileExtensions", _fileExtensions);
			sc.Add("_prerequisites", _prerequisites);
			sc.Add("_customActions", _customActions);
			sc.Add("_sequences", _sequences);
			sc.Add("_ui", _ui);
		}

		public ProjectManager ParentProjectManager { get { return _parentProjectManager; } }
		public ReferencesManager ReferencesManager { get { return _referencesManager; } }

		/// <summary>The product version of this project version.</summary>
		public Version Version { get { return _versionInfo.ProductVersion.Value; } }

		public LanguageEntity Language { get { return _language; } }
		public ProductInfoEntity ProductInfo { get { return _productInfo; } }
		public VersionsEntity VersionInfo { get { return _versionInfo; } }
		public BuildSettingsEntity BuildSettings { get { return _buildSettings; } }
		public PropertiesEntity Properties { get { return _properties; } }
		public VariablesEntity Variables { get { return _variables; } }
		public ResourcesEntity Resources { get { return _resources; } }
		public FeatureEntity Features { get { return _features; } }
		public FileSystemEntity FileSystem { get { return _fileSystem; } }
		public RegistryEntity Registry { get { return _registry; } }
		public EnvironmentsEntity Environments { get { return _environments; } }
		public ServicesEntity Services { get { return _services; } }
		public UsersEntity Users { get { return _users; } }
		public FileExtensionsEntity FileExtensions { get { return _fileExtensions; } }
		public PrerequisitesEntity Prerequisites { get { return _prerequisites; } }
		public CustomActionsEntity CustomActions { get { return _customActions; } }
		public SequencesEntity Sequences { get { return _sequences; } }
		public UIDialogsEntity UI { get { return _ui; } }

		/// <summary>The top level entities, in load order.</summary>
		public IEnumerable<IElement> RootEntities
		{
			// A new array is built on each read, so callers cannot replace the stored fields
			// through it. Its order matches construction.
			get
			{
				return new IElement[] { _language, _productInfo, _versionInfo, _buildSettings, _properties, _variables, _resources,
					_features, _fileSystem, _registry, _environments, _services, _users, _fileExtensions, _prerequisites,
					_customActions, _sequences, _ui };
			}
		}

		#region IElement Members
		public string ElementName { get { return "Project"; } }
		public string ElementFullName { get { return ElementName; } }
		/// <summary>
		/// A null parent marks this object as the top of the element tree.
		/// </summary>
		public IElement ElementParent { get { return null; } }
		/// <summary>
		/// The displayed value is the product version as a string, the same value Version returns.
		/// </summary>
		public string ElementValue { get { return _versionInfo.ProductVersion.Value.ToString(); } }

		public void ElementSubElements(List<IElement> list)
		{
			// The project's children are exactly the root entities. It holds no references of its
			// own, so ElementReferences adds nothing.
			list.AddRange(RootEntities);
		}

		public void ElementReferences(List<IElement> referencesList) { }
		#endregion
	}
}
