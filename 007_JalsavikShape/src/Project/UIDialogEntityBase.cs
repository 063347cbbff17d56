/*
 * The base for dialog entities. It holds an Id, a Size and an ordered list of controls, and
 * implements ISubEntities over that list so that generic add, remove and position commands act on
 * the controls. The constructor rebuilds controls from the saved _controls contexts and marks them
 * linked, and Save writes the same keys. Thumbnails at two widths are rendered on first access and
 * redrawn by UpdateThumbnails, which also raises ThumbnailUpdated for listeners.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A dialog: Id and Size (in dialog units) are plain attributes, changed directly; the
	/// controls are its sub-entities. Thumbnails (90 and 200 pixels wide) sketch the controls.
	/// </summary>
	internal abstract class UIDialogEntityBase : EntityBase, ISubEntities, ISerializationContextAble {
		public delegate void ThumbnailUpdatedHandler(UIDialogEntityBase dialog);
		public event ThumbnailUpdatedHandler ThumbnailUpdated;

		private string _id;
		private Size _size;
		private List<UIControlEntity> _controls = new List<UIControlEntity>();
		private Image _thumbnail90, _thumbnail200;

		public string Id { get { return _id; } }
		public Size Size { get { return _size; } }
		public List<UIControlEntity> Controls { get { return _controls; } }

		public UIDialogEntityBase(SerializationContext sc, UIDialogsEntity parent)
			: base(sc, parent) {
			// A new dialog gets a fresh Id from the Id manager. A loaded one falls back to
			// "Dialog" only when _id is missing.
			_id = sc.Get("_id", sc.IsEmpty ? parent.IDManager.GetNewId("Dialog") : "Dialog");
			// The size defaults to 370 by 270 when nothing is stored.
			_size = new Size(sc.Get("_width", 370), sc.Get("_height", 270));
			// Controls are rebuilt in saved order, which is also the order used for listing and
			// for drawing thumbnails.
			foreach (SerializationContext csc in sc.GetEnumerable<SerializationContext>("_controls")) {
				UIControlEntity c = new UIControlEntity(csc, this, Jalsavik.Shape.Ide.UI.UIControlTypesEnum.Invalid);
				_controls.Add(c);
				c.Linked = true;
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_id", _id);
			sc.Add("_width", _size.Width);
			sc.Add("_height", _size.Height);
			sc.Add("_controls", _controls);
		}

		/// <summary>
		/// Sets "Id" (string) or "Size" (Size) without a command.
		/// </summary>
		public void SetAttributeDirectly(string name, object value) {
			if (name == "Id")
				_id = (string)value;
			else if (name == "Size")
				_size = (Size)value;
			else
				throw new ProgrammingException("Unknown dialog attribute " + name);
			// Touch runs after either change. An unknown name throws before anything changes.
			Touch();
		}

		public void AddControl(UIControlEntity control) {
			// AddControl ignores a control that is already present, while AddSubEntityAsBase
			// appends without checking.
			if (!_controls.Contains(control))
				_controls.Add(control);
		}

		public UIControlEntity GetControlById(string id) {
			foreach (UIControlEntity c in _controls)
				if (c.Id == id)
					return c;
			return null;
		}

		/// <summary>
		/// Both thumbnails are always rendered together, so checking the 90-pixel one is enough.
		/// </summary>
		internal bool HasThumbnails { get { return _thumbnail90 != null; } }
		public Image ThumbnailImage90 { get { if (_thumbnail90 == null) _RenderThumbnails(); return _thumbnail90; } }
		public Image ThumbnailImage200 { get { if (_thumbnail200 == null) _RenderThumbnails(); return _thumbnail200; } }

		public void UpdateThumbnails() {
			_RenderThumbnails();
			// Listeners are told only after both images are fresh. The lazy getters never raise
			// the event.
			if (ThumbnailUpdated != null)
				ThumbnailUpdated(this);
		}

		private void _RenderThumbnails() {
			_thumbnail90 = _Render(90);
			_thumbnail200 = _Render(200);
		}

		/// <summary>
		/// The dialog face with a frame per visible control, scaled to the given width.
		/// </summary>
		private Image _Render(int width) {
			// Scaling a 370-wide dialog to 90 pixels gives about 0.243, so a height of 270 becomes
			// 65 pixels. The Max(1, …) guards keep a zero size from dividing by zero or making an
			// empty bitmap.
			float scale = (float)width / System.Math.Max(1, _size.Width);
			Bitmap bmp = new Bitmap(width, System.Math.Max(1, (int)(_size.Height * scale)));
			using (Graphics g = Graphics.FromImage(bmp)) {
				g.Clear(SystemColors.Control);
				foreach (UIControlEntity c in _controls)
					if (c.Visible)
						g.DrawRectangle(Pens.Gray, c.Location.X * scale, c.Location.Y * scale, System.Math.Max(1, c.Size.Width * scale), System.Math.Max(1, c.Size.Height * scale));
			}
			return bmp;
		}

		public IEnumerable<EntityBase> SubEntitiesAsBase { get { foreach (UIControlEntity c in _controls) yield return c; } }

		public void AddSubEntityAsBase(EntityBase subEntityToAdd) {
			_controls.Add((UIControlEntity)subEntityToAdd);
		}

		public void AddSubEntityAsBase(EntityBase subEntityToAdd, int position) {
			_controls.Insert(position, (UIControlEntity)subEntityToAdd);
		}

		public void RemoveSubEntityAsBase(EntityBase subEntityToRemove) {
			_controls.Remove((UIControlEntity)subEntityToRemove);
		}

		public bool Contains(EntityBase searchE) {
			// A non-control entity becomes null through the as cast, so Contains gives false and
			// IndexOf gives -1.
			return _controls.Contains(searchE as UIControlEntity);
		}

		public int GetPositionOfSubEntity(EntityBase subEntity) {
			return _controls.IndexOf(subEntity as UIControlEntity);
		}

		public override string ElementName { get { return _id; } }
		public override string DisplayName { get { return _id; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.AddRange(_controls);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			// The dialog removes itself from its parent dialogs collection. referencedEntity is
			// not consulted.
			return new RemoveSubEntityCommand<UIDialogsEntity, UIDialogEntityBase>((UIDialogsEntity)ParentEntity, this, "subcmd: remove this");
		}
	}
}
