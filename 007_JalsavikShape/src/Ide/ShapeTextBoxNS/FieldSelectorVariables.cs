/*
 * Shows a borderless, topmost popup listing all project variables, for picking while typing stays
 * in the assigned ShapeTextBox. The list is filled once on first creation with each variable's
 * name, entity type and description. Key and wheel handlers attached to the text box move the
 * selection, and _OnEdit preselects the first name at or after the field being edited. Enter or a
 * left click replaces the current field with the chosen name in curly braces and removes the
 * selector; Escape removes it without a change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Jalsavik.Shape.Project;


namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
   #region FieldSelectorVariables

   /// <summary>
   /// Provide selection UI for "{}" fields.
   /// <seealso cref="FieldSelectorProperties"/>.
   /// <seealso cref="FieldSelectorBase"/>.
   /// </summary>
   internal class FieldSelectorVariables : FieldSelectorBase
   {
       #region Private Enums

      /// <summary>
      /// Navigation steps handled by _Move.
      /// </summary>
      private enum Direction
      {
         Up,
         Down,
         PageUp,
         PageDown,
         Top,
         Bottom,
      }

      #endregion

      #region Protected Members

      protected Font _usedFont;

      #endregion

      #region Designer Members

      private System.ComponentModel.IContainer components;
      private Jalsavik.Controls.ListViewEx uxList;
      private System.Windows.Forms.ColumnHeader uxList_Name;
      private System.Windows.Forms.ColumnHeader uxList_Category;
      private System.Windows.Forms.ColumnHeader uxList_Description;
      private Jalsavik.Controls.FormBottomSizeGrip formBottomSizeGrip1;

      #endregion

      #region Construction

      /// <summary>
      /// Default constructor.
      /// </summary>
      public FieldSelectorVariables()
      {
         InitializeComponent();
         _AfterInitializeComponent();

         // Derived after InitializeComponent so it follows the designer's Tahoma font.
         _usedFont = new Font(this.Font, FontStyle.Bold);
      }

      #endregion

      #region Protected Methods

      protected override void _OnSubscribeEvents()
      {
         // Attached to the text box so its key presses and wheel turns drive the list;
         // _OnUnsubscribeEvents detaches the same pair.
         _assignedShapeTextBox.KeyDown += new KeyEventHandler(_assignedShapeTextBox_KeyDown);
         _assignedShapeTextBox.MouseWheel += new MouseEventHandler(_assignedShapeTextBox_MouseWheel);
      }

      protected override void _OnUnsubscribeEvents()
      {
         _assignedShapeTextBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(_assignedShapeTextBox_KeyDown);
         _assignedShapeTextBox.MouseWheel -= new MouseEventHandler(_assignedShapeTextBox_MouseWheel);
      }

      protected override void _OnSelectorFirstTimeCreation()
      {
         uxList.BeginUpdate();

         VariablesEntity ve = _parentFieldManager.ParentShapeTextBoxManager .ProjectData.Variables;

         // Each variable contributes its name, its entity type name as Category and its
         // description; ordering comes from the Ascending Sorting set in InitializeComponent.
         foreach (VariableBaseEntity vbe in ve.AllVariables)
         {
            ListViewItem item = new ListViewItem(vbe.VariableName.Value);
            item.SubItems.Add(vbe.GetType().Name);
            item.SubItems.Add(vbe.Description.Value);

            uxList.Items.Add(item);
         }

         uxList.EndUpdate();
      }

      protected override void _OnSelectorGetsVisible()
      {
         uxList.BeginUpdate();

         // No per-display refresh here: the pair brackets nothing, so items keep the font they
         // were created with.
         uxList.EndUpdate();
      }

      protected override void _OnEdit()
      {
         string s = _assignedField.InnerName;

         foreach (ListViewItem item in uxList.Items)
         {
            // Relies on ascending order: selects the first name not below the field's inner name;
            // an empty name picks the first item, a name past the last selects nothing.
            if (s.CompareTo(item.Text) <= 0)
            {
               item.Selected = true;

               // Puts the match mid-view, e.g. index 12 with 9 visible rows gives top item 12 - 4
               // = 8; values below 1 start the view at item 0.
               int i = item.Index - (uxList.GetVisibleItemsCount() - 1 )/2;
               uxList.TopItem = uxList.Items[(i > 0) ? i : 0];

               break;
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      #endregion

      #region Helper Methods

      private string _GetSelectedVariable()
      {
         // Returns an empty string when there is nothing to choose; otherwise wraps the name in
         // braces, so ABC becomes {ABC}.
         if (uxList.Items.Count == 0)
         {
            return "";
         }

         if (uxList.SelectedItems.Count == 0)
         {
            return "";
         }

         return "{" + uxList.SelectedItems[0].Text + "}";
      }

      private void _Move(Direction direction)
      {
         // Exit if there's nothing in the list.
         if (uxList.Items.Count == 0)
         {
            return;
         }

         // Select the first item if there isn't anyone selected.
         if (uxList.SelectedItems.Count == 0)
         {
            // Ensures SelectedItems[0] exists before moving; with single selection it is the only
            // selected item.
            uxList.Items[0].Selected = true;
         }

         ListViewItem selected = uxList.SelectedItems[0];
         int visibleItemsCount = uxList.GetVisibleItemsCount();
         int selectedIndex = selected.Index;

         switch (direction)
         {
            case Direction.Up:
            {
               if (selectedIndex > 0)
               {
                  uxList.Items[selectedIndex - 1].Selected = true;
               }

               break;
            }

            case Direction.Down:
            {
               if (selectedIndex < uxList.Items.Count - 1)
               {
                  uxList.Items[selected.Index + 1].Selected = true;
               }

               // Reveals the row after the new selection too, so the user sees what comes next.
               if (selectedIndex + 2 < uxList.Items.Count)
               {
                  uxList.Items[selectedIndex + 2].EnsureVisible();
               }
   
               break;
            }

            case Direction.PageUp:
            {
                  // Goes to item 0 when less than a page remains above; otherwise back by the
                  // visible count minus two, e.g. 30 with 12 visible goes to 20.
                  if (selectedIndex - visibleItemsCount < 0)
                  {
                     uxList.Items[0].Selected = true;
                  }
                  else
                  {
                     uxList.Items[selectedIndex - visibleItemsCount + 2].Selected = true;
                  }

                  break;
            }

            case Direction.PageDown:
            {
               // Goes to the last item when a full page forward would reach the second-to-last
               // index; otherwise forward by the visible count minus two, e.g. 5 with 12 visible
               // in 50 items goes to 15.
               if (selectedIndex + visibleItemsCount >= uxList.Items.Count - 1)
               {
                  uxList.Items[uxList.Items.Count - 1].Selected = true;
               }
               else
               {
                  uxList.Items[selectedIndex + visibleItemsCount - 2].Selected = true;

                  // This is a little hack to ensure we won't be showing
                  //  the last visible item in the list only (we always need two).
                  uxList.Items[selectedIndex + visibleItemsCount - 1].EnsureVisible();
               }
               break;
            }

            case Direction.Top:
            {
               uxList.Items[0].Selected = true;
               break;
            }

            case Direction.Bottom:
            {
               uxList.Items[uxList.Items.Count - 1].Selected = true;
               break;
            }
         }

         // After any move the selection is scrolled into view, and a selection at the top row
         // pulls the view up one row unless it is item 0.
         uxList.SelectedItems[0].EnsureVisible();

         if (uxList.TopItem == uxList.SelectedItems[0] && uxList.TopItem.Index > 0)
         {
            uxList.TopItem = uxList.Items[uxList.TopItem.Index - 1];
         }
      }

      #endregion

      #region Event Handling

      private void _assignedShapeTextBox_KeyDown(object sender, KeyEventArgs e)
      {
         // The Control bit is removed so Ctrl variants of the navigation keys match too; Home and
         // End check e.Control themselves.
         switch (e.KeyData & ~Keys.Control)
         {
            case Keys.Up:
            {
               _Move(Direction.Up);
               e.Handled = true;
               break;
            }

            case Keys.Down:
            {
               _Move(Direction.Down);
               e.Handled = true;
               break;
            }

            case Keys.PageUp:
            {
               _Move(Direction.PageUp);
               e.Handled = true;
               break;
            }

            case Keys.PageDown:
            {
               _Move(Direction.PageDown);
               e.Handled = true;
               break;
            }

            case Keys.Home:
            {
               // Plain Home stays with the text box; only Ctrl+Home jumps to the first item.
               if (e.Control)
               {
                  _Move(Direction.Top);
                  e.Handled = true;
               }
               break;
            }

            case Keys.End:
            {
               if (e.Control)
               {
                  _Move(Direction.Bottom);
                  e.Handled = true;
               }

               break;
            }

            case Keys.Return:
            {
               // The field is replaced before the selector is removed; an empty selection yields
               // an empty replacement string.
               _assignedShapeTextBox.ReplaceCurrentFieldWith(_GetSelectedVariable());
               RemoveSelector(_assignedShapeTextBox);
               e.Handled = true;

               break;
            }

            case Keys.Escape:
            {
               RemoveSelector(_assignedShapeTextBox);
               e.Handled = true;
               break;
            }

            // Left and Right are left unhandled, so the text box handles them as usual.
            case Keys.Left:
            case Keys.Right:
            {
               // Don't care.
               break;
            }
         }
      }

      private void _assignedShapeTextBox_MouseWheel(object sender, MouseEventArgs e)
      {
         // One row per wheel event, up for positive Delta, down for negative.
         if (e.Delta > 0)
         {
            _Move(Direction.Up);
         }
         else if (e.Delta < 0)
         {
            _Move(Direction.Down);
         }
      }

      private void uxList_MouseMove(object sender, MouseEventArgs e)
      {
         // Left-button drags track the row under the pointer.
         if (e.Button == MouseButtons.Left)
         {
            ListViewItem item = uxList.GetItemAt(e.X, e.Y);

            if ((item != null) && (!item.Selected))
            {
               item.Selected = true;
            }
         }
      }

      private void uxList_MouseUp(object sender, MouseEventArgs e)
      {
         if (e.Button == MouseButtons.Left)
         {
            ListViewItem item = uxList.GetItemAt(e.X, e.Y);

            // A click on a row selects it and then reuses the Enter path, which matches
            // Keys.Return, to commit and close.
            if (item != null)
            {
               item.Selected = true;
               _assignedShapeTextBox_KeyDown(sender, new KeyEventArgs(Keys.Enter));
            }
         }
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Single selection, ascending sorting and HideSelection off are what _Move, _OnEdit and the
      /// visible highlight depend on.
      /// </summary>
      private void InitializeComponent()
      {
         this.uxList = new Jalsavik.Controls.ListViewEx();
         this.uxList_Name = new System.Windows.Forms.ColumnHeader();
         this.uxList_Category = new System.Windows.Forms.ColumnHeader();
         this.uxList_Description = new System.Windows.Forms.ColumnHeader();
         this.formBottomSizeGrip1 = new Jalsavik.Controls.FormBottomSizeGrip();
         this.SuspendLayout();
         // 
         // uxList
         // 
         this.uxList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.uxList_Name,
            this.uxList_Category,
            this.uxList_Description});
         this.uxList.Dock = System.Windows.Forms.DockStyle.Fill;
         this.uxList.FullRowSelect = true;
         this.uxList.HideSelection = false;
         this.uxList.Location = new System.Drawing.Point(0, 0);
         this.uxList.MultiSelect = false;
         this.uxList.Name = "uxList";
         this.uxList.Size = new System.Drawing.Size(635, 271);
         this.uxList.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.uxList.TabIndex = 2;
         this.uxList.UseCompatibleStateImageBehavior = false;
         this.uxList.View = System.Windows.Forms.View.Details;
         this.uxList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uxList_MouseMove);
         this.uxList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxList_MouseUp);
         // 
         // uxList_Name
         // 
         this.uxList_Name.Text = "Name";
         this.uxList_Name.Width = 181;
         // 
         // uxList_Category
         // 
         this.uxList_Category.Text = "Category";
         this.uxList_Category.Width = 173;
         // 
         // uxList_Description
         // 
         this.uxList_Description.Text = "Description";
         this.uxList_Description.Width = 254;
         // 
         // formBottomSizeGrip1
         // 
         this.formBottomSizeGrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.formBottomSizeGrip1.Location = new System.Drawing.Point(0, 271);
         this.formBottomSizeGrip1.Name = "formBottomSizeGrip1";
         this.formBottomSizeGrip1.Size = new System.Drawing.Size(635, 5);
         this.formBottomSizeGrip1.TabIndex = 3;
         // 
         // FieldSelectorVariables
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(635, 276);
         this.Controls.Add(this.uxList);
         this.Controls.Add(this.formBottomSizeGrip1);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.MinimumSize = new System.Drawing.Size(200, 100);
         this.Name = "FieldSelectorVariables";
         this.ShowInTaskbar = false;
         this.TopMost = true;
         this.ResumeLayout(false);
      }

      #endregion
   }

   #endregion 
}
