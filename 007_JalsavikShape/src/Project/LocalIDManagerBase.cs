using System.Collections.Generic;
using System.Text;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Hands out legal WiX identifiers ([A-Za-z_][A-Za-z0-9_.]*, at most 72 characters) that no
	/// linked entity of its scope uses yet. Nothing is reserved: an ID counts as used once an
	/// entity holds it.
	/// </summary>
	internal abstract class LocalIDManagerBase
	{
		public const int MaxIdLength = 72;

		/// <summary>Turns any text into a legal identifier.</summary>
		public static string MakeLegalIdFromString(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s ?? "")
			{
				bool legal = (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_' || c == '.';
				sb.Append(legal ? c : '_');
			}
			if (sb.Length == 0 || !(char.IsLetter(sb[0]) || sb[0] == '_'))
			{
				sb.Insert(0, '_');
			}
			if (sb.Length > MaxIdLength)
			{
				sb.Length = MaxIdLength;
			}
			return sb.ToString();
		}

		/// <summary>Proposal used when none (null) is given.</summary>
		protected abstract string _DefaultProposal { get; }

		/// <summary>True if an entity other than exceptEntity uses the ID.</summary>
		protected abstract bool _IsUsed(string id, EntityBase exceptEntity);

		public string GetNewId(string proposal)
		{
			return GetNewId(proposal, null);
		}

		/// <summary>
		/// The proposal made legal, or, if another entity than forEntity has it, the proposal with
		/// the lowest free number appended.
		/// </summary>
		public string GetNewId(string proposal, EntityBase forEntity)
		{
			string id = MakeLegalIdFromString(string.IsNullOrEmpty(proposal) ? _DefaultProposal : proposal);
			if (!_IsUsed(id, forEntity))
			{
				return id;
			}
			for (int i = 1; ; i++)
			{
				string suffix = i.ToString();
				string candidate = (id.Length + suffix.Length > MaxIdLength ? id.Substring(0, MaxIdLength - suffix.Length) : id) + suffix;
				if (!_IsUsed(candidate, forEntity))
				{
					return candidate;
				}
			}
		}
	}

	/// <summary>The WiX File/@Id values of the files of a project's file system.</summary>
	internal class ProjectFileIDManager : LocalIDManagerBase
	{
		private FileSystemEntity _fileSystem;

		public ProjectFileIDManager(FileSystemEntity fileSystem)
		{
			_fileSystem = fileSystem;
		}

		protected override string _DefaultProposal { get { return "File"; } }

		protected override bool _IsUsed(string id, EntityBase exceptEntity)
		{
			if (_fileSystem.RootFolder == null)
			{
				return false;
			}
			foreach (FolderEntityBase folder in _AllFolders(_fileSystem.RootFolder))
			{
				foreach (FileEntityBase file in folder.Files)
				{
					if (!ReferenceEquals(file, exceptEntity) && file.WixFileId == id)
					{
						return true;
					}
				}
			}
			return false;
		}

		internal static IEnumerable<FolderEntityBase> _AllFolders(FolderEntityBase folder)
		{
			yield return folder;
			foreach (FolderEntityBase sub in folder.SubFolders)
			{
				foreach (FolderEntityBase f in _AllFolders(sub))
				{
					yield return f;
				}
			}
		}
	}

	/// <summary>The WiX Directory/@Id values of the folders of a project's file system.</summary>
	internal class ProjectFolderIDManager : LocalIDManagerBase
	{
		private FileSystemEntity _fileSystem;

		public ProjectFolderIDManager(FileSystemEntity fileSystem)
		{
			_fileSystem = fileSystem;
		}

		protected override string _DefaultProposal { get { return "Folder"; } }

		protected override bool _IsUsed(string id, EntityBase exceptEntity)
		{
			if (_fileSystem.RootFolder == null)
			{
				return false;
			}
			foreach (FolderEntityBase folder in ProjectFileIDManager._AllFolders(_fileSystem.RootFolder))
			{
				if (!ReferenceEquals(folder, exceptEntity) && folder.WixDirectoryId == id)
				{
					return true;
				}
			}
			return false;
		}
	}
}
