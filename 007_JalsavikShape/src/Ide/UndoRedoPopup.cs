/*
 * Drop-down that lists the undo or redo command descriptions and lets the user choose how many of
 * them to apply at once. ShowPopup fills the list from the CommandController, sizes the window,
 * preselects the first entry and shows the popup. Mouse movement and keyboard selection both go
 * through _SelectItems(n), which selects the first n rows and stores n in _actionsCount. A
 * mouse-up or Enter calls _PerformActions, which undoes or redoes that many commands, queues
 * IdeManager.ShowByContext with the returned context on the AsyncScheduler, and closes the popup.
 * Leaving the list sets the count to zero and ignores mouse-ups until the pointer moves over the
 * list again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Misc;
using Jalsavik.Project;

namespace Jalsavik.Shape.Ide
{
    internal class UndoRedoPopup : PopupWindowBase
    {
        public enum Type
        {
            Undo = 0,
            Redo = 1
        }

        /// <summary>
        /// The height is limited to 24 rows; further rows are reached by scrolling.
        /// </summary>
        private const int MAX_NUMBER_OF_ITEMS_FOR_MAX_WINDOW_HEIGHT = 24;
        /// <summary>
        /// Width limit in pixels, applied after the widest description is measured.
        /// </summary>
        private const int MAX_WIDTH_OF_WINDOW = 600;

        private CommandController _commandController;
        private Type _type;
        private int _actionsCount;
        /// <summary>
        /// True while the code itself changes the selection, so that ItemSelectionChanged does not
        /// call _SelectItems again.
        /// </summary>
        private bool _inInternalSelectionChanges;
        /// <summary>
        /// Set by MouseLeave and cleared by the next MouseMove over the list.
        /// </summary>
        private bool _ignoreMouseUp;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label uxDescription;
        private Jalsavik.Controls.ListViewEx uxList;
        private System.Windows.Forms.ColumnHeader uxListCol;
        private System.Windows.Forms.Panel uxBottomPanel;
        private Jalsavik.Controls.FormEdgeSizeGrip uxSizeGrip;
        private Jalsavik.Controls.FormBottomSizeGrip formBottomSizeGrip1;

        public UndoRedoPopup()
        {
            InitializeComponent();
        }

        public void ShowPopup(ToolStripItem parentToolStripItem, CommandController commandController, Type type)
        {
            _commandController = commandController;
            _type = type;
            // Filling the list must not cause selection callbacks; _SelectItems clears this flag
            // at its end.
            _inInternalSelectionChanges = true;
            _ignoreMouseUp = false;
            switch (_type)
            {
                case Type.Undo:
                    // When there is nothing to undo or redo the method returns and the popup is
                    // never shown.
                    if (_commandController.CanUndo == false)
                        return;
                    _FillList(_commandController.GetUndoCommandDescriptions());
                    break;
                case Type.Redo:
                    if (_commandController.CanRedo == false)
                        return;
                    _FillList(_commandController.GetRedoCommandDescriptions());
                    break;
            }
            if (uxList.Items.Count == 0)
                return;
            // One entry is preselected so that Enter right away applies the first listed command.
            _SelectItems(1);
            this.ShowPopup(parentToolStripItem);
            uxList.Focus();
        }

        private void _FillList(List<string> itemList)
        {
            uxList.Items.Clear();
            int maxWidth = 0;
            foreach (string item in itemList)
            {
                // Each width is the text width plus 40 px, e.g. 150 px of text gives 190; the
                // widest entry wins, limited to 600 below.
                maxWidth = Math.Max(TextRenderer.MeasureText(item, uxList.Font).Width + 40, maxWidth);
                uxList.Items.Add(item);
            }
            
            int itemCount = uxList.Items.Count;
            if (itemCount == 0)
                return;
            if (itemCount > MAX_NUMBER_OF_ITEMS_FOR_MAX_WINDOW_HEIGHT)
                itemCount = MAX_NUMBER_OF_ITEMS_FOR_MAX_WINDOW_HEIGHT;
            if (maxWidth > MAX_WIDTH_OF_WINDOW)
                maxWidth = MAX_WIDTH_OF_WINDOW;
            ListViewItem lastItem = uxList.Items[itemCount - 1];
            // The new height is the bottom of the last row that should be visible, plus the
            // current space from the list's bottom to the window's bottom, plus 1. With 30 entries
            // the row at index 23 sets the height.
            this.Height = lastItem.Bounds.Bottom + (this.Height - uxList.Bounds.Bottom) + 1;
            this.Width = maxWidth;
        }

        private void UndoRedoPopup_Resize(object sender, EventArgs e)
        {
            // Keeps the single column 20 px narrower than the list whenever the popup is resized.
            uxListCol.Width = uxList.Width - 20;
        }

        private void uxList_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves that arrive before the window handle exists are ignored.
            if (this.Created == false)
                return;
            // A pointer outside any row selects nothing; a pointer over the row at index 2 selects
            // three rows.
            int itemIndex = 0;
            if (uxList.Bounds.Contains(e.Location))
            {
                ListViewItem item = uxList.GetItemAt(e.X, e.Y);
                if (item != null)
                    itemIndex = item.Index + 1;
            }
            _SelectItems(itemIndex);
            _ignoreMouseUp = false;
        }

        private void _SelectItems(int count)
        {
            _actionsCount = count;
            _inInternalSelectionChanges = true;
            ListViewItem lastItem = null;
            foreach (ListViewItem item in uxList.Items)
            {
                // The selection is always a prefix: rows 0 to count-1 are selected and the rest
                // are cleared.
                if (item.Index < count)
                {
                    item.Selected = true;
                    lastItem = item;
                }
                else
                    item.Selected = false;
            }
            // Focus goes to the last selected row, so keyboard navigation continues from there.
            if (lastItem != null) lastItem.Focused = true;
            _inInternalSelectionChanges = false;

            // The localized text has a singular and a plural form, and both take the count as
            // argument.
            if (count == 1)
            {
                uxDescription.Text = (string)new LocString("PopupWindows.UndoRedoPopup.UndoActionDescription", count);
            }
            else
            {
                uxDescription.Text = (string)new LocString("PopupWindows.UndoRedoPopup.UndoActionsDescription", count);
            }
        }

        private void uxList_MouseUp(object sender, MouseEventArgs e)
        {
            if (_ignoreMouseUp) return;

            _PerformActions();
        }

        private void uxDescription_MouseUp(object sender, MouseEventArgs e)
        {
            if (_ignoreMouseUp) return;
            
            _PerformActions();
        }
        
        private void uxList_MouseLeave(object sender, EventArgs e)
        {
            _ignoreMouseUp = true;
            _SelectItems(0);
        }

        private void uxList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return :
                    _PerformActions();
                    break;
            }
        }

        private void uxList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Only the user's own selections count, and deselections are ignored; selecting the
            // row at index k with the keyboard selects k+1 rows.
            if (_inInternalSelectionChanges) return;
            if (e.IsSelected == false) return;
            _SelectItems(e.ItemIndex + 1);
        }

        private void _PerformActions()
        {
            // With a count of zero, e.g. after the pointer left the list, the popup closes without
            // applying anything.
            if (_actionsCount > 0)
            {
                IdeManager ideManager = PM.Get.IdeManager;

                using (WaitCursor waitCursor = new WaitCursor())
                {
                    Context context;
                    switch (_type)
                    {
                        // Any type other than Redo is treated as Undo.
                        default :
                        case Type.Undo :
                            context = _commandController.UndoLastCommandList(_actionsCount);
                            break;

                        case Type.Redo :
                            context = _commandController.RedoNextCommandList(_actionsCount);
                            break;
                    }
                    // Showing the context returned by the undo or redo is queued on the scheduler
                    // instead of being called here.
                    _commandController.AsyncScheduler.Add(new IdeManager.AsyncShowByContextHandler(ideManager.ShowByContext), new object[] {context});
                }
            }
            this.Close();
        }

        private void uxDescription_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the description closes the popup without applying any command.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.uxDescription = new System.Windows.Forms.Label();
            this.uxList = new Jalsavik.Controls.ListViewEx();
            this.uxListCol = new System.Windows.Forms.ColumnHeader();
            this.uxBottomPanel = new System.Windows.Forms.Panel();
            this.formBottomSizeGrip1 = new Jalsavik.Controls.FormBottomSizeGrip();
            this.uxSizeGrip = new Jalsavik.Controls.FormEdgeSizeGrip();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxDescription
            // 
            this.uxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.uxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDescription.Location = new System.Drawing.Point(0, 0);
            this.uxDescription.Name = "uxDescription";
            this.uxDescription.Size = new System.Drawing.Size(361, 24);
            this.uxDescription.TabIndex = 0;
            this.uxDescription.Text = "...";
            this.uxDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uxDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxDescription_MouseDown);
            this.uxDescription.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxDescription_MouseUp);
            // 
            // uxList
            // 
            this.uxList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.uxListCol});
            this.uxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxList.FullRowSelect = true;
            this.uxList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.uxList.HideSelection = false;
            this.uxList.LabelWrap = false;
            this.uxList.Location = new System.Drawing.Point(1, 1);
            this.uxList.Name = "uxList";
            this.uxList.ShowGroups = false;
            this.uxList.Size = new System.Drawing.Size(385, 217);
            this.uxList.TabIndex = 1;
            this.uxList.UseCompatibleStateImageBehavior = false;
            this.uxList.View = System.Windows.Forms.View.Details;
            this.uxList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uxList_MouseMove);
            this.uxList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxList_KeyDown);
            this.uxList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxList_MouseUp);
            this.uxList.MouseLeave += new System.EventHandler(this.uxList_MouseLeave);
            this.uxList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.uxList_ItemSelectionChanged);
            // 
            // uxListCol
            // 
            this.uxListCol.Text = "";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.Controls.Add(this.uxDescription);
            this.uxBottomPanel.Controls.Add(this.uxSizeGrip);
            this.uxBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxBottomPanel.Location = new System.Drawing.Point(1, 218);
            this.uxBottomPanel.Name = "uxBottomPanel";
            this.uxBottomPanel.Size = new System.Drawing.Size(385, 24);
            this.uxBottomPanel.TabIndex = 2;
            // 
            // formBottomSizeGrip1
            // 
            this.formBottomSizeGrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomSizeGrip1.Location = new System.Drawing.Point(1, 242);
            this.formBottomSizeGrip1.Name = "formBottomSizeGrip1";
            this.formBottomSizeGrip1.Size = new System.Drawing.Size(385, 5);
            this.formBottomSizeGrip1.TabIndex = 3;
            // 
            // uxSizeGrip
            // 
            this.uxSizeGrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.uxSizeGrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.uxSizeGrip.Location = new System.Drawing.Point(361, 0);
            this.uxSizeGrip.Name = "uxSizeGrip";
            this.uxSizeGrip.Size = new System.Drawing.Size(24, 24);
            this.uxSizeGrip.TabIndex = 1;
            // 
            // UndoRedoPopup
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(387, 248);
            this.Controls.Add(this.uxList);
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.formBottomSizeGrip1);
            this.MinimumSize = new System.Drawing.Size(200, 50);
            this.Name = "UndoRedoPopup";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Resize += new System.EventHandler(this.UndoRedoPopup_Resize);
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
