/*
 * Shows the localization status of the string value behind a ShapeTextBox and its value in each
 * project language, and lets the user delete a language's value. ShowPopup stores the box and
 * requires a LocBoxed<string>. It then fills the grid and opens the popup at the box's uxExtender.
 * Deleting a row runs a RemoveLocBoxedValueCommand through the project's command controller.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Jalsavik.Controls;
using Jalsavik.Misc;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	partial class ShapeTextBoxLanguagePopup
		: PopupWindowBase
	{
		/// <summary>
		/// Set by ShowPopup. _LocBoxed and _ProjectData read through it, so they work only after
		/// that call.
		/// </summary>
		private ShapeTextBox _shapeTextBox;

		ILocBoxed _LocBoxed
		{
			get
			{
				return _shapeTextBox.AssociatedLocBoxed;
			}
		}

		ProjectData _ProjectData
		{
			get
			{
				return _shapeTextBox.ShapeTextBoxManager.ProjectData;
			}
		}

		public ShapeTextBoxLanguagePopup()
			: base()
		{
			InitializeComponent();

			uxValues2.AddRemove();
		}

		public void ShowPopup(ShapeTextBox shapeTextBox)
		{
			_shapeTextBox = shapeTextBox;
			if (_shapeTextBox.AssociatedLocBoxed == null)
				throw new ProgrammingException("the STB must have an AssociatedLocBoxed");
			if (!(_shapeTextBox.AssociatedLocBoxed is LocBoxed<string>))
				throw new ProgrammingException("can only handle LocBoxed<string>");
			_FillValues();
			base.ShowPopup(shapeTextBox.uxExtender);
		}

		private void _FillValues()
		{
			// Each status picks the flag icon, disabled for both unlocalized cases, and a
			// localized status text. Any other status throws.
			ILocBoxedStatus status = _LocBoxed.Status;
			switch (status)
			{
				case ILocBoxedStatus.Localized:
					uxStatusImage.Image = ShapeResources.FlagOrange16;
					uxStatus.Text = new LocString("ShapeTextBox.LanguagePopup.Status.Localized");
					break;
				case ILocBoxedStatus.NotLocalizedInCurrentLanguage:
					uxStatusImage.Image = ImageHelper.MakeDisable(ShapeResources.FlagOrange16);
					uxStatus.Text = new LocString("ShapeTextBox.LanguagePopup.Status.NotLocalizedInCurrentLanguage");
					break;
				case ILocBoxedStatus.NotLocalizedAtAll:
					uxStatusImage.Image = ImageHelper.MakeDisable(ShapeResources.FlagOrange16);
					uxStatus.Text = new LocString("ShapeTextBox.LanguagePopup.Status.NotLocalizedAtAll");
					break;
				default:
					throw new ProgrammingException("unknown ILocBoxedStatus");
			}

			uxValues2.Rows.Clear();
			// Languages whose value is null or gives a null string get no row. Each row's Tag
			// keeps the language tag used later for deletion, and the row name is the English
			// culture name, e.g. "de-DE" gives "German (Germany)".
			foreach (string language in _ProjectData.Language.AvailableLanguages)
			{
				object value = _LocBoxed.GetValueAsObject(language);
				string valueString = null;
				if (value != null)
					valueString = value.ToString();
				if (valueString == null)
					continue; // don't add value to UI !
				
				CultureInfo ci = CultureInfo.GetCultureInfoByIetfLanguageTag(language);
				int rowIndex = uxValues2.Rows.Add(Jalsavik.Controls.FlagManager.GetFlagForCultureInfo(ci), ci.EnglishName, valueString);
				uxValues2.Rows[rowIndex].Tag = language;
			}
		}

		private void uxValues2_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			string language = (string)e.Row.Tag;
			// Rows without a language tag and the project's default language cannot be deleted.
			// Other deletions go through the command controller.
			if (language == null || language == _ProjectData.Language.DefaultLanguage.Value)
			{
				e.Cancel = true;
				return;
			}

			this._ProjectData.ParentProjectManager.CommandController.ExecuteCommand(new RemoveLocBoxedValueCommand(this._LocBoxed, language, null));
		}

	}
}
