using System;
using System.Linq;
using System.Windows.Forms;
using Jalsavik.Project;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Ide.ShapeTextBoxNS;
using Jalsavik.Shape.MSICondition;
using Jalsavik.Shape.Project;
using Xunit;

namespace Jalsavik.Tests
{
	/// <summary>Shows forms and needs the keyboard focus, so it runs alone.</summary>
	[CollectionDefinition("Focus", DisableParallelization = true)]
	public class FocusCollection { }

	[Collection("Focus")]
	public class SectionTests
	{
		/// <summary>A project version, and a shown form holding the control (so handles and focus exist).</summary>
		static ProjectData _NewProject() {
			LibraryTestProgram.Ensure();
			return ProjectManager.NewBlank().CurrentVersion;
		}

		static Form _Show(Control control) {
			Form form = new Form { Size = new System.Drawing.Size(900, 700) };
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Adds the environment variable to the project and makes its section with a context naming the section type, as the main window does.</summary>
		static EnvironmentsSection _NewEnvironmentsSection(ProjectData pd, EnvironmentEntity env) {
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<EnvironmentsEntity, EnvironmentEntity>(env, pd.Environments, "add", null));
			Context sectionContext = Context.CreateRootContext().NewSubContext("");
			sectionContext.Data[SectionBase.SECTIONTYPE] = typeof(EnvironmentsSection);
			return new EnvironmentsSection(pd.Environments, sectionContext);
		}

		[Fact]
		public void ListSection_OpensSubEntity_SavesEditThroughCommand_UndoReloadsAndNavigatesBack() {
			ProjectData pd = _NewProject();
			EnvironmentEntity env = new EnvironmentEntity(SerializationContext.Empty, pd.Environments);
			env.EnvironmentVariable.SetValue("OLDNAME");
			EnvironmentsSection section = _NewEnvironmentsSection(pd, env);
			using (Form form = _Show(section)) {
				section.ActivateSection();
				// the list's first entry is opened in its sub-section
				ShapeTextBox name = (ShapeTextBox)section.Controls.Find("uxEnvVariable", true)[0];
				Assert.Equal("OLDNAME", name.Text);

				name.Text = "NEWNAME";
				name.DoManualValidate();
				Assert.Equal("NEWNAME", env.EnvironmentVariable.Value);

				Context undone = pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Application.RaiseIdle(EventArgs.Empty); // the model tells of changes on idle
				Assert.Equal("OLDNAME", env.EnvironmentVariable.Value);
				Assert.Equal("OLDNAME", name.Text);

				// undo hands back the control's context: the section selects the control again
				section.NavigateByContext(undone);
				Assert.True(name.Focused);

				// a chain naming the section and another sub-entity opens that one
				EnvironmentEntity other = new EnvironmentEntity(SerializationContext.Empty, pd.Environments);
				other.EnvironmentVariable.SetValue("OTHER");
				pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<EnvironmentsEntity, EnvironmentEntity>(other, pd.Environments, "add", null));
				Application.RaiseIdle(EventArgs.Empty);
				Context chain = Context.CreateRootContext().NewSubContext("");
				chain.Data[SectionBase.SECTIONTYPE] = typeof(EnvironmentsSection);
				chain = chain.NewSubContext("");
				chain.Data[SectionBase.SUBENTITY] = other;
				Type shown = null;
				Assert.True(SectionBase.NavigateChain(chain, t => { shown = t; return section; }));
				Assert.Equal(typeof(EnvironmentsSection), shown);
				Assert.Equal("OTHER", ((ShapeTextBox)section.Controls.Find("uxEnvVariable", true)[0]).Text);
				section.DeactivateSection();
			}
		}

