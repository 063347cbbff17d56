using System;
using System.Collections.Generic;
using System.Xml;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Compiler
{
    /// <summary>
    /// A prerequisite definition of the library (a *.iyReq or *.xml file in one of Options.PrerequisiteFolderList):
    /// <code>
    /// &lt;Prerequisite Name="…" Description="…" ErrorMessage="…" Version="1.0" Exclusive="true|false"&gt;
    ///   &lt;Condition Description="…" Default="true|false"&gt;MSI condition&lt;/Condition&gt; …
    ///   &lt;Property Name="…" Value="…"/&gt; …   (properties the conditions need; added when the project lacks them)
    /// &lt;/Prerequisite&gt;
    /// </code>
    /// Name and description are read when the file is listed; the whole file when it is imported.
    /// A file that is no such definition is listed under its file name.
    /// </summary>
    internal class PrerequisiteImport
    {
        private readonly string _sourceFile;
        private readonly string _displayName;
        private readonly string _description;

        public PrerequisiteImport(string file)
        {
            _sourceFile = file;
            _displayName = System.IO.Path.GetFileNameWithoutExtension(file);
            _description = "";
            try
            {
                XmlElement root = _LoadRoot();
                _displayName = root.GetAttribute("Name");
                _description = root.GetAttribute("Description");
            }
            catch (Exception ex)
            {
                Log.Warning("Prerequisite file {0} can not be read: {1}", file, ex.Message);
            }
        }

        public string SourceFile { get { return _sourceFile; } }
        public string PrerequisiteDisplayName { get { return _displayName; } }
        public string PrerequisiteDescription { get { return _description; } }

        private XmlElement _LoadRoot()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(_sourceFile);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "Prerequisite")
                throw new FormatException("no <Prerequisite> element");
            return doc.DocumentElement;
        }

        /// <summary>
        /// Creates (does not add) a standard prerequisite under the given list, with its possible conditions; the
        /// default ones are selected. newProperties holds the properties it needs that the project does not have yet.
        /// </summary>
        public PrerequisiteEntityBase ImportFromXML(PrerequisitesEntity parent, out List<PropertyEntity> newProperties)
        {
            XmlElement root = _LoadRoot();
            StandardPrerequisiteEntity prereq = new StandardPrerequisiteEntity(SerializationContext.Empty, parent);
            prereq.PrerequisiteDisplayName.SetValue(LocBoxed<string>.DefaultLanguageKeyword, root.GetAttribute("Name"));
            prereq.Description.SetValue(LocBoxed<string>.DefaultLanguageKeyword, root.GetAttribute("Description"));
            prereq.ErrorMessage.SetValue(LocBoxed<string>.DefaultLanguageKeyword, root.GetAttribute("ErrorMessage"));
            if (root.HasAttribute("Version"))
                prereq.PrerequisiteVersion.SetValue(root.GetAttribute("Version"));
            prereq.ExclusiveList.SetValue(root.GetAttribute("Exclusive") == "true");

            List<string> selected = new List<string>();
            foreach (XmlElement c in root.GetElementsByTagName("Condition"))
            {
                PrerequisiteCondition condition = new PrerequisiteCondition(SerializationContext.Empty, prereq);
                condition.Condition.SetValue(c.InnerText.Trim());
                condition.Description.SetValue(LocBoxed<string>.DefaultLanguageKeyword, c.GetAttribute("Description"));
                condition.DefaultSelected.SetValue(c.GetAttribute("Default") == "true");
                prereq.PossibleConditions.Add(condition);
                condition.Linked = true;
                if (condition.DefaultSelected.Value)
                    selected.Add(condition.Condition.Value);
            }
            prereq.SelectedConditions.SetValue(selected);

            newProperties = new List<PropertyEntity>();
            PropertiesEntity properties = parent.ProjectData.Properties;
            foreach (XmlElement p in root.GetElementsByTagName("Property"))
            {
                string name = p.GetAttribute("Name");
                if (properties.GetSubEntityById(name) != null || newProperties.Exists(x => x.MSIPropertyName.Value == name))
                    continue;
                PropertyEntity property = new PropertyEntity(SerializationContext.Empty, properties, name);
                property.DefaultValue.SetValue(LocBoxed<string>.DefaultLanguageKeyword, p.GetAttribute("Value"));
                newProperties.Add(property);
            }
            return prereq;
        }
    }
}
