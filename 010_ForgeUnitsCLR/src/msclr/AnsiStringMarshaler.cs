/*
 * Owns a native byte-string pointer and hands it to Module1.ReleasePointer, either when Dispose is
 * called or, if it never is, from the finalizer.
 */
namespace msclr
{
    namespace interop
    {
        using System;

        internal unsafe class AnsiStringMarshaler : context_node_base, IDisposable
        {
            private sbyte* _ptr;

            #region Finalizers
            ~AnsiStringMarshaler()
            {
                Dispose(false);
            }
            #endregion

            #region IDisposable Overloads
            private void _Dispose_Fallback_Native()
            {
                // Native delete of _ptr.
                Module1.ReleasePointer(_ptr);
                GC.KeepAlive(this);
            }
            #endregion

            #region IDisposable Members
            /// <summary>
            /// Both branches pass _ptr to Module1.ReleasePointer; the finalizer path goes through
            /// _Dispose_Fallback_Native, and the public Dispose suppresses finalization so the
            /// finalizer does not run afterwards.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Module1.ReleasePointer(_ptr);
                    GC.KeepAlive(this);
                }
                else
                {
                    _Dispose_Fallback_Native();
                }
            }

            #region IDisposable Members
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
            #endregion
            #endregion
        }
    }
}
