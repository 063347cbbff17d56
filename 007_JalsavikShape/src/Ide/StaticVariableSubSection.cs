/*
 * Edits one static variable's name and value in two text boxes. _Load copies the entity's boxed
 * values into the boxes. _Save passes each box's text to ChangeBoxedHelper with its own command
 * name and a sub-context named after that box.
 */
using System.Windows.Forms;
using System.Drawing;

using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    internal class StaticVariableSubSection: EntitySectionBase
    {
        private System.ComponentModel.IContainer components;
        private ShapeTextBox uxVarName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ShapeTextBox uxVarValue;

        public StaticVariableSubSection(StaticVariableEntity variable, Context context) : base(variable, "", context)
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Validated is hooked here and unhooked in DeactivateSection, so an inactive section makes
        /// no _OnValidated calls. Unhooking runs before the base call, the reverse of the order
        /// used here.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();
            uxVarName.Validated += _OnValidated;
            uxVarValue.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxVarName.Validated -= _OnValidated;
            uxVarValue.Validated -= _OnValidated;
            base.DeactivateSection();
        }        

        /// <summary>
        /// The constructor accepts only a StaticVariableEntity, so this cast holds for the entity
        /// passed in there.
        /// </summary>
        private StaticVariableEntity _entity
        {
            get {return (StaticVariableEntity)_editingEntity; }
        }

        protected override void _Load()
        {
            uxVarName.Text = _entity.VariableName.Value;
            uxVarValue.Text = _entity.StaticValue.Value;
        }

        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed("Commands.Variables.Modify.Name", _entity.VariableName, uxVarName.Text, SectionContext.NewSubContext(uxVarName.Name));
            ChangeBoxedHelper.ChangeBoxed("Commands.Variables.Modify.Value", _entity.StaticValue, uxVarValue.Text, SectionContext.NewSubContext(uxVarValue.Name));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxVarName = new ShapeTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxVarValue = new ShapeTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.uxVarName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVarValue)).BeginInit();
            this.SuspendLayout();

            this.uxVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxVarName.Location = new System.Drawing.Point(100, 13);
            this.uxVarName.Margin = new System.Windows.Forms.Padding(0);
            this.uxVarName.Name = "uxVarName";
            this.uxVarName.Size = new System.Drawing.Size(105, 21);
            this.uxVarName.TabIndex = 1;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Variable name:";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Value:";

            this.uxVarValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uxVarValue.Location = new System.Drawing.Point(100, 40);
            this.uxVarValue.Margin = new System.Windows.Forms.Padding(0);
            this.uxVarValue.Name = "uxVarValue";
            this.uxVarValue.Size = new System.Drawing.Size(105, 21);
            this.uxVarValue.TabIndex = 3;

            this.Controls.Add(this.label2);
            this.Controls.Add(this.uxVarValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxVarName);
            this.Name = "StaticVariableSubSection";
            this.Size = new System.Drawing.Size(223, 198);
            ((System.ComponentModel.ISupportInitialize)(this.uxVarName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxVarValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
