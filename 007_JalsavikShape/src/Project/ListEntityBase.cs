/*
 * Base class for entities that own a typed list of sub-entities. It supplies saving, validation
 * and element walking over that list, plus the untyped ISubEntities access used by generic
 * commands such as AddSubEntityCommand. A nested ID manager proposes IDs that are unique among the
 * siblings, using GetSubEntityID, which defaults to the element name and can be overridden.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// An entity that holds a list of sub-entities of type T, saved as "_subEntities" (each with
	/// its class type). The constructors of the subclasses rebuild the list.
	/// </summary>
	internal abstract class ListEntityBase<T> : EntityBase, ISubEntities where T : EntityBase
	{
		private List<T> _subEntities = new List<T>();
		private LocalIDManagerBase _idManager;

		public ListEntityBase(SerializationContext sc, ProjectData pd)
			: base(sc, pd)
		{
			_idManager = new SubEntityIDManager(this);
		}

		public ListEntityBase(SerializationContext sc, EntityBase parent)
			: base(sc, parent)
		{
			_idManager = new SubEntityIDManager(this);
		}

		public List<T> SubEntities { get { return _subEntities; } }

		/// <summary>Hands out IDs that no other sub-entity has (see GetSubEntityID).</summary>
		public LocalIDManagerBase IDManager { get { return _idManager; } }

		/// <summary>The ID of a sub-entity, unique in this list.</summary>
		public virtual string GetSubEntityID(T subEntity)
		{
			// Subclasses may override this; GetSubEntityById and the ID manager both use it, so it
			// must stay unique within the list.
			return subEntity.ElementName;
		}

		/// <summary>The sub-entity with that ID, or null.</summary>
		public T GetSubEntityById(string id)
		{
			// Linear search; the first match wins, and a missing ID gives null.
			foreach (T subEntity in _subEntities)
			{
				if (GetSubEntityID(subEntity) == id)
				{
					return subEntity;
				}
			}
			return null;
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.Add("_subEntities", _subEntities);
		}

		public override void ValidateData(ValidationManager validationManager)
		{
			base.ValidateData(validationManager);
			foreach (T subEntity in _subEntities)
			{
				subEntity.ValidateData(validationManager);
			}
		}

		public override void ElementSubElements(List<IElement> list)
		{
			base.ElementSubElements(list);
			foreach (T subEntity in _subEntities)
			{
				list.Add(subEntity);
			}
		}

		#region ISubEntities Members
		public IEnumerable<EntityBase> SubEntitiesAsBase
		{
			// Returns a snapshot array, so callers may add or remove sub-entities while iterating
			// over it.
			get { return _subEntities.ToArray(); }
		}

		public void AddSubEntityAsBase(EntityBase subEntityToAdd)
		{
			// An entity that is not a T throws InvalidCastException; the same applies to insert
			// and remove.
			_subEntities.Add((T)subEntityToAdd);
		}

		public void AddSubEntityAsBase(EntityBase subEntityToAdd, int position)
		{
			_subEntities.Insert(position, (T)subEntityToAdd);
		}

		public void RemoveSubEntityAsBase(EntityBase subEntityToRemove)
		{
			_subEntities.Remove((T)subEntityToRemove);
		}

		public bool Contains(EntityBase searchE)
		{
			// Unlike add and remove, an entity of another type simply gives false here and -1
			// below.
			return searchE is T && _subEntities.Contains((T)searchE);
		}

		public int GetPositionOfSubEntity(EntityBase subEntity)
		{
			return subEntity is T ? _subEntities.IndexOf((T)subEntity) : -1;
		}
		#endregion

		private class SubEntityIDManager : LocalIDManagerBase
		{
			private ListEntityBase<T> _list;

			public SubEntityIDManager(ListEntityBase<T> list)
			{
				_list = list;
			}

			protected override string _DefaultProposal
			{
				// The proposal is the type name without "Entity" and "Base", e.g. VerbEntity gives
				// "Verb" and FolderEntityBase gives "Folder".
				get { return typeof(T).Name.Replace("Entity", "").Replace("Base", ""); }
			}

			protected override bool _IsUsed(string id, EntityBase exceptEntity)
			{
				foreach (T subEntity in _list._subEntities)
				{
					// exceptEntity is skipped so that an entity's own current ID does not count as
					// taken when it is checked again.
					if (!ReferenceEquals(subEntity, exceptEntity) && _list.GetSubEntityID(subEntity) == id)
					{
						return true;
					}
				}
				return false;
			}
		}
	}
}
