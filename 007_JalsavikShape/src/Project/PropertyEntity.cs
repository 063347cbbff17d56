using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A project property: WiX &lt;Property Id="MSIPropertyName" Value="DefaultValue"/&gt;.
	/// </summary>
	internal class PropertyEntity : EntityBase, IProperty, ISerializationContextAble {
		private Boxed<string> _msiPropertyName;
		private LocBoxed<string> _defaultValue;

		public Boxed<string> MSIPropertyName { get { return _msiPropertyName; } }
		public LocBoxed<string> DefaultValue { get { return _defaultValue; } }
		public string PropertyName { get { return _msiPropertyName.Value; } }

		/// <summary>
		/// The name is only a seed for new properties; a loaded one keeps its saved name.
		/// </summary>
		public PropertyEntity(SerializationContext sc, PropertiesEntity parent, string msiPropertyName)
			: base(sc, parent) {
			_msiPropertyName = new Boxed<string>("MSIPropertyName", sc.Get("_msiPropertyName", msiPropertyName), this);
			_defaultValue = new LocBoxed<string>("DefaultValue", sc.GetSubContext<LocBoxed<string>>("_defaultValue"), "", this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_msiPropertyName", _msiPropertyName.Value);
			sc.Add("_defaultValue", _defaultValue);
		}

		/// <summary>
		/// The value with each "[NAME]" replaced by the resolved value of that project or built-in
		/// property, e.g. "[ProgramFilesFolder]Acme" gives "C:\Program Files\Acme". Unknown names
		/// stay as written; nesting stops after 10 levels.
		/// </summary>
		public string GetResolvedPropertyValue() {
			return _Resolve(_defaultValue.Value ?? "", 0);
		}

		private string _Resolve(string value, int depth) {
			if (depth > 10)
				return value;
			return Regex.Replace(value, @"\[([A-Za-z_][A-Za-z0-9_.]*)\]", m => {
				PropertyEntity pe = ProjectData.Properties.GetSubEntityById(m.Groups[1].Value);
				if (pe != null)
					return pe._Resolve(pe._defaultValue.Value ?? "", depth + 1);
				IProperty ip = ProjectData.ParentProjectManager.PropertyManager.GetImplicitProperty(m.Groups[1].Value);
				return ip != null ? ip.GetResolvedPropertyValue() : m.Value;
			});
		}

		/// <summary>
		/// Resolves on a worker thread, then tells the target, which reads the value again.
		/// </summary>
		public void ResolveProperty_ThreadStart(IUpdateResolveProperty target) {
			Thread t = new Thread(() => {
				GetResolvedPropertyValue();
				target.UpdateResolvedValue_OtherThread();
			});
			t.IsBackground = true;
			t.Start();
		}

		public override string DisplayName { get { return _msiPropertyName.Value; } }
		public override string ElementName { get { return _msiPropertyName.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_msiPropertyName);
			list.Add(_defaultValue);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			return new RemoveSubEntityCommand<PropertiesEntity, PropertyEntity>((PropertiesEntity)ParentEntity, this, "subcmd: remove this");
		}
	}
}
