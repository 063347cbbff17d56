/*
 * Holds the project's prerequisites as a list of PrerequisiteEntityBase subclasses. The
 * constructor recreates each stored entry by reflection from the class name recorded in its
 * context. Lookups by GUID scan the list in order and stop at the first match. Each entry's list
 * ID is its braced GUID, the same text used as its element name.
 */
using System;

namespace Jalsavik.Shape.Project
{
    class PrerequisitesEntity : ListEntityBase<PrerequisiteEntityBase>, ISerializationContextAble
    {
        public PrerequisitesEntity(SerializationContext sc, ProjectData projectData)
            :base(sc, projectData)
        {
            Log.CI();
            PrerequisiteEntityBase entity;
            foreach (SerializationContext localSc in sc.GetEnumerable<SerializationContext>("_subEntities"))
            {
                // Type.GetType resolves the stored class name, and Activator calls the (context,
                // parent) constructor that both shown prerequisite types declare. An unknown name
                // makes GetType return null, which CreateInstance rejects by throwing.
                entity = (PrerequisiteEntityBase)Activator.CreateInstance(Type.GetType(localSc.ClassType), localSc, this);
                SubEntities.Add(entity);
                entity.Linked = true;
            }
        }
        public bool PrerequisiteExists(Guid prereqId)
        {
            foreach (PrerequisiteEntityBase entity in SubEntities)
            {
                if (entity.PrerequisiteId.Value == prereqId)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null when no entry has the ID; PrerequisiteExists runs the same scan but returns
        /// a bool.
        /// </summary>
        public PrerequisiteEntityBase GetPrerequisiteById(Guid prereqId)
        {
            foreach (PrerequisiteEntityBase entity in SubEntities)
            {
                if (entity.PrerequisiteId.Value == prereqId)
                {
                    return entity;
                }
            }
            return null;

        }
        #region Properties
        public override string DisplayName
        {
            get
            {
                return "Prerequisites";
            }
        }

        #endregion

        #region PrerequisitesEntity members
        public override string GetSubEntityID(PrerequisiteEntityBase subEntity)
        {
            return subEntity.PrerequisiteId.Value.ToString("B");
        }
        public override string ElementName
        {
            get
            {
                return "Prerequisites";
            }
        }
        #endregion
    }
}
