/*
 * Edits a script custom action, whose script comes either from a property value or from code typed
 * directly, plus a function name and a JScript/VBScript choice. _Load copies the entity's boxed
 * values into the controls, and _Save writes them back through ChangeBoxedHelper, one named
 * command per value. ActivateSection and DeactivateSection attach and detach the same handler set,
 * all routed to the base _OnValidated. The single Target value does double duty: it holds the
 * script code for direct scripts and the function name otherwise.
 */
namespace Jalsavik.Shape.Ide
{
    partial class ScriptCustomActionSubsection
    {
        private System.ComponentModel.IContainer components;

        private ShapeTextBox uxScriptCode;
        private System.Windows.Forms.RadioButton uxFromPropertyValue;
        private System.Windows.Forms.RadioButton uxScriptDirect;
        private PropertiesComboBox uxProperty;
        private ShapeTextBox uxScriptFunction;
        private System.Windows.Forms.Label uxFunctionL;
        private System.Windows.Forms.Panel uxScriptLanguageP;
        private System.Windows.Forms.RadioButton uxVBScript;
        private System.Windows.Forms.RadioButton uxJScript;
        private System.Windows.Forms.Label label1;
        private HelpButton helpButton9;
        private HelpButton helpButton10;
        private HelpButton uxScriptFunctionHelp;
        private HelpButton helpButton12;
    }
}
namespace Jalsavik.Shape.Ide
{
    internal partial class ScriptCustomActionSubsection : ExecuteCustomActionBaseSubsection
    {
        // ================= Constructors ====================
        public ScriptCustomActionSubsection( Project.ScriptCustomActionEntity property, Context context ) :
            base( property, context )
        {
            // Must run first: uxProperty and the other script controls are created here, so the
            // Init call below would hit a null field if moved above it.
            InitializeComponent();

            // Set this so it uses a unique name in the context override for when
            // it is contained in its parent subsection.
            // It must exist here so the ChangeEvents from the parent subsection's
            // control get bubbled up into the base subsection.
            this.uxSource.Name = "uxSourceScript";

            // Sets the inherited resource selector's extension filter to the two script
            // extensions, vbs and js.
            this.uxResource.TargetFileExtFilter = "vbs;js";
            // Fills the combo from the project's property collection so _Load can select an entry
            // by tag.
            this.uxProperty.Init( property.ProjectData.Properties, null, false, null, false );
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // Radio buttons get Click as well as Validated, so a change of source or language
            // reaches the handler as soon as it is clicked, not only when focus leaves.
            this.uxFromPropertyValue.Click += this._OnValidated;    //needed
            this.uxFromPropertyValue.Validated += this._OnValidated;    //needed
            this.uxScriptDirect.Click += this._OnValidated;          //needed
            this.uxScriptDirect.Validated += this._OnValidated;      //needed
            this.uxScriptCode.Validated += this._OnValidated;        //needed
            this.uxProperty.Validated += this._OnValidated;          //needed
            this.uxScriptFunction.Validated += this._OnValidated;    //needed
            this.uxJScript.Click += this._OnValidated;               //needed
            this.uxJScript.Validated += this._OnValidated;           //needed
            this.uxVBScript.Click += this._OnValidated;               //needed
            this.uxVBScript.Validated += this._OnValidated;           //needed
        }

        public override void DeactivateSection()
        {
            // Mirrors ActivateSection exactly; any handler left attached would fire twice after
            // the next activation.
            this.uxFromPropertyValue.Click -= this._OnValidated;    //needed
            this.uxFromPropertyValue.Validated -= this._OnValidated;    //needed
            this.uxScriptDirect.Click -= this._OnValidated;           //needed
            this.uxScriptDirect.Validated -= this._OnValidated;       //needed
            this.uxScriptCode.Validated -= this._OnValidated;         //needed
            this.uxProperty.Validated -= this._OnValidated;           //needed
            this.uxScriptFunction.Validated -= this._OnValidated;     //needed
            this.uxJScript.Click -= this._OnValidated;               //needed
            this.uxJScript.Validated -= this._OnValidated;           //needed
            this.uxVBScript.Click -= this._OnValidated;               //needed
            this.uxVBScript.Validated -= this._OnValidated;           //needed
            //--------base
            base.DeactivateSection();
        }

