/*
 * Builds one project that holds entities of every family, linked to each other by references:
 * files to features, shortcuts to files and folders, publish entries to dialogs and properties,
 * custom actions to files, folders and resources. The project must serialize, load and serialize
 * again to identical bytes, with its references restored. The delete test asks the references
 * manager which users of a property or dialog to remove or clear. The command tests run each
 * change through the command controller and then undo a counted number of lists.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalsavik.Project;
using Jalsavik.Shape;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;
using Xunit;

namespace Jalsavik.Tests
{
	// The project entities of 007: a project with two of each family saves and loads unchanged,
	// deleting a referenced entity yields the commands that fix its users, and the entity
	// commands undo.
	public class EntityTests
	{
		/// <summary>
		/// Shared empty context passed to every constructor here, for entities built in code rather
		/// than read from a file.
		/// </summary>
		static readonly SerializationContext E = SerializationContext.Empty;

		/// <summary>
		/// Attaches the entity to its parent directly, not through a command, then marks it linked,
		/// and returns it so a setter can be chained.
		/// </summary>
		static T _Add<T>(ISubEntities parent, T e) where T : EntityBase
		{
			parent.AddSubEntityAsBase(e);
			e.Linked = true;
			return e;
		}

		/// <summary>
		/// Holds the entities the tests inspect or change after the build.
		/// </summary>
		class P
		{
			public ProjectManager Pm; public ProjectData Pd; public PropertyEntity Prop; public FileInstallEntity File;
			public FolderInstallEntity Folder; public UpgradePathEntity Upgrade; public UIDialogEntity Dlg1, Dlg2;
			public UIControlEntity Button, Check; public UIControlPublish SetProp; public FeatureEntity F1, F2;
			public RegistryKeyEntity Key; public ShowSequenceEntity Show;
		}

		/// <summary>
		/// Every referenced entity (property, image, features, files, folders, dialogs) is created
		/// before the entities that point to it.
		/// </summary>
		static P _Build()
		{
			LibraryTestProgram.Ensure();
			P p = new P();
			p.Pm = ProjectManager.NewBlank();
			ProjectData pd = p.Pd = p.Pm.CurrentVersion;
			p.Prop = _Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MYPROP"));
			p.Prop.DefaultValue.SetValue("[ProgramFilesFolder]x");
			ImageResourceEntity img = _Add(pd.Resources, new ImageResourceEntity(E, pd.Resources));
			img.StaticResourceData.SetValue(new byte[] { 1, 2, 3 });
			_Add(pd.Resources, new RTFResourceEntity(E, pd.Resources)).DynamicSourcefile.SetValue("a.rtf");
			_Add(pd.Properties, new PropertyARP(E, pd.Properties, "ARPPRODUCTICON")).ArpIcon.SetValue(img);
			// features in a tree
			p.F1 = new FeatureEntity(E, pd, pd.Features);
			// Features go in through AddFeatureCommand executed on its own, outside the
			// controller; F2 is nested under F1.
			new AddFeatureCommand(p.F1, pd.Features, 0, null).Execute();
			p.F2 = new FeatureEntity(E, pd, p.F1);
			new AddFeatureCommand(p.F2, p.F1, 0, null).Execute();
			p.F2.Title.SetValue("Docs");
			// folders and files of each kind
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			p.Folder = _Add(appDir, new FolderInstallEntity(E, appDir, "Bin"));
			_Add(appDir, new FolderRemoveEntity(E, appDir)).RemoveFoldername.SetValue("Old");
			p.File = _Add(p.Folder, new FileInstallEntity(E, p.Folder, "a.exe"));
			// a.exe belongs to the nested F2, which the load test finds again at
			// SubFeatures[0].SubFeatures[0].
			p.File.Features.SetValue(new List<FeatureEntity> { p.F2 });
			_Add(p.Folder, new FileInstallEntity(E, p.Folder, "b.dll"));
			_Add(p.Folder, new FileDynamicEntity(E, p.Folder, "*.txt")).DynamicSourceFolder.SetValue("src");
			// The shortcut is the first file directly in appDir, which is where the load test
			// reads it back as Files[0].
			FileShortcutEntity sc = _Add(appDir, new FileShortcutEntity(E, appDir, "A"));
			sc.TargetFileOrFolder.SetValue(p.File);
			sc.WorkingDir.SetValue(p.Folder);
			sc.Icon.SetValue(img);
			_Add(appDir, new FileTargetChangeEntity(E, appDir, "c.ini")).Action.SetValue(FileTargetChangeEntity.ActionType.MoveFile);
			_Add(appDir, new InternetShortcutEntity(E, appDir, "Web", "http://x"));
			// registry keys with values of several types
			RegistryKeyEntity hklm = pd.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE");
			// The key is named "Software" here, while the load test looks up "software", so that
			// lookup expects GetSubKey to ignore case.
			RegistryKeyEntity software = _Add(hklm, new RegistryKeyEntity(E, hklm, "Software", false, null));
			p.Key = _Add(software, new RegistryKeyEntity(E, software, "Acme", false, null));
			RegistryValueEntity v = _Add(p.Key, new RegistryValueEntity(E, p.Key, "N", "5"));
			v.ValueType.SetValue(RegistryValueEntity.RegValueType.Int);
			v.Value.SetValue("5");
			_Add(p.Key, new RegistryValueEntity(E, p.Key, "S", "")).SelfRegRefFile.SetValue(p.File);
			// environment, services, users, file types with verbs, variables, upgrade paths
			_Add(pd.Environments, new EnvironmentEntity(E, pd.Environments)).Value.SetValue("x");
			_Add(pd.Environments, new EnvironmentEntity(E, pd.Environments));
			_Add(pd.Services, new InstallServiceEntity(E, pd.Services, "Svc")).File.SetValue(p.File);
			_Add(pd.Services, new ControlServiceEntity(E, pd.Services, "Ctl"));
			_Add(pd.Users, new UserEntity(E, pd.Users, "u1"));
			_Add(pd.Users, new UserEntity(E, pd.Users, "u2"));
			ProgIdEntity progId = _Add(pd.FileExtensions, new ProgIdEntity(E, pd.FileExtensions, "Acme.Doc"));
			progId.Icon.SetValue(p.File);
			// Verbs go under the ProgId's first extension, which the ProgId is expected to hold
			// once it is constructed.
			_Add(progId.Extensions[0], new VerbEntity(E, progId.Extensions[0], "open"));
			_Add(progId.Extensions[0], new VerbEntity(E, progId.Extensions[0], "print"));
			_Add(pd.FileExtensions, new ProgIdEntity(E, pd.FileExtensions, "Acme.Txt"));
			_Add(pd.Variables, new StaticVariableEntity(E, pd.Variables)).StaticValue.SetValue("1");
			_Add(pd.Variables, new StaticVariableEntity(E, pd.Variables)).VariableName.SetValue("V2");
			p.Upgrade = _Add(pd.VersionInfo, new UpgradePathEntity(E, pd.VersionInfo));
			p.Upgrade.Property.SetValue(p.Prop);
			_Add(pd.VersionInfo, new UpgradePathEntity(E, pd.VersionInfo)).MaxVersion.SetValue("2.0");
			// custom actions of each kind referencing properties, files and folders
			ExeCustomActionEntity exe = _Add(pd.CustomActions, new ExeCustomActionEntity(E, pd.CustomActions, "Exe"));
			exe.SourceFromFile.SetValue(p.File);
			exe.SourceFromPropertyValue.SetValue(p.Prop);
			exe.WorkingDirectory.SetValue(p.Folder);
			_Add(pd.CustomActions, new DLLCustomActionEntity(E, pd.CustomActions, "Dll")).SourceFromResource.SetValue(img);
			_Add(pd.CustomActions, new ScriptCustomActionEntity(E, pd.CustomActions, "Js"));
			_Add(pd.CustomActions, new SetPropertyCustomActionEntity(E, pd.CustomActions, "SetP")).PropertyToSet.SetValue(p.Prop);
			_Add(pd.CustomActions, new SetDirectoryCustomActionEntity(E, pd.CustomActions, "SetD")).DirectoryToSet.SetValue(p.Folder);
			_Add(pd.CustomActions, new ErrorMsgCustomActionEntity(E, pd.CustomActions, "Err"));
			// dialogs with controls and their entries
			p.Dlg1 = _Add(pd.UI, new UIDialogEntity(E, pd.UI));
			p.Dlg2 = _Add(pd.UI, new UIDialogEntity(E, pd.UI));
			p.Button = _Add(p.Dlg1, new UIControlEntity(E, p.Dlg1, UIControlTypesEnum.PushButton));
			// Button's publish order is NewDialog, SetProperty, EndDialog; the later tests rely on
			// these indexes.
			UIControlPublish next = _Add(p.Button, new UIControlPublish(E, p.Button, UIControlEntity.EventType.NewDialog));
			next.Argument.SetValue(p.Dlg2);
			p.SetProp = _Add(p.Button, new UIControlPublish(E, p.Button, UIControlEntity.EventType.SetProperty));
			p.SetProp.Argument.SetValue(p.Prop);
			_Add(p.Button, new UIControlPublish(E, p.Button, UIControlEntity.EventType.EndDialog)).Argument.SetValue("Exit");
			_Add(p.Button, new UIControlSubscribe(E, p.Button, UIControlEntity.EventType.ActionText, UIControlSubscribe.AttributeType.Text));
			_Add(p.Button, new UIControlCondition(E, p.Button, WixAET_Condition_Action_Enum.disable)).Condition.SetValue("Installed");
			p.Check = _Add(p.Dlg1, new UIControlEntity(E, p.Dlg1, UIControlTypesEnum.CheckBox));
			p.Check.Property.SetValue(p.Prop);
			_Add(p.Check, new UIControlListData(E, "1", "One", img, p.Check));
			// sequences of both kinds
			_Add(pd.Sequences, new CustomSequenceEntity(E, pd.Sequences)).CustomAction.SetValue(exe);
			p.Show = _Add(pd.Sequences, new ShowSequenceEntity(E, pd.Sequences));
			p.Show.Dialogs.SetValue(new List<UIDialogEntity> { p.Dlg1, p.Dlg2 });
			return p;
		}

		/// <summary>
		/// Serializes with the current project file version, so a reloaded project can be compared
		/// byte for byte.
		/// </summary>
		static byte[] _Bytes(ProjectData pd)
		{
			return SerializationContext.Serialize(pd, GlobalConsts.Project_FileVersion).ToBytes();
		}

		[Fact]
		public void ProjectWithTwoOfEachFamilySavesAndLoadsUnchanged()
		{
			P p = _Build();
			SerializationContext sc = SerializationContext.Serialize(p.Pd, GlobalConsts.Project_FileVersion);
			ProjectData loaded = null;
			// Load hands the reading context to the factory, and the new ProjectData joins the
			// original manager.
			SerializationContext.FromBytes(sc.ToBytes()).Load<ProjectData>(s => loaded = new ProjectData(s, p.Pm));

			Assert.Equal(sc.ToBytes(), _Bytes(loaded));
			FileShortcutEntity shortcut = (FileShortcutEntity)loaded.FileSystem.RootFolder.SubFolders[0].Files[0];
			FolderEntityBase bin = loaded.FileSystem.RootFolder.SubFolders[0].SubFolders[0];
			Assert.Same(bin.Files[0], shortcut.TargetFileOrFolder.Value);
			Assert.Equal("Bin", ((FolderInstallEntity)bin).StaticFolderName.Value);
			Assert.Same(loaded.Features.SubFeatures[0].SubFeatures[0], bin.Files[0].Features.Value[0]);
			Assert.Equal(@"HKLM\Software\Acme", loaded.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE").GetSubKey("software").GetSubKey("Acme").Key);
			Assert.Equal(new[] { "Dialog", "Dialog1" }, ((ShowSequenceEntity)loaded.Sequences.SubEntities[1]).Dialogs.Value.ConvertAll(d => d.Id));
			// ProgramFilesFolder is resolved through the manager, so the expected value holds on
			// any machine.
			string pf = p.Pm.PropertyManager.GetImplicitProperty("ProgramFilesFolder").GetResolvedPropertyValue();
			Assert.Equal(pf + "x", loaded.Properties.GetSubEntityById("MYPROP").GetResolvedPropertyValue());
		}

		[Fact]
		public void DeletingAReferencedEntityChangesOrRemovesItsUsers()
		{
			P p = _Build();
			// As the dialogs section answers: publish entries go, other users are cleared.
			List<CommandBase> cmds = p.Pd.ReferencesManager.CheckBeforeDeleting(p.Prop,
				(EntityBase source, EntityBase old, out EntityBase newRef, out bool remove) => { newRef = null; remove = source is UIControlPublish; });
			// The property's own removal goes after the fixes for its users, in the same list, so
			// one undo restores all of it.
			cmds.Add(new RemoveSubEntityCommand<PropertiesEntity, PropertyEntity>(p.Pd.Properties, p.Prop, "remove"));
			p.Pm.CommandController.AddCommandsToList(cmds);
			p.Pm.CommandController.ExecuteCommandList("delete");

			Assert.Null(p.Upgrade.Property.Value);
			Assert.Null(p.Check.Property.Value);
			Assert.DoesNotContain(p.SetProp, p.Button.Publish);
			// Of Button's three publish entries, only SetProperty referenced the property.
			Assert.Equal(2, p.Button.Publish.Count);
			Assert.Null(p.Pd.Properties.GetSubEntityById("MYPROP"));

			p.Pm.CommandController.UndoLastCommandList();
			Assert.Same(p.Prop, p.Upgrade.Property.Value);
			// Undo puts SetProperty back at its old index 1.
			Assert.Same(p.SetProp, p.Button.Publish[1]);

			// A deleted dialog leaves the show sequence and takes the publish entry with it.
			cmds = p.Pd.ReferencesManager.CheckBeforeDeleting(p.Dlg2,
				(EntityBase source, EntityBase old, out EntityBase newRef, out bool remove) => { newRef = null; remove = source is UIControlPublish; });
			p.Pm.CommandController.AddCommandsToList(cmds);
			p.Pm.CommandController.ExecuteCommandList("delete dialog");
			Assert.Equal(new[] { p.Dlg1 }, p.Show.Dialogs.Value);
			// The NewDialog publish aimed at Dlg2 goes while SetProperty is back after the undo,
			// so the count stays at 2.
			Assert.Equal(2, p.Button.Publish.Count);
		}

		[Fact]
		public void FeatureCommandsMoveAndUndo()
		{
			P p = _Build();
			FeatureEntity root = p.Pd.Features, f3 = new FeatureEntity(E, p.Pd, root);
			CommandController cc = p.Pm.CommandController;
			// f3 at index 1 gives [F1, F3].
			cc.ExecuteCommand(new AddFeatureCommand(f3, root, 1, null));
			// Position counts before the move: F1 to the end of [F1, F3] gives [F3, F1].
			cc.ExecuteCommand(new MoveFeatureCommand(p.F1, root, 2, null));
			Assert.Equal(new[] { f3, p.F1 }, root.SubFeatures);
			cc.ExecuteCommand(new MoveFeatureCommand(p.F2, f3, 0, null));
			Assert.Same(f3, p.F2.ParentEntity);
			// SearchInSubFeatures searches at every depth: F2 now sits under f3, which sits under
			// root.
			Assert.True(root.SearchInSubFeatures(p.F2));
			Assert.False(p.F1.SearchInSubFeatures(p.F2));
			cc.ExecuteCommand(new RemoveFeatureCommand(f3, root, null));
			// The three undos take back the removal of f3, the move of F2 and the move of F1; the
			// add of f3 stays, leaving [F1, F3].
			cc.UndoLastCommandList(3);
			Assert.Equal(new[] { p.F1, f3 }, root.SubFeatures);
			Assert.Same(p.F1, p.F2.ParentEntity);
		}

		[Fact]
		public void ArpLanguageAndControlCommandsUndo()
		{
			P p = _Build();
			CommandController cc = p.Pm.CommandController;
			PropertiesEntity props = p.Pd.Properties;
			// A first value for an ARP property that does not exist creates a PropertyARP, a
			// second value changes it, an empty value deletes it, and undoing the deletion brings
			// back "you".
			cc.ExecuteCommand(new ChangePropertyARPValue(props, "ARPCONTACT", "me", "c", null));
			Assert.IsType<PropertyARP>(props.GetSubEntityById("ARPCONTACT"));
			cc.ExecuteCommand(new ChangePropertyARPValue(props, "ARPCONTACT", "you", "c", null));
			Assert.Equal("you", props.GetSubEntityById("ARPCONTACT").DefaultValue.Value);
			cc.ExecuteCommand(new ChangePropertyARPValue(props, "ARPCONTACT", "", "c", null));
			Assert.Null(props.GetSubEntityById("ARPCONTACT"));
			cc.UndoLastCommandList();
			Assert.Equal("you", props.GetSubEntityById("ARPCONTACT").DefaultValue.Value);

			LanguageEntity lng = p.Pd.Language;
			lng.AvailableLanguages.Add("de-de");
			p.Prop.DefaultValue.SetValue("de-de", "deutsch");
			cc.ExecuteCommand(new DeleteLanguageCommand(lng, "de-de", null));
			Assert.DoesNotContain("de-de", lng.AvailableLanguages);
			// Deleting the language also drops the values stored for it, and undo restores them.
			Assert.Null(p.Prop.DefaultValue.GetValueAsObject("de-de"));
			cc.UndoLastCommandList();
			Assert.Equal("deutsch", p.Prop.DefaultValue.GetValue("de-de"));

			UIControlEntity rb = new UIControlEntity(E, p.Dlg1, UIControlTypesEnum.RadioButton);
			// The group is created with no control given and is expected to get the Id
			// RadioButtonGroup; rb is attached only by the next command.
			cc.ExecuteCommand(new CreateUIControlCommand(UIControlTypesEnum.RadioButtonGroup, p.Dlg1, null, null));
			cc.ExecuteCommand(new CreateUIControlCommand(UIControlTypesEnum.RadioButton, p.Dlg1, rb, null));
			// Moving rb to (5,5) places it where it resolves to the group as the group behind it.
			cc.ExecuteCommand(new ChangeUIControlAttributesCommand(rb, new Dictionary<string, object> { { "Location", new Point(5, 5) }, { "Text", "A" } }, "m", null));
			Assert.Same(p.Dlg1.GetControlById("RadioButtonGroup"), rb.GetRadioButtonGroupBehind());
			// Moves EndDialog from index 2 to the front, giving [EndDialog, NewDialog,
			// SetProperty].
			cc.ExecuteCommand(new MoveControlPublishCommand(p.Button, p.Button.Publish[2], 0, null));
			Assert.Equal(UIControlEntity.EventType.EndDialog, p.Button.Publish[0].Event.Value);
			// Copies Button shifted 10 units right; the copy gets a fresh Id, PushButton2, and
			// carries all three publish entries.
			CopyUIControlsCommand copy = new CopyUIControlsCommand(p.Dlg1, new List<UIControlEntity> { p.Button }, new Size(10, 0), null);
			cc.ExecuteCommand(copy);
			Assert.Equal("PushButton2", copy.CreatedControls[0].Id);
			Assert.Equal(3, copy.CreatedControls[0].Publish.Count);
			cc.ExecuteCommand(new RemoveUIControlCommand(p.Dlg1, p.Check, null));
			List<UIControlPublish> reversed = new List<UIControlPublish>(p.Button.Publish);
			reversed.Reverse();
			// Reversing [EndDialog, NewDialog, SetProperty] puts SetProperty first.
			cc.ExecuteCommand(new OrderListCommand<UIControlPublish>(p.Button, p.Button.Publish, reversed, "o", null));
			Assert.Equal(UIControlEntity.EventType.SetProperty, p.Button.Publish[0].Event.Value);
			Assert.DoesNotContain(p.Check, p.Dlg1.Controls);
			// Five undos take back the reordering, the removal of Check, the copy, the publish
			// move and the attribute change. That leaves rb at (0,0) and NewDialog first again,
			// while both created controls stay: Button, Check, the group and rb make 4.
			cc.UndoLastCommandList(5);
			Assert.Equal(new Point(0, 0), rb.Location);
			Assert.Equal(UIControlEntity.EventType.NewDialog, p.Button.Publish[0].Event.Value);
			Assert.Equal(4, p.Dlg1.Controls.Count);

			// A moved key is a deep copy under its new parent.
			RegistryKeyEntity hkcu = p.Pd.Registry.RootRegistry.GetSubKey("HKEY_CURRENT_USER");
			// Moves Acme from HKLM\Software to HKCU.
			cc.ExecuteCommand(new MoveRegistryCommand(hkcu, new List<EntityBase> { p.Key }, false, null));
			Assert.Null(((RegistryKeyEntity)p.Key.ParentEntity).GetSubKey("Acme"));
			// The key under its new parent carries both values, N and S, and its path becomes
			// HKCU\Acme.
			Assert.Equal(2, hkcu.GetSubKey("Acme").Values.Count);
			Assert.Equal(@"HKCU\Acme", hkcu.GetSubKey("Acme").Key);
		}
	}
}
