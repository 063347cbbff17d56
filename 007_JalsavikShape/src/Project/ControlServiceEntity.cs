/*
 * Describes how the installer controls a service: whether to wait, and when to start, stop or
 * remove it. Each setting is a boxed value loaded with a default and saved under the same key.
 * Start, stop and remove each choose install, uninstall, both or neither.
 */
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	internal class ControlServiceEntity : ServiceEntityBase {
		/// <summary>
		/// Picks the installer phases an action runs in: None disables the action and Both covers
		/// install and uninstall.
		/// </summary>
		public enum StartStopRemoveEnum {
			None,
			OnInstall,
			OnUninstall,
			Both,
		}

		private Boxed<bool> _wait;
		public Boxed<bool> Wait { get { return _wait; } }
		private Boxed<StartStopRemoveEnum> _remove;
		public Boxed<StartStopRemoveEnum> Remove { get { return _remove; } }
		private Boxed<StartStopRemoveEnum> _start;
		public Boxed<StartStopRemoveEnum> Start { get { return _start; } }
		private Boxed<StartStopRemoveEnum> _stop;
		public Boxed<StartStopRemoveEnum> Stop { get { return _stop; } }
		private Boxed<string> _arguments;
		public Boxed<string> Arguments { get { return _arguments; } }

		public ControlServiceEntity(SerializationContext sc, ServicesEntity parentEntity, string serviceName)
			: base(sc, parentEntity, serviceName) {
			// New entries wait by default, while remove, start and stop all default to None, so a
			// fresh entry takes no action until one is chosen.
			_wait = new Boxed<bool>("Wait", sc.Get<bool>("_wait", true), this);
			_remove = new Boxed<StartStopRemoveEnum>("Remove", sc.Get<StartStopRemoveEnum>("_remove", StartStopRemoveEnum.None), this);
			_start = new Boxed<StartStopRemoveEnum>("Start", sc.Get<StartStopRemoveEnum>("_start", StartStopRemoveEnum.None), this);
			_stop = new Boxed<StartStopRemoveEnum>("Stop", sc.Get<StartStopRemoveEnum>("_stop", StartStopRemoveEnum.None), this);
			_arguments = new Boxed<string>("Arguments", sc.Get<string>("_arguments", ""), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_wait", _wait.Value);
			sc.Add("_remove", _remove.Value);
			sc.Add("_start", _start.Value);
			sc.Add("_stop", _stop.Value);
			sc.Add("_arguments", _arguments.Value);
		}

		public override string DisplayName {
			get {
				// For a service named MyService this yields "Control MyService", which sets it
				// apart from an InstallServiceEntity of the same name, shown as "Install
				// MyService".
				return "Control " + _serviceName.Value;
			}
		}

		public override void ElementSubElements(System.Collections.Generic.List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_wait);
			list.Add(_remove);
			list.Add(_stop);
			list.Add(_start);
			list.Add(_arguments);
		}
	}
}
