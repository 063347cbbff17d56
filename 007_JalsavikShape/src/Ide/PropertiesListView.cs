using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
	/// <summary>
	/// Lists project properties in the "entity" group, followed by the known implicit properties in
	/// the "implicit" group.
	/// </summary>
	class PropertiesListView : Jalsavik.Shape.Ide.ListEntityListView<Jalsavik.Shape.Project.PropertiesEntity, Jalsavik.Shape.Project.PropertyEntity>
	{
		/// <summary>
		/// Delegate of EditProperty event
		/// </summary>
		/// <param name="property"></param>
		public delegate void EditPropertyHandler(Jalsavik.Shape.Project.PropertyEntity property);
		private EditPropertyHandler _editProperty;

		/// <summary>
		/// Creates a new <c>PropertiesListView</c> instance.
		/// </summary>
		public PropertiesListView()
		{
			CreateOtherListViewItems += new CreateOtherListViewItemsDelegate(_CreateImplicitProperties);
		}

		/// <summary>
		/// This event is fired when a user has clicked on the Edit link.
		/// </summary>
		public event EditPropertyHandler EditProperty
		{
			add
			{
				_editProperty += value;
			}
			remove
			{
				_editProperty -= value;
			}
		}

		/// <summary>
		/// Creates all Columns and Groups in the control.
		/// </summary>
		protected override void _CreateColumnsAndGroups()
		{
			HeaderStyle = ColumnHeaderStyle.Nonclickable;
			EnableAutoFillColumn = false;

			Columns.Add("property", "Property", 200);
			Columns.Add("category", "Category", 130);
			Columns.Add("description", "Description");

			EnableAutoFillColumn = true;

			// These group keys are looked up by name in _AddListViewItem and
			// _CreateImplicitProperties, so the names must stay in step.
			Groups.Add("entity", "Properties");
			Groups.Add("implicit", "Implicit properties");
		}

		/// <summary>
		/// Adds a property entity to the list, showing whether it is public or user-defined and an Edit link when editing is handled.
		/// </summary>
		protected override ListViewItem _AddListViewItem(Jalsavik.Shape.Project.EntityBase entity)
		{
			ListViewItem item = base._AddListViewItem(entity);

			item.Group = Groups["entity"];

			Jalsavik.Shape.Project.EntityBase e = entity;
			IProperty property = (IProperty)e;
			// An all-uppercase name is listed as public. For example, "INSTALLDIR" is public and
			// "MyProp" is user-defined.
			item.SubItems.Add(property.PropertyName.ToUpper() == property.PropertyName
				? "Public property"
				: "User-defined property");

			// The Edit link appears only while an EditProperty handler is attached. Per-subitem
			// styles show only when UseItemStyleForSubItems is false.
			if (_editProperty != null)
			{
				item.UseItemStyleForSubItems = false;
				Font font = new Font(Font, FontStyle.Underline);
				item.SubItems.Add("Edit...", Color.Blue, BackColor, font);
			}

			return item;
		}

		/// <summary>
		/// Tag holds an ImplicitProperty, not a PropertyEntity, so OnMouseUp never raises
		/// EditProperty for these rows.
		/// </summary>
		private List<ListViewItem> _CreateImplicitProperties()
		{
			List<ListViewItem> items = new List<ListViewItem>();

			foreach (ImplicitProperty property
					in _listEntity.ProjectData.ParentProjectManager.PropertyManager.KnownProperties)
			{
				ListViewItem item = new ListViewItem();

				item.Text = property.PropertyName;
				item.Tag = property;
				item.Group = Groups["implicit"];
				item.SubItems.Add(property.Category.ToString());
				item.SubItems.Add(property.Description);

				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// Called when the mouse has been released while over the control.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (_editProperty != null && SelectedItems.Count > 0)
			{
				Jalsavik.Shape.Project.PropertyEntity property = SelectedItems[0].Tag as Jalsavik.Shape.Project.PropertyEntity;
				if (property != null)
				{
					// A release past the first two columns counts as a click on the Edit link.
					// With the default widths that is 200 + 130 = 330 px and beyond. Returning
					// here skips base handling.
					if (e.X >= Columns[0].Width + Columns[1].Width
							&& e.X <= Width)
					{
						_editProperty(property);
						return;
					}
				}
			}

			base.OnMouseUp(e);
		}
	}
}
