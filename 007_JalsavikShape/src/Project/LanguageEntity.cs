/*
 * Holds the project's language settings: the list of available culture tags, the default and
 * current language, and localized UI text keyed by name. The constructor reads each value from the
 * serialization context, falling back to "en-us" for both single values and adding "en-us" when no
 * languages were stored. Save writes everything back under the same keys. ElementSubElements
 * exposes the two boxed languages and every UI text entry, but not the available-language list.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Jalsavik.Shape.Project
{
    class LanguageEntity : EntityBase, ISerializationContextAble
    {
        public LanguageEntity(SerializationContext sc,ProjectData parentProjectData)
            : base(sc,parentProjectData)
        {
            _availableLanguages = new List<string>(sc.GetEnumerable<string>("_availableLanguages"));
            _defaultLanguage = new Boxed<string>("DefaultLanguage", sc.Get<string>("_defaultLanguage", "en-us"), this);
            _currentLanguage = new Boxed<string>("CurrentLanguage", sc.Get<string>("_currentLanguage", "en-us"), this);
            _uiText = _LoadTextDictionary(sc, "_uiText");
            // Guarantees at least one available language. The check runs after loading, so a
            // stored list is kept as it is even if it omits the default language.
            if (_availableLanguages.Count == 0)
            {
                _availableLanguages.Add("en-us");
            }

        }
        /// <summary>
        /// Builds one LocBoxed entry per stored key, named by that key and given its own
        /// sub-context with an empty fallback. A repeated key would make Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, LocBoxed<string>> _LoadTextDictionary(SerializationContext sc, string scName)
        {
            Dictionary<string, LocBoxed<string>> _uiText = new Dictionary<string, LocBoxed<string>>();
            LocBoxed<string> boxed;
            foreach (KeyValuePair<string, SerializationContext> kvp in sc.GetDictionaryEnumerable<string, SerializationContext>(scName))
            {
                boxed = new LocBoxed<string>(kvp.Key, kvp.Value, "", this);
                _uiText.Add(kvp.Key, boxed);
            }
            return _uiText;
        }


        private List<string> _availableLanguages;
        public List<string> AvailableLanguages
        {
            get { return _availableLanguages; }
        }

        private Boxed<string> _defaultLanguage;
        public Boxed<string> DefaultLanguage
        {
            get { return _defaultLanguage; }
        }

        private Boxed<string> _currentLanguage;
        public Boxed<string> CurrentLanguage
        {
            get { return _currentLanguage; }
        }
        #region LanguageEntity members
        private Dictionary<string, LocBoxed<string>> _uiText;
        public Dictionary<string, LocBoxed<string>> UiText { get { return _uiText; } }
        #endregion
        public override void Save(SerializationContext sc)
        {
            base.Save(sc);
            sc.Add("_availableLanguages", _availableLanguages);
            sc.Add("_defaultLanguage", this._defaultLanguage.Value);
            sc.Add("_currentLanguage", this._currentLanguage.Value);
            sc.Add("_uiText", _uiText);
        }
        #region Properties
        public override string DisplayName
        {
            get
            {
                return "Language";
            }
        }
        #endregion

        #region IElement Members
        public override string ElementName
        {
            get
            {
                return "Language";
            }
        }
        public override void ElementSubElements(List<IElement> list)
        {
            base.ElementSubElements(list);
            list.Add(this._currentLanguage);
            list.Add(this._defaultLanguage);
            foreach (LocBoxed<string> text in _uiText.Values)
            {
                list.Add(text);
            }
        }
        #endregion

        #region LanguageEntity Members
        /// <summary>
        /// Converts lazily, one tag per iteration. GetCultureInfoByIetfLanguageTag throws
        /// ArgumentException for a tag .NET does not recognize, so a bad entry fails only when the
        /// enumeration reaches it.
        /// </summary>
        public IEnumerable<CultureInfo> AvailableLanguagesAsCultureInfo
        {
            get
            {
                foreach (string culture in _availableLanguages)
                {
                    yield return CultureInfo.GetCultureInfoByIetfLanguageTag(culture);
                }
            }
        }
        #endregion
    }
}
