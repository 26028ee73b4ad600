/*
 * Wraps a pointer to a native CwclBLEHandleObject and exposes values read directly from its
 * memory. Every accessor and Assign throw ObjectDisposedException while the pointer is null, which
 * is its state after construction and after Dispose. ReleaseNative frees the native object through
 * Module1.delete and clears the pointer, so a repeated Dispose does nothing further. The UUID
 * subclass reads more values at fixed byte offsets of the same native block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using dorlevia.dorlevia_int;

namespace dorlevia
{
    public class dorleviaBLEHandleObject : IDisposable
    {
        internal unsafe CwclBLEHandleObject* m_pObj;

        public unsafe dorleviaBLEHandleObject()
        {
            this.m_pObj = null;
        }

        private void Destroy()
        {
            this.ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            CwclBLEHandleObject* pObj = this.m_pObj;
            if (pObj != null)
            {
                Module1.delete(pObj);
                // Clearing the pointer after deleting makes later calls throw
                // ObjectDisposedException rather than reach freed memory.
                this.m_pObj = null;
            }
        }

        /// <summary>
        /// Copies only the two-byte value at the start of the source's native object into this one.
        /// Checks run in order: this object disposed, then a null argument, then the argument
        /// disposed.
        /// </summary>
        public unsafe void Assign(dorleviaBLEHandleObject Obj)
        {
            CwclBLEHandleObject* source;
            CwclBLEHandleObject* target;
            CwclBLEHandleObject* pObj = this.m_pObj;
            if (pObj == null)
            {
                throw new ObjectDisposedException(base.ToString());
            }
            if (Obj == null)
            {
                throw new dorleviaEInvalidArgument();
            }
            source = Obj.m_pObj;
            if (source == null)
            {
                throw new ObjectDisposedException(Obj.ToString());
            }
            target = pObj;
            // Skips the copy when both wrappers point at the same native object.
            if (source != target)
            {
                (*((ushort*)target)) = (*((ushort*)source));
            }
        }

        public unsafe ushort Handle
        {
            get
            {
                CwclBLEHandleObject* pObj = this.m_pObj;
                if (pObj == null)
                {
                    throw new ObjectDisposedException(base.ToString());
                }
                // Handle is the ushort held in the first two bytes of the native object.
                return (*((ushort*)pObj));
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                this.ReleaseNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because the native object has already been released.
            GC.SuppressFinalize(this);
        }
    }
    public class dorleviaBLEUUIDObject : dorleviaBLEHandleObject
    {
        public unsafe ushort ShortUUID
        {
            get
            {
                CwclBLEHandleObject* pObj = base.m_pObj;
                if (pObj == null)
                {
                    throw new ObjectDisposedException(base.ToString());
                }
                // Reads the ushort starting at byte offset 20 of the native object.
                return (*((ushort*)(((byte*)pObj) + 20)));
            }
        }

        public unsafe bool IsShortUUID
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CwclBLEHandleObject* pObj = base.m_pObj;
                if (pObj == null)
                {
                    throw new ObjectDisposedException(base.ToString());
                }
                // Any nonzero byte at offset 22 counts as true.
                return ((*(((byte*)pObj) + 22)) != 0);
            }
        }
    }
}
