/*
 * Models the outcomes of a resource selection as result types. An abstract base has marker
 * subclasses for an aborted or empty choice and data-carrying subclasses for a project resource, a
 * file name, an icon from a PE file, and an icon of a target file. The outcome is carried by the
 * runtime type, and each payload is set once in the constructor and exposed read-only.
 */
namespace Jalsavik.Shape.Ide
{
	abstract class ResourceSelectorResult
	{
	}

	/// <summary>
	/// Carries no data; the type alone marks the outcome.
	/// </summary>
	class ResourceSelectorResultAborted
		:	ResourceSelectorResult
	{
	}

	class ResourceSelectorResultNone
		:	ResourceSelectorResult
	{
	}

	class ResourceSelectorResultResource
		:	ResourceSelectorResult
	{
		private Jalsavik.Shape.Project.ResourceEntityBase _resourceEntity;
		internal Jalsavik.Shape.Project.ResourceEntityBase ResourceEntity
		{
			get { return _resourceEntity; }
		}

		public ResourceSelectorResultResource(Jalsavik.Shape.Project.ResourceEntityBase resourceEntity)
		{
			_resourceEntity = resourceEntity;
		}
	}

	class ResourceSelectorResultFile
		:	ResourceSelectorResult
	{
		private string _fileName;
		internal string FileName
		{
			get { return _fileName; }
		}

		public ResourceSelectorResultFile(string fileName)
		{
			_fileName = fileName;
		}
	}

	class ResourceSelectorResultPEIcon
		:	ResourceSelectorResult
	{
		private string _peFileName;
		internal string PeFileName
		{
			get { return _peFileName; }
		}

		private int _iconIndex;
		internal int IconIndex
		{
			get { return _iconIndex; }
		}

		/// <summary>
		/// The array passed in is stored as is, so later changes by the caller show through
		/// IconData.
		/// </summary>
		private byte[] _iconData;
		internal byte[] IconData
		{
			get { return _iconData; }
		}

		public ResourceSelectorResultPEIcon(string peFileName, int iconIndex, byte[] iconData)
		{
			_peFileName = peFileName;
			_iconIndex = iconIndex;
			_iconData = iconData;
		}
	}

	class ResourceSelectorResultTarget
		:	ResourceSelectorResult
	{
		private Jalsavik.Shape.Project.FileEntityBase _targetFile;
		internal Jalsavik.Shape.Project.FileEntityBase TargetFile
		{
			get { return _targetFile; }
		}

		private int _iconIndex;
		internal int IconIndex
		{
			get { return _iconIndex; }
		}

		public ResourceSelectorResultTarget(Jalsavik.Shape.Project.FileEntityBase targetFile, int iconIndex)
		{
			_targetFile = targetFile;
			_iconIndex = iconIndex;
		}
	}
}