		[Fact]
		public void ShapeTextBox_OpeningBracketOffersTheProjectsProperties() {
			ProjectData pd = _NewProject();
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(
				new PropertyEntity(SerializationContext.Empty, pd.Properties, "MYPROPERTY"), pd.Properties, "add", null));
			ShapeTextBox box = new ShapeTextBox { DetectProperties = true };
			box.SetProjectData(pd);
			using (Form form = _Show(box)) {
				form.Activate();
				box.Focus();
				box.Text = "[";
				box.SelectionStart = 1;
				Application.DoEvents();
				Assert.True(box.Focused, "focus");
				IFieldSelector selector = pd.ShapeTextBoxManager.FieldManagerProperties.FieldSelector;
				Assert.True(selector.IsSelectorVisible);
				ListView list = (ListView)((Form)selector).Controls.Find("uxList", true)[0];
				Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "MYPROPERTY");
				pd.ShapeTextBoxManager.RemoveSelector(box);
			}
		}

		[Fact]
		public void ShapeTextBox_OpeningBraceOffersTheProjectsVariables() {
			ProjectData pd = _NewProject();
			StaticVariableEntity variable = new StaticVariableEntity(SerializationContext.Empty, pd.Variables);
			variable.VariableName.SetValue("MYVARIABLE");
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<VariablesEntity, StaticVariableEntity>(variable, pd.Variables, "add", null));
			ShapeTextBox box = new ShapeTextBox();
			box.SetProjectData(pd);
			using (Form form = _Show(box)) {
				form.Activate();
				box.Focus();
				box.Text = "{";
				box.SelectionStart = 1;
				Application.DoEvents();
				IFieldSelector selector = pd.ShapeTextBoxManager.FieldManagerVariables.FieldSelector;
				Assert.True(selector.IsSelectorVisible);
				ListView list = (ListView)((Form)selector).Controls.Find("uxList", true)[0];
				Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "MYVARIABLE");
				pd.ShapeTextBoxManager.RemoveSelector(box);
			}
		}

		[Fact]
		public void ConditionBuilder_UnderlinesTheErrorOfABrokenCondition() {
			ProjectData pd = _NewProject();
			ShapeTextBox box = new ShapeTextBox { Mode = ShapeTextBoxMode.ConditionBuilder };
			box.SetProjectData(pd);
			using (Form form = _Show(box)) {
				box.Text = "VersionNT = ) OR A";
				Condition condition = new Condition(box.Text);
				Assert.True(condition.HasErrors);
				box.Select(condition.ErrorPosStart, 1);
				Assert.True(box.SelectionFont.Underline);
				box.Select(0, 1);
				Assert.False(box.SelectionFont.Underline);
			}
		}

		[Fact]
		public void LanguageComboBox_PopupShowsEveryRow_FreesTheMouse_PickedRowSetsTheLanguage() {
			LibraryTestProgram.Ensure();
			Jalsavik.Controls.LanguageComboBox combo = new Jalsavik.Controls.LanguageComboBox();
			combo.CustomCultureList = new System.Collections.Generic.List<System.Globalization.CultureInfo> {
				new System.Globalization.CultureInfo("en-US"), new System.Globalization.CultureInfo("nl-NL") };
			combo.SelectedLanguage = new System.Globalization.CultureInfo("en-US");
			int committed = 0;
			combo.SelectionChangeCommitted += delegate { committed++; };
			using (Form form = _Show(combo)) {
				combo.DroppedDown = true; // as the arrow does: OnDropDown opens the popup
				Application.DoEvents();
				ListView list = combo.ListView;
				Form popup = list.FindForm();
				// Mono's own list of the combo box must not keep the mouse (it took the first click),
				// and both rows fit the popup without scroll bars.
				Assert.False(combo.DroppedDown);
				Assert.True(list.ClientSize.Height >= 2 * list.Items[0].Bounds.Height);
				list.Items[0].Selected = true; // Dutch sorts first
				popup.Close();
				Assert.Equal("nl-NL", combo.SelectedLanguage.Name);
				Assert.Equal(1, committed);
			}
		}

		[Fact]
		public void Undo_OfAChangeNamedByItsControlAlone_GoesBackToItsSection() {
			ProjectData pd = _NewProject();
			EnvironmentEntity env = new EnvironmentEntity(SerializationContext.Empty, pd.Environments);
			// shown as the main window shows a section; its sub-section's commands carry the control's bare name
			EnvironmentsSection section = _NewEnvironmentsSection(pd, env);
			using (Form form = _Show(section)) {
				section.ActivateSection();
				section.Controls.Find("uxEnvVariable", true)[0].Text = "NEWNAME";
				section.DeactivateSection(); // another section is opened: the edit is saved

				Context undone = pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Type shown = null;
				Assert.True(SectionBase.NavigateChain(undone, t => { shown = t; section.ActivateSection(); return section; }));
				Assert.Equal(typeof(EnvironmentsSection), shown);
				Assert.True(section.Controls.Find("uxEnvVariable", true)[0].Focused);
				section.DeactivateSection();
			}
		}

		[Fact]
		public void LanguageSection_KeepsEnglishListedWhenGermanAndFrenchAreAdded() {
			ProjectData pd = _NewProject();
			LanguageSection section = new LanguageSection(pd.Language, Context.CreateRootContext());
			using (Form form = _Show(section)) {
				LanguageImporter importer = new LanguageImporter(section.SectionContext);
				foreach (string ietf in new[] { "de-de", "fr-fr" })
					pd.ParentProjectManager.CommandController.AddCommandsToList(importer.Import(pd.Language, new System.Collections.Generic.List<string>(), ietf));
				pd.ParentProjectManager.CommandController.ExecuteCommandList("add");
				section.Load(); // as on the change, once shown (activating it needs the main window for its menu)

				ListView list = (ListView)section.Controls.Find("uxAllLngs", true)[0];
				Assert.Equal(new[] { "English (United States)", "German (Germany)", "French (France)" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
				// no other language is drawn over English
				Assert.All(list.Items.Cast<ListViewItem>().Skip(1), i => Assert.False(i.Bounds.IntersectsWith(list.Items[0].Bounds), i.Text));
			}
		}
	}
}
