using System;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// Shows the wait cursor until disposed, then puts back the cursor that was showing.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;

        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previous;
        }
    }
}
