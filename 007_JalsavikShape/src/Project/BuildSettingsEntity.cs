/*
 * Holds a project's build output settings as boxed, owner-linked values. The constructor loads
 * each value from the serialization context with a fallback, and Save writes it back under the
 * same key. The keys in the constructor and in Save must stay paired, or a saved setting falls
 * back to its default on the next load. AbsoluteDestinationFolder turns the stored destination
 * into a usable path by resolving relative values against the project file's folder.
 */
using System.Collections.Generic;
using System.IO;

namespace Jalsavik.Shape.Project {
	internal class BuildSettingsEntity : EntityBase, ISerializationContextAble {
		public enum LanguageBuildModeEnum {
			CurrentOnly,
			AllStandalone,
			AllEmbedded,
			AllSystem,
		}

		public enum PlatformBuildModeEnum {
			AllStandalone,
			AllEmbedded,
		}

		/// <summary>
		/// Stored under the key "_destinationMSI" and boxed with the display name "DestinationMSI"
		/// rather than the field name. Its default is an MSI file path beside the application
		/// executable, not a bare folder.
		/// </summary>
		private Boxed<string> _destinationFolder;
		public Boxed<string> DestinationFolder { get { return _destinationFolder; } }
		private Boxed<string> _filenamePrefix;
		public Boxed<string> FilenamePrefix { get { return _filenamePrefix; } }
		private Boxed<LanguageBuildModeEnum> _languageBuildMode;
		public Boxed<LanguageBuildModeEnum> LanguageBuildMode { get { return _languageBuildMode; } }
		private Boxed<PlatformBuildModeEnum> _platformBuildMode;
		public Boxed<PlatformBuildModeEnum> PlatformBuildMode { get { return _platformBuildMode; } }
		private Boxed<bool> _cert;
		/// <summary>
		/// Exposes the _cert flag. The field, the key "_cert" and the box name "SignFiles" all
		/// differ, so renaming one leaves the others unchanged.
		/// </summary>
		public Boxed<bool> SignFiles { get { return _cert; } }
		private Boxed<string> _certName;
		public Boxed<string> CertName { get { return _certName; } }
		private Boxed<string> _certTimestampURL;
		public Boxed<string> CertTimestampURL { get { return _certTimestampURL; } }

		public BuildSettingsEntity(SerializationContext sc, ProjectData projectData)
			: base(sc, projectData) {
			Log.Debug("Init/Load BuildSettingsEntity.");
			_destinationFolder = new Boxed<string>("DestinationMSI", sc.Get("_destinationMSI", Path.Combine(ProgramOptions.ShapeAppExeFolder, "setup.msi")), this);
			_filenamePrefix = new Boxed<string>("FilenamePrefix", sc.Get("_filenamePrefix", "Setup"), this);
			_languageBuildMode = new Boxed<LanguageBuildModeEnum>("LanguageBuildMode", sc.Get("_languageBuildMode", LanguageBuildModeEnum.AllEmbedded), this);
			_platformBuildMode = new Boxed<PlatformBuildModeEnum>("PlatformBuildMode", sc.Get("_platformBuildMode", PlatformBuildModeEnum.AllEmbedded), this);
			_cert = new Boxed<bool>("SignFiles", sc.Get("_cert", false), this);
			_certName = new Boxed<string>("CertName", sc.Get("_certName", ""), this);
			_certTimestampURL = new Boxed<string>("CertTimestampURL", sc.Get("_certTimestampURL", "http://timestamp.verisign.com/scripts/timstamp.dll"), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_destinationMSI", _destinationFolder.Value);
			sc.Add("_filenamePrefix", _filenamePrefix.Value);
			sc.Add("_languageBuildMode", _languageBuildMode.Value);
			sc.Add("_platformBuildMode", _platformBuildMode.Value);
			sc.Add("_cert", _cert.Value);
			sc.Add("_certTimestampURL", _certTimestampURL.Value);
			sc.Add("_certName", _certName.Value);
		}

		public string AbsoluteDestinationFolder {
			get {
				// A rooted value is returned unchanged; otherwise it is joined to the folder of
				// the project file. With the project at C:\work\app.proj and a value of
				// out\setup.msi, the result is C:\work\out\setup.msi.
				if (Path.IsPathRooted(_destinationFolder.Value))
					return _destinationFolder.Value;
				else
					return Path.Combine(Path.GetDirectoryName(ProjectData.ParentProjectManager.ProjectFilename), _destinationFolder.Value);
			}
		}

		public override string ElementName {
			get { return "BuildSettings"; }
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(DestinationFolder);
		}
	}
}
