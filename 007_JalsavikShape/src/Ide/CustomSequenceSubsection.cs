/*
 * Lets the user pick which of the project's custom actions a custom sequence entry runs, using a
 * list-view combo box whose items are tagged with the action entities themselves. The list is
 * built in the constructor and rebuilt whenever the project's custom action collection changes: at
 * once if the section is active, otherwise on the next ActivateSection. _Load selects the item
 * tagged with the entity's current action, and _Save writes the selected tag back through
 * ChangeBoxed.
 */
namespace Jalsavik.Shape.Ide
{
    internal partial class CustomSequenceSubsection : SequenceBaseSubsection
    {
        #region Private Fields

        /// <summary>
        /// Stays true only when the collection changed while the section was hidden, because every
        /// rebuild clears it.
        /// </summary>
        private bool needCaListUpdate = true;

        #endregion

        #region Constructors

        public CustomSequenceSubsection(Project.CustomSequenceEntity entity, Context context)
            : base(entity, context)
        {
            this.InitializeComponent();
            this._UpdateCustomActionsList();
            // From here on, every change to the project's custom actions reaches
            // CustomActions_HasChanged, including while the section is hidden.
            entity.ProjectData.CustomActions.HasChanged += CustomActions_HasChanged;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Activate the section making it visible within the editor. Attach change events.
        /// </summary>
        public override void ActivateSection()
        {
            // Call base class.
            base.ActivateSection();

            // Update controls.
            if (this.needCaListUpdate)
                this._UpdateCustomActionsList();

            // Attach events
            this.uxAction.Validated += this._OnValidated;
        }

        /// <summary>
        /// Deactivate the section making it become invisible and detaching its change events.
        /// Any pending changes must be committed to the entity before deactivating (hiding).
        /// </summary>
        public override void DeactivateSection()
        {
            // Dettach events
            this.uxAction.Validated -= this._OnValidated;

            // Call base class.
            base.DeactivateSection();
        }

        #endregion

        #region Private Methods

        private void CustomActions_HasChanged(Project.EntityBase sender)
        {
            // Setting the flag before checking activation lets a hidden section pick up the change
            // later in ActivateSection.
            this.needCaListUpdate = true;
            if (this.IsSectionActivated)
                this._UpdateCustomActionsList();
        }

        #endregion

        #region Protected Properties

        protected Project.CustomSequenceEntity _entity
        {
            get { return (Project.CustomSequenceEntity)this._editingEntity; }
        }

        #endregion

        #region Protected Methods

        protected override void _Load()
        {
            base._Load();

            // The list's tags are the same entity objects added in _UpdateCustomActionsList, which
            // lets the stored action be located among them.
            this.uxAction.SelectItemByTag(_entity.CustomAction.Value);
        }

        protected override void _Save()
        {
            base._Save();

            // With no selection the tag is null and the type test fails, so the entity keeps its
            // previous action instead of being cleared.
            if (this.uxAction.SelectedListViewItemTag is Project.CustomActionBaseEntity)
                Project.ChangeBoxedHelper.ChangeBoxed<Project.CustomActionBaseEntity>("Commands.Sequences.Modify.CustomAction", _entity.CustomAction, (Project.CustomActionBaseEntity)this.uxAction.SelectedListViewItemTag, uxAction.Name);
        }

        #endregion

        #region Private Methods

        private void _UpdateCustomActionsList()
        {
            // Clearing first keeps a rebuild from duplicating items.
            this.uxAction.ListView.Items.Clear();

            System.Windows.Forms.ListViewItem item;
            foreach (Project.CustomActionBaseEntity customAction in this._editingEntity.ProjectData.CustomActions.SubEntities)
            {
                // The item shows the action's name but carries the entity as its tag, which _Load
                // and _Save rely on.
                item = new System.Windows.Forms.ListViewItem(customAction.CustomActionName.Value);
                item.Tag = customAction;
                this.uxAction.ListView.Items.Add(item);
            }

            this.needCaListUpdate = false;
        }

        #endregion
    }
}
