using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel.Com2Interop;
using System.Windows.Forms.Layout;
using System.Windows.Forms.VisualStyles;
using System.Globalization;

namespace Jalsavik.Controls
{
	/// <summary>
	/// This ComboBox allows to select a language.
	/// </summary>
	public class LanguageComboBox : ListViewComboBox
	{
		/// <summary>
		/// Displaystyle for the names of culture infos
		/// </summary>
		public enum DisplayStyles
		{
			///<summary>
			///.Net-Framwork Style. Non translated.
			///</summary>
			NETFrameworkLanguage,
			///<summary>
			///English Style
			///</summary>
			EnglishName,
			///<summary>
			///Native Style - The CultureName that is used in the country/region.
			///</summary>
			NativeName,
			/// <summary>
			/// The format is specified under http://www.ietf.org/rfc/rfc3066.txt.
			/// </summary>
			IetfLanguageTag,
			/// <summary>
			/// English name of the language without the country/region part.
			/// </summary>
			EnglishNameWithoutCulture
		}

		/// <summary>
		/// Used only while CustomCultureList is null.
		/// </summary>
		private CultureTypes _shownCultureTypes = CultureTypes.SpecificCultures;
		/// <summary>
		/// This defines which cultures are shown in the combo box list.
		/// </summary>
		[global::System.ComponentModel.Description(
			"Select what type of CultureInfo the list shall show. Ignored" +
			" if CustomCultureList is used.")]
		[global::System.ComponentModel.Category("LanguageComboBox")]
		[global::System.ComponentModel.DefaultValue(CultureTypes.SpecificCultures)]
		public CultureTypes ShownCultureTypes
		{
			get { return _shownCultureTypes; }
			set
			{
				// Do not check for changes because the language list may
				// have been edited, so a changed list should be applied.
				_shownCultureTypes = value;
				FillLanguages();
			}
		}

		private List<CultureInfo> _customCultureList;
		/// <summary>
		/// This can contain all CultureInfos that should be displayed.
		/// This ieams that CustomCultureList has higher priority than
		/// ShownCultureTypes.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(
			DesignerSerializationVisibility.Hidden)]
		public List<CultureInfo> CustomCultureList
		{
			get { return _customCultureList; }
			set
			{
				_customCultureList = value;
				// Only assigning the list refills the items. After editing the list in place, call
				// FillLanguages. Null switches back to ShownCultureTypes.
				FillLanguages();
			}
		}

		private DisplayStyles _displayStyle;
		/// <summary>
		/// The display style of the language name text.
		/// </summary>
		[global::System.ComponentModel.Description(
			"The display style of the language name text.")]
		[global::System.ComponentModel.DefaultValue(DisplayStyles.NETFrameworkLanguage)]
		[global::System.ComponentModel.Category("LanguageComboBox")]
		public DisplayStyles TextDisplayStyle
		{
			get { return _displayStyle; }
			// Every display style change rebuilds all items, so the item texts follow the new
			// style at once.
			set { _displayStyle = value; FillLanguages(); }
		}
		
		/// <summary>
		/// Holds the selected language.
		/// <para>
		/// If the Language is not available SelectedLanguage becomes Invariant 
		/// and the combo box text becomes empty.
		/// </para>
		/// </summary>
		[global::System.ComponentModel.DesignerSerializationVisibility(
			DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CultureInfo SelectedLanguage
		{
			get
			{
				// Returns null when the combo box text matches no item or the matching item's tag
				// is not a CultureInfo.
				return SelectedListViewItemTag as CultureInfo;
			}

			set
			{
				// A culture with no matching item clears the selection and the text.
				SelectItemByTag(value);
			}
		}
		
		/// <summary>
		/// The constructor sets all default values.
		/// </summary>
		public LanguageComboBox()
		{
			// All instances share the single static image list from FlagManager. Items pick their
			// flag by ImageKey.
			ListView.SmallImageList = FlagManager.GetFlagImageList();
		}

		/// <summary>
		/// Fills the combo box with all languages.
		/// </summary>
		public void FillLanguages()
		{
			List<ListViewItem> langs = new List<ListViewItem>();

			if (_customCultureList == null)
			{
				CultureInfo[] cultureList =  CultureInfo.GetCultures(_shownCultureTypes);
				
				foreach (CultureInfo culture in cultureList)
				{
					// Exclude the invariant culture and user custom cultures.
					if (culture.LCID != 127 &&
						(culture.CultureTypes &
						CultureTypes.UserCustomCulture) !=
						CultureTypes.UserCustomCulture)
					{
						langs.Add(_CreateListViewItem(culture));
					}
				}
			}
			else
			{
				foreach (CultureInfo culture in _customCultureList)
				{
					// A custom list is filtered only for user custom cultures. Every other entry
					// is shown as given.
					if ((culture.CultureTypes &
						CultureTypes.UserCustomCulture) !=
						CultureTypes.UserCustomCulture)
					{
						langs.Add(_CreateListViewItem(culture));
					}
				}
			}

			// Items are built and sorted in a separate list, then replace the old items in one
			// AddRange.
			langs.Sort(new ListViewItemComparerByText());

			Items.Clear();
			Items.AddRange(langs.ToArray());
		}

		private ListViewItem _CreateListViewItem(CultureInfo ci)
		{
			ListViewItem item = new ListViewItem();

			// A DisplayStyles value without a case below leaves the item text empty.
			switch (_displayStyle)
			{
			case DisplayStyles.NETFrameworkLanguage:
				item.Text = ci.DisplayName;
				break;
			case DisplayStyles.EnglishName:
				item.Text = ci.EnglishName;
				break;
			case DisplayStyles.EnglishNameWithoutCulture:
				item.Text = (ci.IsNeutralCulture ? ci : ci.Parent).EnglishName;
				break;
			case DisplayStyles.NativeName:
				item.Text = ci.NativeName;
				break;
			case DisplayStyles.IetfLanguageTag:
				item.Text = ci.IetfLanguageTag;
				break;
			}

			item.Tag = ci;

			// Provide culture flag if necessary
			if (ci.IsNeutralCulture == false)
			{
				// Flag must always have the corresponding region not culture,
				// i.e. en-US or en-UK, not only en.
				RegionInfo region = new RegionInfo(ci.Name);
				// For example, en-US gives the key "US". It must match a flag resource file name,
				// and image list key lookup ignores case. Neutral cultures get no image key.
				item.ImageKey = region.TwoLetterISORegionName;
			}

			return item;
		}
	}
}
