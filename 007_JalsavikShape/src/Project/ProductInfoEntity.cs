/*
 * Stores three product-wide flags: the constructor reads them from a SerializationContext, Save
 * writes them back under the same keys, and ElementSubElements exposes the same three boxes. The
 * keys in the constructor, in Save and in the element list must stay in step.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Product-wide build choices: the target platforms (32-bit by default) and whether the
	/// product is multilingual.
	/// </summary>
	internal class ProductInfoEntity : EntityBase, ISerializationContextAble {
		private Boxed<bool> _platform64, _platform86, _useMultiLng;

		public Boxed<bool> Platform64 { get { return _platform64; } }
		public Boxed<bool> Platform86 { get { return _platform86; } }
		public Boxed<bool> UseMultiLng { get { return _useMultiLng; } }

		public ProductInfoEntity(SerializationContext sc, ProjectData pd)
			: base(sc, pd) {
			// A key missing from the context falls back to the second argument, so a new project
			// starts with only Platform86 set.
			_platform64 = new Boxed<bool>("Platform64", sc.Get("_platform64", false), this);
			_platform86 = new Boxed<bool>("Platform86", sc.Get("_platform86", true), this);
			_useMultiLng = new Boxed<bool>("UseMultiLng", sc.Get("_useMultiLng", false), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_platform64", _platform64.Value);
			sc.Add("_platform86", _platform86.Value);
			sc.Add("_useMultiLng", _useMultiLng.Value);
		}

		public override string ElementName { get { return "ProductInfo"; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_platform64);
			list.Add(_platform86);
			list.Add(_useMultiLng);
		}
	}
}
