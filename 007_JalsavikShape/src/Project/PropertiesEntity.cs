using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// The project's Windows Installer properties (WiX Property elements), keyed by their MSI name.
	/// </summary>
	internal class PropertiesEntity : ListEntityBase<PropertyEntity> {
		public PropertiesEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			// PropertyARP and PropertyEntity share the list; the saved class name picks the type.
			foreach (SerializationContext psc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				PropertyEntity pe = (PropertyEntity)Activator.CreateInstance(Type.GetType(psc.ClassType), psc, this, null);
				SubEntities.Add(pe);
				pe.Linked = true;
				sc.AnnounceReferenceableObject(psc, pe);
			}
		}

		public override string ElementName { get { return "Properties"; } }

		public override string GetSubEntityID(PropertyEntity subEntity) { return subEntity.MSIPropertyName.Value; }

		/// <summary>
		/// The project properties named in an MSI condition, each once, in order of appearance.
		/// Quoted literals are skipped; "[A]" and prefixed names (%A, $A, &amp;A, !A, ?A) count as A.
		/// </summary>
		public List<PropertyEntity> GetPropertiesUsedInCondition(string condition) {
			List<PropertyEntity> ret = new List<PropertyEntity>();
			if (condition == null)
				return ret;
			foreach (Match m in Regex.Matches(Regex.Replace(condition, "\"[^\"]*\"?", " "), @"[A-Za-z_][A-Za-z0-9_.]*")) {
				PropertyEntity pe = GetSubEntityById(m.Value);
				if (pe != null && !ret.Contains(pe))
					ret.Add(pe);
			}
			return ret;
		}
	}
}