        /// <summary>
        /// Casts the base's editing entity; any other entity type throws InvalidCastException here.
        /// </summary>
        private Project.ScriptCustomActionEntity _entity { get { return (Project.ScriptCustomActionEntity)_editingEntity; } }

        protected override void _Load()
        {
            base._Load();
            //=========================================================
            uxProperty.Enabled = false;
            // Both inputs start disabled; the switch enables only the one matching the source
            // type, so for any other source type both stay disabled.
            uxScriptCode.Enabled = false;

            switch ( _entity.SourceType.Value )
            {
                case Project.ExecuteCustomActionEntity.SourceTypes.PropertyValue:
                    uxFromPropertyValue.Checked = true;
                    uxProperty.Enabled = true;
                    uxProperty.SelectedTag = _entity.SourceFromPropertyValue.Value;
                    uxProperty.Focus();
                    break;
                case Project.ExecuteCustomActionEntity.SourceTypes.ScriptDirect:
                    uxScriptDirect.Checked = true;
                    uxScriptCode.Enabled = true;
                    uxScriptCode.Text = _entity.Target.Value;
                    uxScriptCode.Focus();
                    break;
            }
            uxScriptFunction.Text = _entity.Target.Value;
            // Function controls show for every source type except ScriptDirect, matching _Save,
            // which reads the function box in exactly those cases.
            uxScriptFunction.Visible = _entity.SourceType.Value != Project.ExecuteCustomActionEntity.SourceTypes.ScriptDirect;
            uxFunctionL.Visible = _entity.SourceType.Value != Project.ExecuteCustomActionEntity.SourceTypes.ScriptDirect;
            uxScriptFunctionHelp.Visible = _entity.SourceType.Value != Project.ExecuteCustomActionEntity.SourceTypes.ScriptDirect;

            uxJScript.Checked = _entity.ScriptType.Value == WixBase.WixAET_CustomAction_Script_Enum.jscript;
            // A script type that is neither value leaves both buttons unchecked.
            uxVBScript.Checked = _entity.ScriptType.Value == WixBase.WixAET_CustomAction_Script_Enum.vbscript;
        }

        protected override void _Save()
        {
            base._Save();
            //===========================================================
            if ( uxFromPropertyValue.Checked )
            {
                Project.ChangeBoxedHelper.ChangeBoxed<Project.ExecuteCustomActionEntity.SourceTypes>
                    ( "Commands.CustomActions.Modify.SourceType", _entity.SourceType, Project.ExecuteCustomActionEntity.SourceTypes.PropertyValue, uxProperty.Name );
                Project.ChangeBoxedHelper.ChangeBoxed<Project.PropertyEntity>
                    ( "Commands.CustomActions.Modify.Property", _entity.SourceFromPropertyValue, uxProperty.SelectedTag as Project.PropertyEntity, uxProperty.Name );
            }

            // Independent of the block above; when ScriptDirect is unchecked, including the
            // resource case, Target receives the function name instead of code.
            if ( uxScriptDirect.Checked )
            {
                Project.ChangeBoxedHelper.ChangeBoxed<Project.ExecuteCustomActionEntity.SourceTypes>
                    ( "Commands.CustomActions.Modify.SourceType", _entity.SourceType, Project.ExecuteCustomActionEntity.SourceTypes.ScriptDirect, uxScriptCode.Name );
                Project.ChangeBoxedHelper.ChangeBoxed<string>( "Commands.CustomActions.Modify.ScriptCode", _entity.Target, uxScriptCode.Text, uxScriptCode.Name );
            }
            else
            {
                Project.ChangeBoxedHelper.ChangeBoxed<string>
                    ( "Commands.CustomActions.Modify.ScriptFunction", _entity.Target, uxScriptFunction.Text, uxScriptFunction.Name );
            }

            // Defaults to jscript, so any state without VBScript checked, even neither checked,
            // saves jscript.
            WixBase.WixAET_CustomAction_Script_Enum scriptType = WixBase.WixAET_CustomAction_Script_Enum.jscript;
            if ( uxVBScript.Checked )
                scriptType = WixBase.WixAET_CustomAction_Script_Enum.vbscript;
            Project.ChangeBoxedHelper.ChangeBoxed<WixBase.WixAET_CustomAction_Script_Enum>
                ( "Commands.CustomActions.Modify.ScriptType", _entity.ScriptType, scriptType, uxScriptLanguageP.Name );
        }

