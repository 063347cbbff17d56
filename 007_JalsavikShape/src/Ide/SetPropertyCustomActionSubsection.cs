/*
 * Edits a set-property custom action: the property to set and the value to give it. _Load fills
 * the property combo and the value text box from the entity, and _Save writes both back through
 * ChangeBoxedHelper under separate command names. While the section is active, edits in the value
 * box and committed combo selections route to the base _OnValidated.
 */
namespace Jalsavik.Shape.Ide {
    partial class SetPropertyCustomActionSubsection {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private ShapeTextBox uxValue;
        private System.Windows.Forms.Label label2;
        private PropertiesComboBox uxProperty;
        private HelpButton helpButton9;
        private HelpButton helpButton8;
    }
}
namespace Jalsavik.Shape.Ide
{
    internal partial class SetPropertyCustomActionSubsection : CustomActionBaseSubsection
    {
        // ================= Constructors ====================
        public SetPropertyCustomActionSubsection( Project.SetPropertyCustomActionEntity entity, Context context ) :
            base( entity, context )
        {
            InitializeComponent();

            // Runs after base construction, so it replaces whatever name the base gave this
            // inherited panel.
            this.uxCANamePanel.Name = "uxCANamePanelProp";

            this.uxProperty.Init( entity.ProjectData.Properties, null, false, null, false );
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            this.uxValue.Validated += this._OnValidated;  //needed
            // The combo is hooked on a committed list selection rather than Validated, so picking
            // a property reaches the handler without a focus change.
            this.uxProperty.ListItemSelectionCommited += this._OnValidated;    //need to get EntitySel stuff
        }

        public override void DeactivateSection()
        {
            this.uxValue.Validated -= this._OnValidated;  //needed
            this.uxProperty.ListItemSelectionCommited -= this._OnValidated;    //need to get EntitySel stuff
            //--------base
            base.DeactivateSection();
        }

        private Project.SetPropertyCustomActionEntity _entity { get { return (Project.SetPropertyCustomActionEntity)_editingEntity; } }

        // ==========Load and Save Data================
        protected override void _Load()
        {
            base._Load();
            //=========================================================
            uxValue.SetLocBoxed(_entity.ValueToSet.Value, _entity.ValueToSet, this._OnShapeTextBoxDeleteCurrentLanguage);
            uxProperty.SelectedTag = _entity.PropertyToSet.Value;
        }

        protected override void _Save()
        {
            base._Save();
            //===========================================================
            Project.ChangeBoxedHelper.ChangeBoxed<string>
                ( "Commands.CustomActions.Modify.Value", _entity.ValueToSet, uxValue.Text, uxValue.Name );
            // A missing or non-PropertyEntity selection becomes null through the as-cast and is
            // stored as such.
            Project.ChangeBoxedHelper.ChangeBoxed<Project.PropertyEntity>
                ( "Commands.CustomActions.Modify.Property", _entity.PropertyToSet, uxProperty.SelectedTag as Project.PropertyEntity, uxProperty.Name );
        }

        // =========================================================================================
        // This method is required by Windows Forms designer
        // Do not modify the contents with the code editor.
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Adds the two label/input pairs and their help buttons into the inherited name panel,
        /// enlarges it to 139 and moves uxAdv to 139 to sit directly below; each SetChildIndex(…,
        /// 0) brings a control to the front, so helpButton9, set last, ends topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.uxValue = new Jalsavik.Shape.Ide.ShapeTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uxProperty = new Jalsavik.Shape.Ide.PropertiesComboBox();
            this.helpButton8 = new Jalsavik.Shape.Ide.HelpButton();
            this.helpButton9 = new Jalsavik.Shape.Ide.HelpButton();
            this.uxCANamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // uxCANamePanel.Panel
            // 
            this.uxCANamePanel.Panel.Controls.Add(this.helpButton9);
            this.uxCANamePanel.Panel.Controls.Add(this.helpButton8);
            this.uxCANamePanel.Panel.Controls.Add(this.uxProperty);
            this.uxCANamePanel.Panel.Controls.Add(this.label2);
            this.uxCANamePanel.Panel.Controls.Add(this.uxValue);
            this.uxCANamePanel.Panel.Controls.Add(this.label1);
            // 
            // uxCANamePanel
            // 
            this.uxCANamePanel.Text = "Set Property Custom Action";
            this.uxCANamePanel.Size = new System.Drawing.Size(400, 139);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.uxCustomActionName, 0);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.label1, 0);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.uxValue, 0);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.label2, 0);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.uxProperty, 0);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.helpButton8, 0);
            this.uxCANamePanel.Panel.Controls.SetChildIndex(this.helpButton9, 0);
            // 
            // uxAdv
            // 
            this.uxAdv.Location = new System.Drawing.Point(0, 139);
            // 
            // uxSequenceP
            // 
            this.uxSequenceP.Location = new System.Drawing.Point(0, 330);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Value to set:";
            // 
            // uxValue
            // 
            this.uxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxValue.DetectProperties = true;
            this.uxValue.Location = new System.Drawing.Point(110, 105);
            this.uxValue.Margin = new System.Windows.Forms.Padding(0);
            this.uxValue.Name = "uxValue";
            this.uxValue.Size = new System.Drawing.Size(257, 21);
            this.uxValue.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 79;
            this.label2.Text = "Property to set:";
            // 
            // uxProperty
            // 
            this.uxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProperty.IntegralHeight = false;
            this.uxProperty.Location = new System.Drawing.Point(110, 75);
            this.uxProperty.Name = "uxProperty";
            this.uxProperty.Size = new System.Drawing.Size(257, 21);
            this.uxProperty.TabIndex = 1;
            // 
            // helpButton8
            // 
            this.helpButton8.AssociatedControl = this.uxProperty;
            this.helpButton8.Location = new System.Drawing.Point(370, 75);
            this.helpButton8.Name = "helpButton8";
            this.helpButton8.Size = new System.Drawing.Size(22, 22);
            this.helpButton8.TabIndex = 80;
            // 
            // helpButton9
            // 
            this.helpButton9.AssociatedControl = this.uxValue;
            this.helpButton9.Location = new System.Drawing.Point(370, 105);
            this.helpButton9.Name = "helpButton9";
            this.helpButton9.Size = new System.Drawing.Size(22, 22);
            this.helpButton9.TabIndex = 80;
            // 
            // SetPropertyCustomActionSubsection
            // 
            this.Name = "SetPropertyCustomActionSubsection";
            this.Size = new System.Drawing.Size(400, 400);
            this.uxCANamePanel.ResumeLayout(false);
            this.uxCANamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomActionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
