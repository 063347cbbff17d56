/*
 * Node of a tree of localization data, holding a language-culture string, named child nodes,
 * string attributes and inner text, and starting with empty collections and empty inner text. The
 * dictionaries are returned directly, so callers fill and change them in place, while InnerText
 * can be set only inside the assembly.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik
{
	public class LocalizationData
	{
		string _languageCulture = "";
		Dictionary<string, LocalizationData> _children;
		Dictionary<string, string> _attributes;
		string _innerText;

		/// <summary>
		/// the language-culture of this LocalizationData, e.g. "en-gb"
		/// </summary>
		public string LanguageCulture
		{
			get { return _languageCulture; }
		}

		public Dictionary<string, LocalizationData> Children
		{
			get { return _children; }
		}

		public Dictionary<string, string> Attributes
		{
			get { return _attributes; }
		}

		public string InnerText
		{
			get { return _innerText; }
			internal set { _innerText = value; }
		}

		public LocalizationData()
			: this("")
		{ }

		public LocalizationData(string languageCulture)
		{
			_languageCulture = languageCulture;

			_children = new Dictionary<string, LocalizationData>();
			_attributes = new Dictionary<string, string>();
			_innerText = "";
		}

		public override string ToString()
		{
			string str = "";

			if (_innerText.Length > 0)
			{
				str += String.Format("\"{0}\"", _innerText);
			}
			if (_children.Count > 0)
			{
				// Example: inner text Hi with two children gives "Hi", 2 children with Hi in
				// quotes, and a node with neither gives an empty string.
				str += (str.Length > 0 ? ", " : "") + String.Format("{0} children", _children.Count);
			}

			return str;
		}
	}
}
