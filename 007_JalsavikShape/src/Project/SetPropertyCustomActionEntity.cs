/*
 * A custom action that assigns a localized value to a chosen property. The property is held as a
 * reference, restored through callbacks, saved with AddReference and reported in
 * ElementReferences. The value is a LocBoxed string loaded from its own sub-context. ValidateData
 * reports an error whenever no property is chosen.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class SetPropertyCustomActionEntity : CustomActionBaseEntity
	{
		private Boxed<PropertyEntity> _propertyToSet;
		private readonly LocBoxed<String> _value;
		
		public Boxed<PropertyEntity> PropertyToSet { get { return _propertyToSet; } }
		public LocBoxed<String> ValueToSet { get { return _value; } }

		public SetPropertyCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity)
		: this(sc, customActionsEntity, null)
		{
			_EnsureLoadConstructor(sc);
		}

		public SetPropertyCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.Debug("Init/Load SetPropertyCustomActionEntity.");
			// Either callback creates the box, holding the resolved property or null, so
			// _propertyToSet.Value can be read later.
			sc.GetReference<PropertyEntity>("_propertyToSet",
				(PropertyEntity value) => {
					_propertyToSet = new Boxed<PropertyEntity>("PropertyToSet", value, this);
				},
				() => {
					_propertyToSet = new Boxed<PropertyEntity>("PropertyToSet", null, this);
				});
			// The value starts as "" when the context has no "_value" sub-context.
			_value = new LocBoxed<String>("ValueToSet",
				sc.GetSubContext<LocBoxed<String>>("_value"),
				"",
				this);
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.AddReference("_propertyToSet", _propertyToSet.Value);
			sc.Add("_value", _value);
		}

		public override void ValidateData(ValidationManager validationManager)
		{
			base.ValidateData(validationManager);
			// A property is always required, whatever the other settings are.
			if (_propertyToSet.Value == null)
				validationManager.AddMessage(MessageType.Error, _propertyToSet, "Property not set");
		}

		//------------------[ IElement ]------------------

		public override void ElementSubElements(List<IElement> list)
		{
			base.ElementSubElements(list);
			// Only the value is a child element; the property goes in ElementReferences.
			list.Add(_value);
		}
		public override void ElementReferences(List<IElement> referencesList)
		{
			base.ElementReferences(referencesList);
			referencesList.Add(_propertyToSet.Value);
		}
		public override Jalsavik.Project.CommandBase
		CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference)
		{
			// The property is the only reference this method accepts. Any other entity throws
			// ProgrammingException and never reaches the base.
			if (referencedEntity == _propertyToSet.Value)
				return new ChangeBoxedValueCommand<PropertyEntity>(_propertyToSet, newReference as PropertyEntity, "subcmd: change ref _propertyToSet");
			else
				throw new ProgrammingException("Unknown entity type");
		}

		public override Jalsavik.Project.CommandBase
		CreateCommand_RemoveThisEntity(EntityBase referencedEntity)
		{
			// Builds a command that removes this action from its parent CustomActionsEntity.
			return new RemoveSubEntityCommand<CustomActionsEntity, SetPropertyCustomActionEntity>(
				(CustomActionsEntity)ParentEntity, this, "subcmd: remove setpropca");
		}
	}
}
