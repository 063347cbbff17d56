/*
 * Extends a property entity with an optional reference to an image resource. The reference is
 * restored through a callback on load, written by Save, reported by ElementReferences and
 * retargeted by CreateCommand_ChangeReference.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An ARP* property (Add/Remove Programs entry). ARPPRODUCTICON also holds the icon resource,
	/// which becomes a WiX &lt;Icon&gt; that the property names.
	/// </summary>
	internal class PropertyARP : PropertyEntity {
		private Boxed<ImageResourceEntity> _arpIcon;
		public Boxed<ImageResourceEntity> ArpIcon { get { return _arpIcon; } }

		public PropertyARP(SerializationContext sc, PropertiesEntity parent, string msiPropertyName)
			: base(sc, parent, msiPropertyName) {
			// Starts null and is filled only if the saved reference resolves; the empty fallback
			// callback leaves it null otherwise.
			_arpIcon = new Boxed<ImageResourceEntity>("ArpIcon", null, this);
			sc.GetReference<ImageResourceEntity>("_arpIcon", r => _arpIcon.SetValue(r), () => { });
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.AddReference("_arpIcon", _arpIcon.Value);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_arpIcon.Value);
		}

		/// <summary>
		/// Only the icon reference is handled here; other referenced entities go to the base
		/// property class.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _arpIcon.Value)
				return new ChangeBoxedValueCommand<ImageResourceEntity>(_arpIcon, newReference as ImageResourceEntity, "change arp icon ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
