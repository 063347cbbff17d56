using System;
using System.Collections.Generic;
using System.IO;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A named resource. Its data is read from DynamicSourcefile when that is set (at each use),
	/// otherwise it is the static data stored in the project.
	/// </summary>
	internal abstract class ResourceEntityBase : EntityBase, ISerializationContextAble {
		private Boxed<string> _resourceName;
		private Boxed<byte[]> _staticResourceData;
		private Boxed<string> _dynamicSourcefile;

		public Boxed<string> ResourceName { get { return _resourceName; } }
		public Boxed<byte[]> StaticResourceData { get { return _staticResourceData; } }
		public Boxed<string> DynamicSourcefile { get { return _dynamicSourcefile; } }

		/// <summary>
		/// The file dialog filter for files of this resource kind.
		/// </summary>
		public abstract string ResourceFileExtensionFilter { get; }

		public ResourceEntityBase(SerializationContext sc, EntityBase parent)
			: base(sc, parent) {
			_resourceName = new Boxed<string>("ResourceName", sc.Get("_resourceName", parent is ResourcesEntity && sc.IsEmpty ? ((ResourcesEntity)parent).IDManager.GetNewId("Resource") : ""), this);
			_staticResourceData = new Boxed<byte[]>("StaticResourceData", Convert.FromBase64String(sc.Get("_staticResourceData", "")), this);
			_dynamicSourcefile = new Boxed<string>("DynamicSourcefile", sc.Get("_dynamicSourcefile", ""), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_resourceName", _resourceName.Value);
			sc.Add("_staticResourceData", Convert.ToBase64String(_staticResourceData.Value ?? new byte[0]));
			sc.Add("_dynamicSourcefile", _dynamicSourcefile.Value);
		}

		/// <summary>
		/// The resource's bytes as a stream, from the dynamic source file if one is set.
		/// </summary>
		public Stream GetResourceData() {
			if (!string.IsNullOrEmpty(_dynamicSourcefile.Value))
				return new MemoryStream(File.ReadAllBytes(_dynamicSourcefile.Value));
			return new MemoryStream(_staticResourceData.Value ?? new byte[0], false);
		}

		public override string ElementName { get { return _resourceName.Value; } }
		public override string DisplayName { get { return _resourceName.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_resourceName);
			list.Add(_staticResourceData);
			list.Add(_dynamicSourcefile);
		}
	}
}
