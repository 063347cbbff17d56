/*
 * Runs a multi-page wizard that builds or edits one action published by a UI control, and keeps
 * the chosen event type, argument, condition and property value in private fields that the caller
 * reads through the Set* properties. The first page picks the kind of action. From there control
 * branches to the dialog page, the property value page or the other-event page, and each of those
 * ends on the condition page, whose Finish button closes with OK. The end-dialog and custom-action
 * choices close straight from the first page, as does creating a new property or custom action
 * from its combo box. The constructor fills every list from the control's project data before an
 * existing publish, if one is given, is loaded into the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal class UIActionWizard : WizardForm
    {
        /// <summary>
        /// Used only for the title text; _existingPub is null when a new action is being created,
        /// and a non-null value triggers _Load.
        /// </summary>
        UIControlEntity _currentControl;
        UIControlPublish _existingPub;

        /// <summary>
        /// Result state that the page handlers write step by step; the value left by the last
        /// handler reached before closing is what the caller sees.
        /// </summary>
        UIControlEntity.EventType _type;
        object _argument;
        string _condition;
        string _propertyValue;

        public UIControlEntity.EventType SetType { get { return _type; } }
        /// <summary>
        /// Holds a custom action or property entity, a return-type string, a dialog entity, the
        /// free argument text, or null, depending on which path set _type; the next-dialog and
        /// previous-dialog choices leave it untouched.
        /// </summary>
        public object SetArgument { get { return _argument; } }
        public string SetCondition { get { return _condition; } }
        public string SetPropertyValue { get { return _propertyValue; } }

        public UIActionWizard(EntitySectionBase section, UIControlEntity control, UIControlPublish existingPub)
        {
            // existingPub may be null, but control may not, because its ProjectData is read right
            // away.
            if (control == null)
                throw new ArgumentNullException("control");

            InitializeComponent();

            _currentControl = control;
            _existingPub = existingPub;

            // The lists and the event list must be filled before _Load runs, since _Load selects
            // entries in them by tag.
            uxArgument.SetProjectData(control.ProjectData);
            uxCondition.SetProjectData(control.ProjectData);
            uxDialogs.Init(control.ProjectData.UI, null, true);
            uxDialogsPopup.Init(control.ProjectData.UI, null, true);
            uxProperties.Init(control.ProjectData.Properties, null, false, null, false);
            // Creating a new property or custom action from these combo boxes finishes the wizard
            // at once through the handlers below.
            uxProperties.NewEntityCreated += uxProperties_NewEntityCreated;
            uxCAList.Init(control.ProjectData.CustomActions, null, false);
            uxCAList.NewEntityCreated += uxCAList_NewEntityCreated;
            _FillEventList();

            if (_existingPub != null)
                _Load();
        }

        /// <summary>
        /// Records a DoAction with the new entity, opens that entity in the IDE, and closes with OK
        /// without visiting the condition page, so _condition stays null here.
        /// </summary>
        void uxCAList_NewEntityCreated(EntityBase entity)
        {
            _type = UIControlEntity.EventType.DoAction;
            _argument = entity;

            // Builds a two-level context: the outer level names the custom actions section and the
            // inner level names the new entity, and the root of that chain is what gets passed to
            // ShowByContext.
            Context context = Context.CreateRootContext().NewSubContext("");
            context.Data["SECTIONTYPE"] = typeof(CustomActionsSection);
            Context subcontext = context.NewSubContext("");
            subcontext.Data["SUBENTITY"] = entity;
            ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.IdeManager.ShowByContext(subcontext.RootContext);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Records a SetProperty with the new entity and closes with OK, skipping the value and
        /// condition pages, so _propertyValue and _condition stay null.
        /// </summary>
        void uxProperties_NewEntityCreated(EntityBase entity)
        {
            _type = UIControlEntity.EventType.SetProperty;
            _argument = entity;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Reverses the mapping done by uxNext1_Click and uxNext2_Click, turning the stored event
        /// back into the radio buttons and list selections that would produce it.
        /// </summary>
        void _Load()
        {
            Text = "Configure action for " + _currentControl.Id;

            uxCondition.Text = _existingPub.Condition.Value;
            // The condition is copied into the field as well, so paths that close from the first
            // page still return the loaded condition.
            _condition = _existingPub.Condition.Value;

            switch (_existingPub.Event.Value)
            {
                case UIControlEntity.EventType.iyShowNextDialog:
                    uxSelectDlg.Checked = true;
                    uxSelectDlgNext.Checked = true;
                    break;

                case UIControlEntity.EventType.iyShowPreviousDialog:
                    uxSelectDlg.Checked = true;
                    uxSelectDlgBack.Checked = true;
                    break;

                // SpawnDialog leaves uxUsePopupCond unchecked, which sends the popup back as
                // SpawnDialog unless the user checks it.
                case UIControlEntity.EventType.SpawnDialog:
                    uxSelectDlg.Checked = true;
                    uxSelectDlgPopup.Checked = true;
                    uxDialogsPopup.SelectedTag = _existingPub.Argument.Value as UIDialogEntityBase;
                    break;

                case UIControlEntity.EventType.SpawnWaitDialog:
                    uxSelectDlg.Checked = true;
                    uxSelectDlgPopup.Checked = true;
                    uxUsePopupCond.Checked = _existingPub.Condition.Value != ""; // if condition specified, then check the option to use it
                    uxDialogsPopup.SelectedTag = _existingPub.Argument.Value as UIDialogEntityBase;
                    break;

                case UIControlEntity.EventType.NewDialog:
                    uxSelectDlg.Checked = true;
                    uxSelectDlgNew.Checked = true;
                    uxDialogs.SelectedTag = _existingPub.Argument.Value as UIDialogEntityBase;
                    break;

                case UIControlEntity.EventType.EndDialog:
                    uxSelectEndDlg.Checked = true;
                    uxReturnType.SelectedItem = _existingPub.Argument.Value;
                    break;

                case UIControlEntity.EventType.DoAction:
                    uxSelectCA.Checked = true;
                    uxCAList.SelectedTag = _existingPub.Argument.Value as CustomActionBaseEntity;
                    break;

                case UIControlEntity.EventType.SetProperty:
                    uxSelectProperty.Checked = true;
                    uxProperties.SelectedTag = _existingPub.Argument.Value as PropertyEntity;
                    uxPropertyValue.Text = _existingPub.PropertyValue.Value;
                    break;

                // Any other event, including _Unspecified, goes to the other-event page; the
                // argument text is filled only when the stored argument is a string.
                default:
                    uxSelectOther.Checked = true;
                    uxEvent.SelectItemByTag(_existingPub.Event.Value);
                    uxArgument.Text = _existingPub.Argument.Value as string;
                    break;
            }

            // Recomputes the Continue buttons from the fully loaded controls. For example,
            // checking uxSelectCA runs _CheckedChanged while uxCAList has no selection yet, and
            // only this call sees the selected tag.
            _CheckedChanged(null, new EventArgs());
        }

        /// <summary>
        /// Adds one item per enum name, tagged with the parsed enum value, so SelectItemByTag and
        /// SelectedListViewItemTag work with enum values, not names.
        /// </summary>
        void _FillEventList()
        {
            uxEvent.Items.Clear();
            ListViewItem item;
            foreach (string s in Enum.GetNames(typeof(UIControlEntity.EventType)))
            {
                item = new ListViewItem(s);
                item.Tag = Enum.Parse(typeof(UIControlEntity.EventType), s);
                uxEvent.Items.Add(item);
            }
        }

        /// <summary>
        /// The dialog choice only moves to the dialog page, and uxNext2_Click sets the type there.
        /// The end-dialog and custom-action choices close immediately with OK, and _condition keeps
        /// whatever _Load set.
        /// </summary>
        void uxNext1_Click(object sender, EventArgs e)
        {
            if (uxSelectDlg.Checked)
            {
                SelectPage(1);
                return;
            }

            else if (uxSelectProperty.Checked)
            {
                _type = UIControlEntity.EventType.SetProperty;
                _argument = uxProperties.SelectedTag;
                SelectPage(2);
                return;
            }

            else if (uxSelectEndDlg.Checked)
            {
                _type = UIControlEntity.EventType.EndDialog;
                // The return-type items are all strings; uxSelectEndDlg_Click defaults the choice
                // to "Return", so this is normally not null.
                _argument = (string)uxReturnType.SelectedItem;
            }

            else if (uxSelectCA.Checked)
            {
                _type = UIControlEntity.EventType.DoAction;
                _argument = uxCAList.SelectedTag;
            }

            else if (uxSelectOther.Checked)
            {
                // Preselects _Unspecified unless an event is already chosen. The event actually
                // used is read from the list in uxNext4_Click.
                _type = UIControlEntity.EventType._Unspecified;
                if (uxEvent.SelectedListViewItemTag == null)
                    uxEvent.SelectItemByTag(_type);
                SelectPage(3);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Maps the dialog radio buttons to event types. Only the new-dialog and popup choices set
        /// _argument, and the chosen dialog's tag may be null.
        /// </summary>
        void uxNext2_Click(object sender, EventArgs e)
        {
            if (uxSelectDlgNext.Checked)
            {
                _type = UIControlEntity.EventType.iyShowNextDialog;
            }
            else if (uxSelectDlgBack.Checked)
            {
                _type = UIControlEntity.EventType.iyShowPreviousDialog;
            }
            else if (uxSelectDlgNew.Checked)
            {
                _type = UIControlEntity.EventType.NewDialog;
                _argument = (UIDialogEntity)uxDialogs.SelectedTag;
            }
            else if (uxSelectDlgPopup.Checked)
            {
                if (uxUsePopupCond.Checked)
                {
                    _type = UIControlEntity.EventType.SpawnWaitDialog;
                    // _condition is read again from the same box by uxFinishWizard_Click.
                    _condition = uxCondition.Text;
                }
                else
                {
                    _type = UIControlEntity.EventType.SpawnDialog;
                }

                _argument = (UIDialogEntity)uxDialogsPopup.SelectedTag;
            }

            SelectPage(4);
        }

        /// <summary>
        /// Continue on the first page needs a kind to be chosen, and the custom-action and property
        /// kinds also need a selected entity. With uxSelectCA checked and nothing in uxCAList, for
        /// example, the button stays disabled.
        /// </summary>
        void _CheckedChanged(object sender, EventArgs e)
        {
            uxNext1.Enabled = uxSelectDlg.Checked || uxSelectEndDlg.Checked
                || ((uxSelectCA.Checked) && uxCAList.SelectedTag != null)
                || ((uxSelectProperty.Checked) && uxProperties.SelectedTag != null)
                || uxSelectOther.Checked;

            uxNext2.Enabled = uxSelectDlgNew.Checked || uxSelectDlgNext.Checked || uxSelectDlgPopup.Checked || uxSelectDlgBack.Checked;
        }

        void uxDialogs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            uxSelectDlgNew.Checked = true;
            _CheckedChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Choosing a return type also selects the end-dialog option, so the user doesn't have to
        /// click both.
        /// </summary>
        void uxReturnType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            uxSelectEndDlg.Checked = true;
            _CheckedChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Only a non-null selection checks the custom-action option, but the button states are
        /// refreshed either way.
        /// </summary>
        void uxCAList_ListItemSelectionCommited(object tag)
        {
            if (tag != null)
                uxSelectCA.Checked = true;
            _CheckedChanged(uxCAList, EventArgs.Empty);
        }

        void uxProperties_PropertySelectionCommited(object property)
        {
            if (property != null)
                uxSelectProperty.Checked = true;
            _CheckedChanged(uxProperties, EventArgs.Empty);
        }
        /// <summary>
        /// The dialog lists check their own option even when the committed tag is null.
        /// </summary>
        void uxDialogs_ListItemSelectionCommited(object tag)
        {
            uxSelectDlgNew.Checked = true;
            _CheckedChanged(uxDialogs, EventArgs.Empty);
        }

        void uxDialogsPopup_ListItemSelectionCommited(object tag)
        {
            uxSelectDlgPopup.Checked = true;
            _CheckedChanged(uxDialogsPopup, EventArgs.Empty);
        }

        void uxCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Supplies "Return" as the default when the end-dialog option is clicked with no return
        /// type chosen.
        /// </summary>
        void uxSelectEndDlg_Click(object sender, EventArgs e)
        {
            if (uxSelectEndDlg.Checked && uxReturnType.SelectedItem == null)
                uxReturnType.SelectedItem = "Return";

            _CheckedChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the property list straight away when the property option is clicked with no
        /// property chosen.
        /// </summary>
        void uxSelectProperty_Click(object sender, EventArgs e)
        {
            if (uxSelectProperty.Checked && uxProperties.SelectedTag == null)
                uxProperties.ShowPopup();

            _CheckedChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Saves the typed property value, then goes on to the condition page.
        /// </summary>
        void uxNext3_Click(object sender, EventArgs e)
        {
            _propertyValue = uxPropertyValue.Text;
            SelectPage(4);
        }

        /// <summary>
        /// The event comes from the list, with _Unspecified when nothing is selected, and the
        /// argument is the raw text, which replaces any entity set earlier.
        /// </summary>
        void uxNext4_Click(object sender, EventArgs e)
        {
            _type = uxEvent.SelectedListViewItemTag == null ? UIControlEntity.EventType._Unspecified :
                (UIControlEntity.EventType)uxEvent.SelectedListViewItemTag;
            _argument = uxArgument.Text;

            SelectPage(4);
        }

        /// <summary>
        /// Every path that reaches the condition page takes its condition from this box.
        /// </summary>
        void uxFinishWizard_Click(object sender, EventArgs e)
        {
            _condition = uxCondition.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the five tab pages to uxWizardTabs in the order that SelectPage indices 0 to 4
        /// follow here. Each WizardTabPage carries its own Continue or Finish button, and Cancel is
        /// added to all pages. uxNext1 starts disabled until _CheckedChanged enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxSelectTypeTab = new System.Windows.Forms.TabPage();
            this.uxWizardActionType = new WizardTabPage();
            this.uxSelectDlg = new System.Windows.Forms.RadioButton();
            this.uxCAList = new CAComboBox();
            this.uxSelectEndDlg = new System.Windows.Forms.RadioButton();
            this.uxProperties = new PropertiesComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxReturnType = new System.Windows.Forms.ComboBox();
            this.uxSelectProperty = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.uxSelectCA = new System.Windows.Forms.RadioButton();
            this.uxSelectOther = new System.Windows.Forms.RadioButton();
            this.uxNext1 = new Jalsavik.Controls.GlassButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uxDlgTab = new WizardTabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.uxDialogs = new DialogsComboBox();
            this.uxSelectDlgNew = new System.Windows.Forms.RadioButton();
            this.uxDialogsPopup = new DialogsComboBox();
            this.uxSelectDlgBack = new System.Windows.Forms.RadioButton();
            this.uxSelectDlgPopup = new System.Windows.Forms.RadioButton();
            this.uxSelectDlgNext = new System.Windows.Forms.RadioButton();
            this.uxUsePopupCond = new System.Windows.Forms.CheckBox();
            this.uxNext2 = new Jalsavik.Controls.GlassButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uxPropertyTab = new WizardTabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.uxPropertyValue = new System.Windows.Forms.TextBox();
            this.uxNewPropP = new System.Windows.Forms.Panel();
            this.uxNext3 = new Jalsavik.Controls.GlassButton();
            this.uxCancel = new Jalsavik.Controls.GlassButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uxOtherMSITab = new WizardTabPage();
            this.uxEvent = new Jalsavik.Controls.ListViewComboBox();
            this.uxArgument = new ShapeTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uxNext4 = new Jalsavik.Controls.GlassButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.uxConTab = new WizardTabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.uxCondition = new ShapeTextBox();
            this.uxFinishWizard = new Jalsavik.Controls.GlassButton();
            this.uxWizardTabs.SuspendLayout();
            this.uxSelectTypeTab.SuspendLayout();
            this.uxWizardActionType.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uxDlgTab.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uxPropertyTab.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.uxOtherMSITab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxArgument)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.uxConTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // uxWizardTabs
            // 
            this.uxWizardTabs.Controls.Add(this.uxSelectTypeTab);
            this.uxWizardTabs.Controls.Add(this.tabPage1);
            this.uxWizardTabs.Controls.Add(this.tabPage2);
            this.uxWizardTabs.Controls.Add(this.tabPage3);
            this.uxWizardTabs.Controls.Add(this.tabPage4);
            this.uxWizardTabs.Size = new System.Drawing.Size(512, 417);
            // 
            // uxSelectTypeTab
            // 
            this.uxSelectTypeTab.Controls.Add(this.uxWizardActionType);
            this.uxSelectTypeTab.Location = new System.Drawing.Point(4, 22);
            this.uxSelectTypeTab.Name = "uxSelectTypeTab";
            this.uxSelectTypeTab.Padding = new System.Windows.Forms.Padding(3);
            this.uxSelectTypeTab.Size = new System.Drawing.Size(504, 391);
            this.uxSelectTypeTab.TabIndex = 0;
            this.uxSelectTypeTab.Text = "Select type";
            this.uxSelectTypeTab.UseVisualStyleBackColor = true;
            // 
            // uxWizardActionType
            // 
            this.uxWizardActionType.BackColor = System.Drawing.SystemColors.Window;
            this.uxWizardActionType.Controls.Add(this.uxSelectDlg);
            this.uxWizardActionType.Controls.Add(this.uxCAList);
            this.uxWizardActionType.Controls.Add(this.uxSelectEndDlg);
            this.uxWizardActionType.Controls.Add(this.uxProperties);
            this.uxWizardActionType.Controls.Add(this.label1);
            this.uxWizardActionType.Controls.Add(this.uxReturnType);
            this.uxWizardActionType.Controls.Add(this.uxSelectProperty);
            this.uxWizardActionType.Controls.Add(this.label3);
            this.uxWizardActionType.Controls.Add(this.uxSelectCA);
            this.uxWizardActionType.Controls.Add(this.uxSelectOther);
            this.uxWizardActionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxWizardActionType.Location = new System.Drawing.Point(3, 3);
            this.uxWizardActionType.Name = "uxWizardActionType";
            this.uxWizardActionType.Size = new System.Drawing.Size(498, 385);
            this.uxWizardActionType.StartSize = new System.Drawing.Size(520, 450);
            this.uxWizardActionType.TabIndex = 0;
            this.uxWizardActionType.WizardButtons.Add(this.uxNext1);
            this.uxWizardActionType.WizardHeader = "Create an action";
            // 
            // uxSelectDlg
            // 
            this.uxSelectDlg.AutoSize = true;
            this.uxSelectDlg.Location = new System.Drawing.Point(40, 80);
            this.uxSelectDlg.Name = "uxSelectDlg";
            this.uxSelectDlg.Size = new System.Drawing.Size(105, 17);
            this.uxSelectDlg.TabIndex = 1;
            this.uxSelectDlg.TabStop = true;
            this.uxSelectDlg.Text = "Show new dialog";
            this.uxSelectDlg.UseVisualStyleBackColor = true;
            this.uxSelectDlg.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxCAList
            // 
            this.uxCAList.FormattingEnabled = true;
            this.uxCAList.IntegralHeight = false;
            this.uxCAList.Location = new System.Drawing.Point(69, 178);
            this.uxCAList.Name = "uxCAList";
            this.uxCAList.Size = new System.Drawing.Size(253, 21);
            this.uxCAList.TabIndex = 6;
            this.uxCAList.ListItemSelectionCommited += new ListEntityComboBox.ListItemSelectionCommitedHandler(this.uxCAList_ListItemSelectionCommited);
            // 
            // uxSelectEndDlg
            // 
            this.uxSelectEndDlg.AutoSize = true;
            this.uxSelectEndDlg.Location = new System.Drawing.Point(40, 105);
            this.uxSelectEndDlg.Name = "uxSelectEndDlg";
            this.uxSelectEndDlg.Size = new System.Drawing.Size(120, 17);
            this.uxSelectEndDlg.TabIndex = 2;
            this.uxSelectEndDlg.TabStop = true;
            this.uxSelectEndDlg.Text = "Close current dialog";
            this.uxSelectEndDlg.UseVisualStyleBackColor = true;
            this.uxSelectEndDlg.Click += new System.EventHandler(this.uxSelectEndDlg_Click);
            this.uxSelectEndDlg.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxProperties
            // 
            this.uxProperties.IntegralHeight = false;
            this.uxProperties.Location = new System.Drawing.Point(69, 233);
            this.uxProperties.Name = "uxProperties";
            this.uxProperties.Size = new System.Drawing.Size(253, 21);
            this.uxProperties.TabIndex = 8;
            this.uxProperties.ListItemSelectionCommited += new ListEntityComboBox.ListItemSelectionCommitedHandler(this.uxProperties_PropertySelectionCommited);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "What do you want to do?";
            // 
            // uxReturnType
            // 
            this.uxReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxReturnType.FormattingEnabled = true;
            this.uxReturnType.Items.AddRange(new object[] {
            "Return",
            "Exit",
            "Retry",
            "Ignore"});
            this.uxReturnType.Location = new System.Drawing.Point(141, 127);
            this.uxReturnType.Name = "uxReturnType";
            this.uxReturnType.Size = new System.Drawing.Size(181, 21);
            this.uxReturnType.TabIndex = 4;
            this.uxReturnType.SelectionChangeCommitted += new System.EventHandler(this.uxReturnType_SelectionChangeCommitted);
            // 
            // uxSelectProperty
            // 
            this.uxSelectProperty.AutoSize = true;
            this.uxSelectProperty.Location = new System.Drawing.Point(40, 210);
            this.uxSelectProperty.Name = "uxSelectProperty";
            this.uxSelectProperty.Size = new System.Drawing.Size(120, 17);
            this.uxSelectProperty.TabIndex = 7;
            this.uxSelectProperty.TabStop = true;
            this.uxSelectProperty.Text = "Set a MSI property:";
            this.uxSelectProperty.UseVisualStyleBackColor = true;
            this.uxSelectProperty.Click += new System.EventHandler(this.uxSelectProperty_Click);
            this.uxSelectProperty.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Return type:";
            // 
            // uxSelectCA
            // 
            this.uxSelectCA.AutoSize = true;
            this.uxSelectCA.Location = new System.Drawing.Point(40, 155);
            this.uxSelectCA.Name = "uxSelectCA";
            this.uxSelectCA.Size = new System.Drawing.Size(129, 17);
            this.uxSelectCA.TabIndex = 5;
            this.uxSelectCA.TabStop = true;
            this.uxSelectCA.Text = "Run a Custom Action:";
            this.uxSelectCA.UseVisualStyleBackColor = true;
            this.uxSelectCA.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxSelectOther
            // 
            this.uxSelectOther.AutoSize = true;
            this.uxSelectOther.Location = new System.Drawing.Point(40, 265);
            this.uxSelectOther.Name = "uxSelectOther";
            this.uxSelectOther.Size = new System.Drawing.Size(170, 17);
            this.uxSelectOther.TabIndex = 9;
            this.uxSelectOther.TabStop = true;
            this.uxSelectOther.Text = "Other MSI-specific action type";
            this.uxSelectOther.UseVisualStyleBackColor = true;
            this.uxSelectOther.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxNext1
            // 
            this.uxNext1.Enabled = false;
            this.uxNext1.Location = new System.Drawing.Point(394, 13);
            this.uxNext1.Name = "uxNext1";
            this.uxNext1.Size = new System.Drawing.Size(75, 23);
            this.uxNext1.TabIndex = 0;
            this.uxNext1.Text = "Continue";
            this.uxNext1.Click += new System.EventHandler(this.uxNext1_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uxDlgTab);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(443, 249);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Dialog";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uxDlgTab
            // 
            this.uxDlgTab.BackColor = System.Drawing.SystemColors.Window;
            this.uxDlgTab.Controls.Add(this.label2);
            this.uxDlgTab.Controls.Add(this.uxDialogs);
            this.uxDlgTab.Controls.Add(this.uxSelectDlgNew);
            this.uxDlgTab.Controls.Add(this.uxDialogsPopup);
            this.uxDlgTab.Controls.Add(this.uxSelectDlgBack);
            this.uxDlgTab.Controls.Add(this.uxSelectDlgPopup);
            this.uxDlgTab.Controls.Add(this.uxSelectDlgNext);
            this.uxDlgTab.Controls.Add(this.uxUsePopupCond);
            this.uxDlgTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDlgTab.Location = new System.Drawing.Point(3, 3);
            this.uxDlgTab.Name = "uxDlgTab";
            this.uxDlgTab.Size = new System.Drawing.Size(437, 243);
            this.uxDlgTab.StartSize = new System.Drawing.Size(500, 435);
            this.uxDlgTab.TabIndex = 0;
            this.uxDlgTab.WizardButtons.Add(this.uxNext2);
            this.uxDlgTab.WizardHeader = "Show dialog";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "What dialog would you like to show?";
            // 
            // uxDialogs
            // 
            this.uxDialogs.FormattingEnabled = true;
            this.uxDialogs.IntegralHeight = false;
            this.uxDialogs.Location = new System.Drawing.Point(69, 153);
            this.uxDialogs.Name = "uxDialogs";
            this.uxDialogs.Size = new System.Drawing.Size(228, 21);
            this.uxDialogs.TabIndex = 4;
            this.uxDialogs.ListItemSelectionCommited += new ListEntityComboBox.ListItemSelectionCommitedHandler(this.uxDialogs_ListItemSelectionCommited);
            // 
            // uxSelectDlgNew
            // 
            this.uxSelectDlgNew.AutoSize = true;
            this.uxSelectDlgNew.Location = new System.Drawing.Point(40, 130);
            this.uxSelectDlgNew.Name = "uxSelectDlgNew";
            this.uxSelectDlgNew.Size = new System.Drawing.Size(133, 17);
            this.uxSelectDlgNew.TabIndex = 3;
            this.uxSelectDlgNew.TabStop = true;
            this.uxSelectDlgNew.Text = "Go to a specific dialog:";
            this.uxSelectDlgNew.UseVisualStyleBackColor = true;
            this.uxSelectDlgNew.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxDialogsPopup
            // 
            this.uxDialogsPopup.FormattingEnabled = true;
            this.uxDialogsPopup.IntegralHeight = false;
            this.uxDialogsPopup.Location = new System.Drawing.Point(69, 207);
            this.uxDialogsPopup.Name = "uxDialogsPopup";
            this.uxDialogsPopup.Size = new System.Drawing.Size(228, 21);
            this.uxDialogsPopup.TabIndex = 6;
            this.uxDialogsPopup.ListItemSelectionCommited += new ListEntityComboBox.ListItemSelectionCommitedHandler(this.uxDialogsPopup_ListItemSelectionCommited);
            // 
            // uxSelectDlgBack
            // 
            this.uxSelectDlgBack.AutoSize = true;
            this.uxSelectDlgBack.Location = new System.Drawing.Point(40, 105);
            this.uxSelectDlgBack.Name = "uxSelectDlgBack";
            this.uxSelectDlgBack.Size = new System.Drawing.Size(186, 17);
            this.uxSelectDlgBack.TabIndex = 2;
            this.uxSelectDlgBack.TabStop = true;
            this.uxSelectDlgBack.Text = "Go to previous dialog in sequence";
            this.uxSelectDlgBack.UseVisualStyleBackColor = true;
            this.uxSelectDlgBack.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxSelectDlgPopup
            // 
            this.uxSelectDlgPopup.AutoSize = true;
            this.uxSelectDlgPopup.Location = new System.Drawing.Point(40, 185);
            this.uxSelectDlgPopup.Name = "uxSelectDlgPopup";
            this.uxSelectDlgPopup.Size = new System.Drawing.Size(115, 17);
            this.uxSelectDlgPopup.TabIndex = 5;
            this.uxSelectDlgPopup.TabStop = true;
            this.uxSelectDlgPopup.Text = "Show popup dialog";
            this.uxSelectDlgPopup.UseVisualStyleBackColor = true;
            this.uxSelectDlgPopup.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxSelectDlgNext
            // 
            this.uxSelectDlgNext.AutoSize = true;
            this.uxSelectDlgNext.Location = new System.Drawing.Point(40, 80);
            this.uxSelectDlgNext.Name = "uxSelectDlgNext";
            this.uxSelectDlgNext.Size = new System.Drawing.Size(167, 17);
            this.uxSelectDlgNext.TabIndex = 1;
            this.uxSelectDlgNext.TabStop = true;
            this.uxSelectDlgNext.Text = "Go to next dialog in sequence";
            this.uxSelectDlgNext.UseVisualStyleBackColor = true;
            this.uxSelectDlgNext.CheckedChanged += new System.EventHandler(this._CheckedChanged);
            // 
            // uxUsePopupCond
            // 
            this.uxUsePopupCond.AutoSize = true;
            this.uxUsePopupCond.Location = new System.Drawing.Point(69, 234);
            this.uxUsePopupCond.Name = "uxUsePopupCond";
            this.uxUsePopupCond.Size = new System.Drawing.Size(348, 17);
            this.uxUsePopupCond.TabIndex = 7;
            this.uxUsePopupCond.Text = "Automatically close popup (depending on condition, see next page)";
            this.uxUsePopupCond.UseVisualStyleBackColor = true;
            // 
            // uxNext2
            // 
            this.uxNext2.Location = new System.Drawing.Point(333, 13);
            this.uxNext2.Name = "uxNext2";
            this.uxNext2.Size = new System.Drawing.Size(75, 23);
            this.uxNext2.TabIndex = 0;
            this.uxNext2.Text = "Continue";
            this.uxNext2.Click += new System.EventHandler(this.uxNext2_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uxPropertyTab);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(443, 249);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Property";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uxPropertyTab
            // 
            this.uxPropertyTab.BackColor = System.Drawing.SystemColors.Window;
            this.uxPropertyTab.Controls.Add(this.label4);
            this.uxPropertyTab.Controls.Add(this.uxPropertyValue);
            this.uxPropertyTab.Controls.Add(this.uxNewPropP);
            this.uxPropertyTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxPropertyTab.Location = new System.Drawing.Point(3, 3);
            this.uxPropertyTab.Name = "uxPropertyTab";
            this.uxPropertyTab.Size = new System.Drawing.Size(437, 243);
            this.uxPropertyTab.StartSize = new System.Drawing.Size(500, 250);
            this.uxPropertyTab.TabIndex = 0;
            this.uxPropertyTab.WizardButtons.Add(this.uxNext3);
            this.uxPropertyTab.WizardHeader = "Set property value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(250, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Please type the new value for the property to set:";
            // 
            // uxPropertyValue
            // 
            this.uxPropertyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxPropertyValue.Location = new System.Drawing.Point(69, 73);
            this.uxPropertyValue.Name = "uxPropertyValue";
            this.uxPropertyValue.Size = new System.Drawing.Size(339, 21);
            this.uxPropertyValue.TabIndex = 1;
            // 
            // uxNewPropP
            // 
            this.uxNewPropP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxNewPropP.Location = new System.Drawing.Point(33, 110);
            this.uxNewPropP.Name = "uxNewPropP";
            this.uxNewPropP.Size = new System.Drawing.Size(375, 70);
            this.uxNewPropP.TabIndex = 2;
            // 
            // uxNext3
            // 
            this.uxNext3.Location = new System.Drawing.Point(333, 13);
            this.uxNext3.Name = "uxNext3";
            this.uxNext3.Size = new System.Drawing.Size(75, 23);
            this.uxNext3.TabIndex = 1;
            this.uxNext3.Text = "Continue";
            this.uxNext3.Click += new System.EventHandler(this.uxNext3_Click);
            // 
            // uxCancel
            // 
            this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancel.Location = new System.Drawing.Point(394, 13);
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.Size = new System.Drawing.Size(75, 23);
            this.uxCancel.TabIndex = 0;
            this.uxCancel.Text = "Cancel";
            this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.uxOtherMSITab);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(443, 249);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "OtherMSI";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // uxOtherMSITab
            // 
            this.uxOtherMSITab.BackColor = System.Drawing.SystemColors.Window;
            this.uxOtherMSITab.Controls.Add(this.uxEvent);
            this.uxOtherMSITab.Controls.Add(this.uxArgument);
            this.uxOtherMSITab.Controls.Add(this.label7);
            this.uxOtherMSITab.Controls.Add(this.label6);
            this.uxOtherMSITab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxOtherMSITab.Location = new System.Drawing.Point(3, 3);
            this.uxOtherMSITab.Name = "uxOtherMSITab";
            this.uxOtherMSITab.Size = new System.Drawing.Size(437, 243);
            this.uxOtherMSITab.StartSize = new System.Drawing.Size(500, 250);
            this.uxOtherMSITab.TabIndex = 2;
            this.uxOtherMSITab.WizardButtons.Add(this.uxNext4);
            this.uxOtherMSITab.WizardHeader = "Choose other action";
            // 
            // uxEvent
            // 
            this.uxEvent.DropDownHeight = 1;
            this.uxEvent.FormattingEnabled = true;
            this.uxEvent.IntegralHeight = false;
            this.uxEvent.Location = new System.Drawing.Point(69, 73);
            this.uxEvent.Name = "uxEvent";
            this.uxEvent.Size = new System.Drawing.Size(220, 22);
            this.uxEvent.TabIndex = 1;
            // 
            // uxArgument
            // 
            this.uxArgument.Location = new System.Drawing.Point(69, 135);
            this.uxArgument.Margin = new System.Windows.Forms.Padding(0);
            this.uxArgument.Name = "uxArgument";
            this.uxArgument.Size = new System.Drawing.Size(339, 21);
            this.uxArgument.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Type the argument:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(198, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Select the event the control will publish:";
            // 
            // uxNext4
            // 
            this.uxNext4.Location = new System.Drawing.Point(333, 13);
            this.uxNext4.Name = "uxNext4";
            this.uxNext4.Size = new System.Drawing.Size(75, 23);
            this.uxNext4.TabIndex = 0;
            this.uxNext4.Text = "Continue";
            this.uxNext4.Click += new System.EventHandler(this.uxNext4_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.uxConTab);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(443, 249);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Condition";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // uxConTab
            // 
            this.uxConTab.BackColor = System.Drawing.SystemColors.Window;
            this.uxConTab.Controls.Add(this.label5);
            this.uxConTab.Controls.Add(this.uxCondition);
            this.uxConTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxConTab.Location = new System.Drawing.Point(3, 3);
            this.uxConTab.Name = "uxConTab";
            this.uxConTab.Size = new System.Drawing.Size(437, 243);
            this.uxConTab.StartSize = new System.Drawing.Size(500, 250);
            this.uxConTab.TabIndex = 0;
            this.uxConTab.WizardButtons.Add(this.uxFinishWizard);
            this.uxConTab.WizardHeader = "Condition";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(342, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "The action executes only if the following condition evaluates to TRUE:";
            // 
            // uxCondition
            // 
            this.uxCondition.Location = new System.Drawing.Point(69, 73);
            this.uxCondition.Margin = new System.Windows.Forms.Padding(0);
            this.uxCondition.Mode = ShapeTextBoxMode.ConditionBuilder;
            this.uxCondition.Name = "uxCondition";
            this.uxCondition.Size = new System.Drawing.Size(339, 21);
            this.uxCondition.TabIndex = 1;
            // 
            // uxFinishWizard
            // 
            this.uxFinishWizard.Location = new System.Drawing.Point(333, 13);
            this.uxFinishWizard.Name = "uxFinishWizard";
            this.uxFinishWizard.Size = new System.Drawing.Size(75, 23);
            this.uxFinishWizard.TabIndex = 1;
            this.uxFinishWizard.Text = "Finish";
            this.uxFinishWizard.Click += new System.EventHandler(this.uxFinishWizard_Click);
            // 
            // UIActionWizard
            // 
            this.CancelButton = this.uxCancel;
            this.ClientSize = new System.Drawing.Size(504, 413);
            this.Name = "UIActionWizard";
            this.WizardButtonsAllPages.Add(this.uxCancel);
            this.uxWizardTabs.ResumeLayout(false);
            this.uxSelectTypeTab.ResumeLayout(false);
            this.uxWizardActionType.ResumeLayout(false);
            this.uxWizardActionType.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.uxDlgTab.ResumeLayout(false);
            this.uxDlgTab.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.uxPropertyTab.ResumeLayout(false);
            this.uxPropertyTab.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.uxOtherMSITab.ResumeLayout(false);
            this.uxOtherMSITab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxArgument)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.uxConTab.ResumeLayout(false);
            this.uxConTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCondition)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage uxSelectTypeTab;
        private WizardTabPage uxWizardActionType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton uxSelectDlg;
        private System.Windows.Forms.RadioButton uxSelectCA;
        private System.Windows.Forms.RadioButton uxSelectOther;
        private Jalsavik.Controls.GlassButton uxNext1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox uxReturnType;
        private System.Windows.Forms.RadioButton uxSelectEndDlg;
        private System.Windows.Forms.RadioButton uxSelectProperty;
        private System.Windows.Forms.TabPage tabPage1;
        private WizardTabPage uxDlgTab;
        private System.Windows.Forms.RadioButton uxSelectDlgNew;
        private System.Windows.Forms.RadioButton uxSelectDlgBack;
        private System.Windows.Forms.RadioButton uxSelectDlgNext;
        private System.Windows.Forms.CheckBox uxUsePopupCond;
        private System.Windows.Forms.RadioButton uxSelectDlgPopup;
        private System.Windows.Forms.Label label2;
        private PropertiesComboBox uxProperties;
        private System.Windows.Forms.TabPage tabPage2;
        private WizardTabPage uxPropertyTab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox uxPropertyValue;
        private Jalsavik.Controls.GlassButton uxNext2;
        private Jalsavik.Controls.GlassButton uxCancel;
        private CAComboBox uxCAList;
        private System.Windows.Forms.TabPage tabPage3;
        private WizardTabPage uxOtherMSITab;
        private System.Windows.Forms.TabPage tabPage4;
        private WizardTabPage uxConTab;
        private System.Windows.Forms.Label label5;
        private ShapeTextBox uxCondition;
        private System.Windows.Forms.Label label6;
        private Jalsavik.Controls.GlassButton uxNext3;
        private Jalsavik.Controls.GlassButton uxNext4;
        private Jalsavik.Controls.GlassButton uxFinishWizard;
        private ShapeTextBox uxArgument;
        private System.Windows.Forms.Label label7;
        private Jalsavik.Controls.ListViewComboBox uxEvent;
        private DialogsComboBox uxDialogs;
        private DialogsComboBox uxDialogsPopup;
        private System.Windows.Forms.Panel uxNewPropP;

        #endregion
    }
}
