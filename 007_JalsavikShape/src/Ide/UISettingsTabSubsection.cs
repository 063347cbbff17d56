/*
 * A Windows Forms editor subsection that lets the user choose a setting kind for a UI control
 * entity and type a custom description, then writes both values back to the entity with
 * ChangeBoxed. On each load, the choice list is rebuilt from the entity's control type and always
 * starts with None. The combo's committed selection and the text box's validation both route to
 * _OnValidated, wired in ActivateSection and unwired in DeactivateSection. The description label,
 * box and help button are shown only while the stored setting is not None.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
	internal class UISettingsTabSubsection : EntitySectionBase
	{
		private IContainer components;
		private System.Windows.Forms.Label uxCustDescL;
		private System.Windows.Forms.Label uxSettingL;
		private System.Windows.Forms.TextBox uxSettingCustomDesc;
		private Jalsavik.Controls.ListViewComboBox uxSettingType;
		private HelpButton helpButton8;
		private HelpButton uxCustomH;

		public UISettingsTabSubsection() : base()
		{
			_EnsureDesignTime();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public UISettingsTabSubsection(UIControlEntity controlEntity, Context context) : base(controlEntity, @"/reference/setupdesign/dialogeditor", context)
		{
			InitializeComponent();

			// DropDownList stops free typing, so the combo can hold only one of the listed
			// settings.
			uxSettingType.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public override void ActivateSection()
		{
			base.ActivateSection ();
			uxSettingType.SelectionChangeCommitted += new EventHandler( _OnValidated );
			uxSettingCustomDesc.Validated += new EventHandler( _OnValidated );
		}

		public override void DeactivateSection()
		{
			// Removing a newly built delegate works because delegates compare equal by target and
			// method, which undoes the matching subscription from ActivateSection.
			uxSettingType.SelectionChangeCommitted -= new EventHandler( _OnValidated );
			uxSettingCustomDesc.Validated -= new EventHandler( _OnValidated );
			base.DeactivateSection ();
		}

		UIControlEntity _entity
		{
			get
			{
				return (UIControlEntity)_editingEntity;
			}
		}

		/// <summary>
		/// The list is cleared first so repeated loads don't pile up entries; control types missing
		/// from the switch get only None.
		/// </summary>
		private void _FillSettingsList()
		{
			uxSettingType.Items.Clear();

			_AddLV( UIControlEntity.SettingEnum.None );

			switch( _entity.Type )
			{
				case UIControlTypesEnum.Dialog:
					_AddLV( UIControlEntity.SettingEnum.GlobalText );
					_AddLV( UIControlEntity.SettingEnum.Text );
					_AddLV( UIControlEntity.SettingEnum.RadioButtonDialog );
					break;
				case UIControlTypesEnum.Bitmap:
					_AddLV( UIControlEntity.SettingEnum.Image );
					_AddLV( UIControlEntity.SettingEnum.GlobalImage );
					break;
				case UIControlTypesEnum.CheckBox:
				case UIControlTypesEnum.PushButton:
					_AddLV( UIControlEntity.SettingEnum.ShellExecute );
					_AddLV( UIControlEntity.SettingEnum.GlobalText );
					_AddLV( UIControlEntity.SettingEnum.Text );
					break;
				case UIControlTypesEnum.Edit:
					_AddLV( UIControlEntity.SettingEnum.Property );
					break;
				case UIControlTypesEnum.ScrollableText:
					_AddLV( UIControlEntity.SettingEnum.RTF );
					break;
				case UIControlTypesEnum.Text:
					_AddLV( UIControlEntity.SettingEnum.GlobalText );
					_AddLV( UIControlEntity.SettingEnum.Text );
					break;
			}
		}

		/// <summary>
		/// The enum name serves as both key and text, while Tag keeps the enum value that
		/// SelectItemByTag and _Save read; ContainsKey skips an item that is already present.
		/// </summary>
		private void _AddLV( UIControlEntity.SettingEnum t )
		{
			if( uxSettingType.Items.ContainsKey( t.ToString() ) == false )
				uxSettingType.Items.Add( t.ToString(), t.ToString(), -1 ).Tag = t;
		}

		

		protected override void _Load()
		{
			_FillSettingsList();
			uxSettingType.SelectItemByTag( _entity.Setting.Value );
			uxSettingCustomDesc.Text = _entity.SettingCustomDesc.Value;
		}

		protected override void _Save()
		{
			// With nothing selected, None is saved rather than null, and the combo's Name goes
			// along with the change.
			_entity.Setting.ChangeBoxed( "Commands.UI.Modify.Setting",
				(uxSettingType.SelectedListViewItemTag == null) ? UIControlEntity.SettingEnum.None : (Jalsavik.Shape.Project.UIControlEntity.SettingEnum)uxSettingType.SelectedListViewItemTag, uxSettingType.Name );

			_entity.SettingCustomDesc.ChangeBoxed( "Commands.UI.Modify.SettingCustomDesc",
				uxSettingCustomDesc.Text, uxSettingCustomDesc.Name );
			
		}

		protected override void _SetEntityDependantControlStates()
		{
			base._SetEntityDependantControlStates ();

			// Visibility follows the value stored on the entity, not the combo's pending
			// selection, so it changes only after the entity is updated.
			uxSettingCustomDesc.Visible = _entity.Setting.Value != UIControlEntity.SettingEnum.None;
			uxCustDescL.Visible = _entity.Setting.Value != UIControlEntity.SettingEnum.None;
			uxCustomH.Visible = _entity.Setting.Value != UIControlEntity.SettingEnum.None;
		}


		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.uxCustDescL = new System.Windows.Forms.Label();
			this.uxSettingL = new System.Windows.Forms.Label();
			this.uxSettingCustomDesc = new System.Windows.Forms.TextBox();
			this.uxSettingType = new Jalsavik.Controls.ListViewComboBox();
			this.helpButton8 = new HelpButton();
			this.uxCustomH = new HelpButton();
			this.SuspendLayout();
			// 
			// uxCustDescL
			// 
			this.uxCustDescL.AutoSize = true;
			this.uxCustDescL.Location = new System.Drawing.Point( -3, 50 );
			this.uxCustDescL.Name = "uxCustDescL";
			this.uxCustDescL.Size = new System.Drawing.Size( 102, 13 );
			this.uxCustDescL.TabIndex = 2;
			this.uxCustDescL.Text = "Custom description:";
			// 
			// uxSettingL
			// 
			this.uxSettingL.AutoSize = true;
			this.uxSettingL.Location = new System.Drawing.Point( -3, 0 );
			this.uxSettingL.Name = "uxSettingL";
			this.uxSettingL.Size = new System.Drawing.Size( 45, 13 );
			this.uxSettingL.TabIndex = 0;
			this.uxSettingL.Text = "Setting:";
			// 
			// uxSettingCustomDesc
			// 
			this.uxSettingCustomDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxSettingCustomDesc.Location = new System.Drawing.Point( 0, 66 );
			this.uxSettingCustomDesc.Name = "uxSettingCustomDesc";
			this.uxSettingCustomDesc.Size = new System.Drawing.Size( 245, 21 );
			this.uxSettingCustomDesc.TabIndex = 3;
			// 
			// uxSettingType
			// 
			this.uxSettingType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uxSettingType.DropDownHeight = 1;
			this.uxSettingType.FormattingEnabled = true;
			this.uxSettingType.IntegralHeight = false;
			this.uxSettingType.Location = new System.Drawing.Point( 0, 16 );
			this.uxSettingType.Name = "uxSettingType";
			this.uxSettingType.Size = new System.Drawing.Size( 245, 22 );
			this.uxSettingType.TabIndex = 1;
			// 
			// helpButton8
			// 
			this.helpButton8.AssociatedControl = this.uxSettingType;
			this.helpButton8.Location = new System.Drawing.Point( 248, 16 );
			this.helpButton8.Name = "helpButton8";
			this.helpButton8.Size = new System.Drawing.Size( 22, 22 );
			this.helpButton8.TabIndex = 12;
			// 
			// uxCustomH
			// 
			this.uxCustomH.AssociatedControl = this.uxSettingCustomDesc;
			this.uxCustomH.Location = new System.Drawing.Point( 248, 65 );
			this.uxCustomH.Name = "uxCustomH";
			this.uxCustomH.Size = new System.Drawing.Size( 22, 22 );
			this.uxCustomH.TabIndex = 12;
			// 
			// UISettingsTabSubsection
			// 
			this.Controls.Add( this.uxCustomH );
			this.Controls.Add( this.helpButton8 );
			this.Controls.Add( this.uxCustDescL );
			this.Controls.Add( this.uxSettingL );
			this.Controls.Add( this.uxSettingCustomDesc );
			this.Controls.Add( this.uxSettingType );
			this.Name = "UISettingsTabSubsection";
			this.Size = new System.Drawing.Size( 273, 94 );
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
	}
}
