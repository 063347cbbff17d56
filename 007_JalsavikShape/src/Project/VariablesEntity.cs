using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// The project's variables, inserted into texts as fields and replaced at build time.
	/// </summary>
	internal class VariablesEntity : ListEntityBase<VariableBaseEntity>, ISerializationContextAble {
		public VariablesEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			foreach (SerializationContext vsc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				VariableBaseEntity v = (VariableBaseEntity)Activator.CreateInstance(Type.GetType(vsc.ClassType), vsc, this);
				SubEntities.Add(v);
				v.Linked = true;
			}
		}

		public IEnumerable<VariableBaseEntity> AllVariables { get { return SubEntities; } }

		public override string ElementName { get { return "Variables"; } }
	}
}
