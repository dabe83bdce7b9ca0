using System;
using System.Windows.Input;

namespace DVR_Portal_2_0.Utilities
{
    /// <summary>
    /// Shows the wait cursor (or the app-starting cursor) over the application until disposed.
    /// </summary>
    public class CursorWait : IDisposable
    {
        private readonly Cursor _previousCursor;
        private readonly bool _keepOnDispose;

        public CursorWait(bool appStarting, bool keepOnDispose)
        {
            _previousCursor = Mouse.OverrideCursor;
            _keepOnDispose = keepOnDispose;
            Mouse.OverrideCursor = appStarting ? Cursors.AppStarting : Cursors.Wait;
        }

        public void Dispose()
        {
            if (!_keepOnDispose)
                Mouse.OverrideCursor = _previousCursor;
        }
    }
}
