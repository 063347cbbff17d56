using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// A box with one value per language (IETF tag). Value is the value in the project's current
	/// language, else the one in its default language, else the default given to the constructor.
	/// A new box (empty context) holds that default as the value of the default language, so it is
	/// saved and copied; on load the saved values count and the default is only a fallback.
	/// </summary>
	internal class LocBoxed<T> : Boxed<T>, ILocBoxed, ISerializationContextAble
	{
		/// <summary>Language name that stands for the project's default language.</summary>
		public const string DefaultLanguageKeyword = "default";
		private const string FallbackLanguage = "en-us";

		private Dictionary<string, T> _values = new Dictionary<string, T>();

		public LocBoxed(string name, SerializationContext sc, T defaultValue, EntityBase parent)
			: this(name, sc, defaultValue, parent, null)
		{
		}

		public LocBoxed(string name, SerializationContext sc, T defaultValue, EntityBase parent, ValidateHandler validate, params object[] validateArgs)
			: base(name, defaultValue, parent, validate, validateArgs)
		{
			foreach (KeyValuePair<string, T> kvp in sc.GetDictionaryEnumerable<string, T>("_values"))
			{
				_values[kvp.Key] = kvp.Value;
			}
			if (sc.IsEmpty && defaultValue != null)
			{
				_values[DefaultLanguage] = defaultValue;
			}
		}

		public void Save(SerializationContext sc)
		{
			sc.Add("_values", _values);
		}

		private LanguageEntity _Language
		{
			get { return _parent != null && _parent.ProjectData != null ? _parent.ProjectData.Language : null; }
		}

		public string CurrentLanguage
		{
			get { return _Language != null ? _Language.CurrentLanguage.Value : FallbackLanguage; }
		}

		public string DefaultLanguage
		{
			get { return _Language != null ? _Language.DefaultLanguage.Value : FallbackLanguage; }
		}

		private string _Resolve(string language)
		{
			if (language == null) return CurrentLanguage;
			if (language == DefaultLanguageKeyword) return DefaultLanguage;
			return language;
		}

		public override T Value
		{
			get
			{
				T value;
				if (_values.TryGetValue(CurrentLanguage, out value) || _values.TryGetValue(DefaultLanguage, out value))
				{
					return value;
				}
				return _value;
			}
		}

		/// <summary>Sets the value in the current language.</summary>
		public override void SetValue(T value)
		{
			SetValue(null, value);
		}

		/// <summary>Sets the value in a language (null = current, "default" = default language).</summary>
		public void SetValue(string language, T value)
		{
			_values[_Resolve(language)] = value;
			_OnHasChanged();
		}

		/// <summary>The value in a language (null = current); the constructor's default if it has none.</summary>
		public T GetValue(string language)
		{
			T value;
			return _values.TryGetValue(_Resolve(language), out value) ? value : _value;
		}

		public Dictionary<string, T> Copy_GetValues()
		{
			return new Dictionary<string, T>(_values);
		}

		public void Copy_SetValues(Dictionary<string, T> values)
		{
			_values = new Dictionary<string, T>(values);
			_OnHasChanged();
		}

		#region ILocBoxed Members
		public ILocBoxedStatus Status
		{
			get
			{
				if (_values.ContainsKey(CurrentLanguage)) return ILocBoxedStatus.Localized;
				return _values.Count > 0 ? ILocBoxedStatus.NotLocalizedInCurrentLanguage : ILocBoxedStatus.NotLocalizedAtAll;
			}
		}

		public object GetValueAsObject()
		{
			return Value;
		}

		/// <summary>The value stored for the language (null = current), or null if it has none.</summary>
		public object GetValueAsObject(string language)
		{
			T value;
			return _values.TryGetValue(_Resolve(language), out value) ? (object)value : null;
		}

		public object SetValueAsObject(object value)
		{
			return SetValueAsObject(null, value);
		}

		/// <summary>Sets (or, with null, removes) the value of a language; returns the old stored value.</summary>
		public object SetValueAsObject(string language, object value)
		{
			language = _Resolve(language);
			object old = GetValueAsObject(language);
			if (value == null)
			{
				_values.Remove(language);
			}
			else
			{
				_values[language] = (T)value;
			}
			_OnHasChanged();
			return old;
		}

		/// <summary>Gives the new default language the old default's value, where it has none.</summary>
		public void ChangeDefaultLanguage(string oldDefaultLng, string newDefaultLng)
		{
			T value;
			if (!_values.ContainsKey(newDefaultLng) && oldDefaultLng != null && _values.TryGetValue(oldDefaultLng, out value))
			{
				_values[newDefaultLng] = value;
				_OnHasChanged();
			}
		}
		#endregion
	}
}
