/*
 * Offers six kinds of custom action that can be created from the drop-down. Each entry pairs the
 * entity type to create with its localised menu text.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Drop-down of the project's custom actions; can create a new one of each kind.</summary>
    internal class CAComboBox : ListEntityComboBox
    {
        /// <summary>
        /// The entries are yielded lazily and appear in this order: executable, DLL, script, set
        /// property, set directory, error message.
        /// </summary>
        protected override IEnumerable<KeyValuePair<Type, string>> _GetNewEntityTypes()
        {
            yield return new KeyValuePair<Type, string>(typeof(Project.ExeCustomActionEntity), new LocString("CustomActionsSection.New.Exe"));
            yield return new KeyValuePair<Type, string>(typeof(Project.DLLCustomActionEntity), new LocString("CustomActionsSection.New.DLL"));
            yield return new KeyValuePair<Type, string>(typeof(Project.ScriptCustomActionEntity), new LocString("CustomActionsSection.New.Script"));
            yield return new KeyValuePair<Type, string>(typeof(Project.SetPropertyCustomActionEntity), new LocString("CustomActionsSection.New.SetProperty"));
            yield return new KeyValuePair<Type, string>(typeof(Project.SetDirectoryCustomActionEntity), new LocString("CustomActionsSection.New.SetDirectory"));
            yield return new KeyValuePair<Type, string>(typeof(Project.ErrorMsgCustomActionEntity), new LocString("CustomActionsSection.New.ErrorMsg"));
        }
    }
}
