using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Ide.ShapeTextBoxNS;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The text box of the sections: <see cref="ShapeTextBoxI"/> (fields, selectors, regex check) plus the
    /// localized value it edits. When the project has several languages a flag button
    /// (<see cref="uxExtender"/>) next to the box opens the values of all languages.
    /// </summary>
    internal class ShapeTextBox : ShapeTextBoxI
    {
        public delegate void DeleteCmdHandler(ShapeTextBox sender);
        public delegate void FieldSelectorActionHandler(FieldSelectorBase fieldSelector);

        /// <summary>Raised before a field selector is shown for this box.</summary>
        public event FieldSelectorActionHandler FieldSelectorBeforeShown;
        /// <summary>Raised after the field selector of this box was hidden.</summary>
        public event FieldSelectorActionHandler FieldSelectorAfterRemoved;

        /// <summary>The language button beside the box (shown while a localized value is set in a multi-language project).</summary>
        internal RichTextBoxExExtender uxExtender;

        private LocBoxed<string> _associatedLocBoxed;
        private DeleteCmdHandler _onDeleteCurrentLanguage;
        private ToolStripMenuItem _deleteLanguageMenuItem;

        public ShapeTextBox()
        {
            Multiline = false;
            DetectUrls = false;
        }

        /// <summary>The localized value shown (null when the box edits a plain value).</summary>
        public LocBoxed<string> AssociatedLocBoxed
        {
            get { return _associatedLocBoxed; }
        }

        /// <summary>
        /// Shows the value of the current language and remembers the localized value it belongs to;
        /// onDeleteCurrentLanguage (may be null) removes the current language's value (context menu).
        /// </summary>
        public void SetLocBoxed(string currentValue, LocBoxed<string> locBoxed, DeleteCmdHandler onDeleteCurrentLanguage)
        {
            Text = currentValue;
            _associatedLocBoxed = locBoxed;
            _onDeleteCurrentLanguage = onDeleteCurrentLanguage;
            _UpdateExtender();
        }

        /// <summary>Uses the given project's manager (for boxes outside a section).</summary>
        public void SetProjectData(ProjectData projectData)
        {
            ShapeTextBoxManager = projectData.ShapeTextBoxManager;
        }

        internal void _OnFieldSelectorBeforeShown(FieldSelectorBase selector)
        {
            if (FieldSelectorBeforeShown != null)
                FieldSelectorBeforeShown(selector);
        }

        internal void _OnFieldSelectorAfterRemoved(FieldSelectorBase selector)
        {
            if (FieldSelectorAfterRemoved != null)
                FieldSelectorAfterRemoved(selector);
        }

        #region Language button

        private bool _IsMultiLanguage
        {
            get
            {
                if (_associatedLocBoxed == null) return false;
                try
                {
                    ProjectData pd = ShapeTextBoxManager.ProjectData;
                    return pd != null && pd.Language.AvailableLanguages.Count > 1;
                }
                catch (ProgrammingException)
                {
                    return false;
                }
            }
        }

        private void _UpdateExtender()
        {
            bool show = _IsMultiLanguage && Parent != null;
            if (show && uxExtender == null)
            {
                uxExtender = new RichTextBoxExExtender();
                uxExtender.Name = Name + "_Language";
                uxExtender.Click += new EventHandler(uxExtender_Click);
            }
            if (uxExtender == null)
                return;
            if (show)
            {
                if (uxExtender.Parent != Parent)
                    Parent.Controls.Add(uxExtender);
                uxExtender.AssignedRichTextBoxEx = this;
                uxExtender.Anchor = (Anchor & AnchorStyles.Right) != 0 ? AnchorStyles.Top | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Left;
                uxExtender.Location = new Point(Right - uxExtender.Width, Top);
                uxExtender.Image = _associatedLocBoxed.Status == ILocBoxedStatus.Localized
                    ? (Image)ShapeResources.FlagOrange16
                    : Jalsavik.Misc.ImageHelper.MakeDisable(ShapeResources.FlagOrange16);
                uxExtender.Visible = Visible;
                uxExtender.BringToFront();
            }
            else
            {
                uxExtender.Visible = false;
            }
        }

        private void uxExtender_Click(object sender, EventArgs e)
        {
            if (_associatedLocBoxed == null) return;
            ShapeTextBoxLanguagePopup popup = new ShapeTextBoxLanguagePopup();
            popup.ShowPopup(this);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (_associatedLocBoxed != null) _UpdateExtender();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (uxExtender != null && uxExtender.Visible) uxExtender.Location = new Point(Right - uxExtender.Width, Top);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (uxExtender != null && uxExtender.Visible) uxExtender.Location = new Point(Right - uxExtender.Width, Top);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (uxExtender != null) uxExtender.Visible = Visible && _IsMultiLanguage;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (uxExtender != null) uxExtender.Enabled = Enabled;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono focuses a clicked box only while its form holds the focus, which is gone once the focused control was disposed (a replaced section)
            if (!Focused) Focus();
            base.OnMouseDown(e);
        }

        #endregion

        #region Context menu: remove the current language's value

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Right && _onDeleteCurrentLanguage != null && _associatedLocBoxed != null)
            {
                if (ContextMenuStrip == null)
                {
                    ContextMenuStrip = new ContextMenuStrip();
                    _deleteLanguageMenuItem = new ToolStripMenuItem(new LocString("ShapeTextBox.DeleteCurrentLanguage"));
                    _deleteLanguageMenuItem.Click += delegate { if (_onDeleteCurrentLanguage != null) _onDeleteCurrentLanguage(this); };
                    ContextMenuStrip.Items.Add(_deleteLanguageMenuItem);
                }
                // the default language's value can not be removed
                _deleteLanguageMenuItem.Enabled = _associatedLocBoxed.Status == ILocBoxedStatus.Localized && _IsMultiLanguage
                    && ShapeTextBoxManager.ProjectData.Language.CurrentLanguage.Value != ShapeTextBoxManager.ProjectData.Language.DefaultLanguage.Value;
            }
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (uxExtender != null) uxExtender.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
