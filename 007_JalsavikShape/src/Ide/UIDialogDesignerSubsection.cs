/*
 * Edits one setup dialog: a toolbox on the left, the design surface in the middle and a scrolling
 * panel of pages for the selected control on the right. Designer events (selection, move or
 * resize, drop, keys) and toolbox clicks become commands through CommandController. After each
 * command the dialog is redrawn with ShowDialog and the affected controls are selected again. Each
 * selection change goes to _UpdatePages, which compares a signature string and rebuilds the pages
 * after the current event has finished. The static clipboard is shared by every instance, so
 * controls copied in one dialog can be pasted into another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	/// <summary>
	/// The dialog designer of UIDialogsSection: the toolbox on the left, the dialog with its controls
	/// in the middle (<see cref="uxUIDesigner"/>), the pages of the selected control on the right
	/// (setting and its editor, bound property, events with the action wizard). Every change goes
	/// through a command.
	/// </summary>
	internal class UIDialogDesignerSubsection : EntitySectionBase
	{
		/// <summary>Controls copied with Copy, pasted into any dialog with Paste.</summary>
		private static List<UIControlEntity> _clipboard = new List<UIControlEntity>();

		/// <summary>
		/// Public so other code can reach the design surface; every command handler here redraws it
		/// with ShowDialog(_entity) after the model changes.
		/// </summary>
		public UIDesigner uxUIDesigner;
		private ControlAddListView uxToolbox;
		private Panel uxPagesP;
		private Label uxControlL;
		private Button uxActionWizard;
		/// <summary>
		/// Pages owned by this section: _RebuildPages deactivates, removes and disposes them before
		/// it builds the next set.
		/// </summary>
		private List<EntitySectionBase> _pages = new List<EntitySectionBase>();
		/// <summary>
		/// Starts as null, so the first _UpdatePages always builds, even with no selection, whose
		/// signature is the empty string.
		/// </summary>
		private string _pagesSignature;

		public UIDialogDesignerSubsection(UIDialogEntity entity, Context context)
			: base(entity, "/reference/setupdesign/dialogeditor", context)
		{
			_autoReloadMode = AutoReloadMode.WhenThisOrSubEntityChanges;
			InitializeComponent();
			// The selection event has no useful arguments; any change just re-evaluates which
			// pages to show.
			uxUIDesigner.SelectionChanged += delegate { _UpdatePages(); };
			uxUIDesigner.BoundsChangeRequested += _ChangeBounds;
			uxUIDesigner.AddControlRequested += delegate(UIControlTypesEnum type, Point location) { AddNewControl(type, location); };
			uxUIDesigner.KeyAction += _KeyAction;
			// A toolbox click gives no drop point, so the control is placed at (10, 10) in dialog
			// units; a drop on the surface passes its own location.
			uxToolbox.AddControlRequested += delegate(UIControlTypesEnum type) { AddNewControl(type, new Point(10, 10)); };
		}

		/// <summary>
		/// Read through this property every time, because ChangeEntity can swap _editingEntity for
		/// another dialog.
		/// </summary>
		private UIDialogEntityBase _entity
		{
			get { return (UIDialogEntityBase)_editingEntity; }
		}

		#region Load / activate

		protected override void _Load()
		{
			// Grid options go in before the dialog is drawn, and _UpdatePages runs after
			// ShowDialog because _SelectedControl reads the designer's selection.
			ApplyOptionsToDesigner();
			uxUIDesigner.ShowDialog(_entity);
			_UpdatePages();
			// the list shows the dialog as it is now
			_entity.UpdateThumbnails();
		}

		/// <summary>
		/// Empty, because every edit in this section is already run as a command when it happens.
		/// </summary>
		protected override void _Save()
		{
		}

		public override void ActivateSection()
		{
			// The section is activated before its pages, and the pages are deactivated before it
			// in DeactivateSection, so the pages are always nested inside the section's active
			// span.
			base.ActivateSection();
			foreach (EntitySectionBase page in _pages)
				page.ActivateSection();
		}

		public override void DeactivateSection()
		{
			// Only pages that report being activated are deactivated, since _RebuildPages may have
			// made pages while the section was inactive.
			foreach (EntitySectionBase page in _pages)
				if (page.IsSectionActivated)
					page.DeactivateSection();
			base.DeactivateSection();
		}

		public override void ChangeEntity(EntityBase entity)
		{
			base.ChangeEntity(entity);
			// The surface is redrawn with the new dialog right after the base class switches the
			// entity.
			uxUIDesigner.ShowDialog(_entity);
		}

		/// <summary>Undo/redo of a control's change select that control.</summary>
		protected override SectionBase _ShowSubEntity(EntityBase subEntity)
		{
			// Only a control that still belongs to this dialog is selected; any other sub-entity
			// leaves the selection as it is, and this section is returned either way.
			if (subEntity is UIControlEntity && _entity.Controls.Contains((UIControlEntity)subEntity))
				uxUIDesigner.SelectEntities(new List<UIControlEntity> { (UIControlEntity)subEntity });
			return this;
		}

		/// <summary>Grid display, snapping and grid size from the options.</summary>
		public void ApplyOptionsToDesigner()
		{
			PM pm = ProgramManagerBase.Get as PM;
			// Without a PM manager or its options, the designer keeps whatever grid settings it
			// already has.
			if (pm == null || pm.Options == null)
				return;
			uxUIDesigner.ShowGrid = pm.Options.UIShowGrid;
			uxUIDesigner.UseGrid = pm.Options.UIUseGrid;
			// A grid size of 0 or less becomes 1, for example 0 → 1, so snapping never works with
			// an empty grid.
			uxUIDesigner.GridSize = Math.Max(1, pm.Options.UIGridSize);
			uxUIDesigner.uiDesignerDialog.Invalidate();
		}

		#endregion

		#region Commands

		private Context _ControlContext(UIControlEntity control)
		{
			// The control goes into the data of a child context, and a further child named after
			// the designer is returned, so commands record both the control and the surface they
			// came from.
			Context context = SectionContext.NewSubContext("");
			context.Data[SUBENTITY] = control;
			return context.NewSubContext(uxUIDesigner.Name);
		}

		/// <summary>Adds a control of the type at the location (dialog units) and selects it.</summary>
		public UIControlEntity AddNewControl(UIControlTypesEnum type, Point location)
		{
			// Location and size are set directly on the new entity before the command runs, so
			// they are part of the creation and not separate undo steps.
			UIControlEntity control = new UIControlEntity(SerializationContext.Empty, _entity, type);
			control.SetAttributeDirectly("Location", location);
			control.SetAttributeDirectly("Size", _DefaultSize(type));
			CommandController.ExecuteCommand(new CreateUIControlCommand(type, _entity, control, _ControlContext(control)));
			// Redrawing first makes the new control exist on the surface before it is selected.
			uxUIDesigner.ShowDialog(_entity);
			uxUIDesigner.SelectEntities(new List<UIControlEntity> { control });
			return control;
		}

		/// <summary>
		/// Sizes are in dialog units. Line gets a height of 0, and any type without a case here
		/// (Dialog, for example) falls back to 56 × 17.
		/// </summary>
		private static Size _DefaultSize(UIControlTypesEnum type)
		{
			switch (type)
			{
				case UIControlTypesEnum.Text: return new Size(100, 15);
				case UIControlTypesEnum.Edit: return new Size(100, 18);
				case UIControlTypesEnum.CheckBox: case UIControlTypesEnum.RadioButton: return new Size(100, 17);
				case UIControlTypesEnum.GroupBox: case UIControlTypesEnum.RadioButtonGroup: return new Size(150, 80);
				case UIControlTypesEnum.Line: return new Size(150, 0);
				case UIControlTypesEnum.ComboBox: case UIControlTypesEnum.DirectoryCombo: case UIControlTypesEnum.VolumeSelectCombo: return new Size(130, 16);
				case UIControlTypesEnum.ListBox: case UIControlTypesEnum.ListView: case UIControlTypesEnum.DirectoryList: return new Size(130, 60);
				case UIControlTypesEnum.ProgressBar: return new Size(150, 12);
				case UIControlTypesEnum.ScrollableText: case UIControlTypesEnum.SelectionTree: case UIControlTypesEnum.VolumeCostList: return new Size(200, 80);
				case UIControlTypesEnum.Bitmap: case UIControlTypesEnum.BillboardControl: return new Size(60, 40);
			}
			return new Size(56, 17);
		}

		/// <summary>New bounds (dialog units) for moved or resized controls, as one undo step.</summary>
		private void _ChangeBounds(Dictionary<UIControlEntity, Rectangle> newBounds)
		{
			// Counts only controls whose rectangle really differs; a drag that ends where it began
			// queues nothing.
			int changed = 0;
			foreach (KeyValuePair<UIControlEntity, Rectangle> kvp in newBounds)
			{
				Dictionary<string, object> attributes = new Dictionary<string, object>();
				// Only the parts that changed are sent. A control moved from (10, 10) to (20, 10)
				// with the same size gets a Location entry only.
				if (kvp.Key.Location != kvp.Value.Location)
					attributes.Add("Location", kvp.Value.Location);
				if (kvp.Key.Size != kvp.Value.Size)
					attributes.Add("Size", kvp.Value.Size);
				if (attributes.Count == 0)
					continue;
				changed++;
				CommandController.AddCommandToList(new ChangeUIControlAttributesCommand(kvp.Key, attributes,
					new LocString("Commands.UI.Modify.Attribute", kvp.Key.Id), _ControlContext(kvp.Key)));
			}
			// The undo label names the control's Id when one entry came in, otherwise the count,
			// for example "3" for three controls. Nothing is executed when changed is 0.
			if (changed > 0)
				CommandController.ExecuteCommandList(new LocString(newBounds.Count == 1 ? "Commands.UI.Modify.Attribute" : "Commands.UI.Modify.Controls", newBounds.Count == 1 ? new List<UIControlEntity>(newBounds.Keys)[0].Id : newBounds.Count.ToString()));
			// Redrawn even when nothing changed, so the surface shows the bounds the model really
			// holds.
			uxUIDesigner.ShowDialog(_entity);
		}

		/// <summary>Removes the selected controls in one undo step.</summary>
		public void RemoveSelectedControls()
		{
			List<UIControlEntity> controls = uxUIDesigner.SelectedControlsManager.SelectedEntities;
			// Nothing is selected, so there is nothing to remove and no command is made.
			if (controls.Count == 0)
				return;
			CommandController.ExecuteCommand(new RemoveUIControlCommand(_entity, controls, SectionContext.NewSubContext(uxUIDesigner.Name)));
			// Selection is cleared because the removed controls are no longer in the dialog.
			uxUIDesigner.SelectEntities(new List<UIControlEntity>());
		}

		public void CopySelectedControls()
		{
			// Copy with nothing selected leaves the previous clipboard in place.
			if (uxUIDesigner.SelectedControlsManager.SelectedControlsInfos.Count > 0)
				_clipboard = uxUIDesigner.SelectedControlsManager.SelectedEntities;
		}

		/// <summary>Pastes the copied controls; into the same dialog they are offset so they can be told apart.</summary>
		public void PasteControls()
		{
			if (_clipboard.Count == 0)
				return;
			// Only the first copied control's parent is checked. Pasting into the dialog the
			// controls came from offsets them by (10, 10); pasting into another dialog keeps their
			// positions.
			Size offset = _clipboard[0].ParentEntity == _entity ? new Size(10, 10) : Size.Empty;
			// The command gets its own list, so the clipboard stays filled for later pastes.
			CopyUIControlsCommand command = new CopyUIControlsCommand(_entity, new List<UIControlEntity>(_clipboard), offset, SectionContext.NewSubContext(uxUIDesigner.Name));
			CommandController.ExecuteCommand(command);
			uxUIDesigner.ShowDialog(_entity);
			// The controls the command created are selected, not the originals on the clipboard.
			uxUIDesigner.SelectEntities(command.CreatedControls);
		}

		/// <summary>
		/// Both keys from the surface and the edit menu (via DoEditMenuAction) end here. Cut copies
		/// before it removes, so the clipboard is filled while the controls are still selected.
		/// </summary>
		private void _KeyAction(Keys key)
		{
			switch (key)
			{
				case Keys.Delete: RemoveSelectedControls(); break;
				case Keys.C: CopySelectedControls(); break;
				case Keys.X: CopySelectedControls(); RemoveSelectedControls(); break;
				case Keys.V: PasteControls(); break;
			}
		}

		/// <summary>While the dialog face has the focus, the edit menu acts on its controls here.</summary>
		public override bool SearchSubcontrolsForActiveControl
		{
			get { return !uxUIDesigner.ContainsFocus; }
		}

		public override EditMenuType GetCurrentEditMenuTypeMask()
		{
			// Copy, Cut and Delete are offered only when the root dialog is not selected; Paste is
			// offered whenever the clipboard holds controls.
			EditMenuType mask = base.GetCurrentEditMenuTypeMask();
			if (!uxUIDesigner.SelectedControlsManager.IsRootDialogSelected)
				mask |= EditMenuType.Copy | EditMenuType.Cut | EditMenuType.Delete;
			if (_clipboard.Count > 0)
				mask |= EditMenuType.Paste;
			return mask;
		}

		public override void DoEditMenuAction(EditMenuType type)
		{
			// Each edit-menu action is mapped to its key so it follows the same path as the
			// keyboard; other actions go to the base class.
			if (type == EditMenuType.Copy) _KeyAction(Keys.C);
			else if (type == EditMenuType.Cut) _KeyAction(Keys.X);
			else if (type == EditMenuType.Paste) _KeyAction(Keys.V);
			else if (type == EditMenuType.Delete) _KeyAction(Keys.Delete);
			else base.DoEditMenuAction(type);
		}

		#endregion

		#region Pages of the selected control

		private UIControlEntity _SelectedControl
		{
			get
			{
				List<SelectedControlInfo> infos = uxUIDesigner.SelectedControlsManager.SelectedControlsInfos;
				// One selected control gives that control; an empty selection gives the dialog's
				// own control of type Dialog, if it has one; several selected give null.
				return infos.Count == 1 ? infos[0].Entity : infos.Count == 0 ? _entity.Controls.Find(c => c.Type == UIControlTypesEnum.Dialog) : null;
			}
		}

		/// <summary>
		/// Shows the pages of the single selected control. They are rebuilt only when the control, its
		/// setting or its property changed; that happens after the current event, since a page may be
		/// the one whose save caused the change.
		/// </summary>
		private void _UpdatePages()
		{
			UIControlEntity control = _SelectedControl;
			// The signature combines the control's hash, its setting and its property's hash.
			// Switching the same control's setting from Text to RTF changes the middle part, so
			// the pages are rebuilt; moving it does not.
			string signature = control == null ? "" : control.GetHashCode() + "|" + control.Setting.Value + "|" + (control.Property.Value == null ? 0 : control.Property.Value.GetHashCode());
			// The header is refreshed on every call, even when the pages stay. It shows the
			// dialog's Id and size when the root is selected, otherwise the number of selected
			// controls, or else the single control's Id and type.
			uxControlL.Text = control == null || control.Type == UIControlTypesEnum.Dialog ? (uxUIDesigner.SelectedControlsManager.IsRootDialogSelected ? "Dialog " + _entity.Id + " (" + _entity.Size.Width + " × " + _entity.Size.Height + ")"
				: uxUIDesigner.SelectedControlsManager.SelectedControlsInfos.Count + " controls selected") : control.Id + " (" + control.Type + ")";
			// The action wizard is offered only for a single control that is not the dialog
			// itself.
			uxActionWizard.Visible = control != null && control.Type != UIControlTypesEnum.Dialog;
			if (signature == _pagesSignature)
				return;
			_pagesSignature = signature;
			// With a window handle the rebuild is queued with BeginInvoke, so the page whose save
			// caused this change is not disposed while its own handler is still running. Before
			// the handle exists, it runs at once.
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(_RebuildPages));
			else
				_RebuildPages();
		}

		private void _RebuildPages()
		{
			// A queued rebuild can arrive after the section has been disposed, so it stops here.
			if (IsDisposed)
				return;
			foreach (EntitySectionBase page in _pages)
			{
				if (page.IsSectionActivated)
					page.DeactivateSection();
				uxPagesP.Controls.Remove(page);
				page.Dispose();
			}
			_pages.Clear();
			UIControlEntity control = _SelectedControl;
			// The control may have been removed between queueing and running; the panel is then
			// left empty.
			if (control == null || IsDisposed || !_entity.Controls.Contains(control))
				return;
			Context context = SectionContext.NewSubContext("");
			context.Data[SUBENTITY] = control;

			// The settings tab always comes first, then an editor for the current setting, then a
			// property page chosen by control type.
			_AddPage(new UISettingsTabSubsection(control, context));
			switch (control.Setting.Value)
			{
				case UIControlEntity.SettingEnum.Text:
				case UIControlEntity.SettingEnum.GlobalText:
					_AddPage(new UISettingsText(control, context));
					break;
				case UIControlEntity.SettingEnum.RTF:
					_AddPage(new UISettingsRTF(control, context));
					break;
				case UIControlEntity.SettingEnum.Image:
				case UIControlEntity.SettingEnum.GlobalImage:
					_AddPage(new UISettingsImage(control, context));
					break;
				case UIControlEntity.SettingEnum.ShellExecute:
					_AddPage(new UISettingsShellExecute(control, context));
					break;
				case UIControlEntity.SettingEnum.Property:
					// The property text page needs a bound property; without one, no page is added
					// for this setting.
					if (control.Property.Value != null)
						_AddPage(new UISettingsPropertyText(control.Property.Value, context));
					break;
			}
			switch (control.Type)
			{
				case UIControlTypesEnum.CheckBox:
				case UIControlTypesEnum.RadioButton:
					_AddPage(new UIPropertyValueSubsection(control, context));
					break;
				case UIControlTypesEnum.ComboBox:
				case UIControlTypesEnum.ListBox:
				case UIControlTypesEnum.ListView:
					_AddPage(new UIPropertyListSubsection(control, context));
					break;
				case UIControlTypesEnum.Edit:
				case UIControlTypesEnum.RadioButtonGroup:
				case UIControlTypesEnum.DirectoryCombo:
				case UIControlTypesEnum.DirectoryList:
				case UIControlTypesEnum.VolumeSelectCombo:
				case UIControlTypesEnum.VolumeCostList:
				case UIControlTypesEnum.SelectionTree:
					_AddPage(new UIPropertySubsection(control, context));
					break;
			}
			// Every control except the dialog itself gets the advanced page last.
			if (control.Type != UIControlTypesEnum.Dialog)
				_AddPage(new UIAdvancedSubsection(control, context));
			// New pages are activated only while this section is active; otherwise ActivateSection
			// activates them later.
			if (IsSectionActivated)
				foreach (EntitySectionBase page in _pages)
					page.ActivateSection();
		}

		private void _AddPage(EntitySectionBase page)
		{
			// WinForms docks controls starting from the back of the z-order. Bringing each page to
			// the front therefore places it below the header label and the pages added before it.
			page.Dock = DockStyle.Top;
			// The advanced page is given a height of at least 300.
			if (page is UIAdvancedSubsection)
				page.Height = Math.Max(page.Height, 300);
			_pages.Add(page);
			uxPagesP.Controls.Add(page);
			// docked to the top in the order added
			page.BringToFront();
		}

		/// <summary>Makes a publish event of the selected control with the action wizard.</summary>
		private void uxActionWizard_Click(object sender, EventArgs e)
		{
			UIControlEntity control = _SelectedControl;
			// With several controls selected there is no single control, so the wizard does not
			// open.
			if (control == null)
				return;
			using (UIActionWizard wizard = new UIActionWizard(this, control, null))
			{
				// Cancelling the wizard adds nothing.
				if (wizard.ShowDialog(FindForm()) != DialogResult.OK)
					return;
				AddPublish(control, wizard.SetType, wizard.SetArgument, wizard.SetCondition, wizard.SetPropertyValue);
			}
		}

		/// <summary>Adds a publish event (what the action wizard returns) to a control.</summary>
		public UIControlPublish AddPublish(UIControlEntity control, UIControlEntity.EventType type, object argument, string condition, string propertyValue)
		{
			// The publish is filled in before the command runs, so it is added as one undo step. A
			// null argument becomes "", an empty condition is left unset, and an empty property
			// value is still set.
			UIControlPublish publish = new UIControlPublish(SerializationContext.Empty, control, type);
			publish.Argument.SetValue(argument ?? "");
			if (!string.IsNullOrEmpty(condition))
				publish.Condition.SetValue(condition);
			if (propertyValue != null)
				publish.PropertyValue.SetValue(propertyValue);
			CommandController.ExecuteCommand(new AddSubEntityCommand<UIControlEntity, UIControlPublish>(publish, control,
				new LocString("Commands.UI.Add.Publish", control.Id), _ControlContext(control)));
			return publish;
		}

		#endregion

		/// <summary>
		/// The Fill control is added first because WinForms docks the last-added control first. The
		/// toolbox takes the left edge, the pages panel the right edge, the splitter sits just left
		/// of that panel, and the designer fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			uxUIDesigner = new UIDesigner();
			uxToolbox = new ControlAddListView();
			uxPagesP = new Panel();
			uxControlL = new Label();
			uxActionWizard = new Button();
			Splitter split = new Splitter();
			SuspendLayout();

			uxUIDesigner.Name = "uxUIDesigner";
			uxUIDesigner.Dock = DockStyle.Fill;
			uxUIDesigner.TabIndex = 1;

			uxToolbox.Name = "uxToolbox";
			uxToolbox.Dock = DockStyle.Left;
			uxToolbox.Width = 150;
			uxToolbox.TabIndex = 0;

			uxControlL.Name = "uxControlL";
			uxControlL.Dock = DockStyle.Top;
			uxControlL.Height = 22;
			uxControlL.TextAlign = ContentAlignment.MiddleLeft;
			uxControlL.Font = new Font(Font, FontStyle.Bold);

			uxActionWizard.Name = "uxActionWizard";
			uxActionWizard.Text = "Add action...";
			uxActionWizard.Dock = DockStyle.Bottom;
			uxActionWizard.Height = 26;
			uxActionWizard.Visible = false;
			uxActionWizard.Click += uxActionWizard_Click;

			uxPagesP.Name = "uxPagesP";
			uxPagesP.Dock = DockStyle.Right;
			uxPagesP.Width = 300;
			uxPagesP.AutoScroll = true;
			uxPagesP.Padding = new Padding(4, 0, 4, 0);
			uxPagesP.TabIndex = 2;
			uxPagesP.Controls.Add(uxActionWizard);
			uxPagesP.Controls.Add(uxControlL);

			split.Dock = DockStyle.Right;
			split.Width = 5;

			Controls.Add(uxUIDesigner);
			Controls.Add(split);
			Controls.Add(uxPagesP);
			Controls.Add(uxToolbox);
			Name = "UIDialogDesignerSubsection";
			Size = new Size(900, 420);
			ResumeLayout(false);
		}
	}
}
