/*
 * A prerequisite built from a list of possible conditions, some of which are selected. The
 * constructor loads a version (default "1.0"), an exclusive-list flag, the PrerequisiteCondition
 * children and the selected condition strings, and Save writes them all back. Selections are
 * matched to possible conditions by exact condition text. GetCompileableConditionString ORs the
 * selected texts, GetUsedConditionText joins the matching descriptions, and
 * GetPropertiesUsedInCondition collects properties from every possible condition, whether selected
 * or not. The ISubEntities members let callers add, insert, remove and locate possible conditions.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
    internal class StandardPrerequisiteEntity : PrerequisiteEntityBase, ISerializationContextAble, ISubEntities
    {
        public StandardPrerequisiteEntity(SerializationContext sc, PrerequisitesEntity parentEntity)
            : base(sc, parentEntity)
        {

            Log.CI();
            _prerequisiteVersion = new Boxed<string>("PrerequisiteVersion", sc.Get<string>("_prerequisiteVersion", "1.0"), this);
            _exclusiveList = new Boxed<bool>("ExclusiveList", sc.Get<bool>("_exclusiveList", false), this);
            _possibleConditions = new List<PrerequisiteCondition>();
            foreach (SerializationContext localSc in sc.GetEnumerable<SerializationContext>("_possibleConditions"))
            {
                _possibleConditions.Add(new PrerequisiteCondition(localSc, this));
            }

            // Selections are kept as raw condition strings rather than references, so a selection
            // matches only a possible condition whose text is currently identical.
            List<string> tmpList = new List<string>();
            foreach (string str in sc.GetEnumerable<string>("_selectedConditions"))
            {
                tmpList.Add(str);
            }
            _selectedConditions = new Boxed<List<string>>("SelectedConditions", tmpList, this);


        }
        public override void Save(SerializationContext sc)
        {
            base.Save(sc);
            sc.Add("_prerequisiteVersion", _prerequisiteVersion.Value);
            sc.Add("_exclusiveList", _exclusiveList.Value);
            sc.Add("_selectedConditions", _selectedConditions.Value);
            sc.Add("_possibleConditions", _possibleConditions);
        }
        private List<PrerequisiteCondition> _possibleConditions;
        public List<PrerequisiteCondition> PossibleConditions
        {
            get { return _possibleConditions; }
        }
        private Boxed<List<string>> _selectedConditions;
        public Boxed<List<string>> SelectedConditions
        {
            get { return _selectedConditions; }
        }
        public bool HasSelectedConditions
        {
            get
            {
                // True when at least one string is selected, whether or not it still matches a
                // possible condition.
                return _selectedConditions.Value.Count > 0;
            }
        }

        private Boxed<string> _prerequisiteVersion;
        public Boxed<string> PrerequisiteVersion { get { return _prerequisiteVersion; } }
        private Boxed<bool> _exclusiveList;
        public Boxed<bool> ExclusiveList { get { return _exclusiveList; } }

        #region IElement Members
        public override void ElementSubElements(List<IElement> list)
        {
            base.ElementSubElements(list);
            list.Add(_prerequisiteVersion);
            list.Add(_exclusiveList);
            list.Add(_selectedConditions);
            foreach (PrerequisiteCondition cond in _possibleConditions)
            {
                list.Add(cond);
            }
        }
        #endregion
        /// <summary>
        /// Wraps each selected string in parentheses and joins them with OR. Selections A and
        /// B&lt;5 give "(A) OR (B&lt;5)", a single selection A gives "(A)", and no selections give
        /// an empty string. Trim removes only outer whitespace.
        /// </summary>
        public override string GetCompileableConditionString()
        {
            string ret = "";
            for (int i = 0; i < _selectedConditions.Value.Count; i++)
            {
                ret += "(" + _selectedConditions.Value[i] + ")";
                if (i < _selectedConditions.Value.Count - 1)
                {
                    ret += " OR ";
                }
            }
            return ret.Trim();
        }

        /// <summary>
        /// Scans every possible condition, not only the selected ones. It skips null texts and uses
        /// Contains to add each property once, in first-seen order.
        /// </summary>
        public override List<PropertyEntity> GetPropertiesUsedInCondition()
        {
            List<PropertyEntity> ret = new List<PropertyEntity>();
            foreach (PrerequisiteCondition cond in _possibleConditions)
            {
                if (cond.Condition.Value != null)
                {
                    foreach (PropertyEntity prop in ProjectData.Properties.GetPropertiesUsedInCondition(cond.Condition.Value))
                    {
                        if (!ret.Contains(prop))
                        {
                            ret.Add(prop);
                        }
                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// The outer loop runs over selections, so descriptions come out in selection order,
        /// separated by newlines. A selection with no matching condition adds nothing, and a
        /// selection whose text matches two conditions adds both descriptions.
        /// </summary>
        public override string GetUsedConditionText()
        {
            string ret = "";
            foreach (string condition in _selectedConditions.Value)
            {
                foreach (PrerequisiteCondition cond in _possibleConditions)
                {
                    if (cond.Condition.Value == condition)
                    {
                        if (ret != "")
                        {
                            ret += Environment.NewLine;
                        }
                        ret += cond.Description.Value;
                    }
                }
            }
            return ret;
        }
        #region ISubEntities Members
        /// <summary>
        /// The casts throw InvalidCastException for an entity that is not a PrerequisiteCondition,
        /// and Insert throws ArgumentOutOfRangeException for a position outside 0 to Count.
        /// Contains uses "as" instead, so such an entity simply gives false.
        /// </summary>
        public void AddSubEntityAsBase(EntityBase subEntityToAdd,int position)
        {
            _possibleConditions.Insert(position,(PrerequisiteCondition)subEntityToAdd);
        }
        public void AddSubEntityAsBase(EntityBase subEntityToAdd)
        {
            _possibleConditions.Add((PrerequisiteCondition)subEntityToAdd);
        }
        public void RemoveSubEntityAsBase(EntityBase subEntityToAdd)
        {
            _possibleConditions.Remove((PrerequisiteCondition)subEntityToAdd);
        }
        /// <summary>
        /// ToArray returns a copy, so callers can iterate over it while the list itself changes.
        /// </summary>
        public IEnumerable<EntityBase> SubEntitiesAsBase { get { return _possibleConditions.ToArray(); } }
        public bool Contains(EntityBase searchE)
        {
            return _possibleConditions.Contains(searchE as PrerequisiteCondition);
        }
        /// <summary>
        /// IndexOf returns -1 when the condition is not in the list.
        /// </summary>
        public int GetPositionOfSubEntity(EntityBase subEntity)
        {
            return _possibleConditions.IndexOf((PrerequisiteCondition)subEntity);
        }
        #endregion
    }
}
