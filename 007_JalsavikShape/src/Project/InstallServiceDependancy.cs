/*
 * Names one service, or a service group when Group is set, as a dependency, saved as a name and a
 * group flag. Two instances are equal when both fields match, and the hash is built from the same
 * two fields, so equal instances hash alike.
 */
namespace Jalsavik.Shape.Project {
	internal class InstallServiceDependancy : ISerializationContextAble {
		private string _name;
		public string Name { get { return _name; } }
		private bool _group;
		public bool Group { get { return _group; } }

		/// <summary>
		/// name and group are only fallbacks; values stored in the context take precedence.
		/// </summary>
		public InstallServiceDependancy(SerializationContext sc, string name, bool group) {
			_name = sc.Get<string>("_name", name);
			_group = sc.Get<bool>("_group", group);
		}

		public void Save(SerializationContext sc) {
			sc.Add("_name", _name);
			sc.Add("_group", _group);
		}

		public override bool Equals(object obj) {
			return obj is InstallServiceDependancy && ((InstallServiceDependancy)obj).Group == _group && ((InstallServiceDependancy)obj).Name == _name;
		}

		public override int GetHashCode() {
			return _name.GetHashCode() + _group.GetHashCode();
		}
	}
}
