/*
 * Shows a user entity in the form controls, writes the control values back as named changes, and
 * fills the username dropdown in the background from the local machine's directory. _Load copies
 * each boxed entity value into its control, rebuilds the group grid and attaches a component
 * settings subsection. _Save pushes each control value back through ChangeBoxedHelper, username
 * first. ActivateSection wires every editable control to _OnValidated and DeactivateSection
 * removes the same handlers, so the two calls must pair. Groups are written only when a grid edit
 * or a user row add or delete has happened since the last save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using System.DirectoryServices;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    internal partial class UserSubsection : SubEntitiesSectionBase
    {
        /// <summary>
        /// Filled on the worker thread and read on completion; because _Load starts a fetch
        /// whenever it is empty, a machine whose lookup failed or returned nothing is queried again
        /// on each load.
        /// </summary>
        private List<String> _localmachineUsers = new List<String>();
        /// <summary>
        /// Set by the grid edit and row handlers and cleared at the end of every _Save, so an
        /// untouched grid is never turned back into a group list.
        /// </summary>
        private bool _needSaveGroups;

        public UserSubsection(UserEntity entity, Context context)
            : base(entity, "/reference/advanced/users", context)
        {
            InitializeComponent();

            // Placeholder entry, replaced when RunWorkerCompleted clears the items and lists the
            // fetched names.
            uxName.Items.Add("Fetching names...");
            uxGroups.AddRemove();
        }

        /// <summary>
        /// Cast of the base's editing entity; the constructor hands a UserEntity to the base.
        /// </summary>
        private UserEntity _entity
        {
            get { return (UserEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // Text fields and the grid report on Validated, after focus leaves them; checkboxes
            // report on Click, so a toggle reaches _OnValidated without a focus change.
            uxName.Validated += _OnValidated;
            uxDomain.Validated += _OnValidated;
            uxPwd.Validated += _OnValidated;
            uxGroups.Validated += _OnValidated;
            uxUserCannotChangePwd.Click += _OnValidated;
            uxDisabledUser.Click += _OnValidated;
            uxLogonAsService.Click += _OnValidated;
            uxUserMustSetPwd.Click += _OnValidated;
            uxPwdDoesNotExpire.Click += _OnValidated;
            uxCreateUser.Click += _OnValidated;
            uxFailIfExists.Click += _OnValidated;
            uxRemoveOnUninstall.Click += _OnValidated;
            uxUpdateIfExists.Click += _OnValidated;
        }

        public override void DeactivateSection()
        {
            // Removes exactly the handlers added in ActivateSection; leaving one out would keep it
            // attached, and the next activation would add it a second time.
            uxName.Validated -= _OnValidated;
            uxDomain.Validated -= _OnValidated;
            uxPwd.Validated -= _OnValidated;
            uxGroups.Validated -= _OnValidated;
            uxUserCannotChangePwd.Click -= _OnValidated;
            uxDisabledUser.Click -= _OnValidated;
            uxLogonAsService.Click -= _OnValidated;
            uxUserMustSetPwd.Click -= _OnValidated;
            uxPwdDoesNotExpire.Click -= _OnValidated;
            uxCreateUser.Click -= _OnValidated;
            uxFailIfExists.Click -= _OnValidated;
            uxRemoveOnUninstall.Click -= _OnValidated;
            uxUpdateIfExists.Click -= _OnValidated;

            base.DeactivateSection();
        }

        protected override void _Load()
        {
            base._Load();

            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a fetch starts
            // only when none is running and the list is still empty.
            if (!uxUpdateUsernameList.IsBusy && _localmachineUsers.Count == 0)
            {
                uxUpdateUsernameList.RunWorkerAsync();
            }

            uxName.Text = _entity.Username.Value;
            uxDomain.Text = _entity.Domain.Value;
            uxPwd.Text = _entity.Password.Value;
            uxUserCannotChangePwd.Checked = _entity.UserCannotChangePwd.Value;
            uxDisabledUser.Checked = _entity.DisabledUser.Value;
            uxLogonAsService.Checked = _entity.LogonAsService.Value;
            uxUserMustSetPwd.Checked = _entity.UserMustSetPwd.Value;
            uxPwdDoesNotExpire.Checked = _entity.PwdDoesNotExpire.Value;
            uxCreateUser.Checked = _entity.CreateUser.Value;
            uxFailIfExists.Checked = _entity.FailIfExists.Value;
            uxRemoveOnUninstall.Checked = _entity.RemoveOnUninstall.Value;
            uxUpdateIfExists.Checked = _entity.UpdateIfExists.Value;

            // Rows are rebuilt from the entity on each load; rows added from code do not raise
            // UserAddedRow, so loading alone does not set _needSaveGroups.
            uxGroups.Rows.Clear();
            foreach (UserGroup g in _entity.Groups.Value)
            {
                var dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.CreateCells(uxGroups, new object[] { g.Groupname, g.Domain });
                uxGroups.Rows.Add(dataGridViewRow);
            }

            // GUID editing is off for the user's component, and the lambda below also hides the
            // options panel of that section.
            _PrepareComponentSubsection(_entity, false);
        }

        /// <summary>
        /// Builds one descriptor for a non-null entity and none for null, so a null entity passes
        /// an empty list and leaves no component subsection.
        /// </summary>
        protected virtual void _PrepareComponentSubsection(EntityBase entity, Boolean enableGuidEdit)
        {
            Log.CI();

            var newSubSections = new List<SubSectionDescriptor>();

            if (entity != null)
            {
                var panelState1 = new SubSectionDescriptor(entity, typeof(ComponentSettingsSection), this,
                                                           SubSectionDescriptor.SectionDockStyleEnum.TopIndex0);
                panelState1.AdditionalInitialization += s =>
                    {
                        ((ComponentSettingsSection)s).EnableGuidEdit = enableGuidEdit;
                        ((ComponentSettingsSection)s).uxOptionsP.Hide();
                    };
                newSubSections.Add(panelState1);
            }

            _ChangeSubEntitiesAndSubSection(newSubSections);
        }

        protected override void _Save()
        {
            // Username must be changed first before other settings as they depend on username.
            string oldName = _entity.Username.Value;
            // oldName is compared with the value after the change, so the component id is
            // refreshed only if the stored name really differs, e.g. "svc" becoming "svc2".
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.Users.Modify.Name", _entity.Username, uxName.Text, (Context)uxName.Name);
            if (oldName != _entity.Username.Value)
            {
                // The component id is refreshed only when the name has changed.
                _entity.UpdateWixComponentId();
            }

            ChangeBoxedHelper.ChangeBoxed<string>("Commands.Users.Modify.Domain", _entity.Domain, uxDomain.Text, (Context)uxDomain.Name);
            ChangeBoxedHelper.ChangeBoxed<string>("Commands.Users.Modify.Password", _entity.Password, uxPwd.Text, (Context)uxPwd.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.UserCannotChangePwd", _entity.UserCannotChangePwd, uxUserCannotChangePwd.Checked, (Context)uxUserCannotChangePwd.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.DisabledUser", _entity.DisabledUser, uxDisabledUser.Checked, (Context)uxDisabledUser.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.LogonAsService", _entity.LogonAsService, uxLogonAsService.Checked, (Context)uxLogonAsService.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.UserMustSetPwd", _entity.UserMustSetPwd, uxUserMustSetPwd.Checked, (Context)uxUserMustSetPwd.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.PwdDoesNotExpire", _entity.PwdDoesNotExpire, uxPwdDoesNotExpire.Checked, (Context)uxPwdDoesNotExpire.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.CreateUser", _entity.CreateUser, uxCreateUser.Checked, (Context)uxCreateUser.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.FailIfExists", _entity.FailIfExists, uxFailIfExists.Checked, (Context)uxFailIfExists.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.RemoveOnUninstall", _entity.RemoveOnUninstall, uxRemoveOnUninstall.Checked, (Context)uxRemoveOnUninstall.Name);
            ChangeBoxedHelper.ChangeBoxed<bool>("Commands.Users.Modify.UpdateIfExists", _entity.UpdateIfExists, uxUpdateIfExists.Checked, (Context)uxUpdateIfExists.Name);

            // The flag is cleared after the check either way, so the next save writes groups only
            // after a fresh grid edit.
            if (_needSaveGroups)
            {
                _SaveGroups();
            }

            _needSaveGroups = false;
        }

        private void _SaveGroups()
        {
            var groups = new List<UserGroup>();
            foreach (DataGridViewRow dataGridViewRow in uxGroups.Rows)
            {
                // Rows whose group cell is empty or not a string are skipped, including the blank
                // row at the bottom that the grid shows for new entries.
                if ((dataGridViewRow.Cells[0].Value as string ?? "") != "")
                {
                    var userGroup = new UserGroup(SerializationContext.Empty, (string)dataGridViewRow.Cells[0].Value);
                    // A domain cell that is not a string leaves UserGroup.Domain at whatever the
                    // constructor gave it.
                    if (dataGridViewRow.Cells[1].Value is string)
                    {
                        userGroup.Domain = (string)dataGridViewRow.Cells[1].Value;
                    }
                    groups.Add(userGroup);
                }
            }

            // Under Mono the grid raises CellEndEdit without an edit (rows cleared, handle made):
            // a list equal to the stored one records no step.
            Converter<UserGroup, string> key = g => g.Domain + "\\" + g.Groupname;
            // Each group becomes a "domain\group" key, e.g. domain "CORP" and group "Admins" give
            // "CORP\Admins"; the keys are joined in order, so the same groups in another order
            // still count as a change.
            if (string.Join("\n", groups.ConvertAll(key)) == string.Join("\n", _entity.Groups.Value.ConvertAll(key)))
                return;
            ChangeBoxedHelper.ChangeBoxed<List<UserGroup>>("Commands.Users.Modify.Groups", _entity.Groups, groups, (Context)uxGroups.Name);
        }

        protected override void _LoadSubEntityList()
        {
        }

        protected override Boolean _SelectSubEntitiesInList(List<EntityBase> subEntitiesToSelect)
        {
            return true;
        }

        /// <summary>
        /// Runs on the worker thread and touches only the list, never a control; every child of the
        /// machine entry is taken by name, without filtering by entry type.
        /// </summary>
        private void uxUpdateUsernameList_DoWork(object sender, DoWorkEventArgs e)
        {
            _localmachineUsers.Clear();
            try
            {
                // If enumeration fails part way, the catch keeps the names already added and the
                // completion handler lists only those.
                var localMachineEntries = new DirectoryEntry("WinNT://" + Environment.MachineName);
                foreach (DirectoryEntry child in localMachineEntries.Children)
                {
                    _localmachineUsers.Add(child.Name);
                }
            }
            catch
            {
                // Can't retrive user and groups names, eg. when not a administrator
            }
        }

        /// <summary>
        /// Runs back on the UI thread, so the dropdown can be changed here; an empty result leaves
        /// the dropdown with no items at all, not even the placeholder.
        /// </summary>
        private void uxUpdateUsernameList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            uxName.Items.Clear();
            foreach (var s in _localmachineUsers)
            {
                uxName.Items.Add(s);
            }

            Log.Debug("Username list updated");
        }

        /// <summary>
        /// Any finished cell edit marks the groups dirty, even when the value is unchanged;
        /// _SaveGroups then compares the lists before recording a change.
        /// </summary>
        private void uxGroups_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            _needSaveGroups = true;
        }

        /// <summary>
        /// Shared by UserAddedRow and UserDeletedRow, which the designer file binds to this one
        /// handler.
        /// </summary>
        private void uxGroups_UserAddedDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            _needSaveGroups = true;
        }
    }
}
