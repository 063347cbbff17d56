/*
 * Describes one selectable condition of a standard prerequisite: the condition expression, a
 * localized description, and whether it starts selected. The constructor reads the three values
 * from the context, defaulting to an empty condition and false, and Save writes them back under
 * the same keys. The element name is the condition text itself and the display name is the
 * description, so both change whenever those values change.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
    class PrerequisiteCondition : EntityBase, ISerializationContextAble
    {


        public PrerequisiteCondition(SerializationContext sc, StandardPrerequisiteEntity prerequisiteEntity)
            : base(sc, prerequisiteEntity)
        {
            _condition = new Boxed<string>(
                "Condition",
                sc.Get<string>("_condition", ""), this);
            _description = new LocBoxed<string>(
                  "Description",
                  sc.GetSubContext<LocBoxed<string>>("_description"),
                   "", this);
            _defaultSelected = new Boxed<bool>("DefaultSelected", sc.Get<bool>("_defaultSelected", false), this);
        }
        #region PrerequisiteCondition members
        private Boxed<string> _condition;
        public Boxed<string> Condition
        {
            get { return _condition; }
        }
        private LocBoxed<string> _description;
        public LocBoxed<string> Description { get { return _description; } }
        private Boxed<bool> _defaultSelected;
        public Boxed<bool> DefaultSelected { get { return _defaultSelected; } }
        #endregion

        /// <summary>
        /// The description is stored as a nested object, while the condition and the flag are
        /// stored as plain values, matching how the constructor reads them back as a sub-context
        /// and as simple gets.
        /// </summary>
        public override void Save(SerializationContext sc)
        {
            base.Save(sc);
            sc.Add("_condition", _condition.Value);
            sc.Add("_description", _description);
            sc.Add("_defaultSelected", _defaultSelected.Value);
        }
        #region IElement Members
        public override string DisplayName
        {
            get
            {
                return _description.Value;
            }
        }
        public override string ElementName
        {
            get
            {
                return _condition.Value;
            }
        }
        public override void ElementSubElements(List<IElement> list)
        {
            base.ElementSubElements(list);
            list.Add(_condition);
            list.Add(_description);
            list.Add(_defaultSelected);
        }
        #endregion
    }
}
