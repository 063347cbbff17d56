/*
 * Plain serializable record of document summary fields; its strings default to empty rather than
 * null. CONTAINER_ENTRYNAME supplies a fixed entry name for it.
 */
#region Using directives

using System;

#endregion

namespace Jalsavik
{
  /// <summary>
  /// This contains summary information
  /// </summary>
  [Serializable]
  public class SummaryInformationEntry
  {
    public const string CONTAINER_ENTRYNAME = "SummaryInformation";
    public short Codepage;
    public string Title = "";
    public string Subject = "";
    public string Author = "";
    public string Keywords = "";
    public string Template = "";
    public string LastSavedBy = "";
    public string RevisionNumber = "";
    public int PageCount;
    public int WordCount;
    public int CharacterCount;
    public int Security;
    /// <summary>
    /// Dates start at DateTime.MinValue, so comparing against it shows that a date was never set.
    /// </summary>
    public DateTime LastPrinted = DateTime.MinValue;
    public DateTime CreateTimeDate = DateTime.MinValue;
    public DateTime LastSaveTimeDate = DateTime.MinValue;
    public string CreatingApplication = "";

    public SummaryInformationEntry()
    {
    }
  }
}
