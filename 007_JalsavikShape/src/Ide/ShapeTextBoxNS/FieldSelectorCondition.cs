/*
 * A borderless, topmost popup that helps edit the condition field at the caret of the assigned
 * ShapeTextBox by showing one of several sections: properties, features, components, environments,
 * operators, install states or integer/literal. _OnEdit looks at the field's element and its
 * neighbours to pick a section. _ShowSection creates each section control once, caches it, docks
 * it and swaps which one is visible. The category tool strip lets the user switch sections by
 * hand. While subscribed, keys and wheel moves in the text box are forwarded to the current
 * section, and sections write their choice back through ShapeTextBox_ReplaceCurrentFieldWith.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
    internal partial class FieldSelectorCondition : FieldSelectorBase
    {
        /// <summary>
        /// Each value is stored in a tool strip button's Tag, so a selection maps back to a
        /// section; None only marks the state before any section is shown, and _ShowSection rejects
        /// it as a target.
        /// </summary>
        private enum Section
        {
            None,
            Properties,
            Features,
            Components,
            Environments,
            Operators,
            Installstates,
            IntegerLiteral
        }

        /// <summary>
        /// Set by _OnSelectorGetsVisible and cleared by _ShowSection, so a section that is already
        /// current still gets OnGetsVisible once after the popup is shown again.
        /// </summary>
        private bool _callGetVisible;
        /// <summary>
        /// One entry per section type, added on first use and never removed here, so switching back
        /// to a section reuses the same control and whatever state it holds.
        /// </summary>
        private readonly Dictionary<Section, IFieldSelectorConditionSection> _sectionsDict;
        /// <summary>
        /// _currentSection is the section control now visible, and _currentSectionType is its key;
        /// both stay null/None until the first _ShowSection call.
        /// </summary>
        private IFieldSelectorConditionSection _currentSection;
        private Section _currentSectionType;

        private System.ComponentModel.IContainer components;
        private Jalsavik.Controls.FormBottomSizeGrip uxSizeGrip;
        private System.Windows.Forms.Panel uxSplitPanel;
        private Jalsavik.Controls.CategoryToolStrip uxToolStrip;
        private System.Windows.Forms.ToolStripButton uxToolProperties;
        private System.Windows.Forms.ToolStripButton uxToolFeatures;
        private System.Windows.Forms.ToolStripButton uxToolComponents;
        private System.Windows.Forms.ToolStripButton uxToolEnvironments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxToolOperators;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton uxToolInstallstates;
        private System.Windows.Forms.ToolStripButton uxToolIntegerLiteral;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel uxClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// Fields are set before InitializeComponent; button tags can only be set afterwards
        /// because the buttons are created there; the base hook _AfterInitializeComponent runs
        /// last.
        /// </summary>
        public FieldSelectorCondition()
        {
            _sectionsDict = new Dictionary<Section, IFieldSelectorConditionSection>();
            _currentSection = null;
            _currentSectionType = Section.None;
            _callGetVisible = false;

            InitializeComponent();

            // These tags are read back as Section in uxToolStrip_SelectionChanged and match the
            // value passed to uxToolStrip.SelectItem.
            uxToolProperties.Tag = Section.Properties;
            uxToolFeatures.Tag = Section.Features;
            uxToolComponents.Tag = Section.Components;
            uxToolEnvironments.Tag = Section.Environments;
            uxToolOperators.Tag = Section.Operators;
            uxToolInstallstates.Tag = Section.Installstates;
            uxToolIntegerLiteral.Tag = Section.IntegerLiteral;

            this._AfterInitializeComponent();
        }

        /// <summary>
        /// Makes the given section the visible one, creating it on first request, handing it the
        /// text box through OnGetsVisible, syncing the tool strip and hiding the previous section.
        /// </summary>
        private void _ShowSection(Section section)
        {
            // Asking again for the shown section keeps its state and only refreshes it when the
            // popup has just become visible; editing two property symbols in a row therefore calls
            // OnGetsVisible only once per showing.
            if (section == _currentSectionType)
            {
                if (_callGetVisible)
                {
                    _sectionsDict[section].OnGetsVisible(_assignedShapeTextBox);
                    _callGetVisible = false;
                }
                return;
            }
            if (section == Section.None)
            {
                throw new ProgrammingException("Section.None not allowed");
            }
            _currentSectionType = section;
            // First request for this section: build the matching control, which must be a Control
            // to be docked into the popup.
            if (!_sectionsDict.ContainsKey(section))
            {
                var conditionSection = (IFieldSelectorConditionSection) null;
                var control = (Control)null;
                switch (section)
                {
                    case Section.Properties:
                        conditionSection = new FieldSelectorConditionProperties();
                        break;
                    case Section.Features:
                        conditionSection = new FieldSelectorConditionFeatures();
                        break;
                    case Section.Components:
                        conditionSection = new FieldSelectorConditionComponents();
                        break;
                    case Section.Environments:
                        conditionSection = new FieldSelectorConditionEnvironments();
                        break;
                    case Section.Operators:
                        conditionSection = new FieldSelectorConditionOperators();
                        break;
                    case Section.Installstates:
                        conditionSection = new FieldSelectorConditionInstallstates();
                        break;
                    case Section.IntegerLiteral:
                        conditionSection = new FieldSelectorConditionIntegerLiteral();
                        break;
                    default:
                        throw new ProgrammingException("unknown section");
                }
                control = conditionSection as Control;
                if (control == null)
                {
                    throw new ProgrammingException("invalid section");
                }
                _sectionsDict[section] = conditionSection;
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
                // WinForms docks controls in reverse z-order, so bringing the Fill control to the
                // front makes it take only the space left after the tool strip, split panel and
                // size grip.
                control.BringToFront();
                // The section receives the replace callback once and later reports the user's
                // choice through it.
                conditionSection.OnFirstTimeCreation(ShapeTextBox_ReplaceCurrentFieldWith);
            }
            // Checked after creation, so even a cached section is not shown without a text box to
            // work on.
            if (_assignedShapeTextBox == null)
            {
                throw new ProgrammingException("_assignedShapeTextBox is null");
            }
            _sectionsDict[section].OnGetsVisible(_assignedShapeTextBox);
            _callGetVisible = false;
            ((Control)_sectionsDict[section]).Visible = true;
            // Keeps the button highlight in line when the section was chosen by code;
            // uxToolStrip_SelectionChanged acts only when the reason is User.
            uxToolStrip.SelectItem(section);
            // The old section is hidden only after the new one is visible, and the reference check
            // avoids hiding the section just shown.
            if (_currentSection != null && _currentSection != _sectionsDict[section])
            {
                ((Control)_currentSection).Visible = false;
            }
            _currentSection = _sectionsDict[section];
        }

        /// <summary>
        /// On a user click, show the tagged section, then give it the current field so it can
        /// reflect it; nothing more happens when the assigned field is not a FieldCondition.
        /// </summary>
        private void uxToolStrip_SelectionChanged(Jalsavik.Controls.CategoryToolStrip sender, System.Windows.Forms.ToolStripButton item, object tag, Jalsavik.Controls.CategoryToolStrip.Reason reason)
        {
            if (reason == Jalsavik.Controls.CategoryToolStrip.Reason.User)
            {
                _ShowSection((Section)tag);
                var field = _assignedField as FieldCondition;
                if (field == null)
                {
                    return;
                }
                _currentSection.OnEdit(field);
            }
        }

        /// <summary>
        /// Callback for sections: null closes the selector; otherwise the current field is replaced
        /// in the text box.
        /// </summary>
        private void ShapeTextBox_ReplaceCurrentFieldWith(string newFieldString)
        {
            if (_assignedShapeTextBox == null)
            {
                return;
            }
            if (newFieldString == null)
            {
                RemoveSelector(_assignedShapeTextBox);
                return;
            }
            var field = _assignedField as FieldCondition;
            if (field == null)
            {
                return;
            }
            // When the field being edited is a space element, the new text gets a leading space so
            // the separation is kept, e.g. "NOT" replaces the field as " NOT".
            if (field.Element is Shape.MSICondition.ConditionElementSpace)
            {
                _assignedShapeTextBox.ReplaceCurrentFieldWith(" " + newFieldString);
            }
            else
            {
                _assignedShapeTextBox.ReplaceCurrentFieldWith(newFieldString);
            }
        }

        /// <summary>
        /// The same three handlers are removed in _OnUnsubscribeEvents; the two lists must stay in
        /// step or handlers would remain attached.
        /// </summary>
        protected override void _OnSubscribeEvents()
        {
            _assignedShapeTextBox.KeyDown += _assignedShapeTextBox_KeyDown;
            _assignedShapeTextBox.PreviewKeyDown += _assignedShapeTextBox_PreviewKeyDown;
            _assignedShapeTextBox.MouseWheel += _assignedShapeTextBox_MouseWheel;
        }

        protected override void _OnUnsubscribeEvents()
        {
            _assignedShapeTextBox.KeyDown -= _assignedShapeTextBox_KeyDown;
            _assignedShapeTextBox.PreviewKeyDown -= _assignedShapeTextBox_PreviewKeyDown;
            _assignedShapeTextBox.MouseWheel -= _assignedShapeTextBox_MouseWheel;
        }

        /// <summary>
        /// The Control bit is masked out, so Ctrl+Up behaves like Up, while Home and End act only
        /// with Ctrl: Ctrl+End gives End|Control, masks to End, e.Control is true, and the section
        /// moves to Bottom. Plain Home or End is left unhandled for the text box.
        /// </summary>
        private void _assignedShapeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (_assignedShapeTextBox == null || _currentSection == null)
            {
                return;
            }
            switch (e.KeyData & ~Keys.Control)
            {
                case Keys.Up:
                    _currentSection.MoveAction(Direction.Up);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    _currentSection.MoveAction(Direction.Down);
                    e.Handled = true;
                    break;
                case Keys.PageUp:
                    _currentSection.MoveAction(Direction.PageUp);
                    e.Handled = true;
                    break;
                case Keys.PageDown:
                    _currentSection.MoveAction(Direction.PageDown);
                    e.Handled = true;
                    break;

                case Keys.Home:
    	            if (e.Control)
    	            {
                        _currentSection.MoveAction(Direction.Top);
    	                e.Handled = true;
    	            }
                    break;
                case Keys.End:
                    if (e.Control)
                    {
                        _currentSection.MoveAction(Direction.Bottom);
                        e.Handled = true;
                        }
                    break;
                // Return was already passed to the section in PreviewKeyDown; here it is only
                // swallowed.
                case Keys.Return:
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    RemoveSelector(_assignedShapeTextBox);
                    e.Handled = true;
                    break;
                // Any other key, including Shift combinations that the mask keeps, goes to the
                // section, which decides whether it is consumed.
                default:
                    e.Handled = _currentSection.OnShapeTextBox_OtherKeyDown(e);
                    break;
            }
        }

        /// <summary>
        /// PreviewKeyDown runs before KeyDown, so the section sees Return first; only plain Return
        /// matches here.
        /// </summary>
        private void _assignedShapeTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_assignedShapeTextBox == null || _currentSection == null)
            {
                return;
            }
            if (e.KeyData == Keys.Return)
            {
                _currentSection.OnShapeTextBox_ReturnKeyDown();
                e.IsInputKey = false;//ensure, that this keypress goes into shapetextbox_keydown event
            }
        }

        /// <summary>
        /// Each wheel event moves one step whatever the size of Delta, up for positive and down for
        /// negative; a zero Delta does nothing.
        /// </summary>
        private void _assignedShapeTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_currentSection != null)
            {
                if (e.Delta > 0)
                {
                    _currentSection.MoveAction(Direction.Up);
                }
                else if (e.Delta < 0)
                {
                    _currentSection.MoveAction(Direction.Down);
                }
            }
        }

        /// <summary>
        /// Nothing to prepare here; section controls are created only when first shown.
        /// </summary>
        protected override void _OnSelectorFirstTimeCreation()
        {
        }

        /// <summary>
        /// The refresh is deferred: the flag makes the next _ShowSection call OnGetsVisible even
        /// for the current section.
        /// </summary>
        protected override void _OnSelectorGetsVisible()
        {
            _callGetVisible = true;
        }

        /// <summary>
        /// Picks the section from the kind of element under edit, then passes the field to
        /// whichever section is current.
        /// </summary>
        protected override void _OnEdit()
        {
            if (_assignedField == null)
            {
                return;
            }
            var field = _assignedField as FieldCondition;
            if (field == null)
            {
                return;
            }
            var element = field.Element;
            if (element is Shape.MSICondition.ConditionElementBracket
                || element is Shape.MSICondition.ConditionElementSpace)
            {
                // After a bracket or space, the forecast of the next element decides the section;
                // any forecast other than Operator or Installstate falls back to Properties.
                switch (Shape.MSICondition.ConditionElementBase.ForecastNextElement(field.Element))
                {
                    case Shape.MSICondition.ConditionElementBase.ForecastType.Operator:
                        _ShowSection(Section.Operators);
                        break;
                    case Shape.MSICondition.ConditionElementBase.ForecastType.Installstate:
                        _ShowSection(Section.Installstates);
                        break;
                    case Shape.MSICondition.ConditionElementBase.ForecastType.Property:
                    default:
                        _ShowSection(Section.Properties);
                        break;
                }
            }
            else if (element is Shape.MSICondition.ConditionElementInteger)
            {
                // An integer goes to Installstates when the element before it forecasts an
                // Installstate; otherwise it is treated as a plain integer value.
                if (Shape.MSICondition.ConditionElementBase.ForecastNextElement(element.PreviousImportantElement) ==
                    Shape.MSICondition.ConditionElementBase.ForecastType.Installstate)
                {
                    _ShowSection(Section.Installstates);
                }
                else
                {
                    _ShowSection(Section.IntegerLiteral);
                }
            }
            else if (element is Shape.MSICondition.ConditionElementLiteral)
            {
                _ShowSection(Section.IntegerLiteral);
            }
            else if (element is Shape.MSICondition.ConditionElementInvalid)
            {
                // An invalid element closes the popup instead of showing a section.
                RemoveSelector(_assignedShapeTextBox);
            }
            else if (element is Shape.MSICondition.ConditionElementOperator)
            {
                _ShowSection(Section.Operators);
            }
            else if (element is Shape.MSICondition.ConditionElementSymbol)
            {
                var sym = (Shape.MSICondition.ConditionElementSymbol) element;
                switch (sym.Type)
                {
                    case Shape.MSICondition.SymbolType.Property:
                        // A property symbol that follows a value or a closing bracket gets the
                        // Operators section; after anything else, or at the start, it gets
                        // Properties.
                        var previous = element.PreviousImportantElement;
                        if (previous != null)
                        {
                            if (previous is Shape.MSICondition.ConditionElementValue)
                            {
                                _ShowSection(Section.Operators);
                            }
                            else if (previous is Shape.MSICondition.ConditionElementBracket &&
                                     ((Shape.MSICondition.ConditionElementBracket) previous).Type ==
                                     Shape.MSICondition.BracketType.Close)
                            {
                                _ShowSection(Section.Operators);
                            }
                            else
                            {
                                _ShowSection(Section.Properties);
                            }
                        }
                        else
                        {
                            _ShowSection(Section.Properties);
                        }
                        break;
                    case Shape.MSICondition.SymbolType.FeatureActionState:
                    case Shape.MSICondition.SymbolType.FeatureInstalledState:
                        _ShowSection(Section.Features);
                        break;
                    case Shape.MSICondition.SymbolType.ComponentActionState:
                    case Shape.MSICondition.SymbolType.ComponentInstalledState:

                        _ShowSection(Section.Components);
                        break;
                    case Shape.MSICondition.SymbolType.Environment:
                        _ShowSection(Section.Environments);
                        break;
                    // Invalid and unlisted symbol types leave the section unchanged, so the
                    // section from the previous edit receives OnEdit below.
                    case Shape.MSICondition.SymbolType.Invalid:
                        break;
                    default:
                        break;
                }
            }
            // Still null only if no section has ever been shown, e.g. when the first edit lands on
            // an invalid symbol.
            if (_currentSection != null)
            {
                _currentSection.OnEdit(field);
            }
        }

        /// <summary>
        /// The close label removes the selector just as Escape does.
        /// </summary>
        private void uxClose_Click(object sender, EventArgs e)
        {
            RemoveSelector(_assignedShapeTextBox);
        }
    }
}
