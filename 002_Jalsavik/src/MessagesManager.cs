using System.Windows.Forms;
using System.IO;

namespace Jalsavik
{
    /// <summary>
    /// MessageType classifies a single message, while MessagesManagerState adds OK for when nothing
    /// is pending.
    /// </summary>
    public enum MessageType { Info, Warning, Error }
    public enum MessagesManagerState { OK, Info, Warning, Error }
}
namespace Jalsavik.Logging.BitFactory
{
    interface LogSocketReaderReceiver
    {
        void ListenerClosed();
        /// <summary>
        /// The return value tells the listener whether the reader was accepted.
        /// </summary>
        bool ReaderReady(LogSocketReader aLogSocketReader);
    }
}
namespace Jalsavik.Misc
{
    public enum ImageResizeInterpolationMode { NearestNeighbor, Bicubic };
    public enum ImageResizeScaleMode { FixedSize, Stretch, StretchAspect, Tile };
}
namespace Jalsavik.FileAnalyzerNS
{
    /// <summary>Specifies a file format which an image can be stored in.</summary>
    public enum ImageFileFormat
    {
        /// <summary>File format not recognised by Jalsavik.FileAnalyzerNS library.</summary>
        Unknown,
        /// <summary>File format is ICO.</summary>
        Icon,
        /// <summary>File format is BMP.</summary>
        Bitmap,
        /// <summary>File format is JPEG.</summary>
        Jpeg,
        /// <summary>File format is PNG.</summary>
        PNG
    }
    /// <summary>Specifies type of compression of an image.</summary>
    public enum ImageCompression
    {
        /// <summary>Unknown compression.</summary>
        Unknown,
        /// <summary>Image is not compressed.</summary>
        Uncompressed,
        /// <summary>No quality has been lost compressing the image.</summary>
        LosslessCompression,
        /// <summary>Image quality has degraded to achieve compression.</summary>
        LossyCompression
    }
}
namespace Jalsavik
{
    /// <summary>Represent a method that neither received any parameters nor can return any value.</summary>
    public delegate void VoidHandler();
    /// <summary>
    /// This tells apart exceptions raised on a UI thread from those that reach the application
    /// domain unhandled.
    /// </summary>
    public enum ProgramManagerErrorDialogType { ThreadException, DomainException, ApplicationThreadException = ThreadException, CurrentDomainUnhandledException = DomainException };
    public enum SerializationContextMode { Empty, Root, Load, Save, Init }
    /// <summary>
    /// Implementers write their own state into the context handed to Save.
    /// </summary>
    public interface ISerializationContextAble
    {
        void Save(SerializationContext sc);
    }
    public interface ISerializationContextCustomDirect
    {
        /// <summary>
        /// This lets a type provide its whole serialized form as one string rather than through a
        /// nested context.
        /// </summary>
        string SerializationContextGetString();
    }
}
namespace Jalsavik.Misc
{
    public enum TempFolderType { DeleteOnlyIfFolderIsEmpty, ForceRecursiveDeletion }
    public delegate void DriveDetectorEventHandler(object sender, DriveDetectorEventArgs e);
    /// <summary>
    /// Members are spaced by 10, so comparisons such as "at least WinXP" rely on their order;
    /// Unknown is 0 and sorts below every real version.
    /// </summary>
    public enum OSVersions
    {
        Unknown, 
        Win9x = 10, /* Win 95 / 98 / ME */
        WinNT4OrOlder = 20,
        Win2000 = 30,
        WinXP = 40, /* Win XP / 2003 */
        WinVistaOrLater = 50, /* Win Vista / 7 / 2008 */
        WindowsXP = WinXP
    }
}
