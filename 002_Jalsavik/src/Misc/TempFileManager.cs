/*
 * Keeps process-wide lists of temporary files and folders and deletes them in CleanUp. CleanUp
 * runs when called and from the finalizer of the single instance that the static constructor
 * creates. Paths are stored as full paths without duplicates. Anything that could not be deleted
 * stays listed for the next CleanUp, while paths already gone are dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalsavik.Misc
{
    public class TempFileManager
    {
        /// <summary>
        /// Held only so that its finalizer calls CleanUp. The private constructor stops any other
        /// instance being made.
        /// </summary>
        private static TempFileManager _tempFileManager;
        private static List<string> _filesList;
        private static List<string> _foldersList;
        private static List<string> _recursiveFoldersList;

        private TempFileManager()
        {
        }

        ~TempFileManager()
        {
            CleanUp();
        }

        static TempFileManager()
        {
            _filesList = new List<string>();
            _foldersList = new List<string>();
            _recursiveFoldersList = new List<string>();

            _tempFileManager = new TempFileManager();
        }

        public static void AddTempFile(String file)
        {
            if (file == null)
                throw new ProgrammingException(new ArgumentNullException("fileName"));

            // Converting to a full path makes relative and absolute spellings of one file a single
            // entry. The path is resolved against the current directory at the time of this call.
            file = Path.GetFullPath(file);
            Log.Debug("Adding temp file \"{0}\"", file);
            // A missing file is still recorded; only a warning is logged.
            if (!File.Exists(file))
                Log.Warning("Temp file does not exist");

            if (!_filesList.Contains(file))
                _filesList.Add(file);
        }

        public static void AddTempFolder(string folder, TempFolderType type)
        {
            if (folder == null)
                throw new ProgrammingException(new ArgumentNullException("folder"));

            folder = Path.GetFullPath(folder);
            Log.Debug("Adding temp folder \"{0}\"", folder);
            if (!Directory.Exists(folder))
                Log.Warning("Temp folder does not exist");

            // Empty-only folders and recursive folders go to separate lists because CleanUp
            // deletes them differently.
            switch (type)
            {
                case TempFolderType.DeleteOnlyIfFolderIsEmpty:
                    if (!_foldersList.Contains(folder))
                        _foldersList.Add(folder);
                    break;
                case TempFolderType.ForceRecursiveDeletion:
                    if (!_recursiveFoldersList.Contains(folder))
                        _recursiveFoldersList.Add(folder);
                    break;
                default:
                    throw new ProgrammingException("unknown TempFolderType");
            }
        }

        public static void CleanUp()
        {
            Log.Debug("CleanUp temp files/folders...");
            List<string> failedFiles = new List<string>();
            List<string> failedFolders = new List<string>();
            List<string> failedRecursiveFolders = new List<string>();

            // Files are removed before folders, so a folder emptied by this pass can still be
            // deleted below.
            foreach (string file in _filesList)
            {
                if (File.Exists(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                        failedFiles.Add(file);
                    }
                }
            }
            // Only failed deletions carry over. Paths that no longer exist are dropped.
            _filesList = failedFiles;

            foreach (string folder in _foldersList)
            {
                if (Directory.Exists(folder))
                {
                    // A folder that still holds files or subfolders is kept for a later CleanUp
                    // instead of being deleted.
                    if (Directory.GetDirectories(folder).Length > 0 || Directory.GetFiles(folder).Length > 0)
                    {
                        failedFolders.Add(folder);
                    }
                    else
                    {
                        try
                        {
                            Directory.Delete(folder);
                        }
                        catch
                        {
                            failedFolders.Add(folder);
                        }
                    }
                }
            }
            _foldersList = failedFolders;

            // Recursive folders come last, so an empty-only folder inside one has already been
            // checked before its contents go.
            foreach (string folder in _recursiveFoldersList)
            {
                if (Directory.Exists(folder))
                {
                    try
                    {
                        // Deletes the folder together with everything beneath it.
                        Directory.Delete(folder, true);
                    }
                    catch
                    {
                        failedRecursiveFolders.Add(folder);
                    }
                }
            }
            _recursiveFoldersList = failedRecursiveFolders;
        }
    }
}
