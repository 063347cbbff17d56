/*
 * Lets the user import registry values harvested from a file's self-registration into the project
 * registry. The constructor harvests and lists the values, and OnLoad closes the form with an info
 * message when there are none. OK maps each value onto existing or new registry keys, then queues
 * the gathered commands and executes them as one named list before closing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using Jalsavik.Project;
using Microsoft.Tools.WindowsInstallerXml.Serialize;
using Jalsavik.Shape.WixBase;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
	partial class SelfRegDataForm
		:	FormBase
	{
		// Fields.

		private FileInstallEntity _file;

		/// <summary>
		/// Filled by _FillList in the constructor, so OnLoad can rely on it for its count.
		/// </summary>
		private List<RegistryValue> _regValues;


		// Constructor.

		public SelfRegDataForm(FileInstallEntity file)
		{
			InitializeComponent();

			_file = file;

			_FillList();

			uxRegList.AutoFillColumn = uxColKey;
		}


		// OnLoad()
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (_regValues.Count == 0)
			{
				ErrorDialog.Show(this, ErrorDialog.Type.Info, "SelfRegNoData");

				Close();
			}
		}


		private void _FillList()
		{
			_regValues = SelfRegHarvester.Harvest(_file.SourceFilepath.Value);

			foreach (RegistryValue rv in _regValues)
			{
				// Rooted paths in values are rewritten through the project's relative-path manager
				// before display and import.
				if (System.IO.Path.IsPathRooted(rv.Value))
				{
					rv.Value = _file.ProjectData.ParentProjectManager.RelPathMgr.GetSimplifiedPath(rv.Value);
				}
			}

			uxRegList.Items.Clear();

			foreach (RegistryValue rv in _regValues)
			{
				ListViewItem item = new ListViewItem(rv.Key);
				item.SubItems.Add(rv.Root.ToString());
				item.SubItems.Add(rv.Value);
				item.SubItems.Add(rv.Type.ToString());

				uxRegList.Items.Add(item);
			}

			Text += " - " + System.IO.Path.GetFileName(_file.SourceFilepath.Value);
		}

		private void uxCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void uxOK_Click(object sender, EventArgs e)
		{
			RegistryKeyEntity rootKey = _file.ProjectData.Registry.RootRegistry;

			List<CommandBase> commands = new List<CommandBase>();
			List<RegistryKeyEntity> regKeysAdded = new List<RegistryKeyEntity>();
			List<ComponentEntity> componentsAdded = new List<ComponentEntity>();

			if (_regValues != null)
			{
				foreach (RegistryValue rv in _regValues)
				{
					RegistryKeyEntity key = null;
					// A null name becomes an empty string, and that string is used both for lookup
					// and creation.
					string valueName = rv.Name == null ? "" : rv.Name;

					RegistryKeyEntity firstMatch = null;

					// Searches the keys created earlier in this click. An exact path match is
					// reused. Otherwise the last created key whose path is a prefix ending at a
					// backslash becomes the starting parent; with A\B created, key A\B\C gives
					// firstMatch A\B.
					foreach (RegistryKeyEntity testKey in regKeysAdded)
					{
						if (testKey.FullPath == rv.Key)
						{
							key = testKey;
							break;
						}

						string s = rv.Key;
						if (s.StartsWith(testKey.FullPath + "\\"))
						{
							firstMatch = testKey;
						}
					}

					if (key == null)
					{
						string subPath = rv.Key;

						// With no created ancestor, the walk starts at the root's first subkey
						// whose root name matches the value's root, and the whole key path is
						// walked below it.
						if (firstMatch == null)
						{
							foreach (RegistryKeyEntity testKey in rootKey.SubKeys)
							{
								if (testKey.Root.GetString() == rv.Root.ToString())
								{
									firstMatch = testKey;
									break;
								}
							}
						}
						else
						{
							// Strips the matched path and its separator, so A\B\C minus A\B leaves
							// C.
							subPath = subPath.Substring(firstMatch.FullPath.Length + 1, subPath.Length - firstMatch.FullPath.Length - 1);
						}

						bool firstAdded = false;
						RegistryKeyEntity latest = firstMatch;

						foreach (string subkeyName in subPath.Split('\\'))
						{
							RegistryKeyEntity parent = latest;
							latest = parent.GetSubKey(subkeyName);
							if (latest == null)
							{
								RegistryKeyEntity newKey = new RegistryKeyEntity(SerializationContext.Empty, parent, subkeyName, false, null);
								newKey.SelfRegRefFile.SetValue(_file);

								// Only the first missing key on this path, and only under a linked
								// parent, is added by command. Deeper new keys attach directly to
								// their new parent and are marked linked.
								if (!firstAdded && parent.Linked)
								{
									commands.Add(
										new AddSubEntityCommand<RegistryKeyEntity, RegistryKeyEntity>(parent, newKey));
								}
								else
								{
									parent.SubKeys.Add(newKey);
									newKey.Linked = true;
								}

								regKeysAdded.Add(newKey);
								componentsAdded.Add(newKey);
								latest = newKey;

								firstAdded = true;
							}
						}

						key = latest;
					}

					// An existing value with the same name is scheduled for removal before the new
					// one is added.
					RegistryValueEntity value = key.GetValue(valueName);
					if (value != null)
					{
						commands.Add(
							new RemoveSubEntityCommand<RegistryKeyEntity, RegistryValueEntity>(key, value, "remove existing value", null));
					}

					// Types other than the four mapped ones fall back to String.
					RegistryValueEntity.RegValueType vt = RegistryValueEntity.RegValueType.String;
					switch (rv.Type)
					{
					case RegistryValue.TypeType.binary:
						vt = RegistryValueEntity.RegValueType.Binary;
						break;
					case RegistryValue.TypeType.integer:
						vt = RegistryValueEntity.RegValueType.Int;
						break;
					case RegistryValue.TypeType.multiString:
						vt = RegistryValueEntity.RegValueType.MultiString;
						break;
					case RegistryValue.TypeType.expandable:
						vt = RegistryValueEntity.RegValueType.ExString;
						break;
					}

					value = new RegistryValueEntity(SerializationContext.Empty, key, valueName, rv.Value);
					value.ValueType.SetValue(vt);
					value.SelfRegRefFile.SetValue(_file);

					// Values under a linked key go through a command; otherwise they are attached
					// directly and marked linked.
					if (key.Linked)
					{
						commands.Add(
							new AddSubEntityCommand<RegistryKeyEntity, RegistryValueEntity>(key, value));
					}
					else
					{
						key.Values.Add(value);
						value.Linked = true;
					}

					componentsAdded.Add(value);
				}
			}

			_file.ProjectData.ParentProjectManager.CommandController.AddCommandsToList(commands);
			_file.ProjectData.ParentProjectManager.CommandController.ExecuteCommandList("Add self-registration data");

			Close();
		}
	}
}
