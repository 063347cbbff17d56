/*
 * Turns a project into Windows Installer packages. Compile validates a full project, works out the
 * lists of languages and platforms, and hands them to _Build. For every language and platform
 * pair, _Build has WixBuilder produce a WiX document, saves it as .wxs in a fresh temp folder,
 * runs candle and then light to make an .msi in the destination folder, and optionally signs it.
 * All problems go into one MessagesManager, which WixBuilder also writes into, so checking
 * HasErrors after each step decides whether to go on. CompileProject derives the arguments from
 * the project's settings, and CompileTest builds a single x86 package of the current language into
 * the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Jalsavik.Controls;
using Jalsavik.Misc;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Compiler
{
	/// <summary>
	/// Compiles a project version: validates it, writes WiX v3 source with the WixBase model (WixBuilder),
	/// then runs the WiX toolset's candle and light to make one .msi per language and platform.
	/// The toolset folder is the appSetting "WixToolsetFolder" of the program's config file (relative to the
	/// program folder), else the folder named by the WIX environment variable (or its bin, as the WiX installer sets it).
	/// </summary>
	internal class ShapeCompiler
	{
		/// <summary>
		/// FullProject builds everything and validates first; SingleDialog builds a package holding
		/// one dialog, whose id is passed as the first extra argument.
		/// </summary>
		public enum WhatToCompileEnum { FullProject, SingleDialog }

		private ProjectData _projectData;
		/// <summary>
		/// Shared with every WixBuilder and with each result, so the messages of all steps end up
		/// in one list.
		/// </summary>
		private MessagesManager _messages = new MessagesManager();

		public ShapeCompiler(ProjectData projectData)
		{
			_projectData = projectData;
		}

		public MessagesManager Messages { get { return _messages; } }

		/// <summary>Compiles into destination (a folder, or a .msi path whose folder is used).</summary>
		public ShapeCompilerResult Compile(ProgressTask task, bool startAfterBuild, BuildSettingsEntity.LanguageBuildModeEnum languageBuildMode,
			BuildSettingsEntity.PlatformBuildModeEnum platformBuildMode, ComponentEntity.PlatformSupport platform,
			WhatToCompileEnum whatToCompile, string destination, object[] whatToCompileArgs)
		{
			// The result holds the same message list, so messages added later are still visible
			// through it.
			ShapeCompilerResult result = new ShapeCompilerResult(_messages, false);
			// Only full builds are validated; single-dialog builds skip validation.
			if (whatToCompile == WhatToCompileEnum.FullProject)
			{
				_Validate();
				if (_messages.HasErrors)
					return result;
			}
			string folder = destination;
			// A destination ending in .msi, in any case, names a file; only its folder is used,
			// because package names come from the filename prefix.
			if (string.Equals(Path.GetExtension(destination), ".msi", StringComparison.OrdinalIgnoreCase))
				folder = Path.GetDirectoryName(destination);
			List<string> languages = new List<string>();
			if (languageBuildMode == BuildSettingsEntity.LanguageBuildModeEnum.CurrentOnly)
				languages.Add(_projectData.Language.CurrentLanguage.Value);
			else
				languages.AddRange(_projectData.Language.AvailableLanguages);
			// AllEmbedded is reported and then built like separate packages.
			if (languageBuildMode == BuildSettingsEntity.LanguageBuildModeEnum.AllEmbedded && languages.Count > 1)
				_Message(MessageType.Info, "Languages", "Language transforms are not embedded; one package per language is made.");
			List<ComponentEntity.PlatformSupport> platforms = new List<ComponentEntity.PlatformSupport>();
			// intel64and86 expands into two builds, x86 first and then x64.
			if (platform == ComponentEntity.PlatformSupport.intel64and86)
			{
				platforms.Add(ComponentEntity.PlatformSupport.x86);
				platforms.Add(ComponentEntity.PlatformSupport.x64);
			}
			else
				platforms.Add(platform);
			if (platformBuildMode == BuildSettingsEntity.PlatformBuildModeEnum.AllEmbedded && platforms.Count > 1)
				_Message(MessageType.Info, "Platforms", "Platform packages are not embedded; one package per platform is made.");
			// The base of the package names is the build settings' filename prefix.
			_Build(task, result, languages, platforms, folder, whatToCompile, whatToCompileArgs, _projectData.BuildSettings.FilenamePrefix.Value);
			// The package is started only when no step produced an error.
			if (startAfterBuild && !_messages.HasErrors)
				result.StartMSIFile();
			return result;
		}

		/// <summary>Compiles the full project into the build settings' destination folder (the command line and the IDE's build).</summary>
		public ShapeCompilerResult CompileProject(ProgressTask task, bool startAfterBuild, BuildSettingsEntity.PlatformBuildModeEnum platformBuildMode)
		{
			// Both platform flags set gives intel64and86, only 64-bit gives x64, and anything
			// else, including neither flag, gives x86.
			ComponentEntity.PlatformSupport platformSupport = ComponentEntity.PlatformSupport.x86;
			if (_projectData.ProductInfo.Platform64.Value && _projectData.ProductInfo.Platform86.Value)
			{
				platformSupport = ComponentEntity.PlatformSupport.intel64and86;
			}
			else
			{
				if (_projectData.ProductInfo.Platform64.Value)
				{
					platformSupport = ComponentEntity.PlatformSupport.x64;
				}
			}
			BuildSettingsEntity.LanguageBuildModeEnum buildMode = _projectData.BuildSettings.LanguageBuildMode.Value;
			// A project without multiple languages always builds the current language only,
			// whatever the build setting says.
			if (!_projectData.ProductInfo.UseMultiLng.Value)
			{
				buildMode = BuildSettingsEntity.LanguageBuildModeEnum.CurrentOnly;
			}
			return Compile(task, startAfterBuild, buildMode, platformBuildMode, platformSupport, WhatToCompileEnum.FullProject, _projectData.BuildSettings.AbsoluteDestinationFolder, new Object[0]);
		}

		/// <summary>Makes a test package (e.g. of a single dialog) in the temp folder, in the current language.</summary>
		public ShapeCompilerResult CompileTest(ProgressTask task, WhatToCompileEnum whatToCompile, params object[] whatToCompileArgs)
		{
			ShapeCompilerResult result = new ShapeCompilerResult(_messages, true);
			// Fixed to the current language and x86; the random eight-hex-digit prefix keeps
			// repeated test packages in the temp folder from overwriting each other.
			_Build(task, result, new List<string> { _projectData.Language.CurrentLanguage.Value },
				new List<ComponentEntity.PlatformSupport> { ComponentEntity.PlatformSupport.x86 },
				Path.GetTempPath(), whatToCompile, whatToCompileArgs, "ShapeTest_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			return result;
		}

		/// <summary>Validates every entity and value of the project; each distinct problem goes into Messages once.</summary>
		private void _Validate()
		{
			ValidationManager validationManager = new ValidationManager();
			// Keeps an element reachable from several parents, or through a cycle, from being
			// validated twice.
			HashSet<IElement> done = new HashSet<IElement>();
			foreach (IElement element in _projectData.RootEntities)
				_ValidateElement(element, validationManager, done);
			HashSet<string> reported = new HashSet<string>();
			// Duplicates are recognized by type, sub name and text joined together; the first
			// occurrence is kept, in order.
			foreach (MessageBase message in validationManager.Messages.Messages)
				if (reported.Add(message.MessageType + message.SubName + message.Message))
					_messages.Add(message);
		}

		/// <summary>Entities and boxed values both have ValidateData(ValidationManager); boxed values are generic, so it is found by reflection.</summary>
		private void _ValidateElement(IElement element, ValidationManager validationManager, HashSet<IElement> done)
		{
			if (element == null || !done.Add(element))
				return;
			// Looked up by exact parameter type; elements without such a method are still walked
			// for their sub elements.
			System.Reflection.MethodInfo validate = element.GetType().GetMethod("ValidateData", new Type[] { typeof(ValidationManager) });
			if (validate != null)
				validate.Invoke(element, new object[] { validationManager });
			List<IElement> subElements = new List<IElement>();
			element.ElementSubElements(subElements);
			foreach (IElement sub in subElements)
				_ValidateElement(sub, validationManager, done);
		}

		private void _Build(ProgressTask task, ShapeCompilerResult result, List<string> languages, List<ComponentEntity.PlatformSupport> platforms,
			string folder, WhatToCompileEnum whatToCompile, object[] args, string filenamePrefix)
		{
			// Both tools must be found before any folder is created.
			string candle = _FindTool("candle"), light = _FindTool("light");
			if (candle == null || light == null)
			{
				_Message(MessageType.Error, "Toolset", "WiX toolset (candle, light) not found: set appSetting \"WixToolsetFolder\" in the program's config file or the WIX environment variable.");
				return;
			}
			// A unique temp folder per build holds the .wxs, .wixobj and resource files, and
			// TempFileManager deletes it recursively.
			string buildFolder = Path.Combine(Path.GetTempPath(), "ShapeBuild_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(buildFolder);
			TempFileManager.AddTempFolder(buildFolder, TempFolderType.ForceRecursiveDeletion);
			Directory.CreateDirectory(folder);
			// Three progress steps per package: WiX source written, candle done, light done.
			if (task != null)
				task.AdjustNumberOfSteps(languages.Count * platforms.Count * 3);
			int step = 0;
			foreach (string language in languages)
			{
				foreach (ComponentEntity.PlatformSupport platform in platforms)
				{
					if (task != null && task.UserWantsToCancel)
					{
						_Message(MessageType.Warning, "Build", "Cancelled by the user.");
						return;
					}
					// Suffixes are added only when there is more than one language or platform;
					// prefix "Setup" with languages en-US and de-DE on x86 alone gives Setup_en-US
					// and Setup_de-DE.
					string name = filenamePrefix + (languages.Count > 1 ? "_" + language : "") + (platforms.Count > 1 ? "_" + platform : "");
					string wxs = Path.Combine(buildFolder, name + ".wxs");
					// The .msi goes into the destination folder, while the intermediate files stay
					// in the build folder.
					string msi = Path.Combine(folder, name + ".msi");
					try
					{
						WixWix wix = new WixBuilder(_projectData, language, platform, buildFolder, _messages).Build(whatToCompile, args);
						// An error from WixBuilder stops the whole build, including the remaining
						// languages and platforms; packages made earlier stay in MsiFiles.
						if (_messages.HasErrors)
							return;
						Wix.SaveToXmlFile(wix, wxs);
					}
					catch (JalsavikException exc)
					{
						_Message(MessageType.Error, name, "WiX source could not be written: " + exc.Message);
						return;
					}
					_Progress(task, ++step);
					// Everything but x64, including the combined value, compiles as x86.
					string arch = platform == ComponentEntity.PlatformSupport.x64 ? "x64" : "x86";
					// candle gets the build folder with a trailing separator as -out, so it writes
					// name.wixobj there; light then reads that file through ChangeExtension.
					if (!_RunTool(candle, string.Format("-nologo -arch {0} -out \"{1}{2}\" \"{3}\"", arch, buildFolder, Path.DirectorySeparatorChar, wxs), buildFolder))
						return;
					_Progress(task, ++step);
					if (!_RunTool(light, string.Format("-nologo -ext WixUtilExtension -out \"{0}\" \"{1}\"", msi, Path.ChangeExtension(wxs, ".wixobj")), buildFolder))
						return;
					// Only full builds are signed; a signing failure is reported as an error, but
					// later packages of the same build are still made.
					if (whatToCompile == WhatToCompileEnum.FullProject && _projectData.BuildSettings.SignFiles.Value)
						_Sign(msi);
					result.MsiFiles.Add(msi);
					_Message(MessageType.Info, name, "Package made: " + msi);
					_Progress(task, ++step);
				}
			}
		}

		private void _Sign(string msi)
		{
			try
			{
				// The certificate is looked up by subject name; a missing certificate becomes an
				// error message, not an exception.
				X509Certificate2 cert = X509Helper.FindCertificateBySubject(_projectData.BuildSettings.CertName.Value);
				if (cert == null)
					_Message(MessageType.Error, "Signing", "Certificate not found: " + _projectData.BuildSettings.CertName.Value);
				else
					X509Helper.SignExecutable(msi, cert, _projectData.BuildSettings.CertTimestampURL.Value);
			}
			catch (Exception exc)
			{
				_Message(MessageType.Error, "Signing", "Signing " + msi + " failed: " + exc.Message);
			}
		}

		private static void _Progress(ProgressTask task, int step)
		{
			if (task != null)
				task.ReportProgress(step);
		}

		/// <summary>Finds candle/light (.exe on Windows, the stand-in scripts elsewhere) in the configured toolset folder.</summary>
		private static string _FindTool(string name)
		{
			List<string> folders = new List<string>();
			string configured = ConfigurationManager.AppSettings["WixToolsetFolder"], wix = Environment.GetEnvironmentVariable("WIX");
			// Only one source is used: a configured folder wins, and the WIX variable is consulted
			// only when the setting is empty; its bin subfolder is tried before the folder itself.
			if (!string.IsNullOrEmpty(configured))
				folders.Add(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configured));
			else if (!string.IsNullOrEmpty(wix))
				folders.AddRange(new string[] { Path.Combine(wix, "bin"), wix });
			// In each folder name.exe is tried before the bare name, and the first existing file
			// wins.
			foreach (string folder in folders)
				foreach (string file in new string[] { name + ".exe", name })
					if (File.Exists(Path.Combine(folder, file)))
						return Path.Combine(folder, file);
			return null;
		}

		/// <summary>Runs a toolset program; its "error"/"warning" lines become messages. False when it failed.</summary>
		private bool _RunTool(string exe, string arguments, string workingFolder)
		{
			ProcessStartInfo psi = new ProcessStartInfo(exe, arguments);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.CreateNoWindow = true;
			psi.WorkingDirectory = workingFolder;
			Log.Debug("Running {0} {1}", exe, arguments);
			string output;
			int exitCode;
			using (Process process = Process.Start(psi))
			{
				// stderr is read asynchronously while stdout is read to the end, so neither pipe
				// can fill up and block the tool; the output is stdout followed by stderr.
				System.Threading.Tasks.Task<string> stderr = process.StandardError.ReadToEndAsync();
				output = process.StandardOutput.ReadToEnd() + stderr.Result;
				process.WaitForExit();
				exitCode = process.ExitCode;
			}
			bool errorReported = false;
			// Each non-empty line is classified by substring; lines that are neither errors nor
			// warnings are dropped.
			foreach (string line in output.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (line.Contains(": error "))
				{
					_Message(MessageType.Error, Path.GetFileNameWithoutExtension(exe), line);
					errorReported = true;
				}
				else if (line.Contains(": warning "))
					_Message(MessageType.Warning, Path.GetFileNameWithoutExtension(exe), line);
			}
			// A non-zero exit without any recognized error line still yields one error carrying
			// the whole trimmed output.
			if (exitCode != 0 && !errorReported)
				_Message(MessageType.Error, Path.GetFileNameWithoutExtension(exe), "Exit code " + exitCode + ": " + output.Trim());
			// Warnings alone never make the step fail.
			return exitCode == 0;
		}

		private void _Message(MessageType type, string subName, string message)
		{
			_messages.Add(new ShapeCompilerMessage(type, subName, message));
		}
	}
}
