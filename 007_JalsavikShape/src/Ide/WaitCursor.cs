using System;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Shows the wait cursor until disposed (use in a using block), then the cursor from before.</summary>
    internal class WaitCursor : IDisposable
    {
        private readonly Cursor _previousCursor;

        public WaitCursor()
        {
            _previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previousCursor;
        }
    }
}
