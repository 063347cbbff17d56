using System.Collections.Generic;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>List view of the sub-entities of a list entity (item Tag = entity), refilled when the list changes; more rows can be added through <see cref="CreateOtherListViewItems"/>.</summary>
    internal class ListEntityListView<TList, TItem> : ListViewEx where TList : EntityBase, ISubEntities where TItem : EntityBase
    {
        public delegate List<ListViewItem> CreateOtherListViewItemsDelegate();

        /// <summary>Asked for further rows after the entities on every refill.</summary>
        public event CreateOtherListViewItemsDelegate CreateOtherListViewItems;

        protected TList _listEntity;

        public ListEntityListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
        }

        public void Init(TList listEntity)
        {
            if (_listEntity != null)
                _listEntity.HasChanged -= new EntityBase.HasChangedHandler(_listEntity_HasChanged);
            _listEntity = listEntity;
            _listEntity.HasChanged += new EntityBase.HasChangedHandler(_listEntity_HasChanged);
            Columns.Clear();
            Groups.Clear();
            _CreateColumnsAndGroups();
            Reload();
        }

        /// <summary>The entity of the (first) selected row, null for none or a row of another kind.</summary>
        public TItem SelectedEntity
        {
            get { return SelectedItems.Count == 0 ? null : SelectedItems[0].Tag as TItem; }
        }

        public void Reload()
        {
            if (_listEntity == null)
                return;
            object selected = SelectedItems.Count == 0 ? null : SelectedItems[0].Tag;
            BeginUpdate();
            Items.Clear();
            foreach (EntityBase entity in _listEntity.SubEntitiesAsBase)
                if (entity is TItem)
                    _AddListViewItem(entity);
            if (CreateOtherListViewItems != null)
                foreach (CreateOtherListViewItemsDelegate create in CreateOtherListViewItems.GetInvocationList())
                    Items.AddRange(create().ToArray());
            foreach (ListViewItem item in Items)
                if (selected != null && ReferenceEquals(item.Tag, selected))
                    item.Selected = true;
            EndUpdate();
        }

        protected virtual void _CreateColumnsAndGroups()
        {
            Columns.Add("name", "Name", 200);
        }

        /// <summary>Adds the row of an entity and returns it.</summary>
        protected virtual ListViewItem _AddListViewItem(EntityBase entity)
        {
            ListViewItem item = new ListViewItem(entity.DisplayName);
            item.Tag = entity;
            Items.Add(item);
            return item;
        }

        private void _listEntity_HasChanged(EntityBase sender)
        {
            Reload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _listEntity != null)
                _listEntity.HasChanged -= new EntityBase.HasChangedHandler(_listEntity_HasChanged);
            base.Dispose(disposing);
        }
    }
}
