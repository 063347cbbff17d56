/*
 * Tests the project model. A graph of Node objects is saved through a SerializationContext and a
 * ContainerFile and loaded back, checking values and references resolved after loading. Dangling
 * references, unreadable values and loading as the wrong class are checked as failures. Whole
 * projects are made from a template, changed through the CommandController, saved to .shape files
 * in the temp folder and loaded again. Entity behaviour is covered as well: undo and redo, change
 * notification on idle, inherited and localized values, validation and clearing references before
 * a delete. Node's constructor taking a SerializationContext mirrors its Save, key by key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;
using Xunit;

namespace Jalsavik.Tests
{
	public class ProjectModelTests
	{
		public enum Kind { First, Second }

		/// <summary>A small object graph: a node with values, children and a reference to one of them.</summary>
		public class Node : ISerializationContextAble
		{
			public string Name;
			public bool Flag;
			public Kind Kind;
			public Guid Id;
			public Version Version;
			public ColorWithDefault Color;
			public List<string> Tags = new List<string>();
			public Dictionary<string, string> Texts = new Dictionary<string, string>();
			public List<Node> Children = new List<Node>();
			/// <summary>
			/// Saved with AddReference rather than as a nested object, so loading must match it to
			/// an object announced elsewhere in the graph.
			/// </summary>
			public Node Ref;

			public Node() { }

			/// <summary>
			/// Reads each key Save writes, giving a default when a value is absent or cannot be
			/// read. The children are built and announced before GetReference, whose two callbacks
			/// set Ref to the matched object or to null when nothing was referenced.
			/// </summary>
			public Node(SerializationContext sc)
			{
				Name = sc.Get<string>("_name", null);
				Flag = sc.Get("_flag", false);
				Kind = sc.Get("_kind", Kind.First);
				Id = sc.Get("_id", Guid.Empty);
				Version = sc.Get<Version>("_version", null);
				Color = sc.Get<ColorWithDefault>("_color", null);
				Tags.AddRange(sc.GetEnumerable<string>("_tags"));
				foreach (KeyValuePair<string, string> kvp in sc.GetDictionaryEnumerable<string, string>("_texts"))
					Texts.Add(kvp.Key, kvp.Value);
				foreach (SerializationContext childSc in sc.GetEnumerable<SerializationContext>("_children"))
				{
					Node child = new Node(childSc);
					Children.Add(child);
					// Announcing the child with its own context lets a reference saved to it be
					// matched. Without this, Load would throw as in
					// ReferenceToAnObjectNeverSavedIsReported.
					sc.AnnounceReferenceableObject(childSc, child);
				}
				sc.GetReference<Node>("_ref", n => Ref = n, () => Ref = null);
			}

			/// <summary>
			/// Writes each field under the key the constructor reads. A key renamed in only one of
			/// the two loses that value, which then loads as its default.
			/// </summary>
			public void Save(SerializationContext sc)
			{
				sc.Add("_name", Name);
				sc.Add("_flag", Flag);
				sc.Add("_kind", Kind);
				sc.Add("_id", Id);
				sc.Add("_version", Version);
				sc.Add("_color", Color);
				sc.Add("_tags", Tags);
				sc.Add("_texts", Texts);
				// The reference comes before the children, so it is resolved late while loading.
				sc.AddReference("_ref", Ref);
				sc.Add("_children", Children);
			}
		}

		/// <summary>
		/// Round-trips the context's bytes as the entry "Tree" of an in-memory container of type
		/// "Test.Type", so the tests also cover the file layer. FromStream is given the same type
		/// name as New; FileOfAnotherTypeIsRefused shows a mismatched type is refused.
		/// </summary>
		private static SerializationContext _ThroughContainerFile(SerializationContext sc)
		{
			ContainerFile cf = ContainerFile.New("Test.Type");
			cf.AddEntryBytes("Tree", sc.ToBytes());
			MemoryStream ms = cf.SaveToStream();
			return SerializationContext.FromBytes(ContainerFile.FromStream(ms, "Test.Type").GetEntryBytes("Tree"));
		}

		[Fact]
		public void ContextTreeSavedThroughContainerFileLoadsSameValuesAndReferences()
		{
			// Root with values of each kind, two children and a Ref to the second child, so both a
			// set reference and a null one get tested.
			Node root = new Node { Name = "root", Flag = true, Kind = Kind.Second, Id = Guid.NewGuid(), Version = new Version(2, 3, 4),
				Color = new ColorWithDefault(System.Drawing.Color.FromArgb(10, 20, 30)) };
			root.Tags.AddRange(new[] { "a", "b" });
			root.Texts.Add("en-us", "Hello");
			root.Children.Add(new Node { Name = "c1" });
			root.Children.Add(new Node { Name = "c2" });
			root.Ref = root.Children[1];

			// File version 7 is given here and comes back as FileVersion of the loaded context.
			SerializationContext sc = _ThroughContainerFile(SerializationContext.Serialize(root, 7));
			Node loaded = null;
			// Load is told the expected class, and its callback builds the object from the root
			// context.
			sc.Load<Node>(delegate(SerializationContext r) { loaded = new Node(r); });

			Assert.Equal(7, sc.FileVersion);
			Assert.Equal(SerializationContextMode.Load, sc.Mode);
			Assert.Equal("root", loaded.Name);
			Assert.True(loaded.Flag);
			Assert.Equal(Kind.Second, loaded.Kind);
			Assert.Equal(root.Id, loaded.Id);
			Assert.Equal(root.Version, loaded.Version);
			Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), loaded.Color.Color.ToArgb());
			Assert.Equal(root.Tags, loaded.Tags);
			Assert.Equal("Hello", loaded.Texts["en-us"]);
			Assert.Equal(new[] { "c1", "c2" }, loaded.Children.ConvertAll(c => c.Name));
			// The reference must resolve to the loaded child instance itself, while c1, saved with
			// no Ref, loads it as null.
			Assert.Same(loaded.Children[1], loaded.Ref);
			Assert.Null(loaded.Children[0].Ref);
		}

		[Fact]
		public void ReferenceToAnObjectNeverSavedIsReported()
		{
			// The referenced node is not among the children, so it is never saved and only the
			// reference to it reaches the file.
			Node root = new Node { Name = "root", Ref = new Node { Name = "elsewhere" } };
			SerializationContext sc = _ThroughContainerFile(SerializationContext.Serialize(root, 1));

			var ex = Assert.Throws<SerializationContextUnresolvedReferencesFoundException>(
				() => sc.Load<Node>(delegate(SerializationContext r) { new Node(r); }));
			Assert.Single(ex.UnresolvedReferencesList);
			// Exactly one unresolved reference, named by the place it was saved, ending in the key
			// "_ref".
			Assert.Equal("root/_ref", ex.UnresolvedReferencesList[0].FullName);
		}

		[Fact]
		public void UnreadableValueIsReportedAndGivesTheDefault()
		{
			Node root = new Node { Name = "not a version" };
			SerializationContext sc = SerializationContext.Serialize(root, 1);
			// Reading the string under "_name" as a Version gives the default null. The failure is
			// recorded in MessagesManager instead of being thrown.
			sc.Load<Node>(delegate(SerializationContext r) { Assert.Null(r.Get<Version>("_name", null)); });
			Assert.True(sc.MessagesManager.HasWarningsOrErrors);
		}

		[Fact]
		public void LoadAsAnotherClassIsRefused()
		{
			SerializationContext sc = SerializationContext.Serialize(new Node(), 1);
			// The context was saved from a Node, so asking to load it as another class throws.
			Assert.Throws<SerializationContextException>(() => sc.Load<ProjectModelTests>(delegate { }));
		}

		private static string _TempFile()
		{
			// A unique name under the temp folder, so parallel tests never share a file.
			return Path.Combine(Path.GetTempPath(), "ProjectModelTests_" + Guid.NewGuid().ToString("N") + ".shape");
		}

		[Fact]
		public void ProjectFromTemplateChangedSavedAndLoadedKeepsValuesAndReferences()
		{
			string template = _TempFile(), file = _TempFile();
			try
			{
				// A blank project saved as the template file, which ProjectManager.New then builds
				// a project from.
				ProjectManager.NewBlank().Save(template);
				ProjectManager pm = ProjectManager.New(template);
				// A project made from a template has no filename yet.
				Assert.Null(pm.ProjectFilename);
				ProjectData pd = pm.CurrentVersion;
				pd.VersionInfo.ProductVersion.SetValue(new Version(3, 1, 0));
				pd.ProductInfo.Platform64.SetValue(true);
				pd.Language.AvailableLanguages.Add("de-de");

				// Entities made with SerializationContext.Empty are new, not loaded. They join the
				// project through AddSubEntityCommand, executed by the controller.
				PropertyEntity prop = new PropertyEntity(SerializationContext.Empty, pd.Properties, "MYPROP");
				pm.CommandController.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(prop, pd.Properties, "add", null));
				prop.DefaultValue.SetValue("en-us", "Hello");
				prop.DefaultValue.SetValue("de-de", "Hallo");
				// The custom action refers to the property, and after loading the test expects
				// that reference to point at the loaded property instance.
				SetPropertyCustomActionEntity ca = new SetPropertyCustomActionEntity(SerializationContext.Empty, pd.CustomActions, "SetMyProp");
				ca.PropertyToSet.SetValue(prop);
				pm.CommandController.ExecuteCommand(new AddSubEntityCommand<CustomActionsEntity, CustomActionBaseEntity>(ca, pd.CustomActions, "add", null));
				PropertyEntity removed = new PropertyEntity(SerializationContext.Empty, pd.Properties, "GONE");
				pm.CommandController.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(removed, pd.Properties, "add", null));
				// GONE is added and then removed through commands, so it must be absent from the
				// saved file.
				pm.CommandController.ExecuteCommand(new RemoveSubEntityCommand<PropertiesEntity, PropertyEntity>(pd.Properties, removed, "remove"));
				Assert.True(pm.HasUnsavedChanges);
				pm.Save(file);
				Assert.False(pm.HasUnsavedChanges);

				ProjectManager loaded = ProjectManager.Load(file, false);
				ProjectData lpd = loaded.CurrentVersion;
				Assert.Equal(Path.GetFullPath(file), loaded.ProjectFilename);
				// The project's Version is expected to follow the product version set above.
				Assert.Equal(new Version(3, 1, 0), lpd.Version);
				Assert.Equal(pd.VersionInfo.ProductCode.Value, lpd.VersionInfo.ProductCode.Value);
				Assert.True(lpd.ProductInfo.Platform64.Value);
				PropertyEntity lprop = lpd.Properties.GetSubEntityById("MYPROP");
				Assert.Equal("Hello", lprop.DefaultValue.GetValue("en-us"));
				Assert.Equal("Hallo", lprop.DefaultValue.GetValue("de-de"));
				Assert.Null(lpd.Properties.GetSubEntityById("GONE"));
				SetPropertyCustomActionEntity lca = (SetPropertyCustomActionEntity)lpd.CustomActions.GetSubEntityById("SetMyProp");
				// The same instance, not an equal copy: the reference was resolved against the
				// loaded properties.
				Assert.Same(lprop, lca.PropertyToSet.Value);
				// Linked is expected to be true for an entity that is part of the loaded project.
				Assert.True(lca.Linked);
			}
			finally
			{
				File.Delete(template);
				File.Delete(file);
			}
		}

		[Fact]
		public void NewProjectGetsItsOwnCodes()
		{
			string template = _TempFile();
			try
			{
				ProjectManager blank = ProjectManager.NewBlank();
				blank.Save(template);
				ProjectManager pm = ProjectManager.New(template);
				// A project made from a template is expected to get a new product code and upgrade
				// code, not the template's.
				Assert.NotEqual(blank.CurrentVersion.VersionInfo.ProductCode.Value, pm.CurrentVersion.VersionInfo.ProductCode.Value);
				Assert.NotEqual(blank.CurrentVersion.VersionInfo.UpgradeCode.Value, pm.CurrentVersion.VersionInfo.UpgradeCode.Value);
			}
			finally
			{
				File.Delete(template);
			}
		}

		/// <summary>
		/// Its deserialization callback sets the static flag, so the test can tell whether an
		/// object of this type was ever built while reading.
		/// </summary>
		[Serializable]
		private class MadeWhenRead
		{
			public static bool Made;

			[System.Runtime.Serialization.OnDeserialized]
			private void _Read(System.Runtime.Serialization.StreamingContext context) { Made = true; }
		}

		[Fact]
		public void FileOfAnotherTypeIsRefused()
		{
			string file = _TempFile();
			try
			{
				// A container with another type name, which ProjectManager.Load refuses with
				// FileTypeError.
				ContainerFile.New("Something.Else").SaveToFile(file);
				ContainerFileException ex = Assert.Throws<ContainerFileException>(() => ProjectManager.Load(file, false));
				Assert.Equal(ContainerFileException.Type.FileTypeError, ex.Reason);

				// the start page reads a project's summary: an entry of another type is refused before an object of it is made
				ContainerFile project = ContainerFile.New("Jalsavik.Shape.Project");
				// An entry under the summary's name that holds an object of another type.
				project.AddEntryObject(SummaryInformationEntry.CONTAINER_ENTRYNAME, new MadeWhenRead());
				project.SaveToFile(file);
				ContainerFile read = ContainerFile.FromFile(file, "Jalsavik.Shape.Project");
				// Asking for a SummaryInformationEntry fails with DataIntegrity while Made stays
				// false, so the stored type is checked before any object is built.
				ex = Assert.Throws<ContainerFileException>(() => read.GetEntryObject<SummaryInformationEntry>(SummaryInformationEntry.CONTAINER_ENTRYNAME));
				Assert.Equal(ContainerFileException.Type.DataIntegrity, ex.Reason);
				Assert.False(MadeWhenRead.Made);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ProjectWithDanglingReferenceIsRefused()
		{
			string file = _TempFile();
			try
			{
				ProjectManager pm = ProjectManager.NewBlank();
				ProjectData pd = pm.CurrentVersion;
				SetPropertyCustomActionEntity ca = new SetPropertyCustomActionEntity(SerializationContext.Empty, pd.CustomActions, "SetMyProp");
				// The property is never added to the project, so it is not saved.
				ca.PropertyToSet.SetValue(new PropertyEntity(SerializationContext.Empty, pd.Properties, "NOWHERE"));
				// Added directly, not through a command, so only the custom action and its
				// reference are saved.
				pd.CustomActions.AddSubEntityAsBase(ca);
				pm.Save(file);

				// The referenced property was never saved, so Load cannot resolve the reference
				// and throws.
				Assert.Throws<SerializationContextUnresolvedReferencesFoundException>(() => ProjectManager.Load(file, false));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ChangesAreUndoneAndRedoneAndTellTheEntityAndItsParents()
		{
			LibraryTestProgram.Ensure();
			ProjectManager pm = ProjectManager.NewBlank();
			ProjectData pd = pm.CurrentVersion;
			CommandController cc = pm.CommandController;
			PropertyEntity prop = new PropertyEntity(SerializationContext.Empty, pd.Properties, "P1");
			cc.ExecuteCommand(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(prop, pd.Properties, "add", null));
			// The first property in the list, which may or may not be prop; it is removed and
			// restored below.
			PropertyEntity first = pd.Properties.SubEntities[0];

			// Flushes the changes pending from the add, so the handler below sees only the changes
			// that follow.
			Application.RaiseIdle(EventArgs.Empty);
			List<EntityBase> changed = new List<EntityBase>();
			pd.Properties.HasChanged += sender => changed.Add(sender);
			// ChangeBoxed runs at once as its own command list. The two commands after it are
			// queued and run together as "two changes", so the undo and redo of 2 below cover all
			// three.
			ChangeBoxedHelper.ChangeBoxed("Commands.Test.Rename", prop.MSIPropertyName, "P2", null);
			cc.AddCommandToList(new ChangeLocBoxedValueCommand<string>(prop.DefaultValue, "Wert", "de-de", null));
			cc.AddCommandToList(new RemoveSubEntityCommand<PropertiesEntity, PropertyEntity>(pd.Properties, first, "remove"));
			cc.ExecuteCommandList("two changes");
			// HasChanged comes on idle, once for each entity however often it changed.
			Assert.Empty(changed);
			Application.RaiseIdle(EventArgs.Empty);
			// The handler is attached to Properties only, yet prop arrives as a sender too. A
			// change is told to the entity's parents with the changed entity as sender, and each
			// entity once per idle.
			Assert.Equal(new EntityBase[] { prop, pd.Properties }, changed);
			Assert.True(pm.HasUnsavedChanges);
			Assert.Equal("P2", prop.MSIPropertyName.Value);
			Assert.Equal("Wert", prop.DefaultValue.GetValueAsObject("de-de"));
			Assert.False(pd.Properties.Contains(first));

			cc.UndoLastCommandList(2);
			Assert.Equal("P1", prop.MSIPropertyName.Value);
			Assert.Null(prop.DefaultValue.GetValueAsObject("de-de"));
			Assert.Same(first, pd.Properties.SubEntities[0]);
			// Undoing the removal puts the same instance back at index 0 and links it again, and
			// redoing unlinks it.
			Assert.True(first.Linked);

			cc.RedoNextCommandList(2);
			Assert.Equal("P2", prop.MSIPropertyName.Value);
			Assert.Equal("Wert", prop.DefaultValue.GetValueAsObject("de-de"));
			Assert.False(first.Linked);
		}

		[Fact]
		public void ValueGivenToANewEntityIsSavedLoadedAndCopied()
		{
			ProjectManager pm = ProjectManager.NewBlank();
			ProjectData pd = pm.CurrentVersion;
			RegistryKeyEntity hklm = pd.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE");
			// "5" is given in the constructor, and the test checks that it survives CreateCopy and
			// a save and load.
			RegistryValueEntity value = new RegistryValueEntity(SerializationContext.Empty, hklm, "N", "5");
			hklm.AddSubEntityAsBase(value);
			pd.Services.AddSubEntityAsBase(new InstallServiceEntity(SerializationContext.Empty, pd.Services, "Svc"));
			Assert.Equal("5", ((RegistryValueEntity)value.CreateCopy(hklm)).Value.Value);

			ProjectData loaded = null;
			// Serialized and loaded in memory without a container file. ProjectData's loading
			// constructor also gets the project manager.
			SerializationContext.FromBytes(SerializationContext.Serialize(pd, 1).ToBytes()).Load<ProjectData>(s => loaded = new ProjectData(s, pm));
			Assert.Equal("5", loaded.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE").Values[0].Value.Value);
			// The display name is expected to default to the name "Svc" given at construction.
			Assert.Equal("Svc", ((InstallServiceEntity)loaded.Services.SubEntities[0]).UIDisplayName.Value);
		}

		[Fact]
		public void UndoOfAnOwnValueRestoresTheInheritedOne()
		{
			LibraryTestProgram.Ensure();
			ProjectManager pm = ProjectManager.NewBlank();
			ProjectData pd = pm.CurrentVersion;
			RegistryKeyEntity hklm = pd.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE");
			RegistryValueEntity value = new RegistryValueEntity(SerializationContext.Empty, hklm, "N", "5");
			hklm.AddSubEntityAsBase(value);
			// The key gets a features list; the value sets none of its own and inherits the key's.
			hklm.Features.SetValue(new List<FeatureEntity> { pd.Features });

			// An own empty list overrides the inherited one. Undo must then clear the own value to
			// null, so the inherited list shows through again rather than being copied into the
			// value.
			ChangeBoxedHelper.ChangeBoxed("Commands.Test.Features", value.Features, new List<FeatureEntity>(), null);
			Assert.Empty(value.Features.Value);
			pm.CommandController.UndoLastCommandList();
			Assert.Null(value.Features.OwnValue);
			Assert.Same(pd.Features, value.Features.Value[0]);
		}

		[Fact]
		public void LocalizedValueFallsBackToTheDefaultLanguage()
		{
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			PropertyEntity prop = new PropertyEntity(SerializationContext.Empty, pd.Properties, "P");
			// Text only in "default". With the current language de-de having none, Value falls
			// back to it and Status reports that.
			prop.DefaultValue.SetValue("default", "Hello");
			pd.Language.CurrentLanguage.SetValue("de-de");
			Assert.Equal("Hello", prop.DefaultValue.Value);
			Assert.Equal(ILocBoxedStatus.NotLocalizedInCurrentLanguage, prop.DefaultValue.Status);
		}

		[Fact]
		public void ValidationManagerReportsARejectedValue()
		{
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			SetPropertyCustomActionEntity ca = new SetPropertyCustomActionEntity(SerializationContext.Empty, pd.CustomActions, "X");
			// An empty name is rejected, and ValidateData records the error in the manager passed
			// in. A fresh manager is used for the second check, so the earlier error does not
			// count.
			ca.CustomActionName.SetValue("");
			ValidationManager vm = new ValidationManager();
			ca.CustomActionName.ValidateData(vm);
			Assert.True(vm.Messages.HasErrors);
			ca.CustomActionName.SetValue("Y");
			ValidationManager ok = new ValidationManager();
			ca.CustomActionName.ValidateData(ok);
			Assert.False(ok.Messages.HasWarningsOrErrors);
		}

		[Fact]
		public void DeletingAReferencedEntityClearsTheReference()
		{
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			PropertyEntity prop = new PropertyEntity(SerializationContext.Empty, pd.Properties, "P");
			pd.Properties.AddSubEntityAsBase(prop);
			SetPropertyCustomActionEntity ca = new SetPropertyCustomActionEntity(SerializationContext.Empty, pd.CustomActions, "X");
			ca.PropertyToSet.SetValue(prop);
			pd.CustomActions.AddSubEntityAsBase(ca);

			// Returns the commands to run before deleting: here one, which clears the custom
			// action's PropertyToSet when executed.
			List<CommandBase> commands = pd.ReferencesManager.CheckBeforeDeleting(prop);
			Assert.Single(commands);
			pd.ParentProjectManager.CommandController.ExecuteCommand(commands[0]);
			Assert.Null(ca.PropertyToSet.Value);
		}
	}
}
