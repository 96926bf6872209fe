/*
 * Shows the wait cursor on every open form while the object lives: the constructor sets it, and
 * Dispose resets all forms to Cursors.Default, so wrapping it in a using block restores the cursor
 * even when the body throws. Each form and its controls are walked recursively, and calls from a
 * non-UI thread are marshaled through Control.Invoke.
 */
using System;
using System.Windows.Forms;

namespace Selteno.Util
{
    class WaitCursor : IDisposable
    {
        #region Public methods
        public WaitCursor()
        {
            SetCursorAllForms(Cursors.WaitCursor);
        }

        public void SetCursorAllForms(Cursor cursor)
        {
            foreach (Form formItem in Application.OpenForms)
                SetCursor(formItem, cursor);
        }

        public void SetCursor(Form frm, Cursor cursor)
        {
            // Invoke runs this same method synchronously on the form's UI thread, where
            // InvokeRequired is then false.
            if (frm.InvokeRequired)
            {
                var d = new SetCursorCallback(SetCursor);
                frm.Invoke(d, new object[] { frm, cursor });
            }
            else
                SetAllCursors(frm, cursor);
        }

        public void Dispose()
        {
            // Restores Default rather than whatever cursor each control had before.
            SetCursorAllForms(Cursors.Default);
        }
        #endregion // Public methods

        #region Private methods
        private void SetAllCursors(Control c, Cursor cursor)
        {
            if (c.InvokeRequired)
            {
                var d = new SetAllCursorsCallback(SetAllCursors);
                c.Invoke(d, new object[] { c, cursor });
            }
            else
            {
                c.Cursor = cursor;
                // Recurses into child controls, so nested panels and their contents also change
                // cursor.
                foreach (Control item in c.Controls)
                    SetAllCursors(item, cursor);
            }
        }

        private delegate void SetAllCursorsCallback(Control c, Cursor cursor);
        private delegate void SetCursorCallback(Form frm, Cursor cursor);
        #endregion // Private methods 
    } // class
} // namespace
