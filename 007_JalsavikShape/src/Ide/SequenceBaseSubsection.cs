/*
 * A WinForms editor section for a sequence entity shows its condition, sequence list, execute type
 * and scheduling value, and records user edits through ChangeBoxedHelper and CommandController.
 * The entity constructor fills the list and type boxes from enum names. _Load pushes the entity's
 * values into the controls and rebuilds the schedule box. The commit handlers record list, type
 * and schedule changes at once, while _Save records only the condition and the overridable flag.
 * The inherited _currentMode flag is shared by all three handlers, so a selection made while one
 * change is being recorded is ignored instead of recording a second change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.WixBase;
using Jalsavik.Shape.Project;


namespace Jalsavik.Shape.Ide {
    /// <summary>
    /// Section for one SequenceEntity; ActivateSection and DeactivateSection must be called in
    /// pairs so each handler is attached exactly once.
    /// </summary>
    internal class SequenceBaseSubsection : EntitySectionBase {

        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //************
        //* Controls *
        //********************************************************************************

        private Label uxSeqListL;
        /// <summary>
        /// Hidden by the designer (Visible is false), yet _Save still writes its Checked state to
        /// the entity.
        /// </summary>
        private CheckBox uxOverridable;
        /// <summary>
        /// Its style and contents follow the entity's ExecuteType: a typed integer for Sequence,
        /// OnExit enum names for OnExit, and grouped standard and custom actions for any other
        /// type.
        /// </summary>
        private Jalsavik.Controls.ListViewComboBox uxScheduleValue;
        private Jalsavik.Controls.ListViewComboBox uxType;
        private Label uxConditionL;
        private ShapeTextBox uxCondition;
        protected Jalsavik.Controls.ListViewComboBox uxList;
        public Jalsavik.Controls.IyPanel uxSequenceActionP;
        private Label uxSchedulingL;
        protected Jalsavik.Controls.IyPanel uxScheduling;
        /// <summary>
        /// Grip that resizes uxSequenceActionP against uxScheduling, as wired in
        /// InitializeComponent.
        /// </summary>
        public Jalsavik.Controls.ControlSizeGrip uxSizeAction;

        private HelpButton helpButton2;
        private HelpButton helpButton1;
        private HelpButton helpButton8;

        //***********
        //* Methods *
        //********************************************************************************

        //*****************************
        //* Constructors / Destructor *
        #region Constructors / Destructor

        public SequenceBaseSubsection() {
            // No entity is supplied here, so the lists stay empty and _entity has nothing to cast.
            _EnsureDesignTime();

            InitializeComponent();
        }

        /// <summary>
        /// The base receives the entity, the help path for this section and the context.
        /// </summary>
        public SequenceBaseSubsection(SequenceEntity entity, Context context)
            : base(entity, @"/reference/details/sequences", context)
        {
            InitializeComponent();

            // These group keys must exist before _UpdateScheduleValues looks them up by
            // "StandardActions" and "CustomActions".
            uxScheduleValue.ListView.Groups.Add(new ListViewGroup("CustomActions", "Custom Actions"));
            uxScheduleValue.ListView.Groups.Add(new ListViewGroup("StandardActions", "Standard Actions"));
            
            // Only the list and type boxes are filled here; the schedule box is built later by
            // _Load, once the entity's ExecuteType is known.
            _FillLists();
        }
        #endregion
        //********************


        //**********************
        //* Activate/Deactivate*
        #region Activate/Deactivate

        /// <summary>
        /// This method catches wanted events for this entity
        /// </summary>
        public override void ActivateSection() {
            base.ActivateSection();

            uxOverridable.Validated += _OnValidated;
            uxCondition.Validated += _OnValidated;
            
            // The schedule box listens to Validated as well, so a sequence number typed into the
            // Simple-style box is recorded when focus leaves it.
            uxScheduleValue.Validated += uxValue_ItemSelectionCommited;
            uxScheduleValue.ListView.ItemSelectionCommited += uxValue_ItemSelectionCommited;
            uxType.ListView.ItemSelectionCommited += uxType_ItemSelectionCommited;
            uxList.ListView.ItemSelectionCommited += uxList_ItemSelectionCommited;
        }

        /// <summary>
        /// This method un-catches events for this entity
        /// </summary>
        public override void DeactivateSection() {
            // Detaches exactly the handlers ActivateSection attached, before the base tears down
            // its part.
            uxOverridable.Validated -= _OnValidated;
            uxCondition.Validated -= _OnValidated;

            uxScheduleValue.Validated -= uxValue_ItemSelectionCommited;
            uxScheduleValue.ListView.ItemSelectionCommited -= uxValue_ItemSelectionCommited;
            uxType.ListView.ItemSelectionCommited -= uxType_ItemSelectionCommited;
            uxList.ListView.ItemSelectionCommited -= uxList_ItemSelectionCommited;

            base.DeactivateSection();
        }
        #endregion
        //********************


        //**********************
        //* Custom Subroutines *
        #region Custom Subroutines

        protected virtual void _FillLists() {
            // Each item's Tag holds the parsed enum value, so _Load can select by tag and the
            // handlers can cast the tag straight back to the enum.
            uxList.ListView.Items.Clear();
            foreach (string value in Enum.GetNames(typeof(SequenceEntity.SequenceListEnum))) {
                ListViewItem item = new ListViewItem(value);
                item.Tag = Enum.Parse(typeof(SequenceEntity.SequenceListEnum), value);
                uxList.ListView.Items.Add(item);
            }

            uxType.ListView.Items.Clear();
            foreach (string value in Enum.GetNames(typeof(SequenceEntity.ExecuteTypesEnum))) {
                ListViewItem item = new ListViewItem(value);
                item.Tag = Enum.Parse(typeof(SequenceEntity.ExecuteTypesEnum), value);
                uxType.ListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Records a new sequence list; the mode check drops events raised while another change is
        /// being saved.
        /// </summary>
        void uxList_ItemSelectionCommited(object sender, EventArgs e) {
            if (_currentMode != Mode.Unspecified)
                return;
            _currentMode = Mode.SavingData;

            SequenceEntity.SequenceListEnum val = (SequenceEntity.SequenceListEnum)uxList.SelectedListViewItemTag;
            ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.SequenceList",
                            _entity.SequenceList, val, (Context)uxList.Name);

            // The rebuild runs after the change is recorded because the schedule box's contents
            // depend on the new value; its selection (which raises the commit event under Mono)
            // records nothing, so the mode is cleared after it.
            _UpdateScheduleValues();
            _currentMode = Mode.Unspecified;
        }

        /// <summary>
        /// Typed view of the base's editing entity; every access casts again.
        /// </summary>
        protected SequenceEntity _entity {
            get { return (SequenceEntity)_editingEntity; }
        }

        void uxType_ItemSelectionCommited(object sender, EventArgs e) {
            if (_currentMode != Mode.Unspecified)
                return;
            _currentMode = Mode.SavingData;

            SequenceEntity.ExecuteTypesEnum val = (SequenceEntity.ExecuteTypesEnum)uxType.SelectedListViewItemTag;
            ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.ExecuteType",
                                  _entity.ExecuteType, val, (Context)uxType.Name);

            // A new execute type changes what the schedule box may hold, so it is rebuilt right
            // after the change is recorded.
            _UpdateScheduleValues();
            _currentMode = Mode.Unspecified;
        }

        /// <summary>
        /// Records the schedule value in the form that matches the entity's stored ExecuteType, not
        /// the form the box currently shows.
        /// </summary>
        void uxValue_ItemSelectionCommited(object sender, EventArgs e) {
            if (_currentMode != Mode.Unspecified)
                return;
            _currentMode = Mode.SavingData;

            switch(_entity.ExecuteType.Value){
                case SequenceEntity.ExecuteTypesEnum.Sequence:
                    // val is overwritten by TryParse; text such as "250" records 250, while "12a"
                    // fails to parse and records nothing.
                    int val = _entity.Sequence.Value;
                    if (Int32.TryParse(uxScheduleValue.Text, out val)) {
                        ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.Sequence",
                                      _entity.Sequence, val, (Context)uxScheduleValue.Name);
                    }
                    break;
                case SequenceEntity.ExecuteTypesEnum.OnExit:
                    // Parsing the text works because in OnExit mode the box is a DropDownList
                    // filled from the same enum's names.
                    ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.OnExit",
                                  _entity.OnExit,
                                  (WixAET_Custom_OnExit_Enum)Enum.Parse(typeof(WixAET_Custom_OnExit_Enum), uxScheduleValue.Text),
                                  (Context)uxScheduleValue.Name);
                    break;
                default:
                    // With no item selected, the mode is reset before the early return so later
                    // edits are not blocked.
                    object selectedItemTag = uxScheduleValue.SelectedListViewItemTag;
                    if (selectedItemTag == null) {
                        _currentMode = Mode.Unspecified;
                        return;
                    }
                    

                    // The tag's type decides the kind: an entity tag means a custom action, and an
                    // enum tag means a standard action.
                    SequenceEntity.BeforeAfterTypeEnum tipp = (selectedItemTag is CustomActionBaseEntity) ? SequenceEntity.BeforeAfterTypeEnum.Custom : SequenceEntity.BeforeAfterTypeEnum.Standard;
                    // Sub-commands are queued only for values that actually differ, so reselecting
                    // the current action queues no sub-command.
                    if (tipp != _entity.BeforeAfterType.Value) {
                        CommandController.AddCommandToList(new ChangeBoxedValueCommand<SequenceEntity.BeforeAfterTypeEnum>(_entity.BeforeAfterType, tipp, "sub-cmd:change beforeaftertype", SectionContext));
                    }

                    if (selectedItemTag is CustomActionBaseEntity) {
                        if (_entity.BeforeAfter_Custom.Value != (CustomActionBaseEntity)selectedItemTag)
                        {
                            CommandController.AddCommandToList(new ChangeBoxedValueCommand<CustomActionBaseEntity>(_entity.BeforeAfter_Custom, (CustomActionBaseEntity)selectedItemTag, "sub-cmd:change beforeafter custom", SectionContext));
                        }
                    }
                    else {
                        if (_entity.BeforeAfter_Standard.Value != (SequenceEntity.StandardActionsEnum)selectedItemTag) {
                            CommandController.AddCommandToList(new ChangeBoxedValueCommand<SequenceEntity.StandardActionsEnum>(_entity.BeforeAfter_Standard, (SequenceEntity.StandardActionsEnum)selectedItemTag, "sub-cmd:change beforeafter standard", SectionContext));
                        }
                    }
                    // Runs the queued sub-commands together under a single localized command name.
                    CommandController.ExecuteCommandList(
                            new LocString("Commands.Sequences.Modify.BeforeAfter"));
                    break;
            }

            _currentMode = Mode.Unspecified;
        }

        /// <summary>
        /// Rebuilds the schedule box from the entity's current ExecuteType and selects the entity's
        /// stored value; it records no changes.
        /// </summary>
        private void _UpdateScheduleValues() {
            SequenceEntity.ExecuteTypesEnum type = _entity.ExecuteType.Value;

            // Items are cleared on each rebuild so that switching types never mixes old entries
            // with new ones.
            uxScheduleValue.ListView.Items.Clear();

            switch (type) {
                case (SequenceEntity.ExecuteTypesEnum.Sequence):
                    // Simple style allows free typing of the sequence number, which the Sequence
                    // branch of uxValue_ItemSelectionCommited then parses.
                    uxScheduleValue.DropDownStyle = ComboBoxStyle.Simple;
                    uxScheduleValue.IntegralHeight = true;
                    uxScheduleValue.Text = _entity.Sequence.Value.ToString();
                    break;
                case (SequenceEntity.ExecuteTypesEnum.OnExit):
                    uxScheduleValue.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (string value in Enum.GetNames(typeof(WixAET_Custom_OnExit_Enum))) {
                        uxScheduleValue.ListView.Items.Add(value);
                    }
                    // Selects by the enum name of the stored OnExit value, matching the text-only
                    // items added just above.
                    uxScheduleValue.SelectItemByText(Enum.GetName(typeof(WixAET_Custom_OnExit_Enum), _entity.OnExit.Value));
                    break;
                default:
                    uxScheduleValue.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (string value in Enum.GetNames(typeof(SequenceEntity.StandardActionsEnum))) {
                        ListViewItem item = new ListViewItem(value);
                        item.Tag = Enum.Parse(typeof(SequenceEntity.StandardActionsEnum), value);
                        item.Group = uxScheduleValue.ListView.Groups["StandardActions"];
                        uxScheduleValue.ListView.Items.Add(item);
                    }

                    // Custom actions come from the project's data; the entity reference is kept as
                    // the Tag so the commit handler can recognise it and store it.
                    foreach (CustomActionBaseEntity cae in _editingEntity.ProjectData.CustomActions.SubEntities) {
                        ListViewItem item = new ListViewItem(cae.CustomActionName.Value);
                        item.Tag = cae;
                        item.Group = uxScheduleValue.ListView.Groups["CustomActions"];
                        uxScheduleValue.ListView.Items.Add(item);
                    }

                    // A custom action is found by reference through its Tag, while a standard
                    // action is found by its enum name.
                    if(_entity.BeforeAfterType.Value == SequenceEntity.BeforeAfterTypeEnum.Custom)
                        uxScheduleValue.SelectItemByTag(_entity.BeforeAfter_Custom.Value);
                    else
                        uxScheduleValue.SelectItemByText(Enum.GetName(typeof(SequenceEntity.StandardActionsEnum), _entity.BeforeAfter_Standard.Value));
                    break;
            }
        }
        #endregion
        //********************


        //*****************
        //* Save data set *
        #region Save data set

        /// <summary>
        /// Load entity data to controls
        /// </summary>
        protected override void _Load() {
            // Plain control assignments here raise no commit events, so nothing is recorded while
            // loading.
            uxCondition.Text = _entity.Condition.Value;
            uxOverridable.Checked = _entity.Overridable.Value;

            uxList.SelectItemByTag(_entity.SequenceList.Value);
            uxType.SelectItemByTag(_entity.ExecuteType.Value);
            // Runs after uxType is set, since the schedule box layout depends on the entity's
            // ExecuteType.
            _UpdateScheduleValues();
        }

        /// <summary>
        /// Save control data to entity
        /// </summary>
        protected override void _Save() {
            // Only these two fields are saved here, because the list, type and schedule value are
            // recorded as soon as they change.
            ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.Overridable",
                                  _entity.Overridable, uxOverridable.Checked, (Context)uxOverridable.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.Sequences.Modify.Condition",
                                  _entity.Condition, uxCondition.Text, (Context)uxCondition.Name);
        }
        #endregion
        //********************

        //**********************
        //* Dispose / Clean-up *
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit dispose, never when called from
            // a finalizer.
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        //**********************

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.uxScheduling = new Jalsavik.Controls.IyPanel();
			this.helpButton2 = new Jalsavik.Shape.Ide.HelpButton();
			this.uxScheduleValue = new Jalsavik.Controls.ListViewComboBox();
			this.helpButton1 = new Jalsavik.Shape.Ide.HelpButton();
			this.uxList = new Jalsavik.Controls.ListViewComboBox();
			this.helpButton8 = new Jalsavik.Shape.Ide.HelpButton();
			this.uxCondition = new Jalsavik.Shape.Ide.ShapeTextBox();
			this.uxSchedulingL = new System.Windows.Forms.Label();
			this.uxConditionL = new System.Windows.Forms.Label();
			this.uxSeqListL = new System.Windows.Forms.Label();
			this.uxOverridable = new System.Windows.Forms.CheckBox();
			this.uxType = new Jalsavik.Controls.ListViewComboBox();
			this.uxSequenceActionP = new Jalsavik.Controls.IyPanel();
			this.uxSizeAction = new Jalsavik.Controls.ControlSizeGrip();
			this.uxScheduling.Panel.SuspendLayout();
			this.uxScheduling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxCondition)).BeginInit();
			this.uxSequenceActionP.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxScheduling
			// 
			this.uxScheduling.AutoSize = true;
			this.uxScheduling.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxScheduling.Location = new System.Drawing.Point(0, 53);
			this.uxScheduling.Name = "uxScheduling";
			// 
			// uxScheduling.Panel
			// 
			this.uxScheduling.Panel.Controls.Add(this.helpButton2);
			this.uxScheduling.Panel.Controls.Add(this.helpButton1);
			this.uxScheduling.Panel.Controls.Add(this.helpButton8);
			this.uxScheduling.Panel.Controls.Add(this.uxSchedulingL);
			this.uxScheduling.Panel.Controls.Add(this.uxConditionL);
			this.uxScheduling.Panel.Controls.Add(this.uxList);
			this.uxScheduling.Panel.Controls.Add(this.uxCondition);
			this.uxScheduling.Panel.Controls.Add(this.uxSeqListL);
			this.uxScheduling.Panel.Controls.Add(this.uxOverridable);
			this.uxScheduling.Panel.Controls.Add(this.uxScheduleValue);
			this.uxScheduling.Panel.Controls.Add(this.uxType);
			this.uxScheduling.Panel.Location = new System.Drawing.Point(1, 20);
			this.uxScheduling.Panel.Size = new System.Drawing.Size(398, 120);
			this.uxScheduling.Size = new System.Drawing.Size(400, 143);
			this.uxScheduling.TabIndex = 1;
			this.uxScheduling.Text = "Schedule settings";
			// 
			// helpButton2
			// 
			this.helpButton2.AssociatedControl = this.uxScheduleValue;
			this.helpButton2.Location = new System.Drawing.Point(371, 67);
			this.helpButton2.Name = "helpButton2";
			this.helpButton2.Size = new System.Drawing.Size(22, 22);
			this.helpButton2.TabIndex = 12;
			// 
			// uxScheduleValue
			// 
			this.uxScheduleValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxScheduleValue.DropDownHeight = 1;
			this.uxScheduleValue.FormattingEnabled = true;
			this.uxScheduleValue.IntegralHeight = false;
			this.uxScheduleValue.Location = new System.Drawing.Point(195, 67);
			this.uxScheduleValue.Name = "uxScheduleValue";
			this.uxScheduleValue.Size = new System.Drawing.Size(170, 22);
			this.uxScheduleValue.TabIndex = 6;
			// 
			// helpButton1
			// 
			this.helpButton1.AssociatedControl = this.uxList;
			this.helpButton1.Location = new System.Drawing.Point(371, 37);
			this.helpButton1.Name = "helpButton1";
			this.helpButton1.Size = new System.Drawing.Size(22, 22);
			this.helpButton1.TabIndex = 12;
			// 
			// uxList
			// 
			this.uxList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxList.DropDownHeight = 1;
			this.uxList.FormattingEnabled = true;
			this.uxList.IntegralHeight = false;
			this.uxList.Location = new System.Drawing.Point(110, 37);
			this.uxList.Name = "uxList";
			this.uxList.Size = new System.Drawing.Size(255, 22);
			this.uxList.TabIndex = 3;
			// 
			// helpButton8
			// 
			this.helpButton8.AssociatedControl = this.uxCondition;
			this.helpButton8.Location = new System.Drawing.Point(371, 7);
			this.helpButton8.Name = "helpButton8";
			this.helpButton8.Size = new System.Drawing.Size(22, 22);
			this.helpButton8.TabIndex = 12;
			// 
			// uxCondition
			// 
			this.uxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxCondition.Location = new System.Drawing.Point(110, 7);
			this.uxCondition.Margin = new System.Windows.Forms.Padding(0);
			this.uxCondition.Mode = Jalsavik.Shape.Ide.ShapeTextBoxMode.ConditionBuilder;
			this.uxCondition.Name = "uxCondition";
			this.uxCondition.Size = new System.Drawing.Size(255, 21);
			this.uxCondition.TabIndex = 1;
			// 
			// uxSchedulingL
			// 
			this.uxSchedulingL.AutoSize = true;
			this.uxSchedulingL.Location = new System.Drawing.Point(10, 70);
			this.uxSchedulingL.Name = "uxSchedulingL";
			this.uxSchedulingL.Size = new System.Drawing.Size(62, 13);
			this.uxSchedulingL.TabIndex = 4;
			this.uxSchedulingL.Text = "Scheduling:";
			// 
			// uxConditionL
			// 
			this.uxConditionL.AutoSize = true;
			this.uxConditionL.Location = new System.Drawing.Point(10, 10);
			this.uxConditionL.Name = "uxConditionL";
			this.uxConditionL.Size = new System.Drawing.Size(56, 13);
			this.uxConditionL.TabIndex = 0;
			this.uxConditionL.Text = "Condition:";
			// 
			// uxSeqListL
			// 
			this.uxSeqListL.AutoSize = true;
			this.uxSeqListL.Location = new System.Drawing.Point(10, 40);
			this.uxSeqListL.Name = "uxSeqListL";
			this.uxSeqListL.Size = new System.Drawing.Size(74, 13);
			this.uxSeqListL.TabIndex = 2;
			this.uxSeqListL.Text = "Sequence list:";
			// 
			// uxOverridable
			// 
			this.uxOverridable.AutoSize = true;
			this.uxOverridable.Location = new System.Drawing.Point(110, 97);
			this.uxOverridable.Name = "uxOverridable";
			this.uxOverridable.Size = new System.Drawing.Size(149, 17);
			this.uxOverridable.TabIndex = 7;
			this.uxOverridable.Text = "Overridable (unused atm)";
			this.uxOverridable.UseVisualStyleBackColor = true;
			this.uxOverridable.Visible = false;
			// 
			// uxType
			// 
			this.uxType.DropDownHeight = 1;
			this.uxType.FormattingEnabled = true;
			this.uxType.IntegralHeight = false;
			this.uxType.Location = new System.Drawing.Point(110, 67);
			this.uxType.Name = "uxType";
			this.uxType.Size = new System.Drawing.Size(79, 22);
			this.uxType.TabIndex = 5;
			// 
			// uxSequenceActionP
			// 
			this.uxSequenceActionP.AutoSize = true;
			this.uxSequenceActionP.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSequenceActionP.HeaderImage = global::Jalsavik.Shape.Ide.ShapeResources.Sequence32;
			this.uxSequenceActionP.Location = new System.Drawing.Point(0, 0);
			this.uxSequenceActionP.Name = "uxSequenceActionP";
			// 
			// uxSequenceActionP.Panel
			// 
			this.uxSequenceActionP.Panel.Location = new System.Drawing.Point(1, 37);
			this.uxSequenceActionP.Panel.Size = new System.Drawing.Size(398, 6);
			this.uxSequenceActionP.Size = new System.Drawing.Size(400, 46);
			this.uxSequenceActionP.TabIndex = 0;
			this.uxSequenceActionP.Text = "Sequence Action";
			// 
			// uxSizeAction
			// 
			this.uxSizeAction.ControlToSize = this.uxSequenceActionP;
			this.uxSizeAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.uxSizeAction.Location = new System.Drawing.Point(0, 46);
			this.uxSizeAction.Name = "uxSizeAction";
			this.uxSizeAction.OtherControl = this.uxScheduling;
			this.uxSizeAction.Size = new System.Drawing.Size(400, 7);
			this.uxSizeAction.TabIndex = 2;
			// 
			// SequenceBaseSubsection
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.uxScheduling);
			this.Controls.Add(this.uxSizeAction);
			this.Controls.Add(this.uxSequenceActionP);
			this.MinimumSize = new System.Drawing.Size(400, 0);
			this.Name = "SequenceBaseSubsection";
			this.Size = new System.Drawing.Size(400, 220);
			this.uxScheduling.Panel.ResumeLayout(false);
			this.uxScheduling.Panel.PerformLayout();
			this.uxScheduling.ResumeLayout(false);
			this.uxScheduling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxCondition)).EndInit();
			this.uxSequenceActionP.ResumeLayout(false);
			this.uxSequenceActionP.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
