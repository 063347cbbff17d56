/*
 * Exercises the dialog designer on fresh blank projects, mostly through the same command
 * controller that gives the program its undo and redo. The helpers build a project, add a dialog
 * from the shipped template as one executed command list, and host the designer subsection in a
 * shown form. Each test then drives the model, the designer surface or a property page directly.
 * It pumps the message queue or raises Application idle so previews and pages catch up with the
 * model, and then checks entity values, undo and redo, an export and import round trip, a WiX
 * import, and the tables of a compiled MSI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalsavik.Project;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.Project;
using Xunit;

namespace Jalsavik.Tests
{
	// The dialog designer: a dialog from the shipped template, controls added and moved in the
	// designer with undo, export to .sc and import into another project, import from a WiX source.
	public class DialogDesignerTests
	{
		/// <summary>
		/// Returns the current version of a new blank project, after LibraryTestProgram.Ensure has
		/// run; each call gives an independent project.
		/// </summary>
		static ProjectData _NewProject()
		{
			LibraryTestProgram.Ensure();
			return ProjectManager.NewBlank().CurrentVersion;
		}

		/// <summary>
		/// The template only yields commands; they are queued and executed as one list named "add",
		/// and Single throws unless exactly one dialog came out.
		/// </summary>
		static UIDialogEntity _FromTemplate(ProjectData pd, string id)
		{
			List<UIDialogEntity> dialogs;
			List<CommandBase> commands = NewDialogPopup.CreateFromTemplate(pd, id, out dialogs);
			pd.ParentProjectManager.CommandController.AddCommandsToList(commands);
			pd.ParentProjectManager.CommandController.ExecuteCommandList("add");
			return dialogs.Single();
		}

		/// <summary>
		/// Adds the designer to the form, shows it and activates the section, then pumps pending
		/// window messages once before the caller inspects it.
		/// </summary>
		static UIDialogDesignerSubsection _ShowDesigner(UIDialogEntity dialog, Form form)
		{
			// The section context comes from the FilesPrerequisitesTests helper for the
			// UIDialogsSection type.
			UIDialogDesignerSubsection designer = new UIDialogDesignerSubsection(dialog, FilesPrerequisitesTests._SectionContext(typeof(UIDialogsSection)));
			designer.Dock = DockStyle.Fill;
			form.Controls.Add(designer);
			form.Show();
			designer.ActivateSection();
			Application.DoEvents();
			return designer;
		}

		[Fact]
		public void Template_AddsDialogWithItsControlsAndEvents()
		{
			ProjectData pd = _NewProject();
			UIDialogEntity dialog = _FromTemplate(pd, "WelcomeDlg");
			// The dialog is registered under its template Id, so the lookup returns the very
			// instance just added.
			Assert.Same(dialog, pd.UI.GetDialogById("WelcomeDlg"));
			Assert.Equal(new Size(370, 270), dialog.Size);
			UIControlEntity next = dialog.GetControlById("Next");
			Assert.Equal(UIControlTypesEnum.PushButton, next.Type);
			// Location and size are in dialog units as given by the template, not in screen
			// pixels.
			Assert.Equal(new Rectangle(236, 243, 56, 17), new Rectangle(next.Location, next.Size));
			Assert.Equal(UIControlEntity.EventType.iyShowNextDialog, next.Publish.Single().Event.Value);
			// a second copy gets an Id of its own
			Assert.Equal("WelcomeDlg1", _FromTemplate(pd, "WelcomeDlg").Id);
		}

		[Fact]
		public void Designer_AddsControlFromToolbox_MovesIt_UndoPutsItBack()
		{
			ProjectData pd = _NewProject();
			UIDialogEntity dialog = _FromTemplate(pd, "EmptyDlg");
			CommandController cc = pd.ParentProjectManager.CommandController;
			using (Form form = new Form { Size = new Size(1000, 700) })
			{
				UIDialogDesignerSubsection designer = _ShowDesigner(dialog, form);

				// The Edit is dropped at (20,30) and gets a default size of 100x18, as the bounds
				// check below shows; it also becomes the only selected control.
				UIControlEntity edit = designer.AddNewControl(UIControlTypesEnum.Edit, new Point(20, 30));
				Application.RaiseIdle(EventArgs.Empty); // the model tells of changes on idle
				Assert.Contains(edit, dialog.Controls);
				UIDesigner surface = designer.uxUIDesigner;
				IUIControl preview = surface.uiDesignerDialog.UIControls.Single(c => c.AssociatedEntity == edit);
				// ToPixels turns dialog units into the surface's pixel scale, so the preview
				// control's bounds are compared in the same units.
				Assert.Equal(surface.ToPixels(new Rectangle(20, 30, 100, 18)), preview.Control.Bounds);
				Assert.Same(edit, surface.SelectedControlsManager.SelectedControlsInfos.Single().Entity);

				// A Move request shifts the selection by (7,5): 20+7=27 and 30+5=35. The
				// EdgeBottomRight request below grows the size: 100+10=110 and 18+2=20.
				surface.RequestChange(new Size(7, 5), UIChangeActivity.Move, false);
				Assert.Equal(new Point(27, 35), edit.Location);
				surface.RequestChange(new Size(10, 2), UIChangeActivity.EdgeBottomRight, false);
				Assert.Equal(new Size(110, 20), edit.Size);
				Application.RaiseIdle(EventArgs.Empty);
				// The preview is looked up again after idle rather than taken from the earlier
				// reference.
				preview = surface.uiDesignerDialog.UIControls.Single(c => c.AssociatedEntity == edit);
				Assert.Equal(surface.ToPixels(new Rectangle(27, 35, 110, 20)), preview.Control.Bounds);

				// Two undos reverse the resize and then the move, back to 20,30 and 100x18.
				cc.UndoLastCommandList();
				cc.UndoLastCommandList();
				Assert.Equal(new Rectangle(20, 30, 100, 18), new Rectangle(edit.Location, edit.Size));
				// Messages are pumped and idle is raised so the preview follows the undone
				// position before its location is checked.
				Application.DoEvents();
				Application.RaiseIdle(EventArgs.Empty);
				preview = surface.uiDesignerDialog.UIControls.Single(c => c.AssociatedEntity == edit);
				Assert.Equal(surface.ToPixels(new Point(20, 30)), preview.Control.Location);

				// The pasted copy lands 10 units from the original, (20,30) to (30,40), and
				// becomes the only selection.
				designer.CopySelectedControls();
				designer.PasteControls();
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal(new Point(30, 40), surface.SelectedControlsManager.SelectedControlsInfos.Single().Entity.Location);
				// Removing the selected copy leaves the original as the dialog's only Edit
				// control.
				designer.RemoveSelectedControls();
				Assert.Single(dialog.Controls, c => c.Type == UIControlTypesEnum.Edit);
				Assert.NotNull(surface.uiDesignerDialog.GetThumbnailImage(new Size(90, 60)));
				designer.DeactivateSection();
			}
		}

		[Fact]
		public void ExportToSc_ImportsIntoAnotherProject()
		{
			ProjectData pd = _NewProject();
			UIDialogEntity welcome = _FromTemplate(pd, "WelcomeDlg");
			UIDialogEntity finish = _FromTemplate(pd, "FinishDlg");
			// A NewDialog event on Welcome's Next button pointing at Finish is added through
			// AddSubEntityCommand, so the export has a cross-dialog reference to carry.
			UIControlPublish toFinish = new UIControlPublish(SerializationContext.Empty, welcome.GetControlById("Next"), UIControlEntity.EventType.NewDialog);
			toFinish.Argument.SetValue(finish);
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<UIControlEntity, UIControlPublish>(toFinish, welcome.GetControlById("Next"), "add", null));
			// A GUID in "N" format makes the temporary file name unique for each run.
			string file = Path.Combine(Path.GetTempPath(), "DialogDesignerTests_" + Guid.NewGuid().ToString("N") + ".sc");
			// Both dialogs are exported together, with an empty list of show sequences.
			ImportExportUIDialogs.ExportDialogsToFile(new List<UIDialogEntity> { welcome, finish }, new List<ShowSequenceEntity>(), pd, file);

			ProjectData other = _NewProject();
			// The target project already holds a WelcomeDlg, so the imported one has to take the
			// Id WelcomeDlg1.
			_FromTemplate(other, "WelcomeDlg");
			List<CommandBase> commands = ImportExportUIDialogs.ImportDialogsFromFile(file, other, null);
			other.ParentProjectManager.CommandController.AddCommandsToList(commands);
			other.ParentProjectManager.CommandController.ExecuteCommandList("import");
			UIDialogEntityBase imported = other.UI.GetDialogById("WelcomeDlg1");
			Assert.NotNull(imported);
			// The event added last must now point at the target project's own FinishDlg instance,
			// not at the source one.
			UIControlPublish publish = imported.GetControlById("Next").Publish.Last();
			Assert.Same(other.UI.GetDialogById("FinishDlg"), publish.Argument.Value);
			Assert.Equal(welcome.Controls.Count, imported.Controls.Count);
		}

		[Fact]
		public void WixImport_ReadsControlsRadioButtonsListItemsAndEvents()
		{
			ProjectData pd = _NewProject();
			string file = Path.Combine(Path.GetTempPath(), "DialogDesignerTests_" + Guid.NewGuid().ToString("N") + ".wxs");
			// The source holds a radio group with two buttons, a combo box with list items, a push
			// button with a conditional event and a control condition, a control of an unknown
			// type, and the second dialog the event names.
			File.WriteAllText(file, @"<Wix xmlns='http://schemas.microsoft.com/wix/2006/wi'><Fragment><UI>
  <Dialog Id='ChoiceDlg' Width='300' Height='200' Title='x'>
    <Control Id='Mode' Type='RadioButtonGroup' X='10' Y='20' Width='200' Height='40' Property='MODE'>
      <RadioButtonGroup Property='MODE'>
        <RadioButton Value='a' X='0' Y='0' Width='100' Height='15' Text='First' />
        <RadioButton Value='b' X='0' Y='20' Width='100' Height='15' Text='Second' />
      </RadioButtonGroup>
    </Control>
    <Control Id='Pick' Type='ComboBox' X='10' Y='70' Width='100' Height='16' Property='PICK'>
      <ComboBox Property='PICK'><ListItem Value='1' Text='One' /><ListItem Value='2' Text='Two' /></ComboBox>
    </Control>
    <Control Id='Next' Type='PushButton' X='200' Y='170' Width='56' Height='17' Text='Next'>
      <Publish Event='NewDialog' Value='DoneDlg'>MODE = ""a""</Publish>
      <Condition Action='disable'>NOT PICK</Condition>
    </Control>
    <Control Id='Odd' Type='NoSuchType' X='0' Y='0' Width='1' Height='1' />
  </Dialog>
  <Dialog Id='DoneDlg' Width='300' Height='200' Title='x' />
</UI></Fragment></Wix>");
			List<UIDialogEntity> dialogs = new UIDecompiler(file, pd).DecompileDialogs();
			UIDialogEntity choice = dialogs[0];
			Assert.Equal(new Size(300, 200), choice.Size);
			List<UIControlEntity> buttons = choice.Controls.Where(c => c.Type == UIControlTypesEnum.RadioButton).ToList();
			Assert.Equal(new[] { "a", "b" }, buttons.Select(b => b.CheckedPropertyValue.Value));
			// Radio button coordinates are relative to their group in WiX: X 0+10=10 and Y
			// 20+20=40 for the second button.
			Assert.Equal(new Point(10, 40), buttons[1].Location);
			Assert.Same(choice.GetControlById("Mode"), buttons[1].GetRadioButtonGroupBehind());
			Assert.Equal(new[] { "One", "Two" }, choice.GetControlById("Pick").ControlListData.Select(d => d.Text.Value));
			UIControlEntity next = choice.GetControlById("Next");
			// The event value DoneDlg is resolved to the second dialog entity; the inner text of
			// the Publish element becomes its condition.
			Assert.Same(dialogs[1], next.Publish.Single().Argument.Value);
			Assert.Equal("MODE = \"a\"", next.Publish.Single().Condition.Value);
			Assert.Equal("NOT PICK", next.Condition.Single().Condition.Value);
			// A control of an unknown type is left out of the dialog.
			Assert.Null(choice.GetControlById("Odd"));
		}

		[Fact]
		public void BitmapImage_PickedOnItsPage_Undone_Redone_ReachesPackageAsBinary()
		{
			// The project comes from CompilerTests, because this test compiles it into an MSI at
			// the end.
			ProjectData pd = CompilerTests._Project();
			string folder = Path.Combine(Path.GetTempPath(), "DialogDesignerTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string png = Path.Combine(folder, "logo.png");
			// An 8x8 PNG written to the temporary folder serves as the file the image resource is
			// made from.
			using (Bitmap bmp = new Bitmap(8, 8))
				bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			ImageResourceEntity logo = (ImageResourceEntity)ResourceSelectorControl.ParseResourceSelectorResult(new ResourceSelectorResultFile(png),
				pd.Resources, typeof(ImageResourceEntity), null);
			UIDialogEntity dialog = _FromTemplate(pd, "WelcomeDlg");
			CommandController cc = pd.ParentProjectManager.CommandController;
			using (Form form = new Form { Size = new Size(1000, 700) })
			{
				UIDialogDesignerSubsection designer = _ShowDesigner(dialog, form);
				UIControlEntity bitmap = designer.AddNewControl(UIControlTypesEnum.Bitmap, new Point(10, 10));
				// Switching the Bitmap's setting to Image, as a named command, gives it the
				// uxImage selector found below.
				bitmap.Setting.ChangeBoxed("Commands.UI.Modify.Setting", UIControlEntity.SettingEnum.Image, "test");
				Application.RaiseIdle(EventArgs.Empty);
				Application.DoEvents();

				ResourceSelectorComboBox combo = (ResourceSelectorComboBox)designer.Controls.Find("uxImage", true).Single();
				combo.SelectedIndex = 1;
				// Setting SelectedIndex from code does not raise SelectionChangeCommitted in
				// WinForms, so the protected handler is invoked through reflection to commit the
				// choice.
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(combo, new object[] { EventArgs.Empty });
				// The control's text becomes the resource name "logo".
				Assert.Equal("logo", bitmap.Text);
				// Undo clears both the text and the combo's selection; redo must bring back the
				// very same resource instance.
				cc.UndoLastCommandList();
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal("", bitmap.Text);
				Assert.Null(combo.SelectedResource);
				cc.RedoNextCommandList();
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Same(logo, combo.SelectedResource);
				designer.DeactivateSection();
			}

			// The build must produce exactly one MSI file.
			string msi = Assert.Single(CompilerTests._Compile(pd, folder).MsiFiles);
			Assert.Contains("bin_logo", CompilerTests._Export(msi, "Binary"));
			// The Control row is tab-separated in MSI column order: dialog, control Id, type, X,
			// Y, width, height, attributes 1 (visible), an empty property, and text naming the
			// binary; the Bitmap gets a 60x40 default size.
			Assert.Contains("WelcomeDlg\tBitmap\tBitmap\t10\t10\t60\t40\t1\t\tbin_logo", CompilerTests._Export(msi, "Control"));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void Designer_DialogItselfSelected_ShowsItsTitleOnTheTextPage_ChangedUndoably()
		{
			ProjectData pd = _NewProject();
			UIDialogEntity dialog = _FromTemplate(pd, "WelcomeDlg");
			// The dialog's title is held by a control entity of type Dialog.
			UIControlEntity title = dialog.Controls.Single(c => c.Type == UIControlTypesEnum.Dialog);
			using (Form form = new Form { Size = new Size(1000, 700) })
			{
				UIDialogDesignerSubsection designer = _ShowDesigner(dialog, form);
				// That title control has no preview of its own on the design surface.
				Assert.DoesNotContain(designer.uxUIDesigner.uiDesignerDialog.UIControls, c => c.AssociatedEntity == title);
				ShapeTextBox text = (ShapeTextBox)designer.Controls.Find("uxText", true).Single();
				Assert.Equal("[ProductName]", text.Text);
				text.Text = "My Setup for [ProductName]";
				// DoManualValidate commits the typed text as a command, so a single undo restores
				// the old title.
				text.DoManualValidate();
				Assert.Equal("My Setup for [ProductName]", title.Text);
				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Assert.Equal("[ProductName]", title.Text);
				designer.DeactivateSection();
			}
		}

		[Fact]
		public void ShellExecuteFileChosen_IsStoredAsTheInstalledFilesReference_AndShownChosenAgain_ResetAddsTheNextButtonItNeeds()
		{
			ProjectData pd = _NewProject();
			// The file is added to the first sub-folder of the root and linked, so the target file
			// list offers it.
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			FileInstallEntity exe = new FileInstallEntity(SerializationContext.Empty, appDir, "svc.exe");
			appDir.AddSubEntityAsBase(exe);
			exe.Linked = true;
			UIDialogEntity dialog = _FromTemplate(pd, "EmptyDlg");
			UIControlEntity button = dialog.GetControlById("Back");
			// The Back button of the empty template is switched to the ShellExecute setting before
			// its page is built.
			button.Setting.SetValue(UIControlEntity.SettingEnum.ShellExecute);
			using (Form form = new Form())
			using (UISettingsShellExecute page = new UISettingsShellExecute(button, FilesPrerequisitesTests._SectionContext(typeof(UIDialogsSection))))
			{
				form.Controls.Add(page);
				form.Show();
				page.ActivateSection();
				// The reset link handler is private, so it is invoked through reflection with a
				// null sender and null event arguments.
				typeof(UISettingsShellExecute).GetMethod("uxReset_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, null });
				TargetFileComboBox target = (TargetFileComboBox)page.Controls.Find("uxTargetFile", true).Single();
				// The item is found by the end of its display text, since its full text may
				// differ.
				target.SelectedIndex = target.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("svc.exe"));
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
				// The SetProperty event stores the MSI formatted reference to the installed file,
				// "[#" plus its WiX file Id plus "]".
				Assert.Equal("[#" + exe.WixFileId + "]", button.Publish.Single(p => p.Event.Value == UIControlEntity.EventType.SetProperty).PropertyValue.Value);
				page.DeactivateSection();
			}
			// selected again, the page shows the file chosen, and a change of the arguments alone keeps it
			using (Form form = new Form())
			using (UISettingsShellExecute page = new UISettingsShellExecute(button, FilesPrerequisitesTests._SectionContext(typeof(UIDialogsSection))))
			{
				form.Controls.Add(page);
				form.Show();
				page.ActivateSection();
				// Load fills the page from the model and Save writes it back, as happens when the
				// page is selected again.
				page.Load();
				Assert.Same(exe, ((TargetFileComboBox)page.Controls.Find("uxTargetFile", true).Single()).SelectedFile);
				page.Controls.Find("uxArgs", true).Single().Text = "/quiet";
				page.Save();
				Assert.Equal("[#" + exe.WixFileId + "]", button.Publish.Single(p => p.Event.Value == UIControlEntity.EventType.SetProperty).PropertyValue.Value);
				page.DeactivateSection();
			}
			// a check box on a dialog without push buttons: the reset adds a Next button that holds both events
			UIDialogEntity bare = new UIDialogEntity(SerializationContext.Empty, pd.UI);
			pd.UI.AddSubEntityAsBase(bare);
			UIControlEntity check = new UIControlEntity(SerializationContext.Empty, bare, UIControlTypesEnum.CheckBox);
			bare.AddSubEntityAsBase(check);
			check.Setting.SetValue(UIControlEntity.SettingEnum.ShellExecute);
			using (UISettingsShellExecute page = new UISettingsShellExecute(check, FilesPrerequisitesTests._SectionContext(typeof(UIDialogsSection))))
				typeof(UISettingsShellExecute).GetMethod("uxReset_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, null });
			// The reset creates a Next button whose events come in this order: SetProperty first,
			// then DoAction.
			Assert.Equal(new[] { UIControlEntity.EventType.SetProperty, UIControlEntity.EventType.DoAction }, bare.GetControlById("Next").Publish.Select(p => p.Event.Value).ToArray());
		}

		// A radio button's property page shows and saves the property and the indirect flag of the group behind it.
		[Fact]
		public void Designer_RadioButtonsValueSaved_KeepsTheIndirectPropertyOfItsGroup()
		{
			ProjectData pd = _NewProject();
			UIDialogEntity dialog = _FromTemplate(pd, "EmptyDlg");
			// The property is added directly to the project's property list so the radio group can
			// reference it.
			PropertyEntity mode = new PropertyEntity(SerializationContext.Empty, pd.Properties, "MODE");
			pd.Properties.AddSubEntityAsBase(mode);
			UIControlEntity group, radio;
			using (Form form = new Form { Size = new Size(1000, 700) })
			{
				UIDialogDesignerSubsection designer = _ShowDesigner(dialog, form);
				group = designer.AddNewControl(UIControlTypesEnum.RadioButtonGroup, new Point(20, 30));
				// The radio button is placed inside the group's area, which makes the group the
				// one behind it.
				radio = designer.AddNewControl(UIControlTypesEnum.RadioButton, new Point(25, 35));
				designer.DeactivateSection();
			}
			Assert.Same(group, radio.GetRadioButtonGroupBehind());
			// Property and indirect flag are set straight on the entity, outside the command
			// controller.
			group.Property.SetValue(mode);
			group.IndirectProperty.SetValue(true);
			using (Form form = new Form())
			using (UIPropertyValueSubsection page = new UIPropertyValueSubsection(radio, FilesPrerequisitesTests._SectionContext(typeof(UIDialogsSection))))
			{
				form.Controls.Add(page);
				form.Show();
				page.ActivateSection();
				page.Load();
				// Only the radio button's value is typed; Save must leave the group's settings
				// alone.
				page.Controls.Find("uxValue", true).Single().Text = "b";
				page.Save();
				page.DeactivateSection();
			}
			Assert.Equal("b", radio.CheckedPropertyValue.Value);
			Assert.Same(mode, group.Property.Value);
			Assert.True(group.IndirectProperty.Value);
		}

		// Items typed into the list grid of a ComboBox are taken under Mono too (it raises no RowValidated).
		[Fact]
		public void Designer_ComboBoxItemsTypedIntoTheGrid_AreTaken_AndUndone()
		{
			ProjectData pd = _NewProject();
			UIDialogEntity dialog = _FromTemplate(pd, "EmptyDlg");
			using (Form form = new Form { Size = new Size(1000, 700) })
			{
				UIDialogDesignerSubsection designer = _ShowDesigner(dialog, form);
				UIControlEntity combo = designer.AddNewControl(UIControlTypesEnum.ComboBox, new Point(20, 30));
				Application.RaiseIdle(EventArgs.Empty);
				Application.DoEvents(); // the pages of the selected control are built after the event
				// Several pages may contain a control named uxValues, so the grid is picked by its
				// parent being the list subsection.
				DataGridView grid = (DataGridView)designer.Controls.Find("uxValues", true).Single(c => c.Parent is UIPropertyListSubsection);
				// Editing starts in the value cell of the grid's new row.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["uxGridValue"];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "a";
				grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells["uxGridText"];
				Application.RaiseIdle(EventArgs.Empty); // the rows are built again: the edit goes on in the text cell
				grid.BeginEdit(true);
				grid.EditingControl.Text = "Alpha";
				// Moving the current cell back to the new row ends the edit of the text cell.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["uxGridValue"];
				Application.RaiseIdle(EventArgs.Empty);
				UIControlListData item = combo.ControlListData.Single();
				Assert.Equal("a", item.Value.Value);
				Assert.Equal("Alpha", item.Text.Value);
				// Undoing the last two command lists, those from the two cell edits, leaves the
				// combo box with no items.
				pd.ParentProjectManager.CommandController.UndoLastCommandList(2);
				Assert.Empty(combo.ControlListData);
				designer.DeactivateSection();
			}
		}
	}
}
