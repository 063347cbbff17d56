/*
 * Defines a prerequisite whose condition is one free-text string. The constructor reads the string
 * from the serialization context with an empty default, and Save writes it back under the same
 * key. The condition overrides either return that string unchanged or pass it to the project's
 * property list to find the properties it mentions.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
    class CustomPrerequisiteEntity : PrerequisiteEntityBase, ISerializationContextAble
    {

        public CustomPrerequisiteEntity(SerializationContext sc, PrerequisitesEntity parentEntity)
            : base(sc, parentEntity)
        {
            Log.CI();
            _condition = new Boxed<string>(
                "Condition",
                sc.Get<string>("_condition", ""), this);
        }

        #region EntityBase Methods
        public override void Save(SerializationContext sc)
        {
            base.Save(sc);
            sc.Add("_condition", _condition.Value);
        }
        #endregion

        #region PrerequisiteEntityBase  members
        private Boxed<string> _condition;
        public Boxed<string> Condition { get { return _condition; } }
        #endregion

        #region IElement Members
        public override void ElementSubElements(List<IElement> list)
        {
            base.ElementSubElements(list);
            list.Add(_condition);
        }
        #endregion

        /// <summary>
        /// Returns the stored text exactly as entered, with no wrapping or joining.
        /// </summary>
        public override string GetCompileableConditionString()
        {
            return _condition.Value;
        }

        public override List<PropertyEntity> GetPropertiesUsedInCondition()
        {
            return base.ProjectData.Properties.GetPropertiesUsedInCondition(_condition.Value);
        }

        /// <summary>
        /// A free-text condition has no descriptive text, so an empty string is returned.
        /// </summary>
        public override string GetUsedConditionText()
        {
            return "";
        }
    }
}
