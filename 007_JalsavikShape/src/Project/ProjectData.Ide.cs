using Jalsavik.Shape.Ide;

namespace Jalsavik.Shape.Project
{
	internal partial class ProjectData
	{
		private ShapeTextBoxManager _shapeTextBoxManager;

		/// <summary>The field lists (properties, variables) of the text boxes that edit this version.</summary>
		public ShapeTextBoxManager ShapeTextBoxManager
		{
			get
			{
				if (_shapeTextBoxManager == null)
				{
					_shapeTextBoxManager = new ShapeTextBoxManager(this);
				}
				return _shapeTextBoxManager;
			}
		}
	}
}
