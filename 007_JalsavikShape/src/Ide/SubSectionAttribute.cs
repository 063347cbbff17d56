using System;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Marks a sub-section as the editor of an entity type; read by the section that lists such entities.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal class SubSectionAttribute : Attribute
    {
        private readonly Type _entityType;
        private readonly bool _includeDerivedTypes;

        public SubSectionAttribute(Type entityType, bool includeDerivedTypes)
        {
            _entityType = entityType;
            _includeDerivedTypes = includeDerivedTypes;
        }

        public Type EntityType { get { return _entityType; } }

        /// <summary>Whether the section also edits entities derived from <see cref="EntityType"/>.</summary>
        public bool IncludeDerivedTypes { get { return _includeDerivedTypes; } }
    }
}
