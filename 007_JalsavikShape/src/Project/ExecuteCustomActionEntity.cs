/*
 * Adds a source to a custom action. SourceType chooses which of three reference boxes applies
 * (resource, file or property value), and Target holds a free string. The constructor restores the
 * references through callbacks, and Save writes all three as references whatever SourceType is.
 * ElementReferences reports all three, while ValidateData requires only the one matching
 * SourceType. CreateCommand_ChangeReference maps a referenced entity back to the box that holds
 * it.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal abstract class ExecuteCustomActionEntity : CustomActionBaseEntity
	{
		/// <summary>
		/// ExeWorkDir and ScriptDirect have no reference box here, and ValidateData has no case for
		/// them.
		/// </summary>
		public enum SourceTypes { FromResource, FromFile, PropertyValue, ExeWorkDir, ScriptDirect }

		/// <summary>
		/// Protected so that ExeCustomActionEntity can test it in its own validation.
		/// </summary>
		protected Boxed<SourceTypes> _sourceType;
		protected Boxed<ResourceEntityBase> _sourceFromResource;
		protected Boxed<FileEntityBase> _sourceFromFile;
		protected Boxed<PropertyEntity> _sourceFromPropertyValue;

		protected Boxed<String> _target;

		public Boxed<SourceTypes> SourceType { get { return _sourceType; } }
		public Boxed<ResourceEntityBase> SourceFromResource { get { return _sourceFromResource; } }
		public Boxed<FileEntityBase> SourceFromFile { get { return _sourceFromFile; } }
		public Boxed<PropertyEntity> SourceFromPropertyValue { get { return _sourceFromPropertyValue; } }
		public Boxed<String> Target { get { return _target; } }

		public ExecuteCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.Debug("Init/Load ExecuteCustomActionEntity.");
			// With no saved data, Target is "" and the source is FromResource.
			_target = new Boxed<String>("Target", sc.Get<String>("_target", ""), this);
			_sourceType = new Boxed<SourceTypes>("SourceType",
				sc.Get<SourceTypes>("_sourceType", SourceTypes.FromResource),
				this);
			// Each reference is restored through a pair of callbacks, and the second one stores a
			// null box. Note that the property box is named "SourceFromProperty" while its key is
			// "_sourceFromPropertyValue".
			sc.GetReference<ResourceEntityBase>("_sourceFromResource",
				(ResourceEntityBase r) => {
					_sourceFromResource = new Boxed<ResourceEntityBase>("SourceFromResource", r, this);
				},
				() => {
					_sourceFromResource = new Boxed<ResourceEntityBase>("SourceFromResource", null, this);
				});
			sc.GetReference<FileEntityBase>("_sourceFromFile",
				(FileEntityBase r) => {
					_sourceFromFile = new Boxed<FileEntityBase>("SourceFromFile", r, this);
				},
				() => {
					_sourceFromFile = new Boxed<FileEntityBase>("SourceFromFile", null, this);
				});
			sc.GetReference<PropertyEntity>("_sourceFromPropertyValue",
				(PropertyEntity r) => {
					_sourceFromPropertyValue = new Boxed<PropertyEntity>("SourceFromProperty", r, this);
				},
				() => {
					_sourceFromPropertyValue = new Boxed<PropertyEntity>("SourceFromProperty", null, this);
				});
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.Add("_target", _target.Value);
			sc.Add("_sourceType", _sourceType.Value);
			// The unused references are saved as well, so a selection survives a change of
			// SourceType.
			sc.AddReference("_sourceFromResource", _sourceFromResource.Value);
			sc.AddReference("_sourceFromFile", _sourceFromFile.Value);
			sc.AddReference("_sourceFromPropertyValue", _sourceFromPropertyValue.Value);
		}

		//------------------[ IElement ]------------------

		public override void ElementSubElements(List<IElement> list)
		{
			// Only Target and SourceType are child elements; the source entities are listed in
			// ElementReferences instead.
			base.ElementSubElements(list);
			list.Add(_target);
			list.Add(_sourceType);
		}

		public override void ElementReferences(List<IElement> referencesList)
		{
			base.ElementReferences(referencesList);
			// Entries can be null when a source is not chosen.
			referencesList.Add(_sourceFromResource.Value);
			referencesList.Add(_sourceFromFile.Value);
			referencesList.Add(_sourceFromPropertyValue.Value);
		}
		public override Jalsavik.Project.CommandBase
		CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference)
		{
			// The boxes are tested in order, so if one entity fills two boxes only the first is
			// changed. When none matches the method returns null and does not call the base.
			if (_sourceFromResource.Value == referencedEntity)
				return new ChangeBoxedValueCommand<ResourceEntityBase>(_sourceFromResource, newReference as ResourceEntityBase,
					"CreateCommand_ChangeReference _sourceFromResource");
			else
			if (_sourceFromFile.Value == referencedEntity)
				return new ChangeBoxedValueCommand<FileEntityBase>(_sourceFromFile, newReference as FileEntityBase,
					"CreateCommand_ChangeReference _sourceFromFile");
			else

			if (_sourceFromPropertyValue.Value == referencedEntity)

				return new ChangeBoxedValueCommand<PropertyEntity>(_sourceFromPropertyValue, newReference as PropertyEntity,
					"CreateCommand_ChangeReference _sourceFromPropertyValue");
			else
				return null;

		}

		public override Jalsavik.Project.CommandBase
		CreateCommand_RemoveThisEntity(EntityBase referencedEntity)
		{
			// Builds a command that removes this action from its parent list.
			return new RemoveSubEntityCommand<CustomActionsEntity, ExecuteCustomActionEntity>(
				(CustomActionsEntity)ParentEntity, this, "subcmd: remove this");
		}

		public override void ValidateData(ValidationManager validationManager)
		{
			base.ValidateData(validationManager);
			// For example, PropertyValue with no property chosen adds one error attached to the
			// _sourceFromPropertyValue box.
			switch (_sourceType.Value)
			{
				case SourceTypes.FromFile: if (_sourceFromFile.Value == null)
						validationManager.AddMessage(MessageType.Error, _sourceFromFile, "A file must be selected");
					break;
				case SourceTypes.FromResource: if (_sourceFromResource.Value == null)
						validationManager.AddMessage(MessageType.Error, _sourceFromResource, "A resource must be selected");
					break;
				case SourceTypes.PropertyValue: if (_sourceFromPropertyValue.Value == null)
						validationManager.AddMessage(MessageType.Error, _sourceFromPropertyValue, "A property must be selected");
					break;
			}
		}
	}
}
