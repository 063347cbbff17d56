/*
 * A drop-down for creating custom actions that offers six kinds, each with a letter icon and a
 * short type string, built on the shared SubEntitiesDropDownButton. When CreateSchedule is set,
 * the commands that add the new action gain one more command that adds a custom sequence entry
 * pointing at the action.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>"New custom action" drop-down: one item per kind; optionally schedules the new action in the execute sequence.</summary>
    internal class NewCADropDownButton : SubEntitiesDropDownButton
    {
        /// <summary>
        /// Off by default. It is read only when the commands for a newly created action are put
        /// together, so a change affects the next creation.
        /// </summary>
        private bool _createSchedule;

        public NewCADropDownButton(CustomActionsEntity customActions)
            : base(customActions, "Commands.CustomActions.")
        {
            Name = "uxNewCA";
            Text = new LocString("CustomActionsSection.NewCA");
            // Each registration passes the entity type, its menu text, a short string and an icon
            // drawn by _LetterIcon; the items appear in the order of these calls.
            _AddEntityType(typeof(ExeCustomActionEntity), new LocString("CustomActionsSection.New.Exe"), "exe", _LetterIcon("E", Color.SteelBlue));
            _AddEntityType(typeof(DLLCustomActionEntity), new LocString("CustomActionsSection.New.DLL"), "dll", _LetterIcon("D", Color.SlateBlue));
            _AddEntityType(typeof(ScriptCustomActionEntity), new LocString("CustomActionsSection.New.Script"), "scr", _LetterIcon("S", Color.SeaGreen));
            _AddEntityType(typeof(SetPropertyCustomActionEntity), new LocString("CustomActionsSection.New.SetProperty"), "pro", _LetterIcon("P", Color.DarkOrange));
            _AddEntityType(typeof(SetDirectoryCustomActionEntity), new LocString("CustomActionsSection.New.SetDirectory"), "dir", _LetterIcon("F", Color.Goldenrod));
            _AddEntityType(typeof(ErrorMsgCustomActionEntity), new LocString("CustomActionsSection.New.ErrorMsg"), "msg", _LetterIcon("!", Color.Firebrick));
        }

        /// <summary>Also add an entry of the new action to the sequences (in the same undo step).</summary>
        public bool CreateSchedule
        {
            get { return _createSchedule; }
            set { _createSchedule = value; }
        }

        /// <summary>
        /// Starts from the base class's commands so that they still run, then appends the
        /// scheduling command last.
        /// </summary>
        protected override List<CommandBase> _CreateAdditionalCommands(EntityBase newEntity)
        {
            List<CommandBase> commands = base._CreateAdditionalCommands(newEntity);
            if (_createSchedule)
            {
                SequencesEntity sequences = _ListEntity.ProjectData.Sequences;
                // The schedule entry is created with an empty serialization context and owned by
                // the project's sequences, and its CustomAction reference is set to the new
                // action. The cast requires newEntity to be a CustomActionBaseEntity.
                CustomSequenceEntity schedule = new CustomSequenceEntity(SerializationContext.Empty, sequences);
                schedule.CustomAction.SetValue((CustomActionBaseEntity)newEntity);
                // This command adds the entry to the sequences list and shares _CommandContext
                // with the action's own commands.
                commands.Add(new AddSubEntityCommand<SequencesEntity, CustomSequenceEntity>(schedule, sequences,
                    (string)new LocString("Commands.Sequences.Add.CustomSequenceEntity"), _CommandContext));
            }
            return commands;
        }
    }
}
