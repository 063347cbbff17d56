/*
 * Abstract base for where an action is placed in one of the five sequence tables. All placement
 * choices are stored side by side and saved whatever the current ExecuteType, so switching the
 * type keeps the other values. The custom action to run before or after is a reference. It is
 * restored by callback, listed by ElementReferences and retargeted by
 * CreateCommand_ChangeReference, while the plain values are listed by ElementSubElements.
 */
using System.Collections.Generic;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Where an action runs: in SequenceList, at a Sequence number, before or after a standard or
	/// custom action, or OnExit; under Condition. WiX: &lt;Custom&gt;/&lt;Show&gt; with Sequence,
	/// Before, After or OnExit, and Overridable.
	/// </summary>
	internal abstract class SequenceEntity : EntityBase, ISerializationContextAble {
		/// <summary>
		/// ExecuteType selects which placement fields apply: a Sequence number, a Before or After
		/// target chosen through BeforeAfterType, or an OnExit value.
		/// </summary>
		public enum ExecuteTypesEnum { Sequence, Before, After, OnExit }
		public enum BeforeAfterTypeEnum { Standard, Custom }
		public enum SequenceListEnum { InstallUISequence, InstallExecuteSequence, AdminUISequence, AdminExecuteSequence, AdvertiseExecuteSequence }
		/// <summary>
		/// The standard actions offered as targets when BeforeAfterType is Standard; a new entry's
		/// target is the constructor's defaultAfter.
		/// </summary>
		public enum StandardActionsEnum {
			AppSearch, LaunchConditions, FindRelatedProducts, ValidateProductID, CostInitialize, FileCost, CostFinalize,
			MigrateFeatureStates, ExecuteAction, InstallValidate, InstallInitialize, ProcessComponents, UnpublishFeatures,
			StopServices, DeleteServices, SelfUnregModules, RemoveRegistryValues, RemoveShortcuts, RemoveEnvironmentStrings,
			RemoveFiles, RemoveFolders, RemoveExistingProducts, CreateFolders, MoveFiles, InstallFiles, DuplicateFiles,
			WriteRegistryValues, WriteEnvironmentStrings, CreateShortcuts, SelfRegModules, InstallServices, StartServices,
			RegisterUser, RegisterProduct, PublishFeatures, PublishProduct, InstallExecute, InstallFinalize, ScheduleReboot, ForceReboot
		}

		private Boxed<SequenceListEnum> _sequenceList;
		private Boxed<ExecuteTypesEnum> _executeType;
		private Boxed<int> _sequence;
		private Boxed<BeforeAfterTypeEnum> _beforeAfterType;
		private Boxed<CustomActionBaseEntity> _beforeAfter_Custom;
		private Boxed<StandardActionsEnum> _beforeAfter_Standard;
		private Boxed<WixAET_Custom_OnExit_Enum> _onExit;
		private Boxed<string> _condition;
		private Boxed<bool> _overridable;

		public Boxed<SequenceListEnum> SequenceList { get { return _sequenceList; } }
		public Boxed<ExecuteTypesEnum> ExecuteType { get { return _executeType; } }
		public Boxed<int> Sequence { get { return _sequence; } }
		public Boxed<BeforeAfterTypeEnum> BeforeAfterType { get { return _beforeAfterType; } }
		public Boxed<CustomActionBaseEntity> BeforeAfter_Custom { get { return _beforeAfter_Custom; } }
		public Boxed<StandardActionsEnum> BeforeAfter_Standard { get { return _beforeAfter_Standard; } }
		public Boxed<WixAET_Custom_OnExit_Enum> OnExit { get { return _onExit; } }
		public Boxed<string> Condition { get { return _condition; } }
		public Boxed<bool> Overridable { get { return _overridable; } }

		/// <summary>
		/// New entries run after the given standard action of the given table.
		/// </summary>
		protected SequenceEntity(SerializationContext sc, SequencesEntity parent, SequenceListEnum defaultList, StandardActionsEnum defaultAfter)
			: base(sc, parent) {
			_sequenceList = new Boxed<SequenceListEnum>("SequenceList", sc.Get("_sequenceList", defaultList), this);
			// A new entry runs After the standard action defaultAfter in defaultList, with
			// sequence number 1, OnExit success, an empty condition and not overridable. Example:
			// a subclass passing InstallExecuteSequence and InstallFiles makes new entries run
			// after InstallFiles in that table.
			_executeType = new Boxed<ExecuteTypesEnum>("ExecuteType", sc.Get("_executeType", ExecuteTypesEnum.After), this);
			_sequence = new Boxed<int>("Sequence", sc.Get("_sequence", 1), this);
			_beforeAfterType = new Boxed<BeforeAfterTypeEnum>("BeforeAfterType", sc.Get("_beforeAfterType", BeforeAfterTypeEnum.Standard), this);
			_beforeAfter_Standard = new Boxed<StandardActionsEnum>("BeforeAfter_Standard", sc.Get("_beforeAfter_Standard", defaultAfter), this);
			_onExit = new Boxed<WixAET_Custom_OnExit_Enum>("OnExit", sc.Get("_onExit", WixAET_Custom_OnExit_Enum.success), this);
			_condition = new Boxed<string>("Condition", sc.Get("_condition", ""), this);
			_overridable = new Boxed<bool>("Overridable", sc.Get("_overridable", false), this);
			// The custom target starts null and is set only if the saved reference resolves.
			_beforeAfter_Custom = new Boxed<CustomActionBaseEntity>("BeforeAfter_Custom", null, this);
			sc.GetReference<CustomActionBaseEntity>("_beforeAfter_Custom", r => _beforeAfter_Custom.SetValue(r), () => { });
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_sequenceList", _sequenceList.Value);
			sc.Add("_executeType", _executeType.Value);
			sc.Add("_sequence", _sequence.Value);
			sc.Add("_beforeAfterType", _beforeAfterType.Value);
			sc.Add("_beforeAfter_Standard", _beforeAfter_Standard.Value);
			sc.Add("_onExit", _onExit.Value);
			sc.Add("_condition", _condition.Value);
			sc.Add("_overridable", _overridable.Value);
			// Written with AddReference, which matches the GetReference read in the constructor.
			sc.AddReference("_beforeAfter_Custom", _beforeAfter_Custom.Value);
		}

		/// <summary>
		/// ElementName follows DisplayName, whose text this class does not set.
		/// </summary>
		public override string ElementName { get { return DisplayName; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			// The custom target is not listed here; it belongs to ElementReferences below.
			list.AddRange(new IElement[] { _sequenceList, _executeType, _sequence, _beforeAfterType, _beforeAfter_Standard, _onExit, _condition, _overridable });
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			referencesList.Add(_beforeAfter_Custom.Value);
		}

		/// <summary>
		/// Only a change of the custom target is handled here; other references go to the base
		/// class.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (referencedEntity == _beforeAfter_Custom.Value)
				return new ChangeBoxedValueCommand<CustomActionBaseEntity>(_beforeAfter_Custom, newReference as CustomActionBaseEntity, "change before/after ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		/// <summary>
		/// Removal goes through the parent, so a sequence entry must always sit directly under a
		/// SequencesEntity.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			return new RemoveSubEntityCommand<SequencesEntity, SequenceEntity>((SequencesEntity)ParentEntity, this, "subcmd: remove this");
		}
	}
}
