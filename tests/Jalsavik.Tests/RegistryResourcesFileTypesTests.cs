/*
 * Drives the registry, resources, file types and languages sections of a blank project through
 * their real controls shown on a form, checking the project model and the controls after each user
 * step and after undo. Each test first swaps in a PM built by AsShapeProgram, because these
 * sections read options, localization, license and the IDE manager from the program manager;
 * disposing it puts the previous manager back. Controls are found by walking the control tree by
 * type and name. Protected or private handlers are invoked by reflection where the mouse or a
 * dialog would act. Application.Idle is raised after each action so the model's change notices
 * reach the views before the asserts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalsavik.Shape;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Project;
using Xunit;

namespace Jalsavik.Tests
{
	/// <summary>The registry list reads its column widths from the program options (PM): these tests run alone, with the test program standing as PM.</summary>
	[CollectionDefinition("RegistryResourcesFileTypes", DisableParallelization = true)]
	public class RegistryResourcesFileTypesCollection { }

	// The model tells of changes on idle: after each user action the tests raise Application.Idle.
	[Collection("RegistryResourcesFileTypes")]
	public class RegistryResourcesFileTypesTests
	{
		/// <summary>
		/// Covers members of every visibility, instance or static, so _Set and the reflective
		/// handler calls below find private fields and protected methods.
		/// </summary>
		const BindingFlags _any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Writes a field by reflection; target is null for a static field. The type passed must be
		/// the one that declares the field, since a private field of a base type is not found
		/// through a derived type. A wrong name makes GetField return null, and the call then
		/// throws.
		/// </summary>
		static void _Set(Type type, object target, string field, object value) {
			type.GetField(field, _any).SetValue(target, value);
		}

		/// <summary>Lets a PM (options, the test program's localization) stand as the program while the test runs.</summary>
		internal sealed class AsShapeProgram : IDisposable {
			/// <summary>
			/// The manager that was current before the swap, put back by Dispose so the next test
			/// in the collection does not see this PM.
			/// </summary>
			readonly ProgramManagerBase _previous;
			public AsShapeProgram() {
				// Ensure runs first so a program manager exists: its localization is reused below,
				// and it is what Dispose restores.
				LibraryTestProgram.Ensure();
				_previous = ProgramManagerBase.Get;
				// GetUninitializedObject creates the PM without running any constructor, so only
				// the fields set here hold values: the initialized flag, fresh options, the
				// previous program's localization, a progress dialog manager, a license and an IDE
				// manager.
				PM pm = (PM)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PM));
				// Each field is set through the type that declares it, which is why the base types
				// are named one by one.
				_Set(typeof(ProgramManagerBase), pm, "_initialized", true);
				_Set(typeof(PM), pm, "_programOptions", new ProgramOptions());
				_Set(typeof(ProgramManagerAdvancedBase), pm, "_localization", ((ProgramManagerAdvancedBase)_previous).Localization);
				_Set(typeof(ProgramManagerAdvancedBase), pm, "_progressDialogManager", new Jalsavik.Controls.ProgressDialogManager());
				_Set(typeof(PM), pm, "_license", new ShapeLicense());
				_Set(typeof(PM), pm, "_ideManager", new IdeManager());
				// The static instance is set last, so PM.Get returns the new manager only after
				// its fields are filled.
				_Set(typeof(ProgramManagerBase), null, "_staticProgramManagerBase", pm);
			}
			/// <summary>
			/// Only the static instance is restored; the options and IDE manager that were given to
			/// the swapped PM are not reset.
			/// </summary>
			public void Dispose() {
				_Set(typeof(ProgramManagerBase), null, "_staticProgramManagerBase", _previous);
			}
		}

		/// <summary>
		/// Docks the control in a 1000 by 800 form and shows it, then pumps messages once so
		/// handles are created and layout has run before the test touches the controls. The caller
		/// owns and disposes the form.
		/// </summary>
		static Form _Show(Control control) {
			Form form = new Form { Size = new Size(1000, 800) };
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Depth-first search in child order: each child is tested, then its whole subtree, before
		/// the next sibling, so the first match in that order wins and the root itself is never
		/// tested. A null name matches any control of type T; null comes back when nothing matches.
		/// </summary>
		static T _Find<T>(Control root, string name = null) where T : Control {
			foreach (Control c in root.Controls) {
				if (c is T && (name == null || c.Name == name)) return (T)c;
				T found = _Find<T>(c, name);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Drops the data on the node of the element, as the mouse would.</summary>
		static void _Drop(ExplorerTreeView tree, IExplorerTreeElement target, IDataObject data, bool ctrl = false) {
			// The element is selected so SelectedNode gives the node to aim at; DoEvents lets the
			// selection settle before its bounds are read.
			tree.SelectedTreeElement = target;
			Application.DoEvents();
			Rectangle bounds = tree.SelectedNode.Bounds;
			// The drop point is the centre of the node's bounds, converted to screen coordinates
			// as DragEventArgs expects; for example, bounds at (20, 40) of size 60 by 16 give the
			// client point (50, 48).
			Point p = tree.PointToScreen(new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
			// In a drag key state, 8 is the Ctrl key's bit, so ctrl asks for a drop with Ctrl
			// held; every effect is allowed and none is chosen yet.
			DragEventArgs e = new DragEventArgs(data, ctrl ? 8 : 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.None);
			// OnDragDrop is protected, so it is called by reflection, as the tree's own drag
			// handling would be on release; idle is then raised so the resulting commands reach
			// the views.
			typeof(Control).GetMethod("OnDragDrop", _any).Invoke(tree, new object[] { e }); Application.RaiseIdle(EventArgs.Empty);
		}

		/// <summary>
		/// Adds a key under HKEY_CURRENT_USER, checks that a name containing a backslash is refused
		/// and a plain one is taken, imports a real current-user registry key by drag and drop,
		/// moves one value to another key with an internal drop, then undoes the move and the
		/// import one step at a time.
		/// </summary>
		[Fact]
		public void Registry_KeyAddedAndRenamed_LocalKeyDraggedIn_ValueMovedByDrop_UndoneStepByStep() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				Jalsavik.Project.CommandController cc = pd.ParentProjectManager.CommandController;
				// The section gets a sub-context of a fresh root context, in place of the context
				// the main window would give it.
				RegistrySection section = new RegistrySection(pd.Registry.RootRegistry, Context.CreateRootContext().NewSubContext(""));
				using (Form form = _Show(section)) {
					// The section is activated before any of its controls is used and deactivated
					// at the end, as the main window does around showing it.
					section.ActivateSection();
					RegistryKeyEntity hkcu = pd.Registry.RootRegistry.GetSubKey("HKEY_CURRENT_USER");
					ExplorerTreeView keys = _Find<ExplorerTreeView>(section);
					// Selecting HKEY_CURRENT_USER makes it the parent of the key the add button
					// creates; that key is named New Key and ends up selected.
					keys.SelectedTreeElement = hkcu;
					_Find<ToolStrip>(section, "uxToolbar").Items["uxAddKeyTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					RegistryKeyEntity key = hkcu.GetSubKey("New Key");
					Assert.Same(key, keys.SelectedTreeElement);

					// the key's editor refuses a name holding a backslash
					ShapeTextBox name = _Find<ShapeTextBox>(section, "uxKey");
					// A backslash separates key names in a registry path, so after validation the
					// key must keep its old name.
					name.Text = @"A\B";
					name.DoManualValidate(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("New Key", key.KeyName.Value);
					// A name without a backslash is taken by the model and also shown as the
					// selected node's text.
					name.Text = "Acme";
					name.DoManualValidate(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("Acme", keys.SelectedNode.Text);

					// a key of this machine's registry, dragged from the local browser onto the key
					using (RegistryKey src = Registry.CurrentUser.CreateSubKey(@"Software\JalsavikRRTest")) {
						src.SetValue("Count", 7);
						src.SetValue("List", new[] { "a", "b" }, RegistryValueKind.MultiString);
						src.CreateSubKey("Sub").SetValue("", "default");
					}
					try {
						// The key is opened read-only; the drag item carries that open key and its
						// name, with kind Unknown and a null value.
						RegistryKey local = Registry.CurrentUser.OpenSubKey(@"Software\JalsavikRRTest");
						_Drop(keys, key, new DataObject(LocalRegistryBrowser.DragDropFormat,
							new List<RegistryDataItem> { new RegistryDataItem(local, "JalsavikRRTest", RegistryValueKind.Unknown, null) }));
						RegistryKeyEntity imported = key.GetSubKey("JalsavikRRTest");
						// The DWORD arrives as an Int value whose text is 7, and the
						// multi-string's entries are joined with [~], so a and b become a[~]b.
						Assert.Equal(RegistryValueEntity.RegValueType.Int, imported.GetValue("Count").ValueType.Value);
						Assert.Equal("7", imported.GetValue("Count").Value.Value);
						Assert.Equal("a[~]b", imported.GetValue("List").Value.Value);
						Assert.Equal("default", imported.GetSubKey("Sub").GetValue("").Value.Value);

						// a value dragged onto another key moves there
						_Drop(keys, key, new DataObject("Jalsavik.Shape.RegistryInternalDragDrop", new List<EntityBase> { imported.GetValue("Count") }));
						Assert.Null(imported.GetValue("Count"));
						Assert.Equal("7", key.GetValue("Count").Value.Value);

						// Each user action is its own command list: the first undo reverts only
						// the move, and the second reverts the import.
						cc.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
						Assert.NotNull(imported.GetValue("Count"));
						Assert.Null(key.GetValue("Count"));
						cc.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
						Assert.Null(key.GetSubKey("JalsavikRRTest"));
						// After both undos, the selected node's parent has a single child node, so
						// the tree no longer lists the imported key.
						Assert.Equal(1, keys.SelectedNode.Parent.Nodes.Count);
					} finally {
						// Runs even when an assert fails, so the current user's registry keeps no
						// test key.
						Registry.CurrentUser.DeleteSubKeyTree(@"Software\JalsavikRRTest");
					}
					section.DeactivateSection();
				}
			}
		}

		// An entry added while a key's or a value's name is open for renaming comes after the name typed, and opens for renaming itself.
		[Fact]
		public void Registry_EntryAddedWhileANameIsOpenForRenaming_TakesTheNameTypedFirst() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				RegistrySection section = new RegistrySection(pd.Registry.RootRegistry, Context.CreateRootContext().NewSubContext(""));
				using (Form form = _Show(section)) {
					section.ActivateSection();
					RegistryKeyEntity hkcu = pd.Registry.RootRegistry.GetSubKey("HKEY_CURRENT_USER");
					ExplorerTreeView keys = _Find<ExplorerTreeView>(section);
					ListView values = _Find<ListView>(section, "uxValues");
					ToolStrip bar = _Find<ToolStrip>(section, "uxToolbar");
					// The first item of the add-value drop-down, which this test uses to add a
					// string value.
					ToolStripItem addString = ((ToolStripDropDownButton)bar.Items["uxAddValueTS"]).DropDownItems[0];
					keys.SelectedTreeElement = hkcu;
					bar.Items["uxAddKeyTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					// A new key opens for renaming at once; the visible text box inside the tree
					// is its label editor.
					Assert.True(keys.SelectedNode.IsEditing);
					// The name is typed but not committed; the next add must commit it before
					// anything else happens.
					keys.Controls.OfType<TextBox>().Single(b => b.Visible).Text = "Alpha";
					// Adding a value while the key is still being edited first commits Alpha as
					// the key's name, then adds New Value under that key and selects it in the
					// list.
					addString.PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					RegistryKeyEntity key = hkcu.GetSubKey("Alpha");
					Assert.Equal("Alpha", keys.SelectedNode.Text);
					Assert.False(keys.SelectedNode.IsEditing);
					Assert.Same(key.GetValue("New Value"), values.SelectedItems.Cast<ListViewItem>().Single().Tag);
					// Mono keeps the list's rename box in the list's inner item control
					Control items = (Control)typeof(ListView).GetField("item_control", _any).GetValue(values);
					items.Controls.OfType<TextBox>().Single(b => b.Visible).Text = "Beta";
					// Beta is still open when a string value and then a key are added; each add
					// commits the pending name first, so Beta, a second New Value and New Key
					// exist, and the new key is left in edit.
					addString.PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					bar.Items["uxAddKeyTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					Assert.NotNull(key.GetValue("Beta"));
					Assert.NotNull(key.GetValue("New Value"));
					Assert.True(key.GetSubKey("New Key").Linked);
					Assert.True(keys.SelectedNode.IsEditing);
					section.DeactivateSection();
				}
			}
		}

		/// <summary>
		/// Adds an image resource, loads a generated PNG into it the way the file dialog would,
		/// removes the resource and brings it back with undo.
		/// </summary>
		[Fact]
		public void Resources_ImageAdded_ImportedFromImageFile_Removed_UndoBringsItBack() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				ResourcesSection section = new ResourcesSection(pd.Resources, Context.CreateRootContext().NewSubContext(""));
				using (Form form = _Show(section)) {
					section.ActivateSection();
					ToolStrip bar = _Find<ToolStrip>(section, "uxToolbar");
					bar.Items["uxAddTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					// The added resource is the last of the resources' sub-entities, and it is the
					// entity the image editor shows.
					ImageResourceEntity image = (ImageResourceEntity)pd.Resources.SubEntities.Last();
					ImageResourceSubSection editor = _Find<ImageResourceSubSection>(section);
					Assert.Same(image, editor.EditingEntity);

					// what the "load from file" dialog hands back for an image file
					string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
					using (Bitmap bitmap = new Bitmap(16, 16)) bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
					// dlg_FinishedDirect is the editor's private handler for a finished file
					// dialog and takes the path. Afterwards the resource must hold exactly the
					// file's bytes, and the preview must show an image.
					typeof(ImageResourceSubSection).GetMethod("dlg_FinishedDirect", _any).Invoke(editor, new object[] { png }); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal(File.ReadAllBytes(png), image.StaticResourceData.Value);
					Assert.NotNull(_Find<PictureBox>(editor, "uxPreview").Image);
					File.Delete(png);

					// The removal and its undo are one command list each; the same entity object
					// comes back, as Contains with it shows.
					bar.Items["uxRemTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					Assert.DoesNotContain(image, pd.Resources.SubEntities);
					pd.ParentProjectManager.CommandController.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Contains(image, pd.Resources.SubEntities);
					section.DeactivateSection();
				}
			}
		}

		/// <summary>
		/// Adds a file type, edits its extension, adds a verb and renames it, checks that an empty
		/// verb name is refused, and undoes the rename.
		/// </summary>
		[Fact]
		public void FileTypes_FileTypeAdded_ExtensionEdited_VerbAddedAndRenamed_EmptyVerbRefused() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				FileTypesSection section = new FileTypesSection(pd.FileExtensions, Context.CreateRootContext().NewSubContext(""));
				using (Form form = _Show(section)) {
					section.ActivateSection();
					_Find<ToolStrip>(section, "uxToolbar").Items["uxAddTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					// Adding a file type gives it exactly one extension, which opens in the
					// extension editor.
					ExtensionEntity extension = pd.FileExtensions.SubEntities.Single().Extensions.Single();
					ExtensionSubsection editor = _Find<ExtensionSubsection>(section);
					Assert.Same(extension, editor.EditingEntity);

					ShapeTextBox ext = _Find<ShapeTextBox>(editor, "uxExt");
					// The model keeps the extension without its leading dot while the list shows
					// it with one: .abc is stored as abc and listed as .abc.
					ext.Text = ".abc";
					ext.DoManualValidate(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("abc", extension.Extension.Value);
					Assert.Equal(".abc", _Find<ListView>(section, "uxList").Items[0].Text);

					// The editor has its own toolbar, also named uxToolbar and found inside the
					// editor; its add button creates a verb named new.
					_Find<ToolStrip>(editor, "uxToolbar").Items["uxAddTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					VerbEntity verb = extension.SubEntities.Single();
					ShapeTextBox verbName = _Find<ShapeTextBox>(editor, "uxVerb");
					Assert.Equal("new", verbName.Text);
					verbName.Text = "open";
					verbName.DoManualValidate(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("open", verb.Verb.Value);
					// An empty verb is refused: the model keeps open and the box is reset to it,
					// so no command is recorded and the next undo takes open back to new.
					verbName.Text = "";
					verbName.DoManualValidate(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("open", verb.Verb.Value);
					Assert.Equal("open", verbName.Text);

					pd.ParentProjectManager.CommandController.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("new", verb.Verb.Value);
					section.DeactivateSection();
				}
			}
		}

		// Undo is shown where a section shows what another entity keeps: the ProgId of a file type, the texts grid of the languages (which keeps its current cell through its own edit).
		[Fact]
		public void Undo_OfAProgIdChange_AndOfATextChangedInTheLanguagesGrid_IsShown() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				Jalsavik.Project.CommandController commands = pd.ParentProjectManager.CommandController;
				FileTypesSection section = new FileTypesSection(pd.FileExtensions, Context.CreateRootContext().NewSubContext(""));
				using (Form form = _Show(section)) {
					section.ActivateSection();
					_Find<ToolStrip>(section, "uxToolbar").Items["uxAddTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					// A new file type's ProgId starts as FileType, and after the change is undone
					// the box must show FileType again.
					ShapeTextBox progId = _Find<ShapeTextBox>(section, "uxProgId");
					progId.Text = "MyApp.Doc";
					progId.DoManualValidate(); Application.RaiseIdle(EventArgs.Empty);
					commands.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("FileType", progId.Text);
					section.DeactivateSection();
				}

				// A property with a default value gives the project texts grid a row whose Tag is
				// that value.
				PropertyEntity property = new PropertyEntity(SerializationContext.Empty, pd.Properties, "MYPROP");
				property.DefaultValue.SetValue("hello");
				commands.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(property, pd.Properties, "add", null));
				LanguageSection languages = new LanguageSection(pd.Language, Context.CreateRootContext());
				using (MainForm main = new MainForm())
				using (Form form = _Show(languages)) {
					// Set before ActivateSection, because activation needs the main window.
					_Set(typeof(IdeManager), ((PM)PM.Get).IdeManager, "_mainForm", main); // the section's menu goes to the main window
					languages.ActivateSection();
					DataGridView texts = _Find<DataGridView>(languages, "uxLocGridProject");
					// The cell is looked up each time, so the asserts see whatever row exists
					// after a reload; column 1 is the first language column after column 0.
					Func<DataGridViewCell> cell = () => texts.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == property.DefaultValue).Cells[1];
					texts.CurrentCell = cell();
					// Setting the cell's value writes to the model at once, as the next assert
					// shows, with idle raised for the change notices.
					cell().Value = "hello2"; Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("hello2", property.DefaultValue.Value);
					Assert.Same(cell(), texts.CurrentCell); // the grid's own edit leaves it in place
					// Undo restores hello in the model, and the grid's cell shows it.
					commands.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("hello", cell().Value);
					languages.DeactivateSection();
				}
			}
		}

		// "Show empty rows" and "Show languages" reload the languages section as a load, without a step; the languages
		// hidden stay hidden through edits and undo, a language added is shown, and the UI texts grid follows undo.
		[Fact]
		public void Languages_EmptyRowsAndLanguageFilter_ShowInBothGrids_AndTheUITextsGridFollowsUndo() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				Jalsavik.Project.CommandController commands = pd.ParentProjectManager.CommandController;
				LanguageImporter importer = new LanguageImporter(Context.CreateRootContext());
				// German is imported as one command list, so the project has en-us and de-de
				// before the section is made.
				commands.AddCommandsToList(importer.Import(pd.Language, new List<string>(), "de-de"));
				commands.ExecuteCommandList("add");
				// The UI text goes straight into the dictionary with no command, so it adds no
				// undo step.
				LocBoxed<string> uiText = new LocBoxed<string>("MyText", SerializationContext.Empty, "", pd.Language);
				uiText.SetValue("Hello");
				pd.Language.UiText.Add("MyText", uiText);
				// EMPTYPROP gets no default value, so its row counts as empty and is hidden unless
				// empty rows are shown.
				PropertyEntity empty = new PropertyEntity(SerializationContext.Empty, pd.Properties, "EMPTYPROP");
				commands.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(empty, pd.Properties, "add", null));
				// The undo count before the section is used, to show later that the filters add no
				// step.
				int steps = commands.GetUndoCommandDescriptions().Count;
				LanguageSection languages = new LanguageSection(pd.Language, Context.CreateRootContext());
				using (MainForm main = new MainForm())
				using (Form form = _Show(languages)) {
					_Set(typeof(IdeManager), ((PM)PM.Get).IdeManager, "_mainForm", main);
					languages.ActivateSection();
					DataGridView project = _Find<DataGridView>(languages, "uxLocGridProject"), ui = _Find<DataGridView>(languages, "uxLocGridUIText");
					// Gives the names of the columns after column 0, joined by commas, then the
					// row count; only en-us with one row gives en-us;1.
					Func<DataGridView, string> shown = g => string.Join(",", g.Columns.Cast<DataGridViewColumn>().Skip(1).Select(c => c.Name)) + ";" + g.Rows.Count;
					int rows = project.Rows.Count;
					// The filter buttons and the language popup are private fields of the section,
					// read by reflection.
					ToolStripButton filterEmpty = (ToolStripButton)languages.GetType().GetField("uxFilterEmpty", _any).GetValue(languages);
					Func<bool> emptyShown = () => project.Rows.Cast<DataGridViewRow>().Any(r => r.Tag == empty.DefaultValue);
					Assert.False(emptyShown());
					// Each click toggles the filter and reloads the grid at once, with no idle
					// needed between the click and the check.
					filterEmpty.PerformClick();
					Assert.True(emptyShown());
					filterEmpty.PerformClick();
					Assert.False(emptyShown());

					((ToolStripDropDownButton)languages.GetType().GetField("uxLngFilter", _any).GetValue(languages)).PerformClick();
					Form popup = (Form)languages.GetType().GetField("_selectLanguagePopup", _any).GetValue(languages);
					_Find<ListView>(popup, "uxList").Items.Cast<ListViewItem>().Single(i => i.Text == "German (Germany)").Checked = false;
					_Find<Button>(popup, "uxOK").PerformClick();
					Assert.Equal("en-us;" + rows, shown(project));
					Assert.Equal("en-us;1", shown(ui));
					Assert.Equal(steps, commands.GetUndoCommandDescriptions().Count);

					// Editing the UI texts grid writes to the model at once and keeps the current
					// cell; one undo restores Hello, and the German column stays hidden.
					ui.CurrentCell = ui.Rows[0].Cells[1];
					ui.CurrentCell.Value = "Hi"; Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("Hi", uiText.Value);
					Assert.Same(ui.Rows[0].Cells[1], ui.CurrentCell);
					commands.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("Hello", ui.Rows[0].Cells[1].Value);
					Assert.Equal("en-us;1", shown(ui));

					// A language imported after the filter was set is shown: fr-fr joins en-us
					// while de-de stays hidden, and the row counts are unchanged.
					commands.AddCommandsToList(importer.Import(pd.Language, new List<string>(), "fr-fr"));
					commands.ExecuteCommandList("add"); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("en-us,fr-fr;1", shown(ui));
					Assert.Equal("en-us,fr-fr;" + rows, shown(project));
					languages.DeactivateSection();
				}
			}
		}

		// The file type's icon drop-down lists the setup's files; the one chosen is the ProgId's icon.
		[Fact]
		public void FileTypes_IconChosenFromTheDropDownList_IsTheProgIdIcon() {
			using (new AsShapeProgram()) {
				ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
				// The first sub-folder of the root folder receives app.ico directly, with no
				// command, so the icon list has a file to offer.
				FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
				FileInstallEntity icon = new FileInstallEntity(SerializationContext.Empty, appDir, "app.ico");
				appDir.AddSubEntityAsBase(icon);
				FileTypesSection section = new FileTypesSection(pd.FileExtensions, Context.CreateRootContext().NewSubContext(""));
				using (Form form = _Show(section)) {
					section.ActivateSection();
					_Find<ToolStrip>(section, "uxToolbar").Items["uxAddTS"].PerformClick(); Application.RaiseIdle(EventArgs.Empty);
					ResourceSelectorComboBox box = _Find<ResourceSelectorComboBox>(section, "uxProgIDIcon");
					// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
					// the protected handler is invoked by reflection, as a user's pick would raise
					// it.
					box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "app.ico");
					typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", _any).Invoke(box, new object[] { EventArgs.Empty });
					Application.RaiseIdle(EventArgs.Empty);
					// The file type's Icon must hold the same file entity, not a copy or its name.
					Assert.Same(icon, pd.FileExtensions.SubEntities.Single().Icon.Value);
					section.DeactivateSection();
				}
			}
		}
	}
}
