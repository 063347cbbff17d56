/*
 * Edits which project property a UI control sets and whether that property is set indirectly,
 * through a properties combo box and a check box. While the section is active, a committed combo
 * selection or a validated check box triggers _OnValidated. _Load copies the entity's values into
 * the controls; _Save writes them back as named commands through _SavePropertyToEntity, which
 * takes the target entity as a parameter so a subclass can write the same two values to another
 * entity.
 */
namespace Jalsavik.Shape.Ide
{
    internal partial class UIPropertySubsection : EntitySectionBase
    {
        #region Constructors

        /// <summary>
        /// Parameterless form with no entity, so the property list is not filled.
        /// </summary>
        public UIPropertySubsection()
        {
            this._EnsureDesignTime();
            this.InitializeComponent();
        }

        public UIPropertySubsection(Project.UIControlEntity controlEntity, Context context)
            : base(controlEntity, "/reference/setupdesign/dialogeditor", context)
        {
            this.InitializeComponent();

            // The combo lists the project's properties; selections are PropertyEntity objects held
            // as tags.
            this.uxProperty.Init(controlEntity.ProjectData.Properties, null, true, null, false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Activate the section making it visible within the editor. Attach change events.
        /// </summary>
        public override void ActivateSection()
        {
            base.ActivateSection();

            // Attach events
            this.uxProperty.ListItemSelectionCommited += this._OnValidated;
            // The combo reports a committed selection rather than a focus change, while the check
            // box reports on validation.
            this.uxIndirect.Validated += this._OnValidated;
        }

        /// <summary>
        /// Deactivate the section making it become invisible and detaching its change events.
        /// Any pending changes must be committed to the entity before deactivating (hiding).
        /// </summary>
        public override void DeactivateSection()
        {
            // Dettach events
            this.uxProperty.ListItemSelectionCommited -= this._OnValidated;
            // Detaching mirrors ActivateSection, so a hidden section sends no further edits.
            this.uxIndirect.Validated -= this._OnValidated;

            // Call base class.
            base.DeactivateSection();
        }

        #endregion

        #region Protected Properties

        protected Project.UIControlEntity _entity
        {
            get { return (Project.UIControlEntity)this._editingEntity; }
        }

        #endregion

        #region Protected Methods

        protected override void _Load()
        {
            // Selected by the PropertyEntity object itself, matched against the combo's tags.
            this.uxProperty.SelectedTag = _entity.Property.Value;
            this.uxIndirect.Checked = _entity.IndirectProperty.Value;
        }

        protected override void _Save()
        {
            _SavePropertyToEntity(_entity);
        }

        protected void _SavePropertyToEntity(Project.UIControlEntity entity)
        {
            // Anything that is not a PropertyEntity, including no selection, is passed as null.
            Project.ChangeBoxedHelper.ChangeBoxed<Project.PropertyEntity>("Commands.UI.Modify.Property", entity.Property, this.uxProperty.SelectedTag as Project.PropertyEntity, uxProperty.Name);
            Project.ChangeBoxedHelper.ChangeBoxed<bool>("Commands.UI.Modify.PropertyIndirect", entity.IndirectProperty, this.uxIndirect.Checked, uxIndirect.Name);
        }

        #endregion
    }
}
