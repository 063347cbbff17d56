/*
 * Lists the values of one registry key in a details view with Name, Type and Value columns. SetKey
 * clears the rows, remembers the key and adds one row for each value name through _AddValue; F5
 * calls SetKey again on the remembered key to refresh the rows. Each row keeps the raw value name
 * in its Tag, the value kind in the Type sub-item's Tag and the raw data in the Value sub-item's
 * Tag. Dragging rows or reading SelectedRegistryData builds RegistryDataItem objects from those
 * tags and the current key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalsavik.WindowsAPI;

namespace Jalsavik.Shape.Ide
{
    internal class LocalRegistryListView : Jalsavik.Controls.ListViewEx
    {
        private System.ComponentModel.IContainer _components;
        private System.Windows.Forms.ImageList _imageList;

        /// <summary>
        /// The key whose values are shown, or null when none is; refresh, drag and
        /// SelectedRegistryData all read it.
        /// </summary>
        private RegistryKey _currentKey;

        public LocalRegistryListView() {
            this.View = System.Windows.Forms.View.Details;
            this.Sorting = System.Windows.Forms.SortOrder.Ascending;

            this.Columns.Add("Name", 100);
            this.Columns.Add("Type", 100);
            this.Columns.Add("Value", 100);

            _components = new Container();
            _imageList = new ImageList(_components);
            _imageList.ColorDepth=ColorDepth.Depth32Bit;
            _imageList.ImageSize=new Size(16, 16);
            // Image index 0 is the numeric icon and index 1 the text icon; _AddValue assigns
            // ImageIndex by this order.
            _imageList.Images.Add(ShapeResources.RegDword16);
            _imageList.Images.Add(ShapeResources.RegText16);

            this.SmallImageList = _imageList;
        }

        protected override void OnKeyUp(KeyEventArgs e) {
            base.OnKeyUp(e);

            if(e.KeyCode == Keys.F5) {
                this.SetKey(_currentKey);
            } else if(e.KeyCode == Keys.A && e.Modifiers == Keys.Control) {
                this.SelectAll();
            }
        }

        public void SetKey(RegistryKey key) {
            // The rows are cleared before the null check, so SetKey(null) leaves an empty list and
            // a null current key.
            this.Items.Clear();
            _currentKey = key;
            if(key == null) {
                return;
            }
            string[] names = key.GetValueNames();
            foreach(string s in names) {
                _AddValue(key, s);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            if(e.KeyCode == Keys.F5) {
                this.SetKey(_currentKey);
            }
            base.OnKeyDown(e);
        }

        private void _AddValue(RegistryKey keyParent, string valueName) {
            ListViewItem item = new ListViewItem(valueName);
            ListViewItem.ListViewSubItem subTypeItem = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subValueItem = new ListViewItem.ListViewSubItem();

            // default-Wert?
            item.Tag = valueName;
            // The default value has an empty name. It is shown as "(Default)", but the Tag keeps
            // the empty string so drag data names the real value.
            if(valueName.Length == 0) {
                item.Text = "(Default)";
            } else {
                item.Text = valueName;
            }

            // These reads are outside the try, so the catch below only covers casts inside the
            // switch.
            RegistryValueKind valueType = keyParent.GetValueKind(valueName);
            object            valueData = keyParent.GetValue(valueName);
            try {
                switch(valueType) {
                    case RegistryValueKind.Binary:
                        item.ImageIndex = 0;
                        subTypeItem.Text = valueType.ToString();
                        // Binary data is shown as its size only, e.g. a 16-byte value shows
                        // "Length: 16 bytes".
                        subValueItem.Text =
                            String.Format("Length: {0} bytes", ((byte[])valueData).Length);
                        break;
                    case RegistryValueKind.DWord:
                        item.ImageIndex = 0;
                        subTypeItem.Text = valueType.ToString();
                        subValueItem.Text =  valueData.ToString();
                        break;
                    case RegistryValueKind.QWord:
                        item.ImageIndex = 0;
                        subTypeItem.Text = valueType.ToString();
                        subValueItem.Text =  valueData.ToString();
                        break;
                    case RegistryValueKind.ExpandString:
                        item.ImageIndex = 1;
                        subTypeItem.Text = valueType.ToString();
                        subValueItem.Text =  valueData.ToString();
                        break;
                    case RegistryValueKind.MultiString:
                        item.ImageIndex = 1;
                        subTypeItem.Text = valueType.ToString();

                        // The strings are joined with "|", e.g. {"a","b","c"} gives "a|b|c"; an
                        // empty array leaves the text empty.
                        subValueItem.Text = "";
                        foreach(string s in (string[])valueData) {
                            subValueItem.Text = (subValueItem.Text.Length > 0 ? subValueItem.Text + "|" : "") + s;
                        }
                        break;
                    case RegistryValueKind.String:
                        item.ImageIndex = 1;
                        subTypeItem.Text = valueType.ToString();
                        subValueItem.Text =  valueData.ToString();
                        break;
                    // Any other kind gets the numeric icon and "?" as its value text.
                    default:
                        item.ImageIndex = 0;
                        subTypeItem.Text = valueType.ToString();
                        subValueItem.Text = "?";
                        break;
                }
            } catch(InvalidCastException) { // shouldn't happen, unless api is wrong somewhere or something different?
                // A failed cast falls back to the same display as an unknown kind.
                item.ImageIndex = 0;
                subTypeItem.Text = valueType.ToString();
                subValueItem.Text = "?";
            }
            // The tags are set in every case, including the fallback, and hold the original kind
            // and data, not the display text.
            subTypeItem.Tag = valueType;
            subValueItem.Tag = valueData;
            item.SubItems.Add(subTypeItem);
            item.SubItems.Add(subValueItem);
            this.Items.Add(item);
        }

        protected override void OnItemDrag(ItemDragEventArgs e) {
            base.OnItemDrag(e);
            // One drag carries every selected row as a list stored under DragDropFormat, offered
            // with the Move effect.
            if(this.SelectedItems.Count > 0) {
                List<RegistryDataItem> items = new List<RegistryDataItem>();
                foreach(ListViewItem item in this.SelectedItems) {
                    RegistryDataItem selectedItem = new RegistryDataItem(
                        _currentKey,
                        (string)item.Tag,
                        (RegistryValueKind)item.SubItems[1].Tag,
                        item.SubItems[2].Tag);
                    items.Add(selectedItem);

                }
                this.DoDragDrop(new DataObject(LocalRegistryBrowser.DragDropFormat, items), DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Builds a new list on each read and returns an empty one when nothing is selected.
        /// Sub-item indices 1 and 2 match the order in which _AddValue adds the Type and Value
        /// sub-items.
        /// </summary>
        public List<RegistryDataItem> SelectedRegistryData {
            get {
                List<RegistryDataItem> ret = new List<RegistryDataItem>();
                if(this.SelectedItems.Count > 0) {
                    foreach(ListViewItem item in this.SelectedItems) {
                        RegistryDataItem selectedItem =
                            new RegistryDataItem(_currentKey, 
                                (string)item.Tag, 
                                (RegistryValueKind)item.SubItems[1].Tag, 
                                item.SubItems[2].Tag);
                        ret.Add(selectedItem);

                    }
                }
                return ret;
            }
        }
    }
}
