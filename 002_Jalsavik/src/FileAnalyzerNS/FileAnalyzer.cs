/*
 * Identifies a file's type by trying a fixed set of file type handlers until one of them loads it.
 * Handlers whose extensions match the file's extension, ignoring case, are tried first; the rest
 * follow in registration order. The first non-null Load result is returned. The attempts and their
 * error messages are logged at debug level only when a handler succeeds.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using Jalsavik.Misc;
#endregion

namespace Jalsavik.FileAnalyzerNS
{
  /// <summary>
  /// Provides functionality to analyze a given file for its types.
  /// </summary>
  public static class FileAnalyzer
  {
    private static List<FileTypeBase> _fileTypesList;

    static FileAnalyzer()
    {
      // Registration order fixes the order of the second pass, with UnknownFileType tried last.
      _fileTypesList = new List<FileTypeBase>();
      _fileTypesList.Add(new IconFileType());
      _fileTypesList.Add(new BmpFileType());
      _fileTypesList.Add(new JpegFileType());
      _fileTypesList.Add(new PngFileType());
      _fileTypesList.Add(new RTFFileType());
      _fileTypesList.Add(new PEFileType());
      _fileTypesList.Add(new UnknownFileType());
    }

    /// <summary>
    /// Analyzes a file (located on disk).
    /// </summary>
    /// <param name="fileName">The file to analyze.</param>
    /// <returns></returns>
    public static FileTypeBase Analyze(string fileName)
    {
      return _Analyze(new FileObject(fileName));
    }

    public static FileTypeBase Analyze(Stream stream, string extensionHint)
    {
      return _Analyze(new FileObject(stream, extensionHint));
    }

    public static FileTypeBase Analyze(Stream stream)
    {
      return _Analyze(new FileObject(stream));
    }

    private static FileTypeBase _Analyze(FileObject file)
    {
      FileTypeBase res;
      StringBuilder sb = new StringBuilder();
      string errorMessage;
      sb.AppendFormat("FileAnalyzer on \"{0}\": ", file.FullFileName);

      // Example: if file.Extension and one of a handler's Extensions differ only in case, that
      // handler lands in this list and is tried before all others.
      List<FileTypeBase> presort = new List<FileTypeBase>();
      foreach (FileTypeBase ftb in _fileTypesList)
      {
        foreach (string ext in ftb.Extensions)
        {
          if (String.Compare(ext, file.Extension, true, CultureInfo.InvariantCulture) == 0)
          {
            presort.Add(ftb);
          }
        }
      }

      sb.Append("Matching types: ");
      foreach (FileTypeBase ftb in presort)
      {
        res = ftb.Load(file, out errorMessage);
        if (res != null)
        {
          sb.AppendFormat(" =>{0}: Succeeded!", ftb.GetType().Name);
          Log.Debug(sb.ToString());
          return res;
        }
        else
        {
          sb.AppendFormat("{0}: {1} | ", ftb.GetType().Name, errorMessage);
        }
      }

      // Handlers already tried in the first pass are skipped, so each handler is attempted at most
      // once across the two passes.
      sb.Append("||  Other types: ");
      foreach (FileTypeBase ftb in _fileTypesList)
      {
        if (!presort.Contains(ftb))
        {
          res = ftb.Load(file, out errorMessage);

          if (res != null)
          {
            sb.AppendFormat(" =>{0}: Succeeded!", ftb.GetType().Name);
            Log.Debug(sb.ToString());
            return res;
          }
          else
          {
            sb.AppendFormat("{0}: {1} | ", ftb.GetType().Name, errorMessage);
          }
        }
      }
      // Reached only when every handler, matched or not, returned null.
      throw new FileAnalyzerException("No matching filetype found. Shouldn't be...");
    }
  }
}
