/*
 * Supplies the operator list of a condition-editing field selector, with logical, comparative and
 * substring/bitwise operators in three list groups. OnFirstTimeCreation must run first: it stores
 * the replace-field callback, creates the groups and the per-flag item lists, and fills the list.
 * OnEdit then looks at the field's element and the preceding important element, grays out
 * operators that don't fit that context and preselects an item. MoveAction handles keyboard moves,
 * and Return or a left-button release on an item passes the selected operator, followed by a
 * space, to the stored callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.MSICondition;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    internal class FieldSelectorConditionOperators : FieldSelectorConditionBase , IFieldSelectorConditionSection
    {
        /// <summary>
        /// Values double as image indexes: LOG, CMP and CMP2 are 0, 1 and 2, and adding 3 gives the
        /// gray version in uxImageList.
        /// </summary>
        private enum Type
        {
            LOG,
            CMP,
            CMP2
        }

        /// <summary>
        /// Each bit selects one of the four operator lists that EnableItems shows as active;
        /// AllButNot is 14 and All is 15.
        /// </summary>
        [Flags()]
        private enum EnableStateFlags
        {
            None   = 0,
            Not    = 1,
            Logical = 2,
            Comparators1 = 4,
            Comparators2 = 8,
            AllButNot = 2 + 4 + 8,
            All       = 1 + 2 + 4 + 8
        }

        
        /// <summary>
        /// Replaces the current field in the text box; set in OnFirstTimeCreation and called when
        /// an operator is committed.
        /// </summary>
        private ShapeTextBox_ReplaceCurrentFieldHandler _ShapeTextBox_ReplaceCurrentField;
        /// <summary>
        /// Created from the control's font on the first _AddOperator call and shared by every
        /// operator cell.
        /// </summary>
        private Font _boldFont = null;
        /// <summary>
        /// Maps each single flag to the items it governs; only the four single-bit keys are added,
        /// so a composite flag cannot be used as a key.
        /// </summary>
        private Dictionary<EnableStateFlags, List<ListViewItem>> _itemsDict;

        private IContainer components;
        private Jalsavik.Controls.ListViewEx uxList;
        private ColumnHeader uxList_Operator;
        private ColumnHeader uxList_Description;
        private ImageList uxImageList;
        
        
        public FieldSelectorConditionOperators()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after the groups and _itemsDict exist, since the item joins the group keyed by
        /// the Type name and the list stored under dictEntry. Tag keeps the Type value so
        /// EnableItemGroup can compute the image index later. Only the operator cell is bold:
        /// UseItemStyleForSubItems is false, so the description sub-item keeps the normal font.
        /// </summary>
        private void _AddOperator(string op, Type type, EnableStateFlags dictEntry, string locDescription)
        {
            ListViewItem lvi = new ListViewItem(op);
            lvi.UseItemStyleForSubItems = false;
            lvi.Group = uxList.Groups[type.ToString()];
            lvi.ImageIndex = (int)type;
            lvi.Tag = (int)type;
            if (_boldFont == null)
            {
                _boldFont = new Font(this.Font, FontStyle.Bold);
            }
            lvi.SubItems[0].Font = _boldFont;
            lvi.SubItems.Add(locDescription);
            uxList.Items.Add(lvi);
            _itemsDict[dictEntry].Add(lvi);
        }

        /// <summary>
        /// Sets every group on each call, enabling it when its bit is present and disabling it
        /// otherwise. Example: Logical | Comparators1 (6) shows Logical and Comparators1 in black
        /// and leaves Not and Comparators2 gray.
        /// </summary>
        private void EnableItems(EnableStateFlags flags)
        {
            // if one of the flags is set: Enable the corresponding operators
            EnableItemGroup(EnableStateFlags.Not,          (flags & EnableStateFlags.Not)          == EnableStateFlags.Not);
            EnableItemGroup(EnableStateFlags.Logical,      (flags & EnableStateFlags.Logical)      == EnableStateFlags.Logical);
            EnableItemGroup(EnableStateFlags.Comparators1, (flags & EnableStateFlags.Comparators1) == EnableStateFlags.Comparators1);
            EnableItemGroup(EnableStateFlags.Comparators2, (flags & EnableStateFlags.Comparators2) == EnableStateFlags.Comparators2);
        }

        private void EnableItemGroup(EnableStateFlags group, bool enable)
        {
            foreach (ListViewItem lvi in _itemsDict[group])
            {
                // Graying is visual only; a grayed item can still be selected and committed.
                lvi.ForeColor = lvi.SubItems[1].ForeColor = enable ? Color.Black : Color.Gray;
                // Example: an enabled CMP2 item (Tag 2) shows image 2 and a disabled one shows
                // image 5; a missing Tag counts as 0.
                lvi.ImageIndex = (int)(lvi.Tag ?? 0) + (enable ? 0 : 3);
            }
        }
        
        
        #region IFieldSelectorConditionSection Members

        /// <summary>
        /// The order below matters: groups must exist before items, and the dictionary before any
        /// _AddOperator call. Item order also fixes the default selection in OnEdit, where index 0
        /// is AND.
        /// </summary>
        public void OnFirstTimeCreation(ShapeTextBox_ReplaceCurrentFieldHandler ShapeTextBox_ReplaceCurrentFieldWithHandler)
        {
            _ShapeTextBox_ReplaceCurrentField = ShapeTextBox_ReplaceCurrentFieldWithHandler;

            uxList.Groups.Add(new ListViewGroup(Type.LOG.ToString(), new LocString("Condition.Operator.Group.Logical")));
            uxList.Groups.Add(new ListViewGroup(Type.CMP.ToString(), new LocString("Condition.Operator.Group.Comparative")));
            uxList.Groups.Add(new ListViewGroup(Type.CMP2.ToString(), new LocString("Condition.Operator.Group.SubstringOrBitwiseNumeric")));


            _itemsDict = new Dictionary<EnableStateFlags, List<ListViewItem>>();
            _itemsDict.Add(EnableStateFlags.Not, new List<ListViewItem>());
            _itemsDict.Add(EnableStateFlags.Logical, new List<ListViewItem>());
            _itemsDict.Add(EnableStateFlags.Comparators1, new List<ListViewItem>());
            _itemsDict.Add(EnableStateFlags.Comparators2, new List<ListViewItem>());

            // Log
            // ===
            _AddOperator("AND", Type.LOG, EnableStateFlags.Logical, new LocString("Condition.Operator.LogAnd"));
            _AddOperator("OR" , Type.LOG, EnableStateFlags.Logical, new LocString("Condition.Operator.LogOr"));
            _AddOperator("XOR", Type.LOG, EnableStateFlags.Logical, new LocString("Condition.Operator.LogXor"));
            _AddOperator("EQV", Type.LOG, EnableStateFlags.Logical, new LocString("Condition.Operator.LogEqv"));
            _AddOperator("IMP", Type.LOG, EnableStateFlags.Logical, new LocString("Condition.Operator.LogImp"));
            _AddOperator("NOT", Type.LOG, EnableStateFlags.Not, new LocString("Condition.Operator.LogNot"));

            // Comp 1
            // ======
            _AddOperator( "=", Type.CMP, EnableStateFlags.Comparators1, new LocString("Condition.Operator.CmpE" ));
            _AddOperator("<>", Type.CMP, EnableStateFlags.Comparators1, new LocString("Condition.Operator.CmpNE"));
            _AddOperator( ">", Type.CMP, EnableStateFlags.Comparators1, new LocString("Condition.Operator.CmpG" ));
            _AddOperator(">=", Type.CMP, EnableStateFlags.Comparators1, new LocString("Condition.Operator.CmpGE"));
            _AddOperator( "<", Type.CMP, EnableStateFlags.Comparators1, new LocString("Condition.Operator.CmpL" ));
            _AddOperator("<=", Type.CMP, EnableStateFlags.Comparators1, new LocString("Condition.Operator.CmpLE"));

            // Comp 2
            // ======
            _AddOperator("><" , Type.CMP2, EnableStateFlags.Comparators2, new LocString("Condition.Operator.CmpGL"));
            _AddOperator("<<" , Type.CMP2, EnableStateFlags.Comparators2, new LocString("Condition.Operator.CmpLL"));
            _AddOperator(">>" , Type.CMP2, EnableStateFlags.Comparators2, new LocString("Condition.Operator.CmpGG"));
            _AddOperator("~><", Type.CMP2, EnableStateFlags.Comparators2, new LocString("Condition.Operator.CmpGLCI"));
            _AddOperator("~<<", Type.CMP2, EnableStateFlags.Comparators2, new LocString("Condition.Operator.CmpLLCI"));
            _AddOperator("~>>", Type.CMP2, EnableStateFlags.Comparators2, new LocString("Condition.Operator.CmpGGCI"));
        }
        public void OnGetsVisible(ShapeTextBoxI assignedShapeTextBox)
        {
            
        }

        /// <summary>
        /// Tests the element under the cursor first, for being empty or a bracket; only otherwise
        /// does the previous important element decide. For example, after a literal every operator
        /// except NOT is enabled, and after an operator only NOT is.
        /// </summary>
        public void OnEdit(FieldCondition assignedField)
        {
            ConditionElementBase element = assignedField.Element;
            ConditionElementBase prevElement = element != null ? element.PreviousImportantElement : null;

            // Define Context-sensitive behaviour
            // ==================================

            if (element == null)
            {
                // nothing typed
                EnableItems(EnableStateFlags.Not);
            }
            else if (element is ConditionElementBracket)
            {
                if (((ConditionElementBracket)element).Type == BracketType.Open)
                {
                    // '('
                    EnableItems(EnableStateFlags.Not);
                }
                else
                {
                    // ')'
                    EnableItems(EnableStateFlags.Logical);
                }
            }
            else if (prevElement == null)
            {
                // nothing typed
                EnableItems(EnableStateFlags.Not);
            }
            else if (prevElement is ConditionElementInteger || prevElement is ConditionElementLiteral)
            {
                EnableItems(EnableStateFlags.AllButNot);
            }
            else if (prevElement is ConditionElementBracket)
            {
                if (((ConditionElementBracket)prevElement).Type == BracketType.Open)
                {
                    // '('
                    EnableItems(EnableStateFlags.Not);
                }
                else
                {
                    // ')'
                    EnableItems(EnableStateFlags.Logical);
                }
            }
            else if (prevElement is ConditionElementOperator)
            {
                EnableItems(EnableStateFlags.Not);
            }
            else if (prevElement is ConditionElementSymbol)
            {
                switch (((ConditionElementSymbol)prevElement).Type)
                {
                    case SymbolType.ComponentInstalledState:
                    case SymbolType.FeatureInstalledState:
                    case SymbolType.ComponentActionState:
                    case SymbolType.FeatureActionState:
                        // state symbol to the left: only logical and simple comparative operators can follow
                        EnableItems(EnableStateFlags.Logical | EnableStateFlags.Comparators1);
                        break;
                    // Any other symbol type enables every operator except NOT.
                    default:
                        EnableItems(EnableStateFlags.AllButNot);
                        break;
                }
            }
            else
            {
                // Any other kind of previous element enables every operator, NOT included.
                EnableItems(EnableStateFlags.All);
            }


            // Select last element
            // ==================
            if (assignedField.Element is ConditionElementOperator || assignedField.Element is ConditionElementValue)
            {
                // When the cursor is already on an operator or a value, SelectBestMatching
                // receives column 0 and the field's InnerName to choose an item. Otherwise the
                // first item is selected, which needs the list to have been filled.
                uxList.SelectBestMatching(0, assignedField.InnerName);
            }
            else
            {
                uxList.Items[0].Selected = true;
            }

            // Scrolls the selection into view; this step is skipped when nothing ended up
            // selected.
            if (uxList.SelectedItems.Count > 0)
            {
                uxList.SelectedItems[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Page moves step five items at a time; a direction not listed leaves the selection
        /// unchanged.
        /// </summary>
        public void MoveAction(Direction direction)
        {
            switch (direction)
            {
                case Direction.Up:
                    uxList.SelectRelative(-1);
                    break;

                case Direction.Down:
                    uxList.SelectRelative(+1);
                    break;

                case Direction.PageUp:
                    uxList.SelectRelative(-5);
                    break;

                case Direction.PageDown:
                    uxList.SelectRelative(+5);
                    break;

                case Direction.Top:
                    uxList.SelectFirst();
                    break;

                case Direction.Bottom:
                    uxList.SelectLast();
                    break;
            }

            if (uxList.SelectedItems.Count > 0)
            {
                uxList.SelectedItems[0].EnsureVisible();
            }
        }
        
        public void OnShapeTextBox_ReturnKeyDown()
        {
            if (uxList.SelectedItems.Count>0)
            {
                // The trailing space separates the inserted operator from the next token, so
                // choosing ">=" replaces the field with ">= ". This needs the callback stored by
                // OnFirstTimeCreation.
                _ShapeTextBox_ReplaceCurrentField(uxList.SelectedItems[0].Text + " ");
            }
        }

        public bool OnShapeTextBox_OtherKeyDown(KeyEventArgs e)
        {
            // Reports every other key as not handled by this section.
            return false;
        }
        #endregion

        private void uxList_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, the selection follows the pointer; MouseUp then
            // commits the item under it.
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem lvi = uxList.GetItemAt(e.X, e.Y);
                if (lvi != null && !lvi.Selected)
                {
                    lvi.Selected = true;
                }
            }
        }

        private void uxList_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem lvi = uxList.GetItemAt(e.X, e.Y);
                if (lvi != null)
                {
                    lvi.Selected = true;
                    // Commits the item exactly as the Return key does.
                    this.OnShapeTextBox_ReturnKeyDown();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image keys are set in Type order and then followed by their gray versions, which matches
        /// the +3 offset used in EnableItemGroup; indexes 2 and 5 reuse the comparison image names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FieldSelectorConditionOperators));
            this.uxImageList = new ImageList(this.components);
            this.uxList = new Jalsavik.Controls.ListViewEx();
            this.uxList_Operator = new ColumnHeader();
            this.uxList_Description = new ColumnHeader();
            this.SuspendLayout();
            // 
            // uxImageList
            // 
            this.uxImageList.ImageStream = (ImageListStreamer)resources.GetObject("uxImageList.ImageStream");
            this.uxImageList.TransparentColor = Color.Transparent;
            this.uxImageList.Images.SetKeyName(0, "Operator_Log.png");
            this.uxImageList.Images.SetKeyName(1, "Operator_Cmp.png");
            this.uxImageList.Images.SetKeyName(2, "Operator_Cmp.png");
            this.uxImageList.Images.SetKeyName(3, "Operator_Log_Gray.png");
            this.uxImageList.Images.SetKeyName(4, "Operator_Cmp_Gray.png");
            this.uxImageList.Images.SetKeyName(5, "Operator_Cmp_Gray.png");
            // 
            // uxList
            // 
            this.uxList.BorderStyle = BorderStyle.None;
            this.uxList.Columns.AddRange(new ColumnHeader[] { this.uxList_Operator, this.uxList_Description });
            this.uxList.Dock = DockStyle.Fill;
            this.uxList.FullRowSelect = true;
            this.uxList.HeaderStyle = ColumnHeaderStyle.None;
            this.uxList.HideSelection = false;
            this.uxList.Location = new Point(2, 2);
            this.uxList.MultiSelect = false;
            this.uxList.Name = "uxList";
            this.uxList.Size = new Size(618, 383);
            this.uxList.SmallImageList = this.uxImageList;
            this.uxList.TabIndex = 2;
            this.uxList.UseCompatibleStateImageBehavior = false;
            this.uxList.View = View.Details;
            this.uxList.MouseMove += new MouseEventHandler(this.uxList_MouseMove);
            this.uxList.MouseUp += new MouseEventHandler(this.uxList_MouseUp);
            // 
            // uxList_Operator
            // 
            this.uxList_Operator.Text = "Operator";
            this.uxList_Operator.Width = 86;
            // 
            // uxList_Description
            // 
            this.uxList_Description.Text = "Description";
            this.uxList_Description.Width = 614;
            // 
            // FieldSelectorConditionOperators
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uxList);
            this.Name = "FieldSelectorConditionOperators";
            this.Size = new Size(622, 387);
            this.ResumeLayout(false);
        }

    }
}
