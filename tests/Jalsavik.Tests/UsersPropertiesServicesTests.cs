/*
 * Drives the users, properties, features, services, custom action and build sections of a blank
 * project as a user would. Each section is hosted in a shown form, then the test clicks tool strip
 * items, toggles check boxes, types into validating text boxes and grid cells, and checks the
 * project's entities. Edits go through the project's command controller, so tests also undo, redo
 * and count undo steps. Messages are pumped and Idle is raised after actions because some handlers
 * run only then. Each test deactivates its section before the form is disposed.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;
using Xunit;

namespace Jalsavik.Tests
{
	/// <summary>The users, properties/variables, features, services, custom action and build sections, shown in a form as the main window shows them.</summary>
	public class UsersPropertiesServicesTests
	{
		/// <summary>
		/// LibraryTestProgram.Ensure runs before every project is created. The test works on the
		/// CurrentVersion of a blank manager, whose ParentProjectManager holds the command
		/// controller that tests use for undo and redo.
		/// </summary>
		static ProjectData _NewProject() {
			LibraryTestProgram.Ensure();
			return ProjectManager.NewBlank().CurrentVersion;
		}

		/// <summary>
		/// The form is shown before ActivateSection, and DoEvents then lets queued messages run.
		/// The caller owns the returned form and disposes it through using.
		/// </summary>
		static Form _Show(SectionBase section) {
			Form form = new Form { Size = new System.Drawing.Size(1000, 800) };
			section.Dock = DockStyle.Fill;
			form.Controls.Add(section);
			form.Show();
			section.ActivateSection();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Searches all descendants and takes the first match. It throws if no control has the
		/// name, or if the match is not a T.
		/// </summary>
		static T _Find<T>(Control parent, string name) where T : Control {
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Looks through every tool strip under parent, checking top-level items and then one level
		/// of drop-down items, and clicks the first item whose Name matches. After the click it
		/// pumps messages and raises Idle, so idle-time handlers have run before the test checks
		/// the model. Deeper menus are not searched, and no match throws.
		/// </summary>
		static void _Click(Control parent, string toolStripItemName) {
			foreach (ToolStrip strip in _FindAll<ToolStrip>(parent))
				foreach (ToolStripItem item in strip.Items) {
					if (item.Name == toolStripItemName) { item.PerformClick(); Application.DoEvents(); Application.RaiseIdle(EventArgs.Empty); return; }
					ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
					if (dropDown != null)
						foreach (ToolStripItem sub in dropDown.DropDownItems)
							if (sub.Name == toolStripItemName) { sub.PerformClick(); Application.DoEvents(); Application.RaiseIdle(EventArgs.Empty); return; }
				}
			throw new Exception("no tool strip item " + toolStripItemName);
		}

		/// <summary>A user's click on a check box (it toggles the box, then raises Click).</summary>
		static void _Toggle(CheckBox box) {
			// OnClick is protected, so it is reached by reflection. It takes the path of a mouse
			// click rather than setting Checked directly.
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
		}

		/// <summary>Text typed by the user (not set through the box's Text, which refuses a wrong value by throwing).</summary>
		static void _Type(ShapeTextBox box, string text) {
			// Replacing the selection puts the text in the way typing does. DoManualValidate then
			// commits the value or refuses it, and a refused value leaves the entity unchanged.
			box.SelectAll();
			box.SelectedText = text;
			box.DoManualValidate();
		}

		/// <summary>
		/// Depth-first walk in tree order: a match is added before its own descendants, and a T
		/// nested inside another T is found as well.
		/// </summary>
		static System.Collections.Generic.List<T> _FindAll<T>(Control parent) where T : Control {
			var list = new System.Collections.Generic.List<T>();
			foreach (Control c in parent.Controls) {
				if (c is T) list.Add((T)c);
				list.AddRange(_FindAll<T>(c));
			}
			return list;
		}

		[Fact]
		public void Users_AddRenameRemove_UndoBringsTheUserBack() {
			ProjectData pd = _NewProject();
			UsersSection section = new UsersSection(pd.Users, null);
			using (Form form = _Show(section)) {
				// The added user is named NewUser.
				_Click(section, "uxAddTS");
				UserEntity user = Assert.Single(pd.Users.SubEntities);
				ComboBox name = _Find<ComboBox>(section, "uxName");
				Assert.Equal("NewUser", name.Text);
				name.Text = "service_account";
				_Toggle(_Find<CheckBox>(section, "uxLogonAsService"));
				Assert.Equal("service_account", user.Username.Value);
				Assert.True(user.LogonAsService.Value);
				// a user is in no folder: its features are its own (nothing to inherit)
				_Find<TreeView>(section, "uxFeatures").Nodes[0].Checked = true;
				// Node 0 is the project's root feature. Checking it makes the user's feature list
				// exactly that one feature.
				Assert.Equal(new[] { pd.Features }, user.Features.Value);

				_Find<ListView>(section, "uxSubEntityList").Items[0].Selected = true;
				// Removal acts on the selected list item. Undo must bring back the same instance,
				// not a copy.
				_Click(section, "uxRemTS");
				Assert.Empty(pd.Users.SubEntities);
				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Assert.Same(user, Assert.Single(pd.Users.SubEntities));
				section.DeactivateSection();
			}
		}

		// Opening and leaving a user's section records no groups step, a typed group one; Escape in the groups grid with no
		// current cell (as Mono leaves it) does nothing.
		[Fact]
		public void Users_GroupsStepOnlyForAGroupTypedIn_EscapeInTheGridWithoutCurrentCell() {
			ProjectData pd = _NewProject();
			Jalsavik.Project.CommandController commands = pd.ParentProjectManager.CommandController;
			UsersSection section = new UsersSection(pd.Users, null);
			using (Form form = _Show(section)) {
				_Click(section, "uxAddTS");
				// The baseline is taken after the add, so any later change in the count comes from
				// activating or leaving the section, or from the typed group.
				int steps = commands.GetUndoCommandDescriptions().Count;
				section.DeactivateSection();
				section.ActivateSection();
				section.DeactivateSection();
				Assert.Equal(steps, commands.GetUndoCommandDescriptions().Count);

				section.ActivateSection();
				DataGridView groups = _Find<DataGridView>(section, "uxGroups");
				// With no current cell, the protected OnKeyPress gets Escape, char 27. The test
				// passes as long as this throws nothing.
				groups.CurrentCell = null;
				typeof(Jalsavik.Controls.DataGridMove).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(groups, new object[] { new KeyPressEventArgs((char)27) });
				// The first cell is edited through the editing control, and EndEdit commits it.
				// The count is checked after deactivation and must rise by exactly one.
				groups.CurrentCell = groups[0, 0];
				groups.BeginEdit(true);
				groups.EditingControl.Text = "Administrators";
				groups.EndEdit();
				section.DeactivateSection();
				Assert.Equal(steps + 1, commands.GetUndoCommandDescriptions().Count);
				Assert.Equal("Administrators", Assert.Single(Assert.Single(pd.Users.SubEntities).Groups.Value).Groupname);
			}
		}

		// Undo and redo show the value of the step, also where it is kept outside the section's entity (a property under the
		// list, the INSTALLLEVEL property of the features) and in a section opened again; leaving Max version makes its step,
		// and a cleared product version keeps the version.
		[Fact]
		public void UndoAndRedo_ShowTheValueOfTheStep_InPropertiesFeaturesAndUpgradePaths() {
			using (new RegistryResourcesFileTypesTests.AsShapeProgram()) {
				ProjectData pd = _NewProject();
				Jalsavik.Project.CommandController commands = pd.ParentProjectManager.CommandController;
				PropertiesSection properties = new PropertiesSection(pd.Properties, FilesPrerequisitesTests._SectionContext(typeof(PropertiesSection)));
				using (Form form = _Show(properties)) {
					_Click(properties, "uxAddTS");
					ShapeTextBox value = _Find<ShapeTextBox>(properties, "uxValue");
					_Type(value, "42");
					// Undo followed by Idle refreshes the box to the value before the step, which
					// is empty for a new property.
					commands.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.Equal("", value.Text);
					properties.DeactivateSection();
				}
				// A fresh section instance is used for the redo. RedoNextCommandList returns the
				// step's Context, and navigating it with a resolver that yields this section must
				// succeed.
				properties = new PropertiesSection(pd.Properties, FilesPrerequisitesTests._SectionContext(typeof(PropertiesSection)));
				using (Form form = _Show(properties)) {
					Context redone = commands.RedoNextCommandList(); Application.RaiseIdle(EventArgs.Empty);
					Assert.True(SectionBase.NavigateChain(redone, t => properties));
					Assert.Equal("42", _Find<ShapeTextBox>(properties, "uxValue").Text);
					properties.DeactivateSection();
				}

				FeaturesSection features = new FeaturesSection(pd.Features, null);
				using (Form form = _Show(features)) {
					ShapeTextBox level = _Find<ShapeTextBox>(features, "uxInstallLevel");
					_Type(level, "3");
					commands.UndoLastCommandList(); Application.RaiseIdle(EventArgs.Empty);
					// A blank project's install level is 1, so typing 3 and undoing shows 1 again.
					Assert.Equal("1", level.Text);
					features.DeactivateSection();
				}

				UpgradePathEntity upgrade = new UpgradePathEntity(SerializationContext.Empty, pd.VersionInfo);
				// The upgrade path is added through a command, so it is part of VersionInfo before
				// its subsection opens.
				commands.ExecuteCommand(new AddSubEntityCommand<VersionsEntity, UpgradePathEntity>(upgrade, pd.VersionInfo, "add", null));
				UpgradePathSubSection path = new UpgradePathSubSection(upgrade, null);
				using (Form form = _Show(path)) {
					_Type(_Find<ShapeTextBox>(path, "uxMaxVersion"), "2.0.0");
					Assert.Equal("2.0.0", upgrade.MaxVersion.Value);
					path.DeactivateSection();
				}

				// a cleared product version keeps the version
				typeof(Jalsavik.Shape.PM).GetField("_currentProject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Jalsavik.Shape.PM.Get, pd.ParentProjectManager);
				VersionsSection versions = new VersionsSection(pd.VersionInfo, null);
				using (Form form = _Show(versions)) {
					// The version is read before the empty text is typed. The refused value must
					// leave it equal.
					Version version = pd.VersionInfo.ProductVersion.Value;
					_Type(_Find<ShapeTextBox>(versions, "uxProductVersion"), "");
					Assert.Equal(version, pd.VersionInfo.ProductVersion.Value);
					versions.DeactivateSection();
				}
			}
		}

		[Fact]
		public void Properties_AddEditsNameAndValue_BadNameIsRefused_VariableAdded() {
			ProjectData pd = _NewProject();
			PropertiesSection section = new PropertiesSection(pd.Properties, null);
			using (Form form = _Show(section)) {
				_Click(section, "uxAddTS");
				// A new property gets the id NEWPROPERTY.
				PropertyEntity property = pd.Properties.GetSubEntityById("NEWPROPERTY");
				Assert.NotNull(property);
				ShapeTextBox name = _Find<ShapeTextBox>(section, "uxName");
				// The name starts with a digit and holds a space, so it is refused and the old
				// name stays.
				_Type(name, "1BAD NAME");
				Assert.Equal("NEWPROPERTY", property.MSIPropertyName.Value);
				name.Text = "MYPROP";
				name.DoManualValidate();
				ShapeTextBox value = _Find<ShapeTextBox>(section, "uxValue");
				value.Text = "42";
				value.DoManualValidate();
				Assert.Equal("MYPROP", property.MSIPropertyName.Value);
				Assert.Equal("42", property.DefaultValue.Value);

				_Click(section, "uxAddVarTS");
				VariableBaseEntity variable = null;
				// Keeps the last variable enumerated, which is taken to be the one uxAddVarTS just
				// added.
				foreach (VariableBaseEntity v in pd.Variables.AllVariables) variable = v;
				Assert.IsType<StaticVariableEntity>(variable);
				ShapeTextBox varValue = _Find<ShapeTextBox>(section, "uxVarValue");
				varValue.Text = "Hello";
				varValue.DoManualValidate();
				Assert.Equal("Hello", ((StaticVariableEntity)variable).StaticValue.Value);
				section.DeactivateSection();
			}
		}

		// A feature dragged above or below the root is refused, into it taken.
		[Fact]
		public void Features_TitleIsEditedInTheFeatureSubSection_AFeatureDraggedBesideTheRootIsRefused() {
			ProjectData pd = _NewProject();
			// The subsection edits the root feature, whose default title is Complete.
			FeatureSubSection section = new FeatureSubSection(pd.Features, null);
			using (Form form = _Show(section)) {
				ShapeTextBox title = _Find<ShapeTextBox>(section, "uxTitle");
				Assert.Equal("Complete", title.Text);
				title.Text = "Everything";
				title.DoManualValidate();
				Assert.Equal("Everything", pd.Features.Title.Value);
				section.DeactivateSection();
			}
			FeatureEntity feature = new FeatureEntity(SerializationContext.Empty, pd, pd.Features);
			// A child is inserted at index 0 under the root, so root.Nodes[0] exists to drag.
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddFeatureCommand(feature, pd.Features, 0, null));
			FeaturesSection features = new FeaturesSection(pd.Features, null);
			using (new RegistryResourcesFileTypesTests.AsShapeProgram())
			using (Form form = _Show(features)) {
				FeaturesTreeView tree = _Find<FeaturesTreeView>(features, "uxFeatures");
				TreeNode root = tree.Nodes[0];
				// Only Above and Inside are tried. Dragging the child above the root must give
				// None, and dragging it into the root must give Move.
				foreach (var position in new[] { Jalsavik.Controls.TreeViewRearrange.NodeHitPosition.Above, Jalsavik.Controls.TreeViewRearrange.NodeHitPosition.Inside }) {
					var over = new Jalsavik.Controls.TreeViewRearrange.RADragOverEventArgs(root.Nodes[0], MouseButtons.Left, root, position, System.Drawing.Point.Empty, 0, DragDropEffects.None, null);
					tree.OnRADragOver(over);
					Assert.Equal(position == Jalsavik.Controls.TreeViewRearrange.NodeHitPosition.Inside ? DragDropEffects.Move : DragDropEffects.None, over.Action);
				}
				features.DeactivateSection();
			}
		}

		[Fact]
		public void Services_InstallAndControl_EmptyNameIsRefused() {
			ProjectData pd = _NewProject();
			ServicesSection section = new ServicesSection(pd.Services, null);
			using (Form form = _Show(section)) {
				// uxInstall adds an install entry named MyService, and typing an empty name is
				// refused.
				_Click(section, "uxInstall");
				InstallServiceEntity install = (InstallServiceEntity)Assert.Single(pd.Services.SubEntities);
				ShapeTextBox name = _Find<ShapeTextBox>(section, "uxServiceName");
				_Type(name, "");
				Assert.Equal("MyService", install.ServiceName.Value);
				ComboBox start = _Find<ComboBox>(section, "uxStart");
				start.SelectedItem = WixAET_ServiceInstall_Start_Enum.demand;
				name.DoManualValidate();
				Assert.Equal(WixAET_ServiceInstall_Start_Enum.demand, install.Start.Value);

				_Click(section, "uxControl");
				// The control entry is added second, at index 1.
				ControlServiceEntity control = (ControlServiceEntity)pd.Services.SubEntities[1];
				_Toggle(_Find<CheckBox>(section, "uxWait"));
				// One toggle leaves Wait false, so it starts checked.
				Assert.False(control.Wait.Value);
				section.DeactivateSection();

				// Round trip through a unique temp file. The file is deleted before the
				// assertions, so a failed assertion leaves no file behind.
				string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".shape");
				pd.ParentProjectManager.Save(file);
				ServicesEntity loaded = ProjectManager.Load(file, false).CurrentVersion.Services;
				System.IO.File.Delete(file);
				Assert.Equal(WixAET_ServiceInstall_Start_Enum.demand, ((InstallServiceEntity)loaded.SubEntities[0]).Start.Value);
				Assert.False(((ControlServiceEntity)loaded.SubEntities[1]).Wait.Value);
			}
		}

		[Fact]
		public void CustomActions_ExeCommandLineSaved_DllEntryChecked_ScriptPropertyKept() {
			ProjectData pd = _NewProject();
			CustomActionsSection section = new CustomActionsSection(pd.CustomActions, null);
			using (Form form = _Show(section)) {
				ListView list = _Find<ListView>(section, "uxSubEntityList");
				_Click(section, "uxNewExeCustomActionEntity");
				ExeCustomActionEntity exe = (ExeCustomActionEntity)Assert.Single(pd.CustomActions.SubEntities);
				// (the section selects the new entry when the application is idle next; here the user does)
				list.Items[0].Selected = true;
				Assert.Single(_FindAll<ExeCustomActionSubsection>(section));
				ShapeTextBox command = _Find<ShapeTextBox>(section, "uxCommand");
				command.Text = "/quiet";
				command.DoManualValidate();
				// The command line is stored in Target.
				Assert.Equal("/quiet", exe.Target.Value);

				_Click(section, "uxNewDLLCustomActionEntity");
				DLLCustomActionEntity dll = (DLLCustomActionEntity)pd.CustomActions.SubEntities[1];
				// Selects only the DLL item, matched by the entity kept in each item's Tag.
				foreach (ListViewItem item in list.Items) item.Selected = item.Tag == dll;
				ShapeTextBox entry = _Find<ShapeTextBox>(section, "uxEntry");
				_Type(entry, "1 bad");
				// "1 bad" is refused, so Target keeps its empty default.
				Assert.Equal("", dll.Target.Value);
				_Type(entry, "DoIt");
				Assert.Equal("DoIt", dll.Target.Value);

				// a script read from a property keeps the property picked, and shows it when opened again
				PropertyEntity source = new PropertyEntity(SerializationContext.Empty, pd.Properties, "MYSCRIPT");
				// MYSCRIPT is added before the script is selected, so FindStringExact below can
				// find it in uxProperty.
				pd.Properties.AddSubEntityAsBase(source);
				_Click(section, "uxNewScriptCustomActionEntity");
				ScriptCustomActionEntity script = (ScriptCustomActionEntity)pd.CustomActions.SubEntities[2];
				foreach (ListViewItem item in list.Items) item.Selected = item.Tag == script;
				RadioButton fromProperty = _Find<RadioButton>(section, "uxFromPropertyValue");
				fromProperty.Checked = true;
				fromProperty.PerformClick();
				ComboBox property = _Find<ComboBox>(section, "uxProperty");
				property.SelectedIndex = property.FindStringExact("MYSCRIPT");
				// Setting SelectedIndex raises neither of these protected events, so the user's
				// commit and the box being left are both raised by reflection.
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(property, new object[] { EventArgs.Empty });
				typeof(Control).GetMethod("OnValidated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(property, new object[] { EventArgs.Empty });
				Assert.Equal(ExecuteCustomActionEntity.SourceTypes.PropertyValue, script.SourceType.Value);
				Assert.Same(source, script.SourceFromPropertyValue.Value);
				// Selecting the DLL and then the script reloads the script's subsection, which
				// must show the picked property again.
				foreach (ListViewItem item in list.Items) item.Selected = item.Tag == dll;
				foreach (ListViewItem item in list.Items) item.Selected = item.Tag == script;
				Assert.Equal("MYSCRIPT", _Find<ComboBox>(section, "uxProperty").Text);
				section.DeactivateSection();
			}
		}

		[Fact]
		public void Build_PlatformAndPrefix_UndoRestores() {
			ProjectData pd = _NewProject();
			BuildSettingsSection section = new BuildSettingsSection(pd.BuildSettings, null);
			using (Form form = _Show(section)) {
				// This box writes to ProductInfo, not to BuildSettings.
				_Toggle(_Find<CheckBox>(section, "uxPlatform64"));
				Assert.True(pd.ProductInfo.Platform64.Value);
				ShapeTextBox prefix = _Find<ShapeTextBox>(section, "uxPrefix");
				// A slash is refused in the prefix, so the default Setup stays.
				_Type(prefix, "bad/name");
				Assert.Equal("Setup", pd.BuildSettings.FilenamePrefix.Value);
				prefix.Text = "MyProduct";
				prefix.DoManualValidate();
				Assert.Equal("MyProduct", pd.BuildSettings.FilenamePrefix.Value);
				// The two undos reverse the prefix step first and then the platform step.
				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Application.RaiseIdle(EventArgs.Empty); // the model tells of changes on idle
				Assert.False(pd.ProductInfo.Platform64.Value);
				Assert.False(_Find<CheckBox>(section, "uxPlatform64").Checked);
				section.DeactivateSection();
			}
		}
	}
}
