/*
 * Shared base for entries in the services list. It keeps the service name and a service id that
 * the parent list's IDManager issues from that name, and saves both. UpdateWixComponentId
 * refreshes the component id and then issues a new service id from the current name.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	internal class ServiceEntityBase : ComponentEntity {
		private string _serviceId;
		public string ServiceId { get { return _serviceId; } }
		protected Boxed<string> _serviceName;
		public Boxed<string> ServiceName { get { return _serviceName; } }

		public ServiceEntityBase(SerializationContext sc, ServicesEntity parentEntity, string serviceName)
			: base(sc, parentEntity) {
			// The pattern ^(.+)$ cannot match an empty string, so an empty name fails this check.
			_serviceName = new Boxed<string>("ServiceName", sc.Get<string>("_serviceName", serviceName), this, ValidationManager.TestRegex, "^(.+)$");
			// The fallback is an argument, so GetNewId is called even when a stored id is loaded.
			_serviceId = sc.Get<string>("_serviceId", ((ServicesEntity)ParentEntity).IDManager.GetNewId(_serviceName.Value, this));
			// An empty context means a new entry, which gets its component id and a fresh service
			// id here.
			if (sc.IsEmpty)
				UpdateWixComponentId();
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_serviceName", _serviceName.Value);
			sc.Add("_serviceId", _serviceId);
		}

		protected override string _NameForComponentId { get { return _serviceName.Value; } }
		public override void UpdateWixComponentId() {
			base.UpdateWixComponentId();
			_serviceId = ((ServicesEntity)ParentEntity).IDManager.GetNewId(_serviceName.Value, this);
		}

		public override string ElementName {
			get { return _serviceName.Value; }
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_serviceName);
		}
	}
}
