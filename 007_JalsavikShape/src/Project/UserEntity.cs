/*
 * Describes a user account the installer creates or updates: name, domain, password, group
 * memberships and account flags. Each value is loaded with a default and saved under the same key.
 * The parent users list's IDManager issues a user id from the username, which is also what
 * _NameForComponentId returns. UpdateWixComponentId refreshes the component id and then issues a
 * new user id.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	internal class UserEntity : ComponentEntity {
		private string _userWiXId;
		public string UserWixId { get { return _userWiXId; } }
		protected Boxed<string> _username;
		public Boxed<string> Username { get { return _username; } }
		protected Boxed<string> _domain;
		public Boxed<string> Domain { get { return _domain; } }
		protected Boxed<string> _password;
		public Boxed<string> Password { get { return _password; } }
		protected Boxed<List<UserGroup>> _groups;
		public Boxed<List<UserGroup>> Groups { get { return _groups; } }
		protected Boxed<bool> _userCannotChangePwd;
		public Boxed<bool> UserCannotChangePwd { get { return _userCannotChangePwd; } }
		protected Boxed<bool> _disabledUser;
		public Boxed<bool> DisabledUser { get { return _disabledUser; } }
		protected Boxed<bool> _logonAsService;
		public Boxed<bool> LogonAsService { get { return _logonAsService; } }
		protected Boxed<bool> _userMustSetPwd;
		public Boxed<bool> UserMustSetPwd { get { return _userMustSetPwd; } }
		protected Boxed<bool> _pwdDoesNotExpire;
		public Boxed<bool> PwdDoesNotExpire { get { return _pwdDoesNotExpire; } }
		protected Boxed<bool> _createUser;
		public Boxed<bool> CreateUser { get { return _createUser; } }
		protected Boxed<bool> _failIfExists;
		public Boxed<bool> FailIfExists { get { return _failIfExists; } }
		protected Boxed<bool> _removeOnUninstall;
		public Boxed<bool> RemoveOnUninstall { get { return _removeOnUninstall; } }
		protected Boxed<bool> _updateIfExists;
		public Boxed<bool> UpdateIfExists { get { return _updateIfExists; } }

		public UserEntity(SerializationContext sc, UsersEntity parentEntity, string username)
			: base(sc, parentEntity) {
			// The pattern ^(.+)$ rejects an empty username.
			_username = new Boxed<string>("Username", sc.Get<string>("_username", username), this, ValidationManager.TestRegex, "^(.+)$");
			// As with the service id, GetNewId runs even when a stored id is loaded, because
			// arguments are evaluated before Get is called.
			_userWiXId = sc.Get<string>("_userWiXId", parentEntity.IDManager.GetNewId(_username.Value, this));
			_domain = new Boxed<string>("Domain", sc.Get<string>("_domain", ""), this);
			_password = new Boxed<string>("Password", sc.Get<string>("_password", ""), this);
			// Each group is rebuilt from its own sub-context, with null as the fallback group
			// name; Save writes the list back under "_groups".
			List<UserGroup> groups = new List<UserGroup>();
			foreach (SerializationContext userGroupContext in sc.GetEnumerable<SerializationContext>("_groups"))
				groups.Add(new UserGroup(userGroupContext, null));
			_groups = new Boxed<List<UserGroup>>("Groups", groups, this);
			_userCannotChangePwd = new Boxed<bool>("UserCannotChangePwd", sc.Get<bool>("_userCannotChangePwd", false), this);
			_disabledUser = new Boxed<bool>("DisabledUser", sc.Get<bool>("_disabledUser", false), this);
			_logonAsService = new Boxed<bool>("LogonAsService", sc.Get<bool>("_logonAsService", false), this);
			_userMustSetPwd = new Boxed<bool>("UserMustSetPwd", sc.Get<bool>("_userMustSetPwd", false), this);
			_pwdDoesNotExpire = new Boxed<bool>("PwdDoesNotExpire", sc.Get<bool>("_pwdDoesNotExpire", false), this);
			// CreateUser is the only flag defaulting to true, so a new entry creates the account
			// and leaves every other option off.
			_createUser = new Boxed<bool>("CreateUser", sc.Get<bool>("_createUser", true), this);
			_failIfExists = new Boxed<bool>("FailIfExists", sc.Get<bool>("_failIfExists", false), this);
			_removeOnUninstall = new Boxed<bool>("RemoveOnUninstall", sc.Get<bool>("_removeOnUninstall", false), this);
			_updateIfExists = new Boxed<bool>("UpdateIfExists", sc.Get<bool>("_updateIfExists", false), this);
			// A new entry gets its component id and a fresh user id here.
			if (sc.IsEmpty)
				UpdateWixComponentId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_userWiXId", _userWiXId);
			sc.Add("_username", _username.Value);
			sc.Add("_domain", _domain.Value);
			sc.Add("_password", _password.Value);
			sc.Add("_groups", _groups.Value);
			sc.Add("_userCannotChangePwd", _userCannotChangePwd.Value);
			sc.Add("_disabledUser", _disabledUser.Value);
			sc.Add("_logonAsService", _logonAsService.Value);
			sc.Add("_userMustSetPwd", _userMustSetPwd.Value);
			sc.Add("_pwdDoesNotExpire", _pwdDoesNotExpire.Value);
			sc.Add("_createUser", _createUser.Value);
			sc.Add("_failIfExists", _failIfExists.Value);
			sc.Add("_removeOnUninstall", _removeOnUninstall.Value);
			sc.Add("_updateIfExists", _updateIfExists.Value);
		}

		/// <summary>
		/// Services use the service name here; users use the issued user id instead.
		/// </summary>
		protected override string _NameForComponentId { get { return _userWiXId; } }
		public override void UpdateWixComponentId() {
			// The base update runs before the user id is regenerated, so anything it reads through
			// _NameForComponentId sees the previous id.
			base.UpdateWixComponentId();
			_userWiXId = ((UsersEntity)ParentEntity).IDManager.GetNewId(_username.Value, this);
		}

		public override string ElementName {
			get { return _username.Value; }
		}

		public override string DisplayName {
			get { return _username.Value; }
		}

		public override void ElementSubElements(System.Collections.Generic.List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_username);
			list.Add(_domain);
			list.Add(_password);
			list.Add(_userCannotChangePwd);
			list.Add(_disabledUser);
			list.Add(_logonAsService);
			list.Add(_userMustSetPwd);
			list.Add(_pwdDoesNotExpire);
			list.Add(_createUser);
			list.Add(_failIfExists);
			list.Add(_removeOnUninstall);
			list.Add(_updateIfExists);
		}
	}
}
