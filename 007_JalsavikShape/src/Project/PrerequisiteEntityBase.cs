/*
 * Abstract base for the prerequisite kinds kept in the prerequisites list. It loads and saves an
 * identifying GUID plus a localized display name, description and error message, and leaves the
 * three condition methods to subclasses. The GUID in braced form serves as the element name, and
 * the localized display name supplies DisplayName.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
    internal abstract class PrerequisiteEntityBase : EntityBase, ISerializationContextAble
    {
        public PrerequisiteEntityBase(SerializationContext sc, PrerequisitesEntity parentEntity)
            : base(sc, parentEntity)
        {
            Log.CI();
            // A missing ID gets a fresh GUID. A prerequisite that has never been saved therefore
            // gets a new identity on every load from that context until Save stores one.
            _prerequisiteId = new Boxed<Guid>(
                "PrerequisiteName",
                sc.Get<Guid>("_prerequisiteId", Guid.NewGuid()),
                this);
            _displayName = new LocBoxed<string>(
                "DisplayName",
                sc.GetSubContext<LocBoxed<string>>("_displayName"),
                "", this);
            _description = new LocBoxed<string>(
                "Description",
                sc.GetSubContext<LocBoxed<string>>("_description"), "", this);
            // The error message is given ValidationManager.TestRegex with the pattern ^(.+)$ in
            // multiline mode. That pattern matches only text with at least one non-empty line, so,
            // for example, an empty string does not match.
            _errorMsg = new LocBoxed<string>(
                "ErrorMessage",
                sc.GetSubContext<LocBoxed<string>>("_errorMsg"), "", this, new ValidateHandler(ValidationManager.TestRegex), "^(.+)$", System.Text.RegularExpressions.RegexOptions.Multiline);
        }

        #region PrerequisiteEntityBase members
        private Boxed<Guid> _prerequisiteId;
        public Boxed<Guid> PrerequisiteId { get { return _prerequisiteId; } }
        private LocBoxed<string> _displayName;
        public LocBoxed<string> PrerequisiteDisplayName
        {
            get { return _displayName; }
        }
        private LocBoxed<string> _description;
        public LocBoxed<string> Description
        {
            get { return _description; }
        }
        private LocBoxed<string> _errorMsg;
        public LocBoxed<string> ErrorMessage
        {
            get { return _errorMsg; }
        }
        /// <summary>
        /// Subclasses supply the condition in three forms: the properties it reads, the expression
        /// to compile, and a readable text of the chosen conditions.
        /// </summary>
        public abstract List<PropertyEntity> GetPropertiesUsedInCondition();
        public abstract string GetCompileableConditionString();
        public abstract string GetUsedConditionText();
        #endregion

        #region EntityBase Methods
        public override void Save(SerializationContext sc)
        {
            base.Save(sc);
            sc.Add("_prerequisiteId", _prerequisiteId.Value);
            sc.Add("_description", _description);
            sc.Add("_displayName", _displayName);
            sc.Add("_errorMsg", _errorMsg);
        }
        #endregion

        #region EntityBase Methods
        public override string ToString()
        {
            return "Prerequiste " + this.GetType().Name + " Name: " + this.PrerequisiteId.Value.ToString();
        }
        #endregion

        #region EntityBase Properites
        public override string DisplayName
        {
            get
            {
                return this.PrerequisiteDisplayName.Value;
            }
        }
        #endregion

        #region IElement Members
        public override string ElementName
        {
            get
            {
                // Format "B" yields the 38-character form of the GUID enclosed in braces.
                return _prerequisiteId.Value.ToString("B");
            }
        }
        public override void ElementSubElements(List<IElement> list)
        {
            base.ElementSubElements(list);
            list.Add(_prerequisiteId);
            list.Add(_displayName);
            list.Add(_description);
            list.Add(_errorMsg);
        }
        #endregion
    }
}
