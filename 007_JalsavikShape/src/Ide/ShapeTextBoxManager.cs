using Jalsavik.Shape.Ide.ShapeTextBoxNS;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// One per project version: the field managers (detector + selector popup) that all its ShapeTextBoxes
    /// share. The selectors are forms, so they are made only when a box first needs them.
    /// </summary>
    internal class ShapeTextBoxManager
    {
        private readonly ProjectData _projectData;
        private FieldManager _fieldManagerProperties;
        private FieldManager _fieldManagerVariables;
        private FieldManager _fieldManagerCondition;

        public ShapeTextBoxManager(ProjectData projectData)
        {
            _projectData = projectData;
        }

        public ProjectData ProjectData
        {
            get { return _projectData; }
        }

        /// <summary>"[PROPERTY]" fields.</summary>
        public FieldManager FieldManagerProperties
        {
            get
            {
                if (_fieldManagerProperties == null)
                    _fieldManagerProperties = new FieldManager(this, new FieldDetectorProperties(), new FieldSelectorProperties());
                return _fieldManagerProperties;
            }
        }

        /// <summary>"{variable}" fields.</summary>
        public FieldManager FieldManagerVariables
        {
            get
            {
                if (_fieldManagerVariables == null)
                    _fieldManagerVariables = new FieldManager(this, new FieldDetectorVariables(), new FieldSelectorVariables());
                return _fieldManagerVariables;
            }
        }

        /// <summary>The elements of an MSI condition (condition builder).</summary>
        public FieldManager FieldManagerCondition
        {
            get
            {
                if (_fieldManagerCondition == null)
                    _fieldManagerCondition = new FieldManager(this, new FieldDetectorCondition(), new FieldSelectorCondition());
                return _fieldManagerCondition;
            }
        }

        private FieldManager[] _Created
        {
            get { return new FieldManager[] { _fieldManagerProperties, _fieldManagerVariables, _fieldManagerCondition }; }
        }

        /// <summary>Hides whichever selector is shown for the box.</summary>
        public void RemoveSelector(ShapeTextBoxI shapeTextBox)
        {
            ShapeTextBox stb = shapeTextBox as ShapeTextBox;
            if (stb == null) return;
            foreach (FieldManager fm in _Created)
                if (fm != null)
                    fm.FieldSelector.RemoveSelector(stb);
        }

        public bool IsAnySelectorVisible()
        {
            foreach (FieldManager fm in _Created)
                if (fm != null && fm.FieldSelector.IsSelectorVisible)
                    return true;
            return false;
        }
    }
}
