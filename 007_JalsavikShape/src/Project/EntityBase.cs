using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Base of every part of a project version. An entity is built from a SerializationContext
	/// (Empty for a new one), saves itself into one, and tells of changes to itself and to its
	/// sub-entities through HasChanged.
	/// </summary>
	internal abstract class EntityBase : IElement, ISerializationContextAble
	{
		public enum ListSectionvisiblityEnum { Normal, Advanced }
		public delegate void HasChangedHandler(EntityBase sender);
		public event HasChangedHandler HasChanged;

		private ProjectData _projectData;
		protected EntityBase _parentEntity;
		private bool _linked;
		private ListSectionvisiblityEnum _listSectionvisiblity;

		/// <summary>A top level entity of a project version.</summary>
		public EntityBase(SerializationContext sc, ProjectData parentProjectData)
		{
			_projectData = parentProjectData;
			_listSectionvisiblity = sc.Get("_listSectionVisibility", ListSectionvisiblityEnum.Normal);
		}

		/// <summary>A sub-entity; the project version is the parent's.</summary>
		public EntityBase(SerializationContext sc, EntityBase parentEntity)
		{
			_parentEntity = parentEntity;
			_projectData = parentEntity.ProjectData;
			_listSectionvisiblity = sc.Get("_listSectionVisibility", ListSectionvisiblityEnum.Normal);
		}

		public ProjectData ProjectData { get { return _projectData; } }
		public EntityBase ParentEntity { get { return _parentEntity; } }

		public CommandController CommandController
		{
			get { return _projectData.ParentProjectManager.CommandController; }
		}

		/// <summary>True while the entity is part of the model (added to its parent).</summary>
		public bool Linked
		{
			get { return _linked; }
			set { _linked = value; }
		}

		/// <summary>Advanced entities (generated helpers) are hidden from the normal lists.</summary>
		public ListSectionvisiblityEnum ListSectionvisiblity
		{
			get { return _listSectionvisiblity; }
			set { _listSectionvisiblity = value; }
		}

		/// <summary>
		/// Marks the project changed now; raises HasChanged for this entity and, while it is linked,
		/// for its parents (with this entity as sender) on the next idle, after the running
		/// command (a handler may reload a section, which may run a command).
		/// </summary>
		public void Touch()
		{
			EntityBase root = this;
			while (root._linked && root._parentEntity != null) root = root._parentEntity;
			if (root._linked && _ProjectManager != null && _ProjectManager.CurrentVersion == _projectData)
				_ProjectManager.HasUnsavedChanges = true;
			RaiseOnIdle(new HasChangedHandler(_RaiseHasChanged), this);
		}

		private ProjectManager _ProjectManager
		{
			get { return _projectData != null ? _projectData.ParentProjectManager : null; }
		}

		/// <summary>Calls raise with sender on idle through the project's scheduler, which drops repeats; at once without a project.</summary>
		internal void RaiseOnIdle(System.Delegate raise, object sender)
		{
			if (_ProjectManager != null) _ProjectManager.CommandController.AsyncScheduler.Add(raise, sender);
			else raise.DynamicInvoke(sender);
		}

		private void _RaiseHasChanged(EntityBase sender)
		{
			if (HasChanged != null)
			{
				HasChanged(sender);
			}
			if (_linked && _parentEntity != null)
			{
				_parentEntity._RaiseHasChanged(sender);
			}
		}

		public virtual string DisplayName { get { return ElementName; } }

		#region IElement Members
		public abstract string ElementName { get; }

		public virtual string ElementFullName
		{
			get { return _parentEntity != null ? _parentEntity.ElementFullName + "." + ElementName : ElementName; }
		}

		public virtual IElement ElementParent { get { return _parentEntity; } }
		public virtual string ElementValue { get { return null; } }
		public virtual void ElementSubElements(List<IElement> list) { }
		public virtual void ElementReferences(List<IElement> referencesList) { }
		#endregion

		public virtual void Save(SerializationContext sc)
		{
			if (_listSectionvisiblity != ListSectionvisiblityEnum.Normal)
			{
				sc.Add("_listSectionVisibility", _listSectionvisiblity);
			}
		}

		/// <summary>Checks the entity's own values; overrides report problems to the manager.</summary>
		public virtual void ValidateData(ValidationManager validationManager) { }

		/// <summary>A command that makes this entity refer to newReference instead of referencedEntity; null if it cannot.</summary>
		public virtual CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) { return null; }

		/// <summary>A command that removes this entity because referencedEntity goes away; null if it cannot.</summary>
		public virtual CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) { return null; }

		/// <summary>A copy of this entity under another parent (not yet added to it).</summary>
		public virtual object CreateCopy(EntityBase newParentEntity)
		{
			throw new ProgrammingException(string.Format("{0} cannot be copied.", GetType().Name));
		}

		public virtual void CopyFieldsTo(EntityBase destination)
		{
			destination._listSectionvisiblity = _listSectionvisiblity;
		}

		/// <summary>For constructors that may only be used while loading.</summary>
		protected void _EnsureLoadConstructor(SerializationContext sc)
		{
			if (sc.Mode != SerializationContextMode.Load)
			{
				throw new ProgrammingException("Use this constructor only when loading.");
			}
		}
	}
}