        // ==========================================================================
        // This method is required by Windows Forms designer
        // Do not modify the contents with the code editor.
        //
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Places the script controls inside the inherited uxSource panel and restacks the base
        /// panels: uxSource at 74 with height 329 ends at 403, where uxAdv starts, and 403 + 189
        /// puts uxSequenceP at 592.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxScriptCode = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxFromPropertyValue = new System.Windows.Forms.RadioButton();
            this.uxScriptDirect = new System.Windows.Forms.RadioButton();
            this.uxProperty = new Jalsavik.Shape.Ide.PropertiesComboBox();
            this.uxScriptFunction = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.uxFunctionL = new System.Windows.Forms.Label();
            this.uxScriptLanguageP = new System.Windows.Forms.Panel();
            this.uxVBScript = new System.Windows.Forms.RadioButton();
            this.uxJScript = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.helpButton9 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton10 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxScriptFunctionHelp = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton12 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxSource.Panel.SuspendLayout();
            this.uxSource.SuspendLayout();
            this.uxCANamePanel.Panel.SuspendLayout();
            this.uxCANamePanel.SuspendLayout();
            this.uxAdv.SuspendLayout();
            this.uxSequenceP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxScriptCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxScriptFunction)).BeginInit();
            this.uxScriptLanguageP.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxFromResourceSel
            // 
            this.uxFromResourceSel.Size = new System.Drawing.Size(104, 17);
            this.uxFromResourceSel.Text = "Select script file:";
            // 
            // uxResource
            // 
            this.uxResource.Size = new System.Drawing.Size(331, 21);
            // 
            // uxSource
            // 
            this.uxSource.Location = new System.Drawing.Point(0, 74);
            // 
            // uxSource.Panel
            // 
            this.uxSource.Panel.Controls.Add(this.helpButton9);
            this.uxSource.Panel.Controls.Add(this.uxFromPropertyValue);
            this.uxSource.Panel.Controls.Add(this.helpButton10);
            this.uxSource.Panel.Controls.Add(this.uxScriptFunction);
            this.uxSource.Panel.Controls.Add(this.uxScriptFunctionHelp);
            this.uxSource.Panel.Controls.Add(this.uxScriptCode);
            this.uxSource.Panel.Controls.Add(this.helpButton12);
            this.uxSource.Panel.Controls.Add(this.label1);
            this.uxSource.Panel.Controls.Add(this.uxProperty);
            this.uxSource.Panel.Controls.Add(this.uxFunctionL);
            this.uxSource.Panel.Controls.Add(this.uxScriptLanguageP);
            this.uxSource.Panel.Controls.Add(this.uxScriptDirect);
            this.uxSource.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxSource.Panel.Size = new System.Drawing.Size(398, 306);
            this.uxSource.Size = new System.Drawing.Size(400, 329);
            // 
            // uxCANamePanel.Panel
            // 
            this.uxCANamePanel.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxCANamePanel.Panel.Size = new System.Drawing.Size(398, 34);
            // 
            // uxCANamePanel
            // 
            this.uxCANamePanel.Size = new System.Drawing.Size(400, 74);
            // 
            // uxAdv
            // 
            this.uxAdv.Location = new System.Drawing.Point(0, 403);
            // 
            // uxAdv.Panel
            // 
            this.uxAdv.Panel.Location = new System.Drawing.Point(1, 20);
            this.uxAdv.Panel.Size = new System.Drawing.Size(398, 166);
            this.uxAdv.Size = new System.Drawing.Size(400, 189);
            // 
            // uxSequenceP
            // 
            this.uxSequenceP.Location = new System.Drawing.Point(0, 592);
            // 
            // uxSequenceP.Panel
            // 
            this.uxSequenceP.Panel.Location = new System.Drawing.Point(1, 37);
            this.uxSequenceP.Panel.Size = new System.Drawing.Size(398, 6);
            this.uxSequenceP.Size = new System.Drawing.Size(400, 46);
            // 
            // uxCustomActionName
            // 
            this.uxCustomActionName.Size = new System.Drawing.Size(248, 21);
            // 
            // uxScriptCode
            // 
            this.uxScriptCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxScriptCode.Location = new System.Drawing.Point(30, 138);
            this.uxScriptCode.Margin = new System.Windows.Forms.Padding(0);
            this.uxScriptCode.Multiline = true;
            this.uxScriptCode.Name = "uxScriptCode";
            this.uxScriptCode.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.uxScriptCode.Size = new System.Drawing.Size(337, 65);
            this.uxScriptCode.TabIndex = 5;
            // 
            // uxFromPropertyValue
            // 
            this.uxFromPropertyValue.AutoSize = true;
            this.uxFromPropertyValue.Location = new System.Drawing.Point(10, 68);
            this.uxFromPropertyValue.Name = "uxFromPropertyValue";
            this.uxFromPropertyValue.Size = new System.Drawing.Size(206, 17);
            this.uxFromPropertyValue.TabIndex = 2;
            this.uxFromPropertyValue.Text = "Use script code from a Property value";
            this.uxFromPropertyValue.UseVisualStyleBackColor = true;
            // 
            // uxScriptDirect
            // 
            this.uxScriptDirect.AutoSize = true;
            this.uxScriptDirect.Location = new System.Drawing.Point(10, 118);
            this.uxScriptDirect.Name = "uxScriptDirect";
            this.uxScriptDirect.Size = new System.Drawing.Size(117, 17);
            this.uxScriptDirect.TabIndex = 4;
            this.uxScriptDirect.TabStop = true;
            this.uxScriptDirect.Text = "Execute this script:";
            this.uxScriptDirect.UseVisualStyleBackColor = true;
            // 
            // uxProperty
            // 
            this.uxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProperty.FormattingEnabled = true;
            this.uxProperty.Location = new System.Drawing.Point(30, 88);
            this.uxProperty.Name = "uxProperty";
            this.uxProperty.Size = new System.Drawing.Size(337, 21);
            this.uxProperty.TabIndex = 3;
            // 
            // uxScriptFunction
            // 
            this.uxScriptFunction.Location = new System.Drawing.Point(34, 233);
            this.uxScriptFunction.Margin = new System.Windows.Forms.Padding(0);
            this.uxScriptFunction.Name = "uxScriptFunction";
            this.uxScriptFunction.Size = new System.Drawing.Size(333, 21);
            this.uxScriptFunction.TabIndex = 7;
            // 
            // uxFunctionL
            // 
            this.uxFunctionL.AutoSize = true;
            this.uxFunctionL.Location = new System.Drawing.Point(10, 213);
            this.uxFunctionL.Name = "uxFunctionL";
            this.uxFunctionL.Size = new System.Drawing.Size(52, 13);
            this.uxFunctionL.TabIndex = 6;
            this.uxFunctionL.Text = "Function:";
            // 
            // uxScriptLanguageP
            // 
            this.uxScriptLanguageP.Controls.Add(this.uxVBScript);
            this.uxScriptLanguageP.Controls.Add(this.uxJScript);
            this.uxScriptLanguageP.Location = new System.Drawing.Point(34, 283);
            this.uxScriptLanguageP.Name = "uxScriptLanguageP";
            this.uxScriptLanguageP.Size = new System.Drawing.Size(275, 17);
            this.uxScriptLanguageP.TabIndex = 9;
            // 
            // uxVBScript
            // 
            this.uxVBScript.AutoSize = true;
            this.uxVBScript.Location = new System.Drawing.Point(76, 0);
            this.uxVBScript.Name = "uxVBScript";
            this.uxVBScript.Size = new System.Drawing.Size(64, 17);
            this.uxVBScript.TabIndex = 1;
            this.uxVBScript.TabStop = true;
            this.uxVBScript.Text = "VBScript";
            this.uxVBScript.UseVisualStyleBackColor = true;
            // 
            // uxJScript
            // 
            this.uxJScript.AutoSize = true;
            this.uxJScript.Location = new System.Drawing.Point(0, 0);
            this.uxJScript.Name = "uxJScript";
            this.uxJScript.Size = new System.Drawing.Size(57, 17);
            this.uxJScript.TabIndex = 0;
            this.uxJScript.TabStop = true;
            this.uxJScript.Text = "JScript";
            this.uxJScript.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 263);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Script type:";
            // 
            // helpButton9
            // 
            this.helpButton9.AssociatedControl = this.uxProperty;
            this.helpButton9.Location = new System.Drawing.Point(370, 88);
            this.helpButton9.Name = "helpButton9";
            this.helpButton9.Size = new System.Drawing.Size(22, 22);
            this.helpButton9.TabIndex = 10;
            // 
            // helpButton10
            // 
            this.helpButton10.AssociatedControl = this.uxScriptCode;
            this.helpButton10.Location = new System.Drawing.Point(370, 138);
            this.helpButton10.Name = "helpButton10";
            this.helpButton10.Size = new System.Drawing.Size(22, 22);
            this.helpButton10.TabIndex = 10;
            // 
            // uxScriptFunctionHelp
            // 
            this.uxScriptFunctionHelp.AssociatedControl = this.uxScriptFunction;
            this.uxScriptFunctionHelp.Location = new System.Drawing.Point(370, 232);
            this.uxScriptFunctionHelp.Name = "uxScriptFunctionHelp";
            this.uxScriptFunctionHelp.Size = new System.Drawing.Size(22, 22);
            this.uxScriptFunctionHelp.TabIndex = 10;
            // 
            // helpButton12
            // 
            this.helpButton12.AssociatedControl = this.uxScriptLanguageP;
            this.helpButton12.Location = new System.Drawing.Point(370, 278);
            this.helpButton12.Name = "helpButton12";
            this.helpButton12.Size = new System.Drawing.Size(22, 22);
            this.helpButton12.TabIndex = 10;
            // 
            // ScriptCustomActionSubsection
            // 
            this.Name = "ScriptCustomActionSubsection";
            this.Size = new System.Drawing.Size(400, 682);
            this.uxSource.Panel.ResumeLayout(false);
            this.uxSource.Panel.PerformLayout();
            this.uxSource.ResumeLayout(false);
            this.uxSource.PerformLayout();
            this.uxCANamePanel.Panel.ResumeLayout(false);
            this.uxCANamePanel.Panel.PerformLayout();
            this.uxCANamePanel.ResumeLayout(false);
            this.uxCANamePanel.PerformLayout();
            this.uxAdv.ResumeLayout(false);
            this.uxAdv.PerformLayout();
            this.uxSequenceP.ResumeLayout(false);
            this.uxSequenceP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxScriptCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxScriptFunction)).EndInit();
            this.uxScriptLanguageP.ResumeLayout(false);
            this.uxScriptLanguageP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
