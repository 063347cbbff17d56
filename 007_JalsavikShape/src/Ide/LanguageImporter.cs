/*
 * Detects and imports WiX localization files. GetFileType reads only the root element and its
 * Culture attribute, and reports unreadable or malformed files as Unknown instead of throwing.
 * Import executes nothing; it returns commands. First comes an AddLanguageCommand when the tag is
 * not yet available. Then comes one ChangeLocBoxedValueCommand for each String element whose Id
 * matches a known interface text. Run in order, the list adds the language before setting its
 * texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Reads language files (WiX localization files: &lt;WixLocalization Culture="de-de"&gt; with &lt;String Id&gt;
    /// entries) into a project's languages as undoable commands.
    /// </summary>
    internal class LanguageImporter
    {
        public enum FileType
        {
            Unknown,
            Wxl
        }

        /// <summary>Adds a language to the project's available languages.</summary>
        private class AddLanguageCommand : CommandBase
        {
            private readonly LanguageEntity _language;
            private readonly string _ietfTag;

            /// <summary>
            /// The command's name is the localized "Commands.Language.Add" text, built with the
            /// tag.
            /// </summary>
            public AddLanguageCommand(LanguageEntity language, string ietfTag, Context context)
                : base((string)new LocString("Commands.Language.Add", ietfTag), CommandStatus.Ready, CommandUndoable.Undoable, context)
            {
                _language = language;
                _ietfTag = ietfTag;
            }

            protected override void _DoExecute()
            {
                // Touch follows each change; undo removes the same tag again.
                _language.AvailableLanguages.Add(_ietfTag);
                _language.Touch();
            }

            protected override void _DoUndo()
            {
                _language.AvailableLanguages.Remove(_ietfTag);
                _language.Touch();
            }
        }

        private readonly Context _context;

        public LanguageImporter(Context context)
        {
            _context = context;
        }

        /// <summary>Whether the file is a language file, and of which culture (null when unknown).</summary>
        public void GetFileType(string file, out FileType type, out CultureInfo culture)
        {
            type = FileType.Unknown;
            culture = null;
            try
            {
                // With DtdProcessing.Ignore, a file with a DOCTYPE is read without processing its
                // DTD, instead of throwing.
                using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    // MoveToContent skips the declaration, comments and whitespace, landing on the
                    // root element.
                    if (reader.MoveToContent() != XmlNodeType.Element || reader.LocalName != "WixLocalization")
                        return;
                    string name = reader.GetAttribute("Culture");
                    type = FileType.Wxl;
                    if (!string.IsNullOrEmpty(name))
                        culture = CultureInfo.GetCultureInfoByIetfLanguageTag(name);
                }
            }
            catch (Exception ex)
            {
                // Only these four exception kinds are swallowed; any other exception is rethrown.
                if (ex is XmlException || ex is ArgumentException || ex is System.IO.IOException || ex is UnauthorizedAccessException)
                    return;
                throw;
            }
        }

        /// <summary>
        /// Commands that add the language (when missing) and set the texts the files hold for the project's
        /// known interface texts in that language.
        /// </summary>
        public List<CommandBase> Import(LanguageEntity language, List<string> files, string ietfTag)
        {
            List<CommandBase> commands = new List<CommandBase>();
            // The add command appears at most once, ahead of all text commands.
            if (!language.AvailableLanguages.Contains(ietfTag))
                commands.Add(new AddLanguageCommand(language, ietfTag, _context));
            foreach (string file in files)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                // Only direct children of the root are read; nested elements are ignored.
                foreach (XmlElement str in doc.DocumentElement.ChildNodes.Cast<XmlNode>().OfType<XmlElement>())
                {
                    if (str.LocalName != "String")
                        continue;
                    LocBoxed<string> text;
                    // Example: a String whose Id is a known UiText key becomes a command setting
                    // its inner text for ietfTag. If two files define the same Id, both commands
                    // are kept, and the later one runs last when the list is run in order.
                    if (language.UiText.TryGetValue(str.GetAttribute("Id"), out text))
                        commands.Add(new ChangeLocBoxedValueCommand<string>(text, str.InnerText, ietfTag, _context));
                    else
                        Log.Debug("Language file {0}: no interface text {1}", file, str.GetAttribute("Id"));
                }
            }
            return commands;
        }
    }
}
