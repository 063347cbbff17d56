using System;
using System.Collections.Generic;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Drop-down of the project's properties (plus built-in ones of the given categories); can create a new property.</summary>
    internal class PropertiesComboBox : ListEntityComboBox
    {
        private List<ImplicitProperty.Categories> _implicitCategories;

        /// <param name="properties">the project's properties</param>
        /// <param name="excludedEntity">a property not to list (may be null)</param>
        /// <param name="noNewEntries">no entry that creates a property</param>
        /// <param name="implicitCategories">built-in properties of these categories are listed too (null: none)</param>
        /// <param name="allowNone">an empty entry (no property)</param>
        public void Init(PropertiesEntity properties, EntityBase excludedEntity, bool noNewEntries, List<ImplicitProperty.Categories> implicitCategories, bool allowNone)
        {
            _implicitCategories = implicitCategories;
            _allowNone = allowNone;
            Init(properties, excludedEntity, noNewEntries);
        }

        protected override IEnumerable<object> _GetListObjects()
        {
            foreach (object o in base._GetListObjects())
                yield return o;
            if (_implicitCategories != null)
                foreach (ImplicitProperty ip in _listEntity.ProjectData.ParentProjectManager.PropertyManager.KnownProperties)
                    if (_implicitCategories.Contains(ip.Category))
                        yield return ip;
        }

        protected override string _GetText(object tag)
        {
            IProperty property = tag as IProperty;
            return property != null ? property.PropertyName : base._GetText(tag);
        }

        protected override IEnumerable<KeyValuePair<Type, string>> _GetNewEntityTypes()
        {
            yield return new KeyValuePair<Type, string>(typeof(PropertyEntity), new LocString("PropertiesComboBox.New"));
        }

        protected override EntityBase _CreateEntity(Type entityType)
        {
            return new PropertyEntity(SerializationContext.Empty, (PropertiesEntity)_listEntity, _GetNewName("NEWPROPERTY"));
        }
    }
}
