using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Describes an object that can have subentities (entities that are not coding-code generated instances), saved somewhere by the IDE).
	/// </summary>
	internal interface ISubEntities
	{
		/// <summary>
		/// Gets the sub entities.
		/// </summary>
		IEnumerable<EntityBase> SubEntitiesAsBase
		{
			// AddSubEntityAsBase with a position inserts at that place, and GetPositionOfSubEntity
			// reads the place back. Contains matches by reference. After a sub entity changes
			// internally, call Touch so users of this object serialize it again.
			get;
		}

		/// <summary>
		/// Adds the sub entity.
		/// </summary>
		/// <param name="subEntityToAdd">The sub entity to add.</param>
		void AddSubEntityAsBase(EntityBase subEntityToAdd);

		/// <summary>
		/// Adds the sub entity.
		/// </summary>
		/// <param name="subEntityToAdd">The sub entity to add.</param>
		/// <param name="position">Position to add it in.</param>
		void AddSubEntityAsBase(EntityBase subEntityToAdd, int position);

		/// <summary>
		/// Removes the sub entity.
		/// </summary>
		/// <param name="subEntityToRemove">The sub entity to remove.</param>
		void RemoveSubEntityAsBase(EntityBase subEntityToRemove);

		/// <summary>
		/// If this object contains the given sub entity reference, return true, false otherwise.
		/// </summary>
		/// <param name="searchE"></param>
		/// <returns></returns>
		bool Contains(EntityBase searchE);

		/// <summary>
		/// Called when one of the sub entities changed internally, so that ones that use this entity can ask this element to serialize itself again.
		/// </summary>
		void Touch();

		/// <summary>
		/// Gets the position of a sub entity.
		/// </summary>
		/// <param name="subEntity">The sub entity.</param>
		/// <returns></returns>
		int GetPositionOfSubEntity(Jalsavik.Shape.Project.EntityBase subEntity);
	}
}
