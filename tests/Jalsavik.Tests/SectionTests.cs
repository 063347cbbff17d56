/*
 * Exercises project sections, sub-sections and the ShapeTextBox on shown forms. An edit made
 * through a control goes into the project as a command; undo restores both the model and the
 * control and returns a context that the sections navigate by. The text box's property, variable
 * and condition helpers open, fill and close as keys and focus change. Each test makes a blank
 * project, shows its control on a form so handles and focus exist, and raises Application.Idle
 * wherever the model's change notices must reach the views. Actions are scheduled with _Schedule,
 * and drop-down rows are picked with _Pick as the mouse would pick them.
 */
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

	/// <summary>
	/// The tests share no state; each makes its own project and form.
	/// </summary>
	[Collection("Focus")]
	public class SectionTests
	{
		/// <summary>A project version, and a shown form holding the control (so handles and focus exist).</summary>
		static ProjectData _NewProject() {
			// The test program is set up before the blank project is made.
			LibraryTestProgram.Ensure();
			return ProjectManager.NewBlank().CurrentVersion;
		}

		/// <summary>
		/// Docks the control in a 900 by 700 form, shows it and pumps messages once, so handles,
		/// layout and focus exist before the test works with them; the caller disposes the form.
		/// </summary>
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
			// The add goes through the command controller as a user's add would, so it is one undo
			// step. The context names EnvironmentsSection, which lets undo contexts lead back to
			// that section.
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<EnvironmentsEntity, EnvironmentEntity>(env, pd.Environments, "add", null));
			return new EnvironmentsSection(pd.Environments, FilesPrerequisitesTests._SectionContext(typeof(EnvironmentsSection)));
		}

		/// <summary>
		/// Edits an environment variable's name, checks that undo brings the old name back in both
		/// the model and the box, that the context returned by undo focuses the box again, and that
		/// a chain naming another variable opens it.
		/// </summary>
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
				// DoManualValidate commits the typed text as a command, so the model changes
				// without raising idle.
				name.DoManualValidate();
				Assert.Equal("NEWNAME", env.EnvironmentVariable.Value);

				// UndoLastCommandList returns the context of the command it undid, and that
				// context names the control that made the edit.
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
				// A sub-context of the section's context with the entity under SUBENTITY tells
				// NavigateChain which sub-entity to open; the callback receives the section type
				// to show and returns the instance, here always this section.
				Context chain = FilesPrerequisitesTests._SectionContext(typeof(EnvironmentsSection)).NewSubContext("");
				chain.Data[SectionBase.SUBENTITY] = other;
				Type shown = null;
				Assert.True(SectionBase.NavigateChain(chain, t => { shown = t; return section; }));
				Assert.Equal(typeof(EnvironmentsSection), shown);
				Assert.Equal("OTHER", ((ShapeTextBox)section.Controls.Find("uxEnvVariable", true)[0]).Text);
				section.DeactivateSection();
			}
		}

		/// <summary>
		/// Typing an opening bracket in a box with DetectProperties set shows the property
		/// selector, listing the project's properties.
		/// </summary>
		[Fact]
		public void ShapeTextBox_OpeningBracketOffersTheProjectsProperties() {
			ProjectData pd = _NewProject();
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(
				new PropertyEntity(SerializationContext.Empty, pd.Properties, "MYPROPERTY"), pd.Properties, "add", null));
			ShapeTextBox box = new ShapeTextBox { DetectProperties = true };
			box.SetProjectData(pd);
			using (Form form = _Show(box)) {
				// The form is activated and the box focused before typing, and the caret is placed
				// after the bracket; DoEvents lets the box react before the checks.
				form.Activate();
				box.Focus();
				box.Text = "[";
				box.SelectionStart = 1;
				Application.DoEvents();
				Assert.True(box.Focused, "focus");
				// The selector comes from the project's text box manager; it is a form whose
				// uxList lists the candidates.
				IFieldSelector selector = pd.ShapeTextBoxManager.FieldManagerProperties.FieldSelector;
				Assert.True(selector.IsSelectorVisible);
				ListView list = (ListView)((Form)selector).Controls.Find("uxList", true)[0];
				Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "MYPROPERTY");
				pd.ShapeTextBoxManager.RemoveSelector(box);
			}
		}

		/// <summary>
		/// Typing an opening brace shows the variables selector with the project's variables, with
		/// no detection flag set on the box.
		/// </summary>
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

		/// <summary>
		/// A box in condition builder mode on a fresh project, not yet shown; each test shows it on
		/// its own form.
		/// </summary>
		static ShapeTextBox _ConditionBox() {
			ShapeTextBox box = new ShapeTextBox { Mode = ShapeTextBoxMode.ConditionBuilder };
			box.SetProjectData(_NewProject());
			return box;
		}

		/// <summary>
		/// The parser finds an error in this text; the box must underline the character at the
		/// error's start and leave the first character without an underline.
		/// </summary>
		[Fact]
		public void ConditionBuilder_UnderlinesTheErrorOfABrokenCondition() {
			ShapeTextBox box = _ConditionBox();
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

		/// <summary>
		/// Every character must be drawn to the right of the one before it, so colouring never
		/// makes glyphs overlap; in this text, indexes 17 and 18 hold OR, which must be blue.
		/// </summary>
		[Fact]
		public void ConditionBuilder_PlacesEachCharacterBehindTheOneBefore() {
			ShapeTextBox box = _ConditionBox();
			using (Form form = _Show(box)) {
				box.Text = "VersionNT >= 603 OR VersionNT64";
				for (int i = 1; i < box.TextLength; i++) {
					// The message is the text up to the failing character, so a failure shows
					// where the positions stopped increasing.
					Assert.True(box.GetPositionFromCharIndex(i).X > box.GetPositionFromCharIndex(i - 1).X, box.Text.Substring(0, i + 1));
				}
				box.Select(17, 2);
				Assert.Equal(System.Drawing.Color.Blue, box.SelectionColor);
			}
		}

		/// <summary>
		/// The condition helper shows while the caret is in the focused box, hides when another
		/// control takes the focus, shows again when focus returns, and hides when the box is
		/// disposed.
		/// </summary>
		[Fact]
		public void ConditionBuilder_HelperPopupCloses_WhenTheBoxLosesTheFocusOrIsDisposed() {
			ShapeTextBox box = _ConditionBox();
			TextBox other = new TextBox { Dock = DockStyle.Bottom };
			// The selector is taken before the box is shown or disposed, so it can still be
			// checked at the end.
			IFieldSelector selector = box.ShapeTextBoxManager.FieldManagerCondition.FieldSelector;
			using (Form form = _Show(box)) {
				form.Controls.Add(other);
				form.Activate();
				box.Focus();
				box.Text = "NOT ";
				box.SelectionStart = 4;
				Application.DoEvents();
				Assert.True(selector.IsSelectorVisible);
				other.Focus();
				Application.DoEvents();
				Assert.False(selector.IsSelectorVisible);
				box.Focus();
				box.SelectionStart = 0;
				Application.DoEvents();
				Assert.True(selector.IsSelectorVisible);
				// The box is disposed before its form, and the helper must close along with it.
				box.Dispose();
				Assert.False(selector.IsSelectorVisible);
			}
		}

		/// <summary>
		/// The property helper of a Set Directory action's value box opens even though showing it
		/// moves the focus away, and Return then picks a property into the box without validating
		/// the box.
		/// </summary>
		[Fact]
		public void SetDirectoryValue_PropertyHelperOpensThoughItsShowTakesTheFocus_ReturnPicksBeforeTheBoxIsValidated() {
			ProjectData pd = _NewProject();
			SetDirectoryCustomActionEntity ca = new SetDirectoryCustomActionEntity(SerializationContext.Empty, pd.CustomActions, "SetD");
			pd.CustomActions.AddSubEntityAsBase(ca);
			ca.Linked = true;
			TextBox other = new TextBox { Dock = DockStyle.Bottom };
			Form selector = (Form)pd.ShapeTextBoxManager.FieldManagerProperties.FieldSelector;
			using (SetDirectoryCustomActionSubsection page = new SetDirectoryCustomActionSubsection(ca, FilesPrerequisitesTests._SectionContext(typeof(CustomActionsSection))))
			using (Form form = _Show(page)) {
				form.Controls.Add(other);
				page.ActivateSection();
				ShapeTextBox box = (ShapeTextBox)page.Controls.Find("uxValue", true).Single();
				// As soon as the selector becomes visible, focus moves to the other box, so the
				// helper's show takes the focus away from the value box.
				selector.VisibleChanged += delegate { if (selector.Visible) other.Focus(); };
				form.Activate();
				box.Focus();
				box.Text = "[";
				box.SelectionStart = 1;
				Application.DoEvents();
				Assert.True(((IFieldSelector)selector).IsSelectorVisible);
				int validated = 0;
				box.Validated += delegate { validated++; };
				// Return is sent through ShapeTextBoxI's ProcessDialogKey and then OnKeyDown, both
				// protected and invoked by reflection in the order a key takes; Validated must not
				// fire from either.
				typeof(ShapeTextBoxI).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { Keys.Return });
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
				Assert.Equal(0, validated);
				// The lone bracket has been replaced by exactly one bracketed word.
				Assert.Matches(@"^\[\w+\]$", box.Text);
				page.DeactivateSection();
			}
		}

		/// <summary>
		/// Opening the language combo's popup shows both cultures, leaves the combo itself not
		/// dropped down, and a picked row sets the language and commits once.
		/// </summary>
		[Fact]
		public void LanguageComboBox_PopupShowsEveryRow_FreesTheMouse_PickedRowSetsTheLanguage() {
			LibraryTestProgram.Ensure();
			Jalsavik.Controls.LanguageComboBox combo = new Jalsavik.Controls.LanguageComboBox();
			// Two cultures are offered, and en-US is the one selected at first.
			combo.CustomCultureList = new System.Collections.Generic.List<System.Globalization.CultureInfo> {
				new System.Globalization.CultureInfo("en-US"), new System.Globalization.CultureInfo("nl-NL") };
			combo.SelectedLanguage = new System.Globalization.CultureInfo("en-US");
			int committed = 0;
			combo.SelectionChangeCommitted += delegate { committed++; };
			using (Form form = _Show(combo)) {
				combo.DroppedDown = true; // as the arrow does: OnDropDown opens the popup
				// DoEvents lets the popup show before its list is read.
				Application.DoEvents();
				ListView list = combo.ListView;
				Form popup = list.FindForm();
				// Mono's own list of the combo box must not keep the mouse (it took the first click),
				// and both rows fit the popup without scroll bars.
				Assert.False(combo.DroppedDown);
				Assert.True(list.ClientSize.Height >= 2 * list.Items[0].Bounds.Height);
				list.Items[0].Selected = true; // Dutch sorts first
				// Closing the popup applies the selected row, so nl-NL becomes the language and
				// SelectionChangeCommitted fires exactly once.
				popup.Close();
				Assert.Equal("nl-NL", combo.SelectedLanguage.Name);
				Assert.Equal(1, committed);
			}
		}

		/// <summary>Adds an error message action of each name, each scheduled once (as the custom actions section does); the entries.</summary>
		static CustomSequenceEntity[] _Schedule(ProjectData pd, params string[] names) {
			// Each name gets its own action and sequence entry, each added as its own command and
			// therefore its own undo step; idle is raised once at the end.
			foreach (string name in names) {
				ErrorMsgCustomActionEntity action = new ErrorMsgCustomActionEntity(SerializationContext.Empty, pd.CustomActions, name);
				pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<CustomActionsEntity, ErrorMsgCustomActionEntity>(action, pd.CustomActions, "add", null));
				CustomSequenceEntity entry = new CustomSequenceEntity(SerializationContext.Empty, pd.Sequences);
				entry.CustomAction.SetValue(action);
				pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<SequencesEntity, CustomSequenceEntity>(entry, pd.Sequences, "add", null));
			}
			Application.RaiseIdle(EventArgs.Empty);
			// Returns every sequence entry of the project cast to CustomSequenceEntity, in the
			// project's order, including any entries that existed before.
			return pd.Sequences.SubEntities.Cast<CustomSequenceEntity>().ToArray();
		}

		/// <summary>
		/// The context names CustomActionsSection, as the main window's context would.
		/// </summary>
		static CustomActionsSection _CustomActionsSection(ProjectData pd) {
			return new CustomActionsSection(pd.CustomActions, FilesPrerequisitesTests._SectionContext(typeof(CustomActionsSection)));
		}

		/// <summary>
		/// The registered sections include a sequences section, and its list shows a scheduled
		/// action under the group of its sequence list.
		/// </summary>
		[Fact]
		public void Navigation_OffersTheSequencesSection_ListingEntriesUnderTheirSequenceList() {
			ProjectData pd = _NewProject();
			_Schedule(pd, "CheckOS");
			System.Collections.Generic.List<SectionEntry> sections = new System.Collections.Generic.List<SectionEntry>();
			// Register fills the list with the sections the main window offers; exactly one of
			// them is the sequences section.
			MainSections.Register(sections);
			SectionEntry entry = sections.Single(s => s.SectionType == typeof(SequencesSection));
			Context context = FilesPrerequisitesTests._SectionContext(typeof(SequencesSection));
			SectionBase section = entry.Create(pd, context);
			((SequencesSection)section).Load();
			ListViewItem item = ((ListView)section.Controls.Find("uxSubEntityList", true)[0]).Items.Cast<ListViewItem>().Single();
			Assert.Equal("CheckOS", item.Text);
			Assert.Equal("InstallExecuteSequence", item.Group.Name);
		}

		/// <summary>Picks the row of the text in the drop-down of the named box, as the mouse does.</summary>
		static void _Pick(Control section, string box, string text) {
			// Opens the drop-down, lets its popup show, selects the single row with the text and
			// closes the popup, which applies the pick; Single throws when no row, or more than
			// one row, has that text.
			Jalsavik.Controls.ListViewComboBox combo = (Jalsavik.Controls.ListViewComboBox)section.Controls.Find(box, true)[0];
			combo.DroppedDown = true;
			Application.DoEvents();
			combo.ListView.Items.Cast<ListViewItem>().Single(i => i.Text == text).Selected = true;
			combo.ListView.FindForm().Close();
		}

		/// <summary>
		/// With one scheduled action, the entry editor must be laid out in view; it then saves and
		/// undoes a condition and sets the position through two drop-downs.
		/// </summary>
		[Fact]
		public void ActionSequenceList_ShowsTheEntryEditorInView_WhichEditsConditionAndPosition() {
			ProjectData pd = _NewProject();
			CustomSequenceEntity entry = _Schedule(pd, "CheckOS")[0];
			CustomActionsSection section = _CustomActionsSection(pd);
			using (Form form = _Show(section)) {
				section.ActivateSection();
				Application.DoEvents();
				// the action's entry is opened below the entry list: its editor has a height and lies in the window
				ShapeTextBox condition = (ShapeTextBox)section.Controls.Find("uxCondition", true)[0];
				// Every control from the box up to the form must have a height, so no collapsed
				// container hides the editor, and the box must lie within the form's client area.
				for (Control c = condition; c != form; c = c.Parent)
					Assert.True(c.Height > 0, c.Name);
				Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(condition.RectangleToScreen(condition.ClientRectangle))));

				condition.Text = "NOT Installed AND VersionNT >= 601";
				condition.DoManualValidate();
				Assert.Equal("NOT Installed AND VersionNT >= 601", entry.Condition.Value);
				// Undo restores the empty condition in both the model and the box.
				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal("", entry.Condition.Value);
				Assert.Equal("", condition.Text);

				// picked in the drop-downs: the kind, then the action (the box is refilled for the kind)
				_Pick(section, "uxType", "Before");
				// Picking Before sets the execute type; the action box, refilled for that kind,
				// offers InstallFinalize, which is stored as the standard action.
				Assert.Equal(SequenceEntity.ExecuteTypesEnum.Before, entry.ExecuteType.Value);
				_Pick(section, "uxScheduleValue", "InstallFinalize");
				Assert.Equal(SequenceEntity.StandardActionsEnum.InstallFinalize, entry.BeforeAfter_Standard.Value);
				section.DeactivateSection();
			}
		}

		/// <summary>
		/// Navigating to the second action shows that action's sequence entry in the editor, and
		/// renaming the action renames its row in the entry list.
		/// </summary>
		[Fact]
		public void ActionSequenceList_FollowsTheShownActionAndItsName() {
			ProjectData pd = _NewProject();
			CustomSequenceEntity[] entries = _Schedule(pd, "First", "Second");
			CustomActionsSection section = _CustomActionsSection(pd);
			using (Form form = _Show(section)) {
				section.ActivateSection();
				Context chain = FilesPrerequisitesTests._SectionContext(typeof(CustomActionsSection)).NewSubContext("");
				// SUBENTITY holds the second entry's action; the condition below must land on the
				// second entry only.
				chain.Data[SectionBase.SUBENTITY] = entries[1].CustomAction.Value;
				Assert.True(SectionBase.NavigateChain(chain, t => section));

				// the entry editor now edits the second action's entry
				ShapeTextBox condition = (ShapeTextBox)section.Controls.Find("uxCondition", true)[0];
				condition.Text = "Installed";
				condition.DoManualValidate();
				Assert.Equal("Installed", entries[1].Condition.Value);
				Assert.Equal("", entries[0].Condition.Value);
				Application.RaiseIdle(EventArgs.Empty);

				ShapeTextBox name = (ShapeTextBox)section.Controls.Find("uxCustomActionName", true)[0];
				name.Text = "Renamed";
				name.DoManualValidate();
				Application.RaiseIdle(EventArgs.Empty);
				// Several lists share the name uxSubEntityList; the entry list is the one whose
				// grandparent is a SequencesSubSection.
				ListView list = section.Controls.Find("uxSubEntityList", true).Cast<ListView>().Single(l => l.Parent.Parent is SequencesSubSection);
				Assert.Equal("Renamed", list.Items[0].Text);
				section.DeactivateSection();
			}
		}

		/// <summary>
		/// Deleting a scheduled action removes its sequence entry along with it, and one undo
		/// brings back the same action and entry, linked again.
		/// </summary>
		[Fact]
		public void RemovingAScheduledAction_TakesItsEntry_OneUndoBringsBothBack() {
			ProjectData pd = _NewProject();
			CustomSequenceEntity entry = _Schedule(pd, "CheckOS")[0];
			CustomActionBaseEntity action = entry.CustomAction.Value;
			CustomActionsSection section = _CustomActionsSection(pd);
			using (Form form = _Show(section)) {
				section.ActivateSection();
				section.DoEditMenuAction(Jalsavik.Controls.EditMenuType.Delete); // the shown action is the selected one
				// A single delete empties both collections.
				Assert.Empty(pd.CustomActions.SubEntities);
				Assert.Empty(pd.Sequences.SubEntities);

				// One undo is enough because the delete recorded both removals in one command
				// list.
				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Assert.Same(action, Assert.Single(pd.CustomActions.SubEntities));
				Assert.Same(entry, Assert.Single(pd.Sequences.SubEntities));
				Assert.Same(action, entry.CustomAction.Value);
				Application.RaiseIdle(EventArgs.Empty);
				section.DeactivateSection();
			}
		}

		/// <summary>
		/// Undo of an edit whose command carries only the control's bare name still leads back to
		/// the environments section and focuses the box.
		/// </summary>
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
				// The section type must be found from the undone context alone; the callback
				// activates the section again, since it was deactivated, and returns it.
				Assert.True(SectionBase.NavigateChain(undone, t => { shown = t; section.ActivateSection(); return section; }));
				Assert.Equal(typeof(EnvironmentsSection), shown);
				Assert.True(section.Controls.Find("uxEnvVariable", true)[0].Focused);
				section.DeactivateSection();
			}
		}

		/// <summary>
		/// Importing German and French keeps English listed first in the languages list, in the
		/// order the languages were added.
		/// </summary>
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

		// With several languages, a localized box that fills its parent's width shows its language button inside the
		// parent, and the button opens the values per language.
		[Fact]
		public void ShapeTextBox_LanguageButtonOfAFullWidthBox_IsShown_OpensTheValuesPerLanguage() {
			// Adding af-za gives the project two languages, so the property's value holds two
			// texts and the box gets a language button.
			ProjectData pd = _NewProject();
			pd.Language.AvailableLanguages.Add("af-za");
			PropertyEntity prop = new PropertyEntity(SerializationContext.Empty, pd.Properties, "MYPROP");
			// SetValue with a culture name sets the text for that language.
			prop.DefaultValue.SetValue("en-us", "hello");
			prop.DefaultValue.SetValue("af-za", "hallo");
			Panel panel = new Panel();
			ShapeTextBox box = new ShapeTextBox { Dock = DockStyle.Top };
			box.SetProjectData(pd);
			panel.Controls.Add(box);
			using (Form form = _Show(panel)) {
				// SetLocBoxed binds the box to the property's value; the button must then be
				// visible and lie within the panel's client area.
				box.SetLocBoxed("hello", prop.DefaultValue, null);
				Assert.True(box.uxExtender.Visible);
				Assert.True(panel.ClientRectangle.Contains(box.uxExtender.Bounds));
				// OnClick is protected, so the button's click is invoked by reflection; it opens
				// the per-language popup.
				typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(box.uxExtender, new object[] { EventArgs.Empty });
				ShapeTextBoxLanguagePopup popup = Application.OpenForms.OfType<ShapeTextBoxLanguagePopup>().Single();
				DataGridView values = (DataGridView)popup.Controls.Find("uxValues2", true)[0];
				// Column 2 of the popup's grid holds each language's text, en-us first and then
				// af-za.
				Assert.Equal(new[] { "hello", "hallo" }, values.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
				popup.Close();
			}
		}

		// Mono draws no underline of a font, so the error of a condition is underlined in red by the box.
		[Fact]
		public void ConditionBuilder_ErrorUnderlineIsSeenOnTheScreen() {
			// In this text, index 12 is the A of AND; the pixel 4 to the right of its left edge,
			// on the last row of the font's height, must be red on the screen.
			ShapeTextBox box = _ConditionBox();
			using (Form form = _Show(box)) {
				box.Text = "INSTALLMODE AND";
				box.Refresh();
				Application.DoEvents();
				System.Drawing.Point and = box.GetPositionFromCharIndex(12);
				// CopyFromScreen reads what is actually on the screen at the box, so the form must
				// be shown and not covered.
				using (System.Drawing.Bitmap screen = new System.Drawing.Bitmap(box.Width, box.Height)) {
					using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(screen))
						g.CopyFromScreen(box.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, box.Size);
					Assert.Equal(System.Drawing.Color.Red.ToArgb(), screen.GetPixel(and.X + 4, and.Y + box.Font.Height - 1).ToArgb());
				}
			}
		}

		// A label edit of the root feature that the features section refuses does not begin, so the tree
		// still shows the features added afterwards.
		[Fact]
		public void FeaturesTree_AfterARefusedLabelEditOfTheRoot_ShowsNewFeatures() {
			// A label edit of the root node, begun and then cancelled by BeforeLabelEdit, must not
			// stop the tree from adding nodes for features added later.
			ProjectData pd = _NewProject();
			FeaturesTreeView tree = new FeaturesTreeView { LabelEdit = true };
			tree.Init(pd.Features);
			tree.BeforeLabelEdit += (sender, e) => e.CancelEdit = e.Node.Parent == null; // as the features section does
			using (Form form = _Show(tree)) {
				tree.Nodes[0].BeginEdit();
				FeatureEntity feature = new FeatureEntity(SerializationContext.Empty, pd, pd.Features);
				// The feature is added at index 0 under the root features; after idle, the root
				// node's only child node carries it.
				pd.ParentProjectManager.CommandController.ExecuteCommand(new AddFeatureCommand(feature, pd.Features, 0, null));
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Same(feature, tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Tag);
			}
		}

		// A dialog picked in a show entry's dialog list is taken under Mono too (it raises no RowValidated), as one undo step.
		[Fact]
		public void ShowEntry_DialogPickedInItsList_IsTaken_AsOneUndoStep() {
			// A dialog picked in a show entry's grid goes into the entry's dialogs, and the whole
			// pick adds exactly one undo step.
			ProjectData pd = _NewProject();
			System.Collections.Generic.List<UIDialogEntity> dialogs;
			// The template's commands run as one list, and the dialogs it creates are handed back;
			// the first of them is the one picked below.
			pd.ParentProjectManager.CommandController.AddCommandsToList(NewDialogPopup.CreateFromTemplate(pd, "WelcomeDlg", out dialogs));
			pd.ParentProjectManager.CommandController.ExecuteCommandList("add");
			ShowSequenceEntity entry = new ShowSequenceEntity(SerializationContext.Empty, pd.Sequences);
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<SequencesEntity, ShowSequenceEntity>(entry, pd.Sequences, "add", null));
			int steps = pd.ParentProjectManager.CommandController.GetUndoCommandDescriptions().Count;
			Context context = FilesPrerequisitesTests._SectionContext(typeof(SequencesSection));
			ShowSequenceSubsection sub = new ShowSequenceSubsection(entry, context.NewSubContext(""));
			using (Form form = _Show(sub)) {
				sub.ActivateSection();
				Application.DoEvents();
				DataGridView grid = (DataGridView)sub.Controls.Find("uxDialogList", true)[0];
				// Editing starts in the new row's first cell; the editing control is a combo box,
				// the dialog's name is selected in it, and EndEdit commits it.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
				grid.BeginEdit(true);
				((ComboBox)grid.EditingControl).SelectedItem = "WelcomeDlg";
				grid.EndEdit();
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Same(dialogs[0], Assert.Single(entry.Dialogs.Value));
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0]; // the picked row is left
				grid.CurrentCell = grid.Rows[0].Cells[0];
				Application.RaiseIdle(EventArgs.Empty);
				sub.DeactivateSection();
				// Exactly one step more than the count taken before the sub-section was shown,
				// after the row changes and the deactivation.
				Assert.Equal(steps + 1, pd.ParentProjectManager.CommandController.GetUndoCommandDescriptions().Count);
			}
		}

		/// <summary>
		/// A custom sequence sub-section reused for a new entry offers the action of the entry it
		/// showed before, and picking that action the first time sets it on the new entry.
		/// </summary>
		[Fact]
		public void NewCustomEntry_TakesTheActionOfThePreviouslyShownEntry_PickedFirstTime() {
			ProjectData pd = _NewProject();
			CustomSequenceEntity shown = _Schedule(pd, "CheckOS")[0];
			// The new entry has no action yet and is added through a command.
			CustomSequenceEntity entry = new CustomSequenceEntity(SerializationContext.Empty, pd.Sequences);
			pd.ParentProjectManager.CommandController.ExecuteCommand(new AddSubEntityCommand<SequencesEntity, CustomSequenceEntity>(entry, pd.Sequences, "add", null));
			Application.RaiseIdle(EventArgs.Empty);
			Context context = FilesPrerequisitesTests._SectionContext(typeof(SequencesSection));
			CustomSequenceSubsection sub = new CustomSequenceSubsection(shown, context.NewSubContext(""));
			using (Form form = _Show(sub)) {
				sub.ActivateSection();
				// the next entry of the same kind is shown in the same sub-section, as the sequences section does
				sub.DeactivateSection();
				// The edited entry is swapped between a deactivation and the next activation.
				sub.ChangeEntity(entry);
				sub.ActivateSection();
				_Pick(sub, "uxAction", "CheckOS");
				sub.DeactivateSection();
				// The new entry's action is the same entity as the first entry's action.
				Assert.Same(shown.CustomAction.Value, entry.CustomAction.Value);
			}
		}
	}
}
