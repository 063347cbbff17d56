/*
 * Keeps a form's edit menu items (cut, copy, paste, rename, delete, select all) enabled or
 * disabled to match the control that currently has focus, and runs the clicked action on that
 * control. States are refreshed by a 300 ms timer, when a registered drop-down opens, and when the
 * mouse enters a registered tool strip. On entering a strip, the control found at that moment is
 * pinned as the target until the mouse leaves. Controls implementing IEditMenuAble supply their
 * own mask and action, TextBoxBase controls are handled here, and any other control disables every
 * item.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

#pragma warning disable 0618

namespace Jalsavik.Controls {

    public class EditMenuConcept : IDisposable {

        Form _mainForm;
        Timer _timer;

        /// <summary>
        /// One list per EditMenuType, all six created in the constructor; _SetEnableMask and
        /// _DisableAll walk these keys, so a type missing here can never be enabled.
        /// </summary>
        Dictionary<EditMenuType, List<ToolStripItem>> _itemsListDict;
        List<ToolStripDropDownItem> _dropDownHostsList;
        List<ToolStrip> _parentToolStripsList;

        /// <summary>
        /// When not null, _GetCurrentControl returns this instead of walking the ActiveControl
        /// chain; it is set on a tool strip's MouseEnter and cleared on its MouseLeave.
        /// </summary>
        Control _ignoreRealCurrentControlAndUseThisOne;

        public EditMenuConcept(Form mainForm) {
            Log.Debug("Creating EditMenuConcept object");

            _mainForm = mainForm;
            _timer = null;

            _itemsListDict = new Dictionary<EditMenuType, List<ToolStripItem>>();
            _itemsListDict.Add(EditMenuType.Cut, new List<ToolStripItem>());
            _itemsListDict.Add(EditMenuType.Copy, new List<ToolStripItem>());
            _itemsListDict.Add(EditMenuType.Paste, new List<ToolStripItem>());
            _itemsListDict.Add(EditMenuType.Rename, new List<ToolStripItem>());
            _itemsListDict.Add(EditMenuType.Delete, new List<ToolStripItem>());
            _itemsListDict.Add(EditMenuType.SelectAll, new List<ToolStripItem>());

            _dropDownHostsList = new List<ToolStripDropDownItem>();

            _parentToolStripsList = new List<ToolStrip>();

            _ignoreRealCurrentControlAndUseThisOne = null;

            // The timer is created at once if the form already has a handle, otherwise only when
            // HandleCreated fires.
            if(_mainForm.IsHandleCreated) {
                _CreateTimer(this, EventArgs.Empty);
            } else {
                _mainForm.HandleCreated += _CreateTimer;
            }

            // Destroying the form's handle disposes this object, which stops the timer and unhooks
            // every handler and item.
            _mainForm.HandleDestroyed += _mainForm_HandleDestroyed;
        }

        void _CreateTimer(object sender, EventArgs e) {
            _timer = new Timer();
            _timer.Enabled = true;
            _timer.Interval = 300;
            _timer.Tick += _Timer_Tick;
        }

        ~EditMenuConcept() {
            Dispose();
        }

        void _mainForm_HandleDestroyed(object sender, EventArgs e) {
            Dispose();
        }

        public void Dispose() {
            if(_timer != null) {
                _timer.Dispose();
                _timer = null;
            }

            foreach(var dropDownHost in _dropDownHostsList) {
                dropDownHost.DropDownOpening -= _DropDownHost_DropDownOpening;
            }
            _dropDownHostsList.Clear();

            foreach(var parentToolStrip in _parentToolStripsList) {
                parentToolStrip.MouseEnter -= ParentToolStrip_MouseEnter;
                parentToolStrip.MouseLeave -= ParentToolStrip_MouseLeave;
            }
            _parentToolStripsList.Clear();

            // Enumerates a copy, because RemoveItem removes from the same lists that
            // _GetAllToolStripItems lazily iterates.
            foreach(var item in new List<ToolStripItem>(_GetAllToolStripItems())) {
                RemoveItem(item);
            }

            _mainForm = null;
        }

        IEnumerable<ToolStripItem> _GetAllToolStripItems() {
            foreach(List<ToolStripItem> l in _itemsListDict.Values) {
                foreach(ToolStripItem item in l) {
                    yield return item;
                }
            }
        }

        EditMenuType _GetItemType(ToolStripItem item) {
            foreach(EditMenuType type in _itemsListDict.Keys) {
                foreach(ToolStripItem i in _itemsListDict[type]) {
                    if (item == i)
                        return type;
                }
            }

            // Reached when the item was never added or has already been removed, for example by a
            // second RemoveItem call.
            throw new ProgrammingException("Item \"{0}\" not found. Was is added before?", item.Name);
        }

        public void AddItem(EditMenuType type, ToolStripItem item) {
            // Items inside a drop-down refresh when their owner item opens; items placed directly
            // on a tool strip use that strip's mouse events instead. Each host or strip is hooked
            // only once, however many items it holds.
            if(item.OwnerItem is ToolStripDropDownItem) {
                var dropDownHost = (ToolStripDropDownItem)item.OwnerItem;
                if(! _dropDownHostsList.Contains(dropDownHost)) {
                    _dropDownHostsList.Add(dropDownHost);
                    dropDownHost.DropDownOpening += _DropDownHost_DropDownOpening;
                }
            } else if(item.Owner != null) {
                var parentToolStrip = item.Owner;
                if(! _parentToolStripsList.Contains(parentToolStrip)) {
                    _parentToolStripsList.Add(parentToolStrip);
                    parentToolStrip.MouseEnter += ParentToolStrip_MouseEnter;
                    parentToolStrip.MouseLeave += ParentToolStrip_MouseLeave;
                }
            }

            if( ! _itemsListDict.ContainsKey(type))
                throw new ProgrammingException("unknown EditMenuType");

            // Adding the same item twice under one type is ignored, so Click is not hooked twice.
            if(  _itemsListDict[type].Contains(item) )
                return;

            _itemsListDict[type].Add(item);
            item.Click += Item_Click;
        }

        public void RemoveItem(ToolStripItem item) {
            item.Click -= Item_Click;

            var type = _GetItemType(item);
            _itemsListDict[type].Remove(item);
        }

        void _DropDownHost_DropDownOpening(object sender, EventArgs e) {
            _UpdateStates();
        }

        void _Timer_Tick(object sender, EventArgs e) {
            _UpdateStates();
        }

        /// <summary>
        /// Walks down from the form through nested ContainerControls' ActiveControl. It stops at a
        /// control that is not a ContainerControl, at an IEditMenuAble whose
        /// SearchSubcontrolsForActiveControl is false, or where ActiveControl is null. For example,
        /// form → SplitContainer → TextBox ends at the TextBox.
        /// </summary>
        public Control _GetCurrentControl() {
            if(_ignoreRealCurrentControlAndUseThisOne != null)
                return _ignoreRealCurrentControlAndUseThisOne;

            Control c = _mainForm;
            while(true) {
                var cc = c as ContainerControl;
                if(cc == null)
                    break;
                if(c is IEditMenuAble && ! ((IEditMenuAble)c).SearchSubcontrolsForActiveControl)
                    break;
                if(cc.ActiveControl == null)
                    break;

                c = cc.ActiveControl;
            }

            return c;
        }
        
        void _UpdateStates() {
            // While another form is active, every item is disabled.
            if(! Misc.ControlHelper.IsActiveForm(_mainForm)) {
                _DisableAll();
                return;
            }

            var c = _GetCurrentControl();
            
            if(c is IEditMenuAble) {
                var editMenuAble = (IEditMenuAble)c;
                _SetEnableMask( editMenuAble.GetCurrentEditMenuTypeMask() );
            } else if(c is TextBoxBase) {
                var te = (TextBoxBase)c;

                EditMenuType enableMask = EditMenuType.None;

                // With three characters selected and text on the clipboard, the mask becomes
                // Cut|Copy|Delete|SelectAll|Paste. Rename is never enabled for a text box.
                if(te.SelectionLength > 0)
                    enableMask |= EditMenuType.Cut | EditMenuType.Copy | EditMenuType.Delete;

                if(te.Text.Length > 0)
                    enableMask |= EditMenuType.SelectAll;

                if(Clipboard.ContainsText())
                    enableMask |= EditMenuType.Paste;

                _SetEnableMask(enableMask);
            } else {
                _DisableAll();
            }
        }

        void ParentToolStrip_MouseEnter(object sender, EventArgs e) {
            // Cleared first so the update and the capture see the really focused control. Pinning
            // it means later ticks and clicks made while the mouse is over the strip target the
            // control that had focus on entry.
            _ignoreRealCurrentControlAndUseThisOne = null;
            _UpdateStates();
            _ignoreRealCurrentControlAndUseThisOne = _GetCurrentControl();
            Log.Debug("Entering a parent ToolStrip: Saving current control {0}", _ignoreRealCurrentControlAndUseThisOne.Name);
        }

        void ParentToolStrip_MouseLeave(object sender, EventArgs e) {
            _ignoreRealCurrentControlAndUseThisOne = null;
        }


        void _SetEnable(EditMenuType type,  bool enable) {
            foreach (ToolStripItem i in _itemsListDict[type])
                i.Enabled = enable;
        }

        void _SetEnableMask(EditMenuType typeMask) {
            // A type is enabled only if its bits are all set in the mask. For example, Cut|Copy
            // enables the Cut and Copy items and disables the other four.
            foreach (EditMenuType type in _itemsListDict.Keys)
                _SetEnable(type, (typeMask & type) == type);
        }

        void _DisableAll() {
            foreach (EditMenuType type in _itemsListDict.Keys)
                _SetEnable(type, false);
        }

        void Item_Click(object sender, EventArgs e) {
            var item = (ToolStripItem)sender;
            var type = _GetItemType(item);

            // Recomputes states right before acting, so an item left enabled by an earlier refresh
            // does nothing once its action is no longer possible.
            _UpdateStates();
            if ( ! item.Enabled)
                return;

            var c = _GetCurrentControl();
            // The target is focused before the action runs on it.
            if ( ! c.Focused)
                c.Focus();

            Log.Debug("EditMenuConcept: Executing action {0} on \"{1}\" ({2})", type, c.Name, c.GetType().Name);

            if(c is IEditMenuAble) {
                var editMenuAble = (IEditMenuAble)c;
                editMenuAble.DoEditMenuAction(type);

            } else if(c is TextBoxBase) {
                var te = (TextBoxBase)c;
                
                switch(type) {
                    case EditMenuType.Cut:       te.Cut();                 break;
                    case EditMenuType.Copy:      te.Copy();                break;
                    case EditMenuType.Paste:     te.Paste();               break;
                    // Delete replaces the selection with empty text and does not touch the
                    // clipboard.
                    case EditMenuType.Delete:    te.SelectedText = "";     break;
                    case EditMenuType.SelectAll: te.SelectAll();           break;
                    // Rename cannot get here for a text box, because _UpdateStates never enables
                    // it for one and the click returns early while the item is disabled.
                    default: throw new ProgrammingException("unknown EditMenuType");
                }
            }
        }

    }
}

#pragma warning restore 0618
