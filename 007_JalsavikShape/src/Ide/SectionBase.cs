using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Base of every section shown by the main window and of every sub-section inside one. A section is
    /// created with the context of its owner; its own <see cref="SectionContext"/> is a sub-context named
    /// after the section type, and every command it issues carries a sub-context of that, named after
    /// the control that caused it. Undo/redo hand such a context back, and <see cref="NavigateByContext"/>
    /// walks it down to that control.
    /// </summary>
    internal class SectionBase : UserControl, IEditMenuAble
    {
        /// <summary>Key of a context's Data entry naming the top-level section type.</summary>
        public const string SECTIONTYPE = "SECTIONTYPE";
        /// <summary>Key of a context's Data entry naming the sub-entity a sub-section was opened for.</summary>
        public const string SUBENTITY = "SUBENTITY";
        /// <summary>Key of a bare context's Data entry (a command made with a control's name alone) holding the chain of the section that made it.</summary>
        public const string MADEIN = "MADEIN";

        protected string _helpPath;
        private Context _sectionContext;
        private bool _isSectionActivated;

        /// <summary>Designer only.</summary>
        public SectionBase()
        {
        }

        public SectionBase(string helpFile, Context context)
        {
            _helpPath = helpFile;
            _sectionContext = (context ?? Context.CreateRootContext()).NewSubContext(GetType().Name);
        }

        [Browsable(false)]
        public Context SectionContext
        {
            get { return _sectionContext; }
        }

        [Browsable(false)]
        public bool IsSectionActivated
        {
            get { return _isSectionActivated; }
        }

        [Browsable(false)]
        public string HelpPath
        {
            get { return _helpPath; }
        }

        public virtual void ActivateSection()
        {
            _isSectionActivated = true;
        }

        public virtual void DeactivateSection()
        {
            _isSectionActivated = false;
        }

        /// <summary>Focuses the first focusable control of the section.</summary>
        public virtual void FocusSection()
        {
            SelectNextControl(null, true, true, true, true);
        }

        /// <summary>Shows what the leaf of a context names; by default a control of this section by its Name.</summary>
        public virtual void ShowByContext(Context contextToShow)
        {
            if (contextToShow != null)
                _Context_SelectControlByName(contextToShow.Name);
        }

        /// <summary>
        /// Walks a context chain below this section: a node holding SUBENTITY opens that sub-entity
        /// (<see cref="_ShowSubEntity"/>) and the rest of the chain goes to the sub-section shown for it;
        /// the leaf goes to <see cref="ShowByContext"/>.
        /// </summary>
        public void NavigateByContext(Context context)
        {
            for (Context c = context; c != null; c = c.SubContext)
            {
                object subEntity;
                if (c.Data.TryGetValue(SUBENTITY, out subEntity) && subEntity is EntityBase)
                {
                    SectionBase subSection = _ShowSubEntity((EntityBase)subEntity);
                    if (subSection != null && c.SubContext != null)
                        subSection.NavigateByContext(c.SubContext);
                    return;
                }
                if (c.SubContext == null)
                {
                    ShowByContext(c);
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the top-level section type named in a context chain (Data[SECTIONTYPE]), lets the caller
        /// show that section, then navigates the rest of the chain inside it. False when the chain names
        /// no section or the caller shows none.
        /// </summary>
        public static bool NavigateChain(Context anyContextOfChain, Func<Type, SectionBase> showSection)
        {
            if (anyContextOfChain == null) return false;
            object madeIn;
            if (anyContextOfChain.Data.TryGetValue(MADEIN, out madeIn)) anyContextOfChain = (Context)madeIn;
            for (Context c = anyContextOfChain.RootContext; c != null; c = c.SubContext)
            {
                object type;
                if (c.Data.TryGetValue(SECTIONTYPE, out type) && type is Type)
                {
                    SectionBase section = showSection((Type)type);
                    if (section == null) return false;
                    // the section's own context node comes next; commands hang below it
                    Context next = c.SubContext;
                    if (next != null && next.Name == section.GetType().Name && next.Data.Count == 0)
                        next = next.SubContext;
                    if (next != null) section.NavigateByContext(next);
                    return true;
                }
            }
            return false;
        }

        /// <summary>True for a section the main window shows itself (its owner's context names the section type).</summary>
        protected bool _IsTopLevel
        {
            get { return _sectionContext.ParentContext != null && _sectionContext.ParentContext.Data.ContainsKey(SECTIONTYPE); }
        }

        /// <summary>
        /// Hooked to the command controller while a top-level section is shown. A command list whose context is a control's
        /// bare name names no section: it gets the chain it stands for, the control's name below the (sub-)section holding it.
        /// </summary>
        protected void _KeepSectionOfBareContext(object sender, bool majorAction, CommandController.ActionType type, object details)
        {
            CommandList list = details as CommandList;
            Context bare = list == null ? null : list.Context;
            if (type != CommandController.ActionType.ExecuteCommandList || bare == null || bare.ParentContext != null || bare.SubContext != null)
                return;
            SectionBase section = this;
            Control[] found = Controls.Find(bare.Name, true);
            for (Control c = found.Length > 0 ? found[0].Parent : null; c != null && c != this; c = c.Parent)
                if (c is SectionBase) { section = (SectionBase)c; break; }
            bare.Data[MADEIN] = section.SectionContext.NewSubContext(bare.Name);
        }

        /// <summary>Makes the given sub-entity the shown one; returns the sub-section now showing it, or null.</summary>
        protected virtual SectionBase _ShowSubEntity(EntityBase subEntity)
        {
            return null;
        }

        /// <summary>Selects and focuses the child control (at any depth) with the given Name.</summary>
        protected void _Context_SelectControlByName(string name)
        {
            if (string.IsNullOrEmpty(name)) return;
            Control[] found = Controls.Find(name, true);
            if (found.Length == 0) return;
            Control control = found[0];
            // unfold the panels around it and bring it into view
            for (Control p = control.Parent; p != null && p != this; p = p.Parent)
            {
                if (!p.Visible) p.Visible = true;
            }
            for (Control p = control.Parent; p != null; p = p.Parent)
            {
                ScrollableControl sc = p as ScrollableControl;
                if (sc != null && sc.AutoScroll) { sc.ScrollControlIntoView(control); break; }
            }
            control.Select();
            control.Focus();
        }

        /// <summary>Guard of the designer-only constructors.</summary>
        protected void _EnsureDesignTime()
        {
            if (!DesignTime.InDesignTime)
                throw new ProgrammingException("This constructor is for the designer only.");
        }

        /// <summary>Re-points the SUBENTITY of this section's context (when a live sub-section is given another entity).</summary>
        internal void _SetContextSubEntity(EntityBase entity)
        {
            for (Context c = _sectionContext; c != null; c = c.ParentContext)
            {
                if (c.Data.ContainsKey(SUBENTITY))
                {
                    c.Data[SUBENTITY] = entity;
                    return;
                }
            }
        }

        /// <summary>
        /// Removes entities of the project of <paramref name="entity"/> in one undoable step: first what refers to each,
        /// then the command <paramref name="removeCommand"/> makes from the description "{prefix}Remove" (name or count).
        /// False when a reference check is aborted (nothing is run then).
        /// </summary>
        protected static bool _RemoveWithReferences(EntityBase entity, List<EntityBase> toRemove, string commandPrefix,
            ReferencesManager.GetNewReferenceHandler newReferenceHandler, Func<string, CommandBase> removeCommand)
        {
            foreach (EntityBase removed in toRemove)
            {
                List<CommandBase> referenceCommands = entity.ProjectData.ReferencesManager.CheckBeforeDeleting(removed, newReferenceHandler);
                // null: the user aborted
                if (referenceCommands == null)
                    return false;
                entity.CommandController.AddCommandsToList(referenceCommands);
            }
            string description = new LocString(commandPrefix + "Remove", toRemove.Count == 1 ? toRemove[0].DisplayName : toRemove.Count.ToString());
            entity.CommandController.AddCommandToList(removeCommand(description));
            entity.CommandController.ExecuteCommandList(description);
            return true;
        }

        /// <summary>Removes what is selected (Edit > Delete); by default nothing.</summary>
        protected virtual void _RemoveSelection()
        {
        }

        #region IEditMenuAble

        public virtual EditMenuType GetCurrentEditMenuTypeMask()
        {
            return EditMenuType.None;
        }

        public virtual void DoEditMenuAction(EditMenuType type)
        {
            if (type == EditMenuType.Delete)
                _RemoveSelection();
        }

        public virtual bool SearchSubcontrolsForActiveControl
        {
            get { return true; }
        }

        #endregion
    }
}
