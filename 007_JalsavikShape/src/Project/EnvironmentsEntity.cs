/*
 * Holds the project's list of environment entities. The constructor rebuilds each entity from the
 * "_subEntities" sub-contexts in stored order, marks it linked, and announces it to the context as
 * a referenceable object. Each entity's ID in the list is its WiX environment ID.
 */
namespace Jalsavik.Shape.Project
{
    class EnvironmentsEntity : ListEntityBase<EnvironmentEntity>
        {
        public EnvironmentsEntity(SerializationContext sc, ProjectData parentProjectData)
            : base(sc, parentProjectData)
        {
            Log.Debug("Init/Load EnvironmentsEntity.");
            EnvironmentEntity environmentEntity;
            foreach(SerializationContext localsc in sc.GetEnumerable<SerializationContext>("_subEntities"))
            {
                environmentEntity = new EnvironmentEntity(localsc, this);
                SubEntities.Add(environmentEntity);
                environmentEntity.Linked = true;
                sc.AnnounceReferenceableObject(localsc, environmentEntity);
            }
        }

        #region EnvironmentsEntity members
        public override string GetSubEntityID(EnvironmentEntity subEntity)
        {
            return subEntity.WixEnvironmentId;
        }
        #endregion

        public override string ElementName
        {
            get
            {
                return "Environments";
            }
        }
    }
}
