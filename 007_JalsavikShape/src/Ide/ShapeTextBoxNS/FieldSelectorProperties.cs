/*
 * Shows a borderless, topmost popup list of property names to pick from while the user keeps
 * typing in the assigned ShapeTextBox. On first creation the list is filled from the known
 * implicit properties plus any project-defined properties not among them, then sorted. Each time
 * it becomes visible, names that exist in the project's properties entity are shown bold. Key and
 * wheel handlers are attached to the text box itself, so its own key presses drive the list. Enter
 * or a left click replaces the current field with the chosen name in square brackets and removes
 * the selector.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Jalsavik.Shape.Project;


namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
   #region FieldSelectorProperties

   /// <summary>
   /// Provide selection UI for "[]" fields.
   /// <seealso cref="FieldSelectorVariables"/>.
   /// <seealso cref="FieldSelectorBase"/>.
   /// </summary>
   internal class FieldSelectorProperties : FieldSelectorBase
   {
      #region Private Enums

      /// <summary>
      /// Moves understood by _Move; each navigation key or wheel step maps to one of them.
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

      /// <summary>
      /// Bold copy of the form font, applied by _OnSelectorGetsVisible to names defined in the
      /// project; the rest use plain this.Font.
      /// </summary>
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
      public FieldSelectorProperties()
      {
         InitializeComponent();
         _AfterInitializeComponent();

         // Built after InitializeComponent so it derives from the designer's Tahoma 8.25 font, not
         // the default form font.
         _usedFont = new Font(this.Font, FontStyle.Bold);
      }

      #endregion

      #region Protected Methods

      protected override void _OnSubscribeEvents()
      {
         // Hooked on the text box, not on the list, so keys typed in the editor steer the
         // selection; _OnUnsubscribeEvents must detach the same two handlers.
         _assignedShapeTextBox.KeyDown += new KeyEventHandler(_assignedShapeTextBox_KeyDown);
         _assignedShapeTextBox.MouseWheel += new MouseEventHandler(_assignedShapeTextBox_MouseWheel);
      }

      protected override void _OnUnsubscribeEvents()
      {
         // A new delegate for the same method and instance compares equal, so -= removes the
         // handler added in _OnSubscribeEvents.
         _assignedShapeTextBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(_assignedShapeTextBox_KeyDown);
         _assignedShapeTextBox.MouseWheel -= new MouseEventHandler(_assignedShapeTextBox_MouseWheel);
      }

      protected override void _OnSelectorFirstTimeCreation()
      {
         // Suppresses repainting while items are added; the EndUpdate at the end repaints once.
         uxList.BeginUpdate();

         PropertyManager pm = _parentFieldManager.ParentShapeTextBoxManager.ProjectData.ParentProjectManager.PropertyManager;

         foreach (ImplicitProperty ip in pm.KnownProperties)
         {
            ListViewItem item = new ListViewItem(ip.PropertyName);
            item.SubItems.Add(ip.Category.ToString());
            item.SubItems.Add(ip.Description);

            uxList.Items.Add(item);
         }

         foreach (PropertyEntity pe in 
                  _parentFieldManager.ParentShapeTextBoxManager.ProjectData.Properties.SubEntities)
         {
            // Skips project properties that already appear as implicit, so no name is listed
            // twice; these rows get the entity's type name as Category and no Description.
            if (pm.GetImplicitProperty(pe.MSIPropertyName.Value) == null)
            {
               ListViewItem item = new ListViewItem(pe.MSIPropertyName.Value);
               item.SubItems.Add(pe.GetType().Name);

               uxList.Items.Add(item);
            }
         }

         // Sorted after both loops so _OnEdit, which scans for the first name not below the
         // field's name, sees ascending order.
         uxList.Sort();
         uxList.EndUpdate();
      }

      protected override void _OnSelectorGetsVisible()
      {
         uxList.BeginUpdate();

         PropertiesEntity entity = 
            _parentFieldManager.ParentShapeTextBoxManager.ProjectData.Properties;

         Font f;
         foreach (ListViewItem item in uxList.Items)
         {
            // Bold when the project's properties entity has an entry with this name, plain
            // otherwise; recomputed on each display rather than once at creation.
            f = (entity.GetSubEntityById(item.Text) != null) ? _usedFont : this.Font;
            // Assigns only on change, leaving unchanged items alone.
            if (f != item.Font)
            {
               item.Font = f;
            }
         }

         uxList.EndUpdate();
      }

      protected override void _OnEdit()
      {
         string s = _assignedField.InnerName;

         foreach (ListViewItem item in uxList.Items)
         {
            // With the list ascending, this stops at the first name equal to or after the field's
            // inner name; an empty name matches the first item, and a name after every entry
            // selects nothing.
            if (s.CompareTo(item.Text) <= 0)
            {
               item.Selected = true;

               // Centres the match: index 20 with 11 visible rows gives 20 - 5 = 15 as the top
               // item; a negative result such as 2 - 5 clamps to 0.
               int i = item.Index - (uxList.GetVisibleItemsCount() - 1)/2;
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

      private string _GetSelectedProperty()
      {
         // Returns an empty string when the list is empty or nothing is selected; otherwise the
         // name in square brackets, e.g. ABC becomes [ABC].
         if (uxList.Items.Count == 0)
         {
            return "";
         }

         if (uxList.SelectedItems.Count == 0)
         {
            return "";
         }

         return "[" + uxList.SelectedItems[0].Text + "]";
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
            // Guarantees that SelectedItems[0] below exists; a move with no prior selection starts
            // from the first item.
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
                  // MultiSelect is off, so selecting another item drops the previous selection and
                  // SelectedItems[0] becomes the new one.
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

               // Keeps one row beyond the new selection on screen: moving from 7 to 8 scrolls item
               // 9 into view if it exists.
               if (selectedIndex + 2 < uxList.Items.Count)
               {
                  uxList.Items[selectedIndex + 2].EnsureVisible();
               }
   
               break;
            }

            case Direction.PageUp:
            {
                  // Within one page of the top, jumps to the first item; otherwise moves back a
                  // page less two rows, e.g. index 25 with 10 visible goes to 17, so the views
                  // overlap.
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
               // If a page forward reaches the second-to-last index, goes to the last item; with
               // 100 items and 10 visible, index 89 goes to 99, while index 25 goes to 33 and item
               // 34 is scrolled into view.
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

         // Scrolls the new selection into view, then, if it ended up as the top row and is not the
         // first item, scrolls up one so a row above stays visible.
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
         // Clearing the Control bit makes Ctrl+Up, Ctrl+PageDown and the like act as the plain
         // keys; Shift or Alt still leave the value matching no case.
         switch (e.KeyData & ~Keys.Control)
         {
            case Keys.Up:
            {
               _Move(Direction.Up);
               // Marking the key handled keeps the text box from also acting on it.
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
               // Only Ctrl+Home and Ctrl+End move the list; plain Home and End stay unhandled and
               // reach the text box.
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
               // Replaces the field while the selector is still assigned, then removes it; with no
               // selection an empty string is passed.
               _assignedShapeTextBox.ReplaceCurrentFieldWith(_GetSelectedProperty());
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

            // Left and Right stay unhandled, so the text box still processes them.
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
         // Each wheel event moves one row in its direction whatever the size of Delta; zero does
         // nothing.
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
         // Dragging with the left button held selects whichever row is under the pointer.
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

            if (item != null)
            {
               item.Selected = true;
               // Commits as if Enter were pressed; Keys.Enter and Keys.Return share one value, so
               // the Return case runs.
               _assignedShapeTextBox_KeyDown(sender, new KeyEventArgs(Keys.Enter));
            }
         }
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Ascending sorting, single selection and HideSelection off are what _OnEdit, _Move and the
      /// visible highlight depend on while typing continues in the text box.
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
         this.uxList.EnableAutoFillColumn = true;
         this.uxList.FullRowSelect = true;
         this.uxList.HideSelection = false;
         this.uxList.Location = new System.Drawing.Point(0, 0);
         this.uxList.MultiSelect = false;
         this.uxList.Name = "uxList";
         this.uxList.Size = new System.Drawing.Size(577, 281);
         this.uxList.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.uxList.TabIndex = 1;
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
         this.uxList_Category.Width = 115;
         // 
         // uxList_Description
         // 
         this.uxList_Description.Text = "Description";
         this.uxList_Description.Width = 254;
         // 
         // formBottomSizeGrip1
         // 
         this.formBottomSizeGrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.formBottomSizeGrip1.Location = new System.Drawing.Point(0, 281);
         this.formBottomSizeGrip1.Name = "formBottomSizeGrip1";
         this.formBottomSizeGrip1.Size = new System.Drawing.Size(577, 5);
         this.formBottomSizeGrip1.TabIndex = 2;
         // 
         // FieldSelectorProperties
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(577, 286);
         this.Controls.Add(this.uxList);
         this.Controls.Add(this.formBottomSizeGrip1);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.MinimumSize = new System.Drawing.Size(200, 100);
         this.Name = "FieldSelectorProperties";
         this.ShowInTaskbar = false;
         this.TopMost = true;
         this.ResumeLayout(false);
      }

      #endregion
   }

   #endregion
}
