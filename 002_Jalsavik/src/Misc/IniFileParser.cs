/*
 * Reads an INI-style text file line by line and reports each section header and each
 * parameter/value pair through virtual callbacks. Each physical line is trimmed, has its comments
 * removed and is joined with the lines that follow it when it ends in a backslash continuation.
 * The line is then recognised as a section header or split at the first unquoted '='. Surrounding
 * quotes are stripped and escapes resolved before OnNewLine is called. RegistryIniFileParser
 * overrides these callbacks to sort values into registry types by their prefix. The shared fields
 * track the current section and line number, and Parse resets them on each call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Jalsavik.Misc
{
	public class IniFileParser
	{	
		/// <summary>
		/// When true, malformed lines are dropped without notice; otherwise they throw
		/// IniFileException carrying _currentLine.
		/// </summary>
		protected bool		_ignoreSyntaxErrors;
		protected string	_fileName;
		protected string	_currentSection;
		/// <summary>
		/// Set by OnNewSectionStart through its ref argument; while it is true, every pair up to
		/// the next header is skipped.
		/// </summary>
		protected bool		_ignoreCurrentSection;
		protected int		_currentLine;
		private StreamReader	_reader;

		public bool IgnoreSyntaxErrors
		{
			get { return _ignoreSyntaxErrors; }
			set { _ignoreSyntaxErrors = value; }
		}

		public IniFileParser()
		{
			_fileName = null;
			_currentSection = null;
			_ignoreCurrentSection = false;
		}

		// Parser
		private string _GetNextLine()
		{
			// Returns null at end of stream. Callers check EndOfStream before calling, so parsing
			// never sees the null.
			if (_reader.EndOfStream) return null;
			_currentLine++;
			string line = _reader.ReadLine().Trim();
			return line;
		}

		/// <summary>
		/// Resets all parse state and reads lines until end of stream. The finally block closes the
		/// reader even when a syntax error is thrown.
		/// </summary>
		public virtual void Parse(string fileName)
		{
			_fileName = fileName;
			_currentSection = null;
			_ignoreCurrentSection = false;
			_currentLine = 0;
			_reader = null;

			try
			{
				_reader = new StreamReader(fileName);

				while (!_reader.EndOfStream)
					_ParseNextLine();
			}
			catch (IniFileException)
			{
				throw;
			}
			finally
			{
				if (_reader != null) _reader.Close();
				_reader = null;
			}
		}

		/// <summary>
		/// Cuts the line at the first ';' that is neither inside double quotes nor escaped by a
		/// backslash. For example, a = "x;y" ; note becomes a = "x;y".
		/// </summary>
		private string _RemoveComments(string line)
		{
			int pos = 0;
			bool quoted = false;
			bool escaped = false;
			char ch;

			foreach (char loopCh in line)
			{
				ch = loopCh;
				if (escaped)
					escaped = false;
				else
				{
					if (quoted)
					{
						if (ch == '\"')
							quoted = false;
						else if (ch == '\\')
							escaped = true;
					}
					else
					{
						if (ch == '\"')
							quoted = true;
						else if (ch == '\\')
							escaped = true;
						else if (ch == ';')
						{
							// pos counts the characters already scanned, so Remove(pos) keeps
							// everything before the ';'.
							line = line.Remove(pos).TrimEnd();
							break;
						}
					}
				}
				pos++;
			}

			return line;
		}

		private void _ParseNextLine()
		{
			string line = _GetNextLine();

			// Remove comments
			line = _RemoveComments(line);

			// Line continuation
			while (!_reader.EndOfStream && line.Length > 0 && line[line.Length - 1] == '\\')
			{
				// Drops the trailing backslash and appends the next comment-free line. For
				// example, a = 1\ followed by 2 gives a = 12, because each read line is already
				// trimmed.
				line = line.Remove(line.Length - 1).TrimEnd();
				string line2 = _GetNextLine();
				line += _RemoveComments(line2);
			}

			// Ignore empty lines
			if (line.Length == 0) return;

			// Parse line
			if (line[0] == '[' && line[line.Length - 1] == ']')
			{
				// Section names are taken between the brackets as they stand, without any
				// unescaping.
				_currentSection = line.Substring(1, line.Length - 2);
				_ignoreCurrentSection = false;
				OnNewSectionStart(_currentSection, ref _ignoreCurrentSection);
				return;
			}

			// Ignorance level reached?
			if (_currentSection == null || _ignoreCurrentSection) return;

			// Get parameter and value
			string parameter;
			// Pairs that appear before the first header, or inside an ignored section, have
			// already been skipped at this point.
			string value;

			if (!_SplitParameterAndValue(line, out parameter, out value))
				return;

			bool parameterQuoted = false;
			bool valueQuoted = false;

			// Quotes in parameter
			if (parameter.Length >= 2 && parameter[0] == '\"' && parameter[parameter.Length - 1] == '\"')
			{
				// Quotes are stripped only when they enclose the whole token; a quote anywhere
				// else is rejected later by _Unescape.
				parameterQuoted = true;
				parameter = parameter.Substring(1, parameter.Length - 2);
			}

			// Quotes in value
			if (value.Length >= 2 && value[0] == '\"' && value[value.Length - 1] == '\"')
			{
				valueQuoted = true;
				value = value.Substring(1, value.Length - 2);
			}

			// Unescape parameter and value
			if (!_Unescape(ref parameter)) return;
			// Both tokens must unescape cleanly, or the line is dropped when errors are ignored.
			if (!_Unescape(ref value)) return;

			OnNewLine(_currentSection, parameter, parameterQuoted, value, valueQuoted);
		}

		// Get parameter and split on "="
		private bool _SplitParameterAndValue(string line, out string param, out string value)
		{
			// Splits at the first '=' outside quotes and escapes, so in "a=b"=c the parameter is
			// "a=b" and the value is c. Both parts are trimmed.
			int pos = 0;
			bool quoted = false;
			bool escaped = false;
			char ch;

			foreach (char loopCh in line)
			{
				ch = loopCh;
				if (escaped)
					escaped = false;
				else
				{
					if (quoted)
					{
						if (ch == '\"')
							quoted = false;
						else if (ch == '\\')
							escaped = true;
					}
					else
					{
						if (ch == '\"')
							quoted = true;
						else if (ch == '\\')
							escaped = true;
						else if (ch == '=')
						{
							param = line.Remove(pos).Trim();
							value = line.Remove(0, pos + 1).Trim();
							return true;
						}
					}
				}
				pos++;
			}

			// A line with no such '=' is a syntax error.
			if (_ignoreSyntaxErrors)
			{
				param = null;
				value = null;
				return false;
			}
			throw new IniFileException("Syntax error: Invalid paramerter/value pair found in line {0}", _currentLine);
		}

		// Get parameter and replace escaped characters
		private bool _Unescape(ref string str)
		{
			// Only \" and \\ are valid escapes, and each becomes its second character. Any other
			// escape, or a bare quote, is an error.
			StringBuilder sb = new StringBuilder();
			int pos = 0;
			bool escaped = false;
			char ch;

			foreach (char loopCh in str)
			{
				ch = loopCh;
				if (escaped)
				{
					escaped = false;

					if (ch == '\"' || ch == '\\')
						sb.Append(ch);
					else
					{
						if (_ignoreSyntaxErrors) return false;
						throw new IniFileException("Syntax error: Unknown escape sequence found in line {0}", _currentLine);
					}
				}
				else
				{
					if (ch == '\"')
					{
						if (_ignoreSyntaxErrors) return false;
						throw new IniFileException("Syntax error: Found an unescaped quote in line {0}", _currentLine);
					}
					else if (ch == '\\')
						escaped = true;
					else
						sb.Append(ch);
				}

				pos++;
			}

			str = sb.ToString();
			return true;
		}

		// Virtuals
		protected virtual void OnNewSectionStart(string section, ref bool ignoreSection)
		{
		}

		protected virtual void OnNewLine(string section, string parameter, bool parameterQuoted, string value, bool valueQuoted)
		{
		}
	}

	/// <summary>
	/// Treats headers as registry keys and turns each value into a typed callback chosen by its
	/// quoting and its prefix. Unquoted values with no known prefix raise no callback.
	/// </summary>
	public class RegistryIniFileParser : IniFileParser
	{
		// http://reg2xml.sourceforge.net/reg2xml_doc.htm#regfmt

		private const string REG_DWORD_STARTSTRING			= "dword:";
		private const string REG_BINARY_STARTSTRING			= "hex:";
		private const string REG_EXPAND_SZ_STARTSTRING		= "hex(2):";
		private const string REG_MULTI_SZ_STARTSTRING		= "hex(7):";

		protected override void OnNewSectionStart(string section, ref bool ignoreSection)
		{
			OnNewKey(section);
		}

		protected override void OnNewLine(string section, string parameter, bool parameterQuoted, string value, bool valueQuoted)
		{
			// Get parameter name
			string parameterName;

			// Quoted names are used as they are. An unquoted @ stands for the key's default value
			// and is reported as a null name; any other unquoted name is an error.
			if (parameterQuoted)
				parameterName = parameter;
			else
			{
				if (parameter == "@")
					parameterName = null;
				else
				{
					if (!_ignoreSyntaxErrors)
						throw new IniFileException("Invalid value name found in line {0}", _currentLine);
					else
						return;
				}
			}

			// Get value
			if (valueQuoted)
			{
				// String
				OnREG_SZ(section, parameterName, value);
			}
			else
			{
				// DWORD String
				string lowerVal = value.ToLowerInvariant();

				// The prefix is matched on a lower-cased copy, but the rest is cut from the
				// original value, so both the case and the content of the payload are kept.
				if (lowerVal.StartsWith(REG_DWORD_STARTSTRING))
				{
					value = value.Substring(REG_DWORD_STARTSTRING.Length).TrimStart();
					_ParseDWORD(section, parameterName, value);
					return;
				}

				// Binary String
				if (lowerVal.StartsWith(REG_BINARY_STARTSTRING))
				{
					// "hex:" never matches "hex(2):" or "hex(7):", because the character after
					// "hex" differs, so the order of these checks does not matter.
					value = value.Substring(REG_BINARY_STARTSTRING.Length).TrimStart();
					_ParseBINARY(section, parameterName, value);
					return;
				}

				// EXPAND_SZ
				if (lowerVal.StartsWith(REG_EXPAND_SZ_STARTSTRING))
				{
					value = value.Substring(REG_EXPAND_SZ_STARTSTRING.Length).TrimStart();
					_ParseEXPAND_SZ(section, parameterName, value);
					return;
				}

				// MULTI_SZ
				if (lowerVal.StartsWith(REG_MULTI_SZ_STARTSTRING))
				{
					value = value.Substring(REG_MULTI_SZ_STARTSTRING.Length).TrimStart();
					_ParseMULTI_SZ(section, parameterName, value);
					return;
				}
			}
		}

		// TypeParser
		private void _ParseDWORD(string key, string name, string str)
		{
			// Get number and parse
			try
			{
				// Parses hexadecimal without a 0x prefix; "dword:0000001f" gives 31. More than
				// eight significant hex digits overflow uint.
				uint val = uint.Parse(str, System.Globalization.NumberStyles.HexNumber);
				OnREG_DWORD(key, name, val);
			}
			catch (System.FormatException)
			{
				if (!_ignoreSyntaxErrors)
					throw new IniFileException("Invalid value found in line {0} (format)", _currentLine);
			}
			catch (System.OverflowException)
			{
				if (!_ignoreSyntaxErrors)
					throw new IniFileException("Invalid value found in line {0} (overflow)", _currentLine);
			}
		}

		private void _ParseBINARY(string key, string name, string str)
		{
			byte[] binary = _GetByteArray(str);
			if (binary == null) return;

			OnREG_BINARY(key, name, binary);
		}

		private void _ParseEXPAND_SZ(string key, string name, string str)
		{
			byte[] binary = _GetByteArray(str);
			if (binary == null) return;

			string[] strings = _GetUnicodeStringArray(binary);
			// After empty entries are removed, an expand string must decode to exactly one string.
			if (strings.Length != 1)
			{
				if (!_ignoreSyntaxErrors)
					throw new IniFileException("Invalid expand string found in line {0}", _currentLine);

				return;
			}
			OnREG_EXPAND_SZ(key, name, strings[0]);
		}

		private void _ParseMULTI_SZ(string key, string name, string str)
		{
			byte[] binary = _GetByteArray(str);
			if (binary == null) return;

			string[] strings = _GetUnicodeStringArray(binary);
			OnREG_MULTI_SZ(key, name, strings);
		}

		private string[] _GetUnicodeStringArray(byte[] data)
		{
			// Decodes the bytes as UTF-16 little-endian and splits at NUL characters, dropping
			// empty pieces. For example, 41,00,00,00 gives {"A"}.
			string str = System.Text.Encoding.Unicode.GetString(data);
			return str.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
		}

		// Get bytes in comma separated string and return as byte[] or null on error
		private byte[] _GetByteArray(string str)
		{
			List<byte> bytes = new List<byte>();

			// No content -> valid, empty value
			if (str.Length == 0)
				return new byte[0];

			try
			{
				// Each comma-separated token is read as one hex byte, so "01,ff" gives {0x01,
				// 0xFF}. Spaces around a token are accepted, but a trailing comma produces an
				// empty token, which fails to parse.
				foreach (string loopByteHexString in str.Split(','))
				{
					byte val = byte.Parse(loopByteHexString, System.Globalization.NumberStyles.HexNumber);
					bytes.Add(val);
				}
			}
			catch (System.FormatException)
			{
				if (!_ignoreSyntaxErrors)
					throw new IniFileException("Invalid value found in line {0} (format)", _currentLine);

				return null;
			}
			catch (System.OverflowException)
			{
				if (!_ignoreSyntaxErrors)
					throw new IniFileException("Invalid value found in line {0} (overflow)", _currentLine);

				return null;
			}

			return bytes.ToArray();
		}

		// Virtuals
		protected virtual void OnNewKey(string key)
		{
		}

		protected virtual void OnREG_SZ(string key, string name, string value)
		{
		}

		protected virtual void OnREG_DWORD(string key, string name, uint value)
		{
		}

		protected virtual void OnREG_BINARY(string key, string name, byte[] value)
		{
		}

		protected virtual void OnREG_EXPAND_SZ(string key, string name, string value)
		{
		}

		protected virtual void OnREG_MULTI_SZ(string key, string name, string[] value)
		{
		}
	}
}
