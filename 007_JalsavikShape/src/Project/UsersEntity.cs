/*
 * Loads the project's users list, rebuilding each user from its stored context. Each user is
 * marked linked and registered for reference lookup, and users are keyed by their user id.
 */
namespace Jalsavik.Shape.Project {
	internal class UsersEntity : ListEntityBase<UserEntity> {
		public UsersEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			Log.CI();
			foreach (SerializationContext subUserContext in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				UserEntity user = new UserEntity(subUserContext, this, null);
				SubEntities.Add(user);
				user.Linked = true;
				sc.AnnounceReferenceableObject(subUserContext, user);
			}
		}

		public override string ElementName {
			get { return "Users"; }
		}

		public override string GetSubEntityID(UserEntity subEntity) {
			return subEntity.UserWixId;
		}
	}
}
