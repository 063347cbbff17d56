/*
 * Holds one value, text and image entry under a control and connects it to the project's save,
 * copy, element-tree and reference-change handling. The constructor reads each field from the
 * serialization context and uses its arguments only where the context holds nothing, and Save
 * writes the same keys back, so the keys must stay matched. The image is kept as a reference that
 * a callback resolves. ElementReferences exposes it and CreateCommand_ChangeReference retargets
 * it.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// An entry of a list, combo, list view or radio button group control: WiX
	/// &lt;ListItem Value Text Icon&gt; / &lt;RadioButton Value Text&gt;.
	/// </summary>
	internal class UIControlListData : EntityBase, ISerializationContextAble {
		private Boxed<string> _value;
		private LocBoxed<string> _text;
		private Boxed<ImageResourceEntity> _image;

		public Boxed<string> Value { get { return _value; } }
		public LocBoxed<string> Text { get { return _text; } }
		public Boxed<ImageResourceEntity> Image { get { return _image; } }

		public UIControlListData(SerializationContext sc, string value, string text, ImageResourceEntity image, UIControlEntity parent)
			: base(sc, parent) {
			// A null value becomes an empty string, so Value, and through it ElementName, is never
			// null when built from arguments.
			_value = new Boxed<string>("Value", sc.Get("_value", value ?? ""), this);
			_text = new LocBoxed<string>("Text", sc.GetSubContext<LocBoxed<string>>("_text"), "", this);
			// The text argument is used only for a fresh entity, under the default language. When
			// loading, the stored localized texts win.
			if (sc.IsEmpty && text != null)
				_text.SetValue(LocBoxed<string>.DefaultLanguageKeyword, text);
			_image = new Boxed<ImageResourceEntity>("Image", image, this);
			// A stored image reference replaces the image argument. The second callback does
			// nothing, so the argument stays when the reference is not resolved.
			sc.GetReference<ImageResourceEntity>("_image", r => _image.SetValue(r), () => { });
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_value", _value.Value);
			sc.Add("_text", _text);
			sc.AddReference("_image", _image.Value);
		}

		public override object CreateCopy(EntityBase newParentEntity) {
			// Passing "" keeps the constructor from setting a default-language text, so the copy's
			// texts come only from the full set copied next.
			UIControlListData d = new UIControlListData(SerializationContext.Empty, _value.Value, "", _image.Value, (UIControlEntity)newParentEntity);
			d._text.Copy_SetValues(_text.Copy_GetValues());
			return d;
		}

		/// <summary>
		/// The element is named by its value rather than by a fixed tag.
		/// </summary>
		public override string ElementName { get { return _value.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_value);
			// The image is not a sub-element; it is listed among the references instead.
			list.Add(_text);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_image.Value);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			// Only the image reference is handled here. A newReference that is not an
			// ImageResourceEntity becomes null through the as cast.
			if (referencedEntity == _image.Value)
				return new ChangeBoxedValueCommand<ImageResourceEntity>(_image, newReference as ImageResourceEntity, "change list image ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
