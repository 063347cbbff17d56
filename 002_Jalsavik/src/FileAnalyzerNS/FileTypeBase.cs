/*
 * Base for file-type parsers. Load on a prototype instance creates a new instance of the same
 * concrete type, attaches the FileObject, rewinds it and runs the subclass's _Load. An empty
 * string from _Load (SUCCESS) means the file was accepted. Any other text, or a thrown exception's
 * message, makes Load return null and pass that text out.
 */
using System;

namespace Jalsavik.FileAnalyzerNS
{
    public abstract class FileTypeBase : IDisposable
    {
        #region Members and Properties

        public FileObject File { get { return _file; } }

        public virtual string[] Extensions { get { return new string[0]; } }
        protected const string SUCCESS = "";

        protected FileObject _file;

        #endregion

        public FileTypeBase()
        {
            _file = null;
        }
        ~FileTypeBase()
        {
            Dispose();
        }

        #region Load

        public FileTypeBase Load(FileObject file,
            out string errorMessage)
        {
            // The subclass needs a public parameterless constructor; the prototype itself stays
            // unchanged.
            FileTypeBase result = (FileTypeBase)System.Activator.CreateInstance(this.GetType());
            result._file = file;

            try
            {
                file.SetPosition(0);
                errorMessage = result._Load();
            }
            catch (Exception e)
            {
                errorMessage = "Exception: " + e.Message;
            }

            if (errorMessage.Length > 0)
            {
                // The link is cleared without disposing, so on failure the caller still owns the
                // FileObject.
                result._file = null;
                return null;
            }
            else
                return result;
        }
        protected abstract string _Load();

        #endregion

        #region Dispose

        /// <summary>
        /// Disposing a parser also disposes its FileObject and therefore closes that object's
        /// stream.
        /// </summary>
        public void Dispose()
        {
            if (_file != null)
                _file.Dispose();

            _file = null;
        }

        #endregion
    }
}
