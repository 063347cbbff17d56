/*
 * Edits the shared settings of a custom action entity: its name, four deferred-option checkboxes,
 * the scheduling and return combos, and a nested list of the sequence entries that point at this
 * action. The entity constructor fills the combos and builds the nested SequencesSubSection. _Load
 * copies entity values into the controls, and _Save passes each control value back through
 * ChangeBoxedHelper. ActivateSection hooks the editing controls to _OnValidated and
 * DeactivateSection removes the same handlers, so the two lists must be kept in step.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Ide
{
	partial class CustomActionBaseSubsection : EntitySectionBase
	{
		/// <summary>
		/// Only the entity constructor creates uxSequencesSubsection, and ActivateSection,
		/// DeactivateSection and ChangeEntity all use it.
		/// </summary>
		public CustomActionBaseSubsection()
		{
			InitializeComponent();
		}

		public CustomActionBaseSubsection(CustomActionBaseEntity ca, Context context)
			: base(ca, "/reference/advanced/ca", context)
		{
			InitializeComponent();
			// This runs after InitializeComponent because it fills controls that method creates.
			// The runtime type test inside means an ExeCustomActionSubsection instance also gets
			// the asyncNoWait return value.
			_FillCombos();

			// Create the Sequence subsection
			uxSequencesSubsection =
				new SequencesSubSection(ca.ProjectData.Sequences, context.NewSubContext("SequencesSubsection"));
			// The layout handler hides the sequence-action and size controls, the list handler
			// filters entries to this action, and the add handler creates linked entries.
			uxSequencesSubsection.ConfigureSubSectionLayout += uxSequencesSubsection_ConfigureSubSectionLayout;
			uxSequencesSubsection.AllowEntityInList += uxSequencesSubsection_AllowEntityInList;
			uxSequencesSubsection.AddEntity += uxSequencesSubsection_AddEntity;
			uxSequencesSubsection.HelpLabel = "The custom action is scheduled to run in the following sequences:";
			uxSequenceP.Panel.Controls.Add(uxSequencesSubsection);
			uxSequencesSubsection.Dock = DockStyle.Top;
			// The handlers are attached and the subsection is placed before Load, so they are in
			// place when it first loads.
			uxSequencesSubsection.Load();
		}

		private void uxSequencesSubsection_ConfigureSubSectionLayout(SequenceBaseSubsection subSection)
		{
			subSection.uxSequenceActionP.Visible = false;
			subSection.uxSizeAction.Visible = false;
		}

		public override void ActivateSection()
		{
			base.ActivateSection();
			// Checkboxes listen to Click as well as Validated, so a toggle is handled at once
			// instead of only when focus leaves. The combos use SelectionChangeCommitted for the
			// same purpose.
			uxCustomActionName.Validated += _OnValidated;
			uxScheduling.Validated += _OnValidated;
			uxScheduling.SelectionChangeCommitted += _OnValidated;
			uxReturn.Validated += _OnValidated;
			uxReturn.SelectionChangeCommitted += _OnValidated;
			uxHideTarget.Validated += _OnValidated;
			uxImpersonate.Validated += _OnValidated;
			uxSuppressMod.Validated += _OnValidated;
			uxTSAware.Validated += _OnValidated;
			uxHideTarget.Click += _OnValidated;
			uxImpersonate.Click += _OnValidated;
			uxSuppressMod.Click += _OnValidated;
			uxTSAware.Click += _OnValidated;
			// The nested subsection is activated last here and deactivated first in
			// DeactivateSection, mirroring the order.
			uxSequencesSubsection.ActivateSection();
		}

		public override void DeactivateSection()
		{
			uxSequencesSubsection.DeactivateSection();
			uxCustomActionName.Validated -= _OnValidated;
			uxScheduling.Validated -= _OnValidated;
			uxScheduling.SelectionChangeCommitted -= _OnValidated;
			uxReturn.Validated -= _OnValidated;
			uxReturn.SelectionChangeCommitted -= _OnValidated;
			uxHideTarget.Validated -= _OnValidated;
			uxImpersonate.Validated -= _OnValidated;
			uxSuppressMod.Validated -= _OnValidated;
			uxTSAware.Validated -= _OnValidated;
			uxHideTarget.Click -= _OnValidated;
			uxImpersonate.Click -= _OnValidated;
			uxSuppressMod.Click -= _OnValidated;
			uxTSAware.Click -= _OnValidated;
			base.DeactivateSection();
		}

		private void uxSequencesSubsection_AddEntity()
		{
			// The new entry starts from an empty serialization context and is pointed at this
			// custom action. It is then added through CommandController rather than directly to
			// the sequences entity.
			CustomSequenceEntity addCustomSequence = new CustomSequenceEntity(SerializationContext.Empty, _entity.ProjectData.Sequences);
			addCustomSequence.CustomAction.SetValue(_entity);
			CommandController.ExecuteCommand(new AddSubEntityCommand<SequencesEntity, CustomSequenceEntity>
				(addCustomSequence,
				_entity.ProjectData.Sequences,
				(string) new LocString("Commands.Sequences.Add.CustomSequenceEntity"),
				SectionContext.NewSubContext("AddSequenceForCA")));
		}

		private bool uxSequencesSubsection_AllowEntityInList(EntityBase entity)
		{
			// Keeps only custom sequence entries whose CustomAction value equals the entity being
			// edited.
			return (entity is CustomSequenceEntity) &&
				(((CustomSequenceEntity)entity).CustomAction.Value == _editingEntity);
		}

		private void _FillCombos()
		{
			// Scheduling
			var runTimeValues = new System.Collections.Generic.List<object>();
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.immediate);
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.firstSequence);
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.secondSequence);
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.oncePerProcess);
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.deferred);
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.commit);
			runTimeValues.Add(WixAET_CustomAction_Execute_Enum.rollback);
			// The combo order follows the list order. Each item's text comes from the key prefix
			// plus the enum name, for example "CustomActionsSection.ExecuteValues.deferred".
			CreateItemsFromTags(uxScheduling.ListView, runTimeValues.ToArray(), "CustomActionsSection.ExecuteValues");

			// Return
			System.Collections.Generic.List<object> actionDataReturns = new System.Collections.Generic.List<object>();
			actionDataReturns.Add(WixAET_CustomAction_Return_Enum.check);
			actionDataReturns.Add(WixAET_CustomAction_Return_Enum.ignore);
			actionDataReturns.Add(WixAET_CustomAction_Return_Enum.asyncWait);
			if (this is ExeCustomActionSubsection)
				actionDataReturns.Add(WixAET_CustomAction_Return_Enum.asyncNoWait);
			CreateItemsFromTags(uxReturn.ListView, actionDataReturns.ToArray(), "CustomActionsSection.ReturnValues");
		}

		/// <summary>
		/// The cast throws InvalidCastException if the edited entity is not a
		/// CustomActionBaseEntity.
		/// </summary>
		private CustomActionBaseEntity _entity
		{
			get { return (CustomActionBaseEntity)_editingEntity; }
		}


		protected override void _Load()
		{
			uxCustomActionName.Text = _entity.CustomActionName.Value;
			uxHideTarget.Checked = _entity.HideTarget.Value;
			uxImpersonate.Checked = _entity.Impersonate.Value;
			uxSuppressMod.Checked = _entity.SuppressModularization.Value;
			uxTSAware.Checked = _entity.TsAware.Value;
			// The stored enum values are matched against the item tags set in _FillCombos.
			uxScheduling.SelectItemByTag(_entity.ExecuteType.Value);
			uxReturn.SelectItemByTag(_entity.ReturnType.Value);
			_CheckEnableState();
		}

		public override void ChangeEntity(EntityBase subEntity)
		{
			base.ChangeEntity(subEntity);
			uxSequencesSubsection.Load();
		}

		public void CreateItemsFromTags(ListView listView, object[] tags, string localizableName)
		{
			// Clearing first means a repeated call replaces the items instead of appending to
			// them.
			listView.Items.Clear();
			ListViewItem item;
			foreach(object tag in tags) {
				item = new ListViewItem();
				// Every tag must be an enum value for Enum.GetName. For example, a check tag with
				// "CustomActionsSection.ReturnValues" gives the key
				// "CustomActionsSection.ReturnValues.check".
				item.Text = (string) new LocString(localizableName + "." + Enum.GetName(tag.GetType(), tag));
				item.Tag = tag;
				listView.Items.Add(item);
			}
		}

		protected void _CheckEnableState()
		{
		}

		protected override void _Save()
		{
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Name", _entity.CustomActionName,
								uxCustomActionName.Text, uxCustomActionName.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.HideTarget", _entity.HideTarget,
								uxHideTarget.Checked, uxHideTarget.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Impersonate", _entity.Impersonate,
								uxImpersonate.Checked, uxImpersonate.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.SuppressModularization", _entity.SuppressModularization,
								uxSuppressMod.Checked, uxSuppressMod.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.TsAware", _entity.TsAware,
								uxTSAware.Checked, uxTSAware.Name);
			// When no item is selected the tag is null, so the nullable cast falls through ?? to
			// immediate. The cast binds before ??.
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Scheduling", _entity.ExecuteType,
								(WixAET_CustomAction_Execute_Enum?)
										uxScheduling.SelectedListViewItemTag ??
												WixAET_CustomAction_Execute_Enum.immediate,
								uxScheduling.Name);
			// With no selection, the return type falls back to check in the same way.
			ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Return", _entity.ReturnType,
								(WixAET_CustomAction_Return_Enum?) uxReturn.SelectedListViewItemTag ??
										WixAET_CustomAction_Return_Enum.check, uxReturn.Name);
		}

		/// <summary>
		/// This is virtual so derived subsections can hide more. The base version hides the name,
		/// options and scheduling panels.
		/// </summary>
		public virtual void SetReducedDisplayMode()
		{
			uxCANamePanel.Hide();
			uxAdv.Hide();
			uxSequenceP.Hide();
		}
	}
}
