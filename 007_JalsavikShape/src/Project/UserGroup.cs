/*
 * Holds one group membership as a group name and a domain. It is saved only through the explicit
 * ISerializationContextAble.Save and turned into an id by joining domain and name.
 */
namespace Jalsavik.Shape.Project {
	internal class UserGroup : ISerializationContextAble {
		private string _groupname;
		public string Groupname {
			get { return _groupname; }
			set { _groupname = value; }
		}
		private string _domain;
		public string Domain {
			get { return _domain; }
			set { _domain = value; }
		}

		public UserGroup(SerializationContext sc, string groupname) {
			_groupname = sc.Get<string>("_groupname", groupname);
			_domain = sc.Get<string>("_domain", "");
		}

		void ISerializationContextAble.Save(SerializationContext sc) {
			sc.Add("_groupname", _groupname);
			sc.Add("_domain", _domain);
		}

		public string Id {
			get {
				// The parts are joined with no separator. Domain "CORP" and group "Admins" give
				// the input "CORPAdmins", and an empty domain leaves just the group name.
				return LocalIDManagerBase.MakeLegalIdFromString(_domain + _groupname);
			}
		}
	}
}
