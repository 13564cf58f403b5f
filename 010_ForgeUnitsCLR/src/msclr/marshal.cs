/*
 * Provides two disposable helpers. UnicodeStringMarshaler copies a managed string into unmanaged
 * UTF-16 memory and writes the pointer to a caller-supplied slot. marshal_context disposes every
 * disposable object it has collected once it is disposed.
 */
namespace msclr
{
    namespace interop
    {
        using System;
        using System.Collections.Generic;
        using System.Runtime.InteropServices;
        using wchar_t = global::System.Char;

        internal partial class UnicodeStringMarshaler : context_node_base, IDisposable
        {
            // Data.
            private nint _ip;

            #region Constructors
            /// <summary>
            /// The pointer written to *_to_object is the same address kept in _ip, so it stays
            /// valid only while that memory is allocated; a null string yields a null pointer.
            /// </summary>
            public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
            {
                _ip = Marshal.StringToHGlobalUni(_from_object);
                *_to_object = (char*)_ip;
            }

            #endregion

            #region Finalizers
            ~UnicodeStringMarshaler()
            {
                Dispose(false);
            }
            #endregion

            #region CLR Private Dispose.
            /// <summary>
            /// Runs hzq for both explicit disposal and finalization, so the work does not depend on
            /// disposing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                hzq();
            }
            #endregion

            #region IDisposable Members
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
        }

        internal class marshal_context : IDisposable
        {
            internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

            #region Constructors
            public marshal_context() : base()
            {
            }
            #endregion

            #region Private Members.
            /// <summary>
            /// Disposes entries in list order and skips any that do not implement IDisposable.
            /// </summary>
            private void __dtor_marshal_context()
            {
                foreach (object managed_object in _clean_up_list)
                {
                    System.IDisposable to_delete = managed_object as System.IDisposable;
                    if (to_delete != null)
                        to_delete.Dispose();
                }
            }
            #endregion

            #region IDisposable Members
            /// <summary>
            /// Only an explicit Dispose reaches the loop; the class has no finalizer and the false
            /// branch does nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                    __dtor_marshal_context();
            }

            #region IDisposable Members
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
            #endregion
        }
    }
}
