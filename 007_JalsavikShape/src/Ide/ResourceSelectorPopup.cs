/*
 * A popup that lets the user pick a project resource of a given type through a docked
 * ResourceSelectorControl. The null-entry image, null-entry text and preview size are only stored
 * in fields until ShowPopup runs. ShowPopup then passes them, together with the project, type and
 * current resource, to the selector's Init and opens the popup at the anchor. Set these properties
 * before calling ShowPopup, because changing them afterwards does not update a popup that is
 * already open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Popup hosting a <see cref="ResourceSelectorControl"/>; the caller closes it on Finished.</summary>
    internal class ResourceSelectorPopup : PopupWindowBase
    {
        public ResourceSelectorControl uxResourceSelector;

        private Image _nullImage;
        private string _nullText;
        /// <summary>
        /// Preview size handed to the selector; it stays 32 by 32 pixels unless PreviewSize is set
        /// first.
        /// </summary>
        private Size _previewSize = new Size(32, 32);

        public ResourceSelectorPopup()
        {
            uxResourceSelector = new ResourceSelectorControl();
            uxResourceSelector.Name = "uxResourceSelector";
            uxResourceSelector.Dock = DockStyle.Fill;
            Controls.Add(uxResourceSelector);
            ClientSize = new Size(320, 240);
            Name = "ResourceSelectorPopup";
        }

        /// <summary>Image of the "no resource" entry.</summary>
        public Image NullImage
        {
            get { return _nullImage; }
            set { _nullImage = value; }
        }

        /// <summary>Text of the "no resource" entry.</summary>
        public string NullText
        {
            get { return _nullText; }
            set { _nullText = value; }
        }

        public Size PreviewSize
        {
            get { return _previewSize; }
            set { _previewSize = value; }
        }

        public void ShowPopup(Control anchor, ProjectData projectData, Type resourceType, ResourceEntityBase current)
        {
            // The selector is re-initialised on every show, so each opening reflects the current
            // project data and the current property values.
            uxResourceSelector.Init(projectData, resourceType, current, _nullImage, _nullText, _previewSize);
            ShowPopup(anchor);
        }
    }
}
