/*
 * Keeps a disposable list of dorleviaFileSystemObject items, plus event-argument types for OBEX
 * progress, get completion and directory-listing completion. Disposal sets the list to null, and
 * after that every member throws ObjectDisposedException. Assign fills the list with fresh objects
 * whose native state is copied from another collection through Module1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace dorlevia
{
    public sealed class dorleviaFileSystemObjects : IDisposable
    {
        /// <summary>
        /// Null means this collection has been disposed; each member checks it before touching the
        /// list.
        /// </summary>
        private List<dorleviaFileSystemObject> m_Objects;
        public dorleviaFileSystemObjects()
        {
            m_Objects = new List<dorleviaFileSystemObject>();
        }
        private void ReleaseManaged()
        {
            ReleaseObjects();
        }
        /// <summary>
        /// The null check makes a repeated call a no-op, so Dispose can run more than once.
        /// </summary>
        private void ReleaseObjects()
        {
            if (m_Objects != null)
            {
                this.Clear();
                IDisposable c = m_Objects as IDisposable;
                if (c != null)
                {
                    c.Dispose();
                }
                m_Objects = null;
            }
        }
        public void Add(dorleviaFileSystemObject FileSystemObject)
        {
            if (m_Objects == null)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            if (FileSystemObject == null)
            {
                throw new dorleviaEInvalidArgument();
            }
            this.m_Objects.Add(FileSystemObject);
        }
        /// <summary>
        /// Replaces the contents with new wrapper objects, so the two collections never share
        /// instances.
        /// </summary>
        public unsafe void Assign(dorleviaFileSystemObjects FileSystemObjects)
        {
            dorleviaFileSystemObject dorleviaFileSystemObject = null;
            if (m_Objects == null)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            if (FileSystemObjects == null)
            {
                throw new dorleviaEInvalidArgument();
            }
            // Assigning to itself is skipped, because Clear would empty the source first and Count
            // would then be 0, leaving the list empty.
            if (FileSystemObjects != this)
            {
                Clear();
                for (uint i = 0u; i < FileSystemObjects.Count; i += 1u)
                {
                    dorleviaFileSystemObject = new dorleviaFileSystemObject();
                    // The new object's native handle receives the state of the source item at the
                    // same index.
                    Module1.dorleviaFileSystemObject_Assign(dorleviaFileSystemObject.m_pObject, FileSystemObjects[i].m_pObject);
                    Add(dorleviaFileSystemObject);
                }
            }
        }
        public void Clear()
        {
            if (m_Objects == null)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            this.m_Objects.Clear();
        }
        public void Delete(uint Index)
        {
            if (m_Objects == null)
            {
                throw new ObjectDisposedException(this.ToString());
            }
            // Index is cast to int, so an index at or past Count (including uint values above
            // int.MaxValue, which become negative) makes List throw ArgumentOutOfRangeException.
            this.m_Objects.RemoveAt((int)Index);
        }
        public uint Count
        {
            get
            {
                if (m_Objects == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                return (uint)this.m_Objects.Count;
            }
        }
        public dorleviaFileSystemObject this[uint Index]
        {
            get
            {
                if (m_Objects == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                // Same int cast and range rule as Delete.
                return this.m_Objects[(int)Index];
            }
        }
        /// <summary>
        /// Both branches end in ReleaseObjects, so the list is released whichever value is passed.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool Value)
        {
            if (Value)
            {
                ReleaseManaged();
            }
            else
            {
                ReleaseObjects();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this instance.
            GC.SuppressFinalize(this);
        }
    }

    public sealed class dorleviaOBEXProgressEventArgs : EventArgs
    {
        public uint Position;

        public uint Size;
    }

    public sealed class dorleviaOBEXGetCompleteEventArgs : EventArgs
    {
        public MemoryStream Stream;

        public int Error;
    }

    public sealed class dorleviaOBEXDirCompleteEventArgs : EventArgs
    {
        public dorleviaFileSystemObjects Objects;

        public int Error;
    }
}
