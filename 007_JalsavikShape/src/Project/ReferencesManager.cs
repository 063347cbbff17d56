using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Finds the entities of a project version that refer to an entity, before it is deleted.
	/// </summary>
	internal class ReferencesManager
	{
		/// <summary>
		/// Decides what becomes of an entity that refers to one being deleted: refer to newReference
		/// instead, or (removeRefSource) be removed itself.
		/// </summary>
		public delegate void GetNewReferenceHandler(EntityBase referenceSource, EntityBase oldReferenceTo, out EntityBase newReference, out bool removeRefSource);

		private ProjectData _projectData;

		public ReferencesManager(ProjectData projectData)
		{
			_projectData = projectData;
		}

		public List<CommandBase> CheckBeforeDeleting(EntityBase entityToDelete)
		{
			return CheckBeforeDeleting(entityToDelete, null);
		}

		/// <summary>
		/// The commands that clear (or redirect) every reference to the entity or to one of its
		/// sub-entities; null if a referring entity can neither be changed nor removed. Without a
		/// handler references are cleared.
		/// </summary>
		public List<CommandBase> CheckBeforeDeleting(EntityBase entityToDelete, GetNewReferenceHandler getNewReference)
		{
			List<EntityBase> deleted = new List<EntityBase>();
			_CollectEntities(entityToDelete, deleted, new HashSet<IElement>());
			HashSet<EntityBase> deletedSet = new HashSet<EntityBase>(deleted);

			List<EntityBase> all = new List<EntityBase>();
			HashSet<IElement> seen = new HashSet<IElement>();
			foreach (IElement root in _projectData.RootEntities)
			{
				_CollectEntities(root, all, seen);
			}

			List<CommandBase> commands = new List<CommandBase>();
			foreach (EntityBase source in all)
			{
				if (deletedSet.Contains(source))
				{
					continue;
				}
				List<IElement> references = new List<IElement>();
				source.ElementReferences(references);
				foreach (IElement reference in references)
				{
					EntityBase target = reference as EntityBase;
					if (target == null || !deletedSet.Contains(target))
					{
						continue;
					}
					EntityBase newReference = null;
					bool removeSource = false;
					if (getNewReference != null)
					{
						getNewReference(source, target, out newReference, out removeSource);
					}
					CommandBase command = removeSource ? null : source.CreateCommand_ChangeReference(target, newReference);
					if (command == null)
					{
						command = source.CreateCommand_RemoveThisEntity(target);
						removeSource = true;
					}
					if (command == null)
					{
						Log.Warning("ReferencesManager: {0} refers to {1} and can neither be changed nor removed.", source.ElementFullName, target.ElementFullName);
						return null;
					}
					commands.Add(command);
					if (removeSource)
					{
						break;
					}
				}
			}
			return commands;
		}

		private static void _CollectEntities(IElement element, List<EntityBase> list, HashSet<IElement> seen)
		{
			if (element == null || !seen.Add(element))
			{
				return;
			}
			if (element is EntityBase)
			{
				list.Add((EntityBase)element);
			}
			List<IElement> subElements = new List<IElement>();
			element.ElementSubElements(subElements);
			foreach (IElement sub in subElements)
			{
				if (sub is EntityBase)
				{
					_CollectEntities(sub, list, seen);
				}
			}
		}
	}
}
