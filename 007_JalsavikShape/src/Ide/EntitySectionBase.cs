using System;
using System.ComponentModel;
using System.Collections.Generic;
using Jalsavik.Shape.Project;
using Jalsavik.Project;
using Jalsavik.Advanced;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide 
{
    /// <summary>An EntitySection handles a specific <see cref="EntityBase">Project Entity</see>, e.g. a Window, Property, Control,...</summary>
    internal class EntitySectionBase : SectionBase
    {
        [Browsable(false)]
        public EntityBase EditingEntity
        {
            get{ return _editingEntity; }
        }        

        [Browsable(false)]
        public CommandController CommandController
        {
            // Throws NullReferenceException on a designer-created instance, where _editingEntity
            // stays null.
            get{ return _editingEntity.CommandController; }
        }        
        
        #region Fields
        /// <summary>
        /// Defines how often entity data from the model is automatically reloaded on 'DataHasChanged'
        /// </summary>
        protected enum AutoReloadMode 
        { 
            /// <summary>
            /// Never autoreload (for debugging only!)
            /// </summary>
            NeverReload, 
            
            /// <summary>
            /// Always reload when this entity changed.
            /// </summary>
            WhenThisEntityChanges, 
            
            /// <summary>
            /// Reload when this entity changed, or any child entity changed.
            /// </summary>
            WhenThisOrSubEntityChanges,

            /// <summary>
            /// Reload when this entity changed, or any sub- and sub-sub-entity changed.
            /// </summary>
            WhenThisOrSubSubEntityChanges 
            
        }
        
        /// <summary>
        /// Store which mode (load, save, nothing) this EntitySection is currently in.
        /// </summary>
        protected enum Mode
        {
            /// <summary>
            /// Mode not yet set.
            /// </summary>
            Unspecified,

            /// <summary>
            /// Currently loading Data.
            /// </summary>
            LoadingData,

            /// <summary>
            /// Currently saving Data
            /// </summary>
            SavingData
            
        }

        /// <summary>
        /// Stores the current state of this EntitySection
        /// </summary>
        protected Mode _currentMode = Mode.Unspecified;

        /// <summary>
        /// The Entity to which this EntitySection refers.
        /// </summary>
        protected EntityBase _editingEntity = null;

        /// <summary>
        /// Determines whether to automatically reload section data when the model entity changed.
        /// <br/>Set the flag to something else than Never to enable automatic reloading.
        /// </summary>
        protected AutoReloadMode _autoReloadMode = AutoReloadMode.WhenThisEntityChanges;
        
        #endregion //Fields
        
        #region Constructor

        /// <summary>
        /// Default ctor for Designer only.
        /// </summary>
        public EntitySectionBase(){}

        /// <summary>Construct EntitySection</summary>
        /// <param name="entity">Entity for which this Section applies</param>
        /// <param name="helpFile">Path of Helpfile</param>
        public EntitySectionBase(EntityBase entity, string helpFile, Context context) : base(helpFile, context)
        {

            // A null entity is rejected here, so Load, Save and the handlers can dereference
            // _editingEntity without checks.
            if ( entity == null )
                throw new ProgrammingException(new ArgumentNullException("entity"));
            
            _editingEntity = entity;
        }

        #endregion //Constructor

        #region OVERRIDES

        /// <summary>Initialize EntitySection and load model data.</summary>
        public override void ActivateSection()
        {
            Log.CI();
            
            // The first load runs before the language and entity handlers are attached.
            Load();
                        
            base.ActivateSection();
            if (_IsTopLevel) CommandController.PerformAction += new CommandController.PerformActionHandler(_KeepSectionOfBareContext);

            //subscribe to language switch and entity change
            _editingEntity.ProjectData.Language.CurrentLanguage.HasChanged += new Boxed<string>.HasChangedHandler(CurrentLanguage_HasChanged);
            _editingEntity.HasChanged += new EntityBase.HasChangedHandler(OnEntityDataHasChanged);

            // add the eventual submenus set internalMenuItems
            List<MenuStrip> menuStrips = new List<MenuStrip>();

            foreach (Control currentControl in Controls)
            {
                if (currentControl is MenuStrip)
                {
                    menuStrips.Add((MenuStrip)currentControl);
                    // Menu strips are hidden in the panel because they are shown by the main
                    // window instead.
                    currentControl.Visible = false;
                }
            }
            // The main window is only called when the panel has at least one menu strip.
            if ( menuStrips.Count <= 0 ) return;
            ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.IdeManager.MainForm.AddInternalMenuItems(menuStrips);

        }

        /// <summary>Deinitialize EntitySection and write model data (! CAUTION !).</summary>
        public override void DeactivateSection()
        {
            Log.CI();
            
            //unsubscribe to language switch and entity change
            _editingEntity.ProjectData.Language.CurrentLanguage.HasChanged -= new Boxed<string>.HasChangedHandler(this.CurrentLanguage_HasChanged);
            // Handlers are detached before Save. A change event raised by the save would otherwise
            // reach OnEntityDataHasChanged, and its Load would throw because the mode is
            // SavingData.
            _editingEntity.HasChanged -= new EntityBase.HasChangedHandler(OnEntityDataHasChanged);

            Save();
            if (_IsTopLevel) CommandController.PerformAction -= new CommandController.PerformActionHandler(_KeepSectionOfBareContext);
            
            base.DeactivateSection();
        }

        #endregion //OVERRIDES

        #region EVENT HANDLER (OTHER)
        /// <summary>
        /// Event mapper for when the current language changed.
        /// </summary>
        /// <param name="sender"></param>
        void CurrentLanguage_HasChanged(Boxed<string> sender)
        {
            // Unlike OnEntityDataHasChanged, which returns silently, a language change on an
            // inactive section is treated as a missed unsubscribe and throws.
            if ( !IsSectionActivated ) 
                throw new ProgrammingException("CurrentLanguage_HasChanged called although not activated section! forgot to DeactivateSection?");
            Load();
        }

        /// <summary>
        /// Called when the project encountered a data change. This event is called very frequently,
        /// CPU-intensive routines should not use this handler. By default, this is a reloadtask.
        /// </summary>
        protected virtual void OnEntityDataHasChanged(EntityBase sender)
        {
            if ( !IsSectionActivated ) return;
            if ( sender == null ) throw new ProgrammingException("OnEntityDataHasChanged sender is null?");
    
            //whatever that entity is, let's see what those autoreload-settings are...
            if ( this._autoReloadMode == AutoReloadMode.WhenThisEntityChanges && ReferenceEquals(sender, _editingEntity))
            {
                Load();
            } 
            else if ( this._autoReloadMode == AutoReloadMode.WhenThisOrSubEntityChanges )
            {
                if ( ReferenceEquals(sender, _editingEntity) || ReferenceEquals(sender.ParentEntity,_editingEntity) )
                {
                    Load();
                }  
            }
            else if ( this._autoReloadMode == AutoReloadMode.WhenThisOrSubSubEntityChanges )
            {
                // The null check guards the grandparent lookup. For example, a control under a
                // window under _editingEntity reloads, but a control whose parent has no parent
                // does not.
                if ( ReferenceEquals(sender, _editingEntity) || ReferenceEquals(sender.ParentEntity,_editingEntity) || (sender.ParentEntity != null && ReferenceEquals(sender.ParentEntity.ParentEntity,_editingEntity))) 
                {
                    Load();
                }  
            }
            else if ( this._autoReloadMode == AutoReloadMode.NeverReload )
            {
                // This mode only logs. The section keeps showing stale data until Load is called
                // another way.
                Log.Debug("OnEntityDataHasChanged for entity {0}, but autoreloadmode = never", sender.ElementFullName);
            }
        }

        #endregion //EVENT HANDLER
        
        #region Section Data Load/Save

        /// <summary>
        /// Use this to set EditingEntity to something different than what it was initialized.
        /// </summary>
        public virtual void ChangeEntity(EntityBase entity)
        {
            // The old entity must be detached before the field is replaced, or it would keep
            // calling this section. The language subscription is not touched, and no Load is done
            // here.
            if (IsSectionActivated) _editingEntity.HasChanged -= new EntityBase.HasChangedHandler(OnEntityDataHasChanged);
            _editingEntity = entity;
            if (IsSectionActivated) _editingEntity.HasChanged += new EntityBase.HasChangedHandler(OnEntityDataHasChanged);
        }

        ///<summary>
        ///Used to load section data from the changed language, in case language can change in the section.
        ///<br/>Most derived sections do not allow language changes, thus do not need LoadSectionDataForLanguage.
        ///</summary>
        public void Load()
        {
            // Re-entrant calls return silently. A handler fired while _Load updates controls would
            // otherwise start a nested reload.
            if ( this._currentMode == Mode.LoadingData) return; //currently loading, we don't want irecursivity.
            // Load during Save throws, so a reload never overwrites controls whose values are
            // still being written to the model.
            if ( this._currentMode == Mode.SavingData) throw new ProgrammingException("Load() called while still saving");
            Log.Debug("Load() called for section '{0}', entity '{1}'", this.GetType().Name, _editingEntity.ElementFullName);
            try
            {
                this._currentMode = Mode.LoadingData;
                _Load();

                // This runs while the mode is still LoadingData, so control changes made here
                // cannot trigger a Save.
                _SetEntityDependantControlStates();
            }
            finally
            {
                // Runs even if _Load throws. Without it the mode would stay LoadingData, and every
                // later Load and Save would return without doing anything.
                this._currentMode = Mode.Unspecified;
            }
        }

        /// <summary>Used to write section data to the Entity Model.</summary>
        public void Save()
        {
            if ( this._currentMode == Mode.SavingData) return; //currently saving, we don't want irecursivity.
            // Save during Load is skipped. Controls changed by _Load raise validation events, and
            // saving then would write half-loaded values back over the model.
            if ( this._currentMode == Mode.LoadingData) return; //we're currently loading from a valid source, so we don't save, saving would undo our loading.
            Log.Debug("Save() called for section '{0}', entity '{1}'", this.GetType().Name, _editingEntity.ElementFullName);
            try
            {
                this._currentMode = Mode.SavingData;
                _Save();
            }
            finally
            {
                // Runs even if _Save throws, so a failed save does not leave every later Load
                // throwing because it still sees SavingData.
                this._currentMode = Mode.Unspecified;
            }
        }

        /// <summary>Carries out actual data loading. Is called when the EntitySection activates or
        /// its content changes (e.g. by an ext. editor).</summary>
        protected virtual void _Load()
        {
            // Every derived section that activates must override this, because the base Load
            // always ends here.
            throw new ProgrammingException(new NotImplementedException());
        }
        
        /// <summary>Carries out actual data write from the EntitySection to its Entity.</summary>
        protected virtual void _Save()
        {
            // Every derived section that deactivates must override this, because the base Save
            // always ends here.
            throw new ProgrammingException(new NotImplementedException());
        }

        /// <summary>Writes and refreshes section (e.g. when any text box looses focus). Just a safe wrapper for Save().</summary>
        protected void _OnValidated(object sender, EventArgs e)
        {
            // A validation event on an inactive section means a handler was left attached, so this
            // throws instead of saving.
            if ( !IsSectionActivated ) throw new ProgrammingException("_OnValidated called altough not activated section! forgot to unsubscribe?");
            Save();
        }
        
        /// <summary>Writes and refreshes section (e.g. when any text box looses focus). Just a safe wrapper for Save().</summary>
        protected void _OnValidated(object sender)
        {
            _OnValidated(sender, System.EventArgs.Empty);
        }
        /// <summary>Writes and refreshes section (e.g. when any text box looses focus). Just a safe wrapper for Save().</summary>
        protected void _OnValidated()
        {
            _OnValidated(null, EventArgs.Empty);
        }

        /// <summary> Handle deletion of MetaData Entry of given textbox' associated language value.
        /// <br/> Use this handler to implement exactly this item for given textbox: <code>private void OnDeleteCurrentLanguage(ShapeTextBox sender) { base._OnShapeTextBoxDeleteCurrentLanguage(sender); }</code>
        /// </summary>
        /// <param name="sender">Textbox for which current language should be deleted</param>
        protected void _OnShapeTextBoxDeleteCurrentLanguage(ShapeTextBox sender)
        {
            // The default language value is never deleted. Only a value of another current
            // language can be removed.
            if ( _editingEntity.ProjectData.Language.CurrentLanguage.Value == _editingEntity.ProjectData.Language.DefaultLanguage.Value ) throw new ProgrammingException("Cannot delete default language value.");
            // Passing null as the new value removes the current language's entry, routed through
            // the command controller.
            CommandController.ExecuteCommand(new ChangeLocBoxedValueCommand<string>(sender.AssociatedLocBoxed,
                null,
                _editingEntity.ProjectData.Language.CurrentLanguage.Value,
                base.SectionContext.NewSubContext(sender.Name)));
        }

        /// <summary>Synchronizes control states of a control with the model. (e.g. enable/disable from Form.IsFlash). Is automatically Called in _Load().
        /// Can also safely be called in OnEntityDataHasChanged.</summary>
        protected virtual void _SetEntityDependantControlStates()
        {
        }

        #endregion
    
        #region Control initialization
        /// <summary>Load section for a subentity of this entity, or a sub entity of this entity's parent.</summary>
        protected void _ChangeSection(Type section, EntityBase entity)
        {
            if ( entity == null ) throw new ProgrammingException(new ArgumentNullException("entity"));

            // The context chain is root, then a sub-context holding SECTIONTYPE, then a
            // sub-context holding SUBENTITY. ShowByContext receives the root of that chain.
            Context xContext           = Context.CreateRootContext().NewSubContext("");
            xContext.Data["SECTIONTYPE"] = section;
            Context xSecondarySubContext = xContext.NewSubContext("");                   
            xSecondarySubContext.Data["SUBENTITY"] = entity;
            ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.IdeManager.ShowByContext(xSecondarySubContext.RootContext);
        }

        /// <summary> Create a new ListViewItem with given Text and Tag
        /// </summary>
        protected ListViewItem _LV(string text, object tag) { return new ListViewItem(text) { Tag = tag }; }

        #endregion

        #region Event Delegates Signatures
        /// <summary>Event Delegate for Events regarding a change of the controller (part). By this enforcing the command pattern via events.</summary>
        public delegate void EntitySelectAndEditHandler(EntityBase entityBase, bool beginEdit);
        /// <summary>Event Delegate for Events regarding a change of the controller (part). By this enforcing the command pattern via events.</summary>
        public delegate void EntitySelectHandler(EntityBase entityBase);
        /// <summary>True when this sub entity should be selected in List of sub entities.</summary>
        public delegate bool SelectSubEntityInListHandler(EntityBase entityBase);

        
        #endregion //Delegates

    }
}
