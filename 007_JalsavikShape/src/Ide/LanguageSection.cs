/*
 * Edits the project's language entity: the current language, the list of supported languages, and
 * two localization grids, one for the project's texts and one for error and UI texts. While the
 * section is active, a committed current-language choice and any change to another root entity
 * reach the section, and a change triggers a reload. Each reload rebuilds the language list and
 * the column filter before filling the grids. The column filter `_lngFilter` is shared state:
 * every available language at construction, rebuilt on each load, extended by imports and replaced
 * by the filter popup. Adding, removing and reimporting languages builds commands and runs them as
 * one list through CommandController.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Jalsavik.Controls;
using Jalsavik.Update;
using Jalsavik.Shape.Project;
using Jalsavik.Project;
using Jalsavik.Misc;
namespace Jalsavik.Shape.Ide
{
	internal partial class LanguageSection : EntitySectionBase
	{
		/// <summary>
		/// Set to true only for the duration of one Load call from OnEntityDataHasChanged, so that
		/// _Load keeps the project grid as it is.
		/// </summary>
		private bool _doNotReloadProjectTexts;
		/// <summary>
		/// Lowercase IETF tags in entity order as of the last load, or null before the first load;
		/// used to detect a changed language list and to tell newly added languages from ones the
		/// user hid.
		/// </summary>
		private List<string> _gridsCurrentLanguages;
		private AddLanguagePopup _addLanguagePopup;
		/// <summary>
		/// Cultures whose columns the two grids show.
		/// </summary>
		private List<CultureInfo> _lngFilter = new List<CultureInfo>();
		private SelectLanguagePopup _selectLanguagePopup;

		/// <summary>
		/// Both grids read the same project data, and the filter starts with every available
		/// language, so all columns show at first.
		/// </summary>
		public LanguageSection(LanguageEntity languageEntity, Context context)
			: base(languageEntity, "/reference/setupdesign/languages", context)
		{
			InitializeComponent();
			this.uxAllLngs.SmallImageList = FlagManager.GetFlagImageList();
			uxLocGridProject.ProjectData = _editingEntity.ProjectData;
			uxLocGridUIText.ProjectData  = _editingEntity.ProjectData;

			foreach (CultureInfo ci in _entity.AvailableLanguagesAsCultureInfo)
				_lngFilter.Add(ci);
		}

		public override void ActivateSection()
		{
			base.ActivateSection();
			// DeactivateSection removes exactly these handlers, so the subscribe and unsubscribe
			// loops must stay in step or handlers accumulate.
			uxCurrentLng.SelectionChangeCommitted += _OnValidated;
			// The texts grid shows the localizable values of every other entity.
			foreach (EntityBase root in _editingEntity.ProjectData.RootEntities)
				if (root != _editingEntity) root.HasChanged += OnEntityDataHasChanged;
		}

		public override void DeactivateSection()
		{
			uxCurrentLng.SelectionChangeCommitted -= _OnValidated;
			foreach (EntityBase root in _editingEntity.ProjectData.RootEntities)
				if (root != _editingEntity) root.HasChanged -= OnEntityDataHasChanged;

			base.DeactivateSection();
		}

		private LanguageEntity _entity
		{
			get
			{
				return (LanguageEntity)_editingEntity;
			}
		}

		protected override void OnEntityDataHasChanged(EntityBase sender)
		{
			// Changes that arrive while the section is inactive are ignored.
			if (!base.IsSectionActivated)
				return;

			// The project texts grid is refilled only when another entity changed or the language list
			// differs in content or order. Otherwise only the selectors and the UI texts reload.
			if (object.ReferenceEquals(sender, _editingEntity)
                && ListHelper.ListsContainSameContentOnSamePosition(
                    ((LanguageEntity)sender).AvailableLanguages, _gridsCurrentLanguages))
					this._doNotReloadProjectTexts = true;

			this.Load();
			// Reset right after the load, so the next load refills everything. Example: reordering
			// en-us, de-de to de-de, en-us fails the same-position check and refills the project
			// grid.
			this._doNotReloadProjectTexts = false;
		}

		/// <summary>
		/// The selectors load first because that step rebuilds `_lngFilter` and
		/// `_gridsCurrentLanguages`, which both Fill calls then use.
		/// </summary>
		protected override void _Load()
		{
			_LoadLanguageSelectors();

			if (!_doNotReloadProjectTexts)
			{
                List<IElement> list = new List<IElement>();
                list.Add(this._entity);
				// The button reads "Show empty rows", so checked means no filtering, hence the
				// negation.
				uxLocGridUIText.FilterEmptyRows = !uxFilterEmpty.Checked;
				uxLocGridProject.FilterEmptyRows = !uxFilterEmpty.Checked;
				uxLocGridProject.Fill(_editingEntity.ProjectData, true,  _CultureInfoToString(_lngFilter), list);
			}
			// The UI-text grid is refilled even when the project grid is skipped.
			uxLocGridUIText.Fill(_entity.UiText.Values, _CultureInfoToString(_lngFilter));
		}

		/// <summary>
		/// Turns cultures into lowercase tags, e.g. en-US becomes "en-us", the same form this class
		/// writes into and compares with the entity's language values.
		/// </summary>
		private List<string> _CultureInfoToString(List<CultureInfo> cis)
		{
			List<string> arr = new List<string>();
			foreach (CultureInfo ci in cis)
				arr.Add(ci.IetfLanguageTag.ToLower());
			return arr;
		}
		
		private void _LoadLanguageSelectors()
		{
			uxCurrentLng.CustomCultureList = new List<CultureInfo>(_entity.AvailableLanguagesAsCultureInfo);
			this.uxCurrentLng.SelectedLanguage = CultureInfo.GetCultureInfoByIetfLanguageTag(_entity.CurrentLanguage.Value);

			List<ListViewItem> itemlist = new List<ListViewItem>();

			// The filter keeps the languages hidden by the user; a language not listed before is shown.
			List<string> listedBefore = _gridsCurrentLanguages ?? new List<string>();
			_gridsCurrentLanguages = new List<string>();
			foreach (string ietf in _entity.AvailableLanguages)
			{
                // GetCultureInfo throws CultureNotFoundException for a tag .NET does not know.
                CultureInfo ci = CultureInfo.GetCultureInfo(ietf);

				ListViewItem item = new ListViewItem(ci.EnglishName);
				item.Tag = ci;

				// The key is the region code, e.g. de-AT gives "AT", looked up in the flag image
				// list set in the constructor.
				item.ImageKey = new RegionInfo(ci.Name).TwoLetterISORegionName;
				
				itemlist.Add(item);
				_gridsCurrentLanguages.Add(ietf);
			}

			// Example: shown [en-us, de-de], listed before [en-us, de-de, fr-fr], now available
			// [en-us, fr-fr, it-it]. en-us stays, fr-fr stays hidden, it-it is new so it shows,
			// and de-de drops out. On the first load nothing was listed before, so every language
			// shows.
			List<CultureInfo> shown = _lngFilter;
			_lngFilter = new List<CultureInfo>();
			foreach (CultureInfo ci in _entity.AvailableLanguagesAsCultureInfo)
				if (shown.Contains(ci) || !listedBefore.Contains(ci.IetfLanguageTag.ToLower()))
					_lngFilter.Add(ci);

			uxAllLngs.Items.Clear();
			uxAllLngs.Items.AddRange(itemlist.ToArray());
			uxAllLngs.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			// Mono keeps -1 ("fit the content") as the width: the column gets its first item's width
			if (uxAllLngs.Columns[0].Width < 0 && itemlist.Count > 0)
				uxAllLngs.Columns[0].Width = itemlist[0].Bounds.Width;
		}

		/// <summary>
		/// Stores the selected current language as a lowercase tag.
		/// </summary>
		protected override void _Save()
		{
			ChangeBoxedHelper.ChangeBoxed(
				"Commands.Language.Current",
				_entity.CurrentLanguage,
				uxCurrentLng.SelectedLanguage.IetfLanguageTag.ToLower(),
				uxCurrentLng.Name);
		}

		protected override void _SetEntityDependantControlStates()
		{
			base._SetEntityDependantControlStates();

            List<CultureInfo> cis = new List<CultureInfo>();
            foreach (ListViewItem lvi in uxAllLngs.SelectedItems)
                cis.Add(((CultureInfo)lvi.Tag));
			
			// Remove appears only when the selection excludes the default language; Reimport
			// appears for any non-empty selection.
			uxRem.Visible = uxAllLngs.SelectedIndices.Count > 0
                    && !cis.Contains(CultureInfo.GetCultureInfoByIetfLanguageTag(
                        _entity.DefaultLanguage.Value));

			uxReImport.Visible = uxAllLngs.SelectedIndices.Count > 0;
		}

		/// <summary>
		/// Selected languages other than the default get delete commands. If the removed language
		/// was current, the current language is also set back to the default, so it never names a
		/// deleted language.
		/// </summary>
		private void uxRem_Click(object sender, EventArgs e)
		{
			List<CommandBase> cmds = new List<CommandBase>();

			foreach (int index in uxAllLngs.SelectedIndices)
			{
				string ietf = ((CultureInfo)uxAllLngs.Items[index].Tag).IetfLanguageTag.ToLower();

				if (ietf != _entity.DefaultLanguage.Value)
					cmds.Add(new DeleteLanguageCommand(_entity, ietf, SectionContext));

				if (ietf == _entity.CurrentLanguage.Value)
					cmds.Add(new ChangeBoxedValueCommand<string>(
						_entity.CurrentLanguage,
						_entity.DefaultLanguage.Value,
						new LocString("Commands.Language.Current", _entity.DefaultLanguage.Value)));
			}
			// With no commands, nothing runs.
			if (cmds.Count > 0)
			{
				CommandController.AddCommandsToList(cmds);
				CommandController.ExecuteCommandList("Remove language(s)");
			}
		}

		private void uxAllLngs_ItemSelectionCommited(object sender, EventArgs e)
		{
			_SetEntityDependantControlStates();
		}

		private void uxAllLngs_AllItemsDeselected(object sender, EventArgs e)
		{
			_SetEntityDependantControlStates();
		}

		private void uxAddLng_Click(object sender, EventArgs e)
		{
			// A new popup is made on each click, and the handler is attached to that instance
			// only.
			this._addLanguagePopup = new AddLanguagePopup();
			_addLanguagePopup.PopupClosed += _importLanguages;
			this._addLanguagePopup.ShowPopup(uxAddLng, _entity);
		}

		/// <summary>
		/// Each culture's file list goes to the importer, which returns the commands. The culture
		/// joins the filter so its column is visible after the import.
		/// </summary>
		private void _importLanguages(Dictionary<CultureInfo,
			List<string>> selectedCultures)
		{
			LanguageImporter li = new LanguageImporter(SectionContext);
			List<CommandBase> cmds = new List<CommandBase>();

			foreach (KeyValuePair<CultureInfo, List<string>> kvp in selectedCultures)
			{
				cmds.AddRange(li.Import(_entity, kvp.Value, kvp.Key.IetfLanguageTag.ToLower()).ToArray());
				_lngFilter.Add(kvp.Key);
			}
			if (cmds.Count > 0)
			{
				CommandController.AddCommandsToList(cmds);
				CommandController.ExecuteCommandList("Import language(s)");
			}
		}

		/// <summary>
		/// Scans every file in the configured language folders and keeps the ones whose detected
		/// culture is among the selected items. A selected culture with no matching file is passed
		/// on with an empty list.
		/// </summary>
		private void uxReImport_Click(object sender, EventArgs e)
		{
			Dictionary<CultureInfo, List<string>> dict = new Dictionary<CultureInfo, List<string>>();

			foreach (ListViewItem lvi in uxAllLngs.SelectedItems)
				dict.Add((CultureInfo)lvi.Tag , new List<string>());
			
			FileListHelper flh = new FileListHelper();

			List<string> files = flh.GetFileListFromFolders(PM.Get.Options.LanguageFilePaths, "*");

			LanguageImporter.FileType ft;
			CultureInfo ci;
			LanguageImporter li = new LanguageImporter(SectionContext);

			foreach (string file in files)
			{
				ft = LanguageImporter.FileType.Unknown;
				ci = null;

				li.GetFileType(file, out ft, out ci);
				
				if (ci != null && dict.ContainsKey(ci))
					dict[ci].Add(file);
			}

			_importLanguages(dict);
		}

		private void addNewUITextToolStripMenuItem_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter ('\r') adds an entry, keyed by the text currently in the box.
			if (e.KeyChar == '\r')
				_entity.UiText.Add(
					((ToolStripTextBox)sender).Text,
					new LocBoxed<string>(
						((ToolStripTextBox)sender).Text,
						SerializationContext.Empty,
						"",
						this._entity));
		}

		/// <summary>
		/// The popup offers every available language, with the current filter as the preselection.
		/// </summary>
		private void uxLngFilter_Click(object sender, EventArgs e)
		{
			List<CultureInfo> allLngs = new List<CultureInfo>();
			List<CultureInfo> disabled = new List<CultureInfo>();

			foreach (CultureInfo ci in _entity.AvailableLanguagesAsCultureInfo)
				allLngs.Add(ci);

			disabled.Add(CultureInfo.GetCultureInfoByIetfLanguageTag(_entity.DefaultLanguage.Value));

			_selectLanguagePopup = new SelectLanguagePopup();
			_selectLanguagePopup.PopupClosed += _changeLanguageFilter;
			_selectLanguagePopup.ShowPopup(uxLngFilter, allLngs, _lngFilter, new List<CultureInfo>());
		}

		private void _changeLanguageFilter(List<CultureInfo> selectedCultures)
		{
			// The popup's selection replaces the filter, and the reload applies it to both grids.
			_lngFilter = selectedCultures;
			Load();
		}
		
		private void uxFilterEmpty_CheckedChanged(object sender, EventArgs e)
		{
			Load();
		}

		private void uxErrP_Resize(object sender, EventArgs e)
		{
			// Keeps the scrollable height at the UI-grid panel's height plus 130, e.g. 120 gives
			// 250, so enlarging that panel with its grip grows the scroll area.
			uxProjectDataTextsP.Panel.AutoScrollMinSize = new System.Drawing.Size(0, uxErrP.Height + 130);
		}
	}
}
