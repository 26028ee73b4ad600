/*
 * Wraps native Kinect sensor, depth-frame, skeleton and skeleton-list handles in managed classes
 * whose members forward each call through Module1 to a native function, and adds plain data
 * holders and event argument types. Each wrapper holds one native pointer that its constructor
 * sets to null. Every member except Dispose checks that pointer first and throws
 * ObjectDisposedException while it is null, so code in the same assembly must assign the internal
 * field before the object is usable. Every event argument class inherits Sensor from
 * dorleviaKinectSensorCloseEventArgs and adds its own payload.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace dorlevia
{
    /// <summary>
    /// Plain holder for an unsigned 16-bit Depth and a Byte Player value; unlike the wrappers below
    /// it owns no native pointer and needs no disposal.
    /// </summary>
    public class dorleviaKinectDepth
    {
        public UInt16 Depth;
        public Byte Player;
    }

    public class dorleviaKinectPosition
    {
        public float x;
        public float y;
        public float z;
        public float w;
    }

    public class dorleviaKinectSkeletonItem
    {
        public dorleviaKinectSkeletonTrackingState State;
        public dorleviaKinectPosition Position;

        /// <summary>
        /// Position is allocated here so callers can write Position.x and the other components
        /// straight away without a null check; State keeps its enum's zero default.
        /// </summary>
        public dorleviaKinectSkeletonItem()
        {
            Position = new dorleviaKinectPosition();
        }
    }

	
    public sealed class dorleviaKinectSensor : IDisposable
    {
        /// <summary>
        /// Null means not attached or already cleared, and in that state every member except
        /// Dispose throws ObjectDisposedException.
        /// </summary>
        internal unsafe Interop.CwclKinectSensor* m_pSensor;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe dorleviaKinectSensor()
            : base()
        {
            // A new instance starts detached, so calling any member before the handle is assigned
            // throws.
            m_pSensor = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Clear all native pointers 
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call the same Clear_All, so an explicit Dispose and a call with
            // disposing false end in the same state.
            if (disposing)
            {
                // Clear_All function for Dispose routine
                Clear_All();
            }
            else
            {
                // Clear_All function for Destructor routine
                Clear_All();
            }
        }

        // Clear all native pointers
        unsafe private void Clear_All()
        {
            if (m_pSensor != null)
            {
                // Only the managed reference is cleared and no native function is called; a second
                // Dispose finds null and does nothing.
                m_pSensor = null;
            }
        }

        public unsafe void Close()
        {
            if (m_pSensor == null)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            // Close leaves m_pSensor set, so the wrapper stays usable afterwards and Dispose is
            // still what detaches it.
            Module1.dorleviaKinectSensor_Close(m_pSensor);
        }

        public unsafe int SetCameraAngle(int Angle)
        {
            int Result;

            if (m_pSensor == null)
            {
                throw new ObjectDisposedException(this.ToString());
            }

            // The native return code is handed back unchanged, and Angle reaches the native side
            // without any range check here.
            Result = Module1.dorleviaKinectSensor_SetCameraAngle(m_pSensor, Angle);
            return Result;
        }

        public unsafe bool Active
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool Result;

                if (m_pSensor == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectSensor_GetActive(m_pSensor);
                return Result;
            }
        }

        public unsafe bool HasSkeletonEngine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool Result;

                if (m_pSensor == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectSensor_GetHasSkeletonEngine(m_pSensor);
                return Result;
            }
        }

        /// <summary>
        /// Like Active and HasSkeletonEngine, this value is fetched from native code on every read
        /// and never cached.
        /// </summary>
        public unsafe dorleviaKinectSensorStatus Status
        {
            get
            {
                dorleviaKinectSensorStatus Result;

                if (m_pSensor == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectSensor_GetStatus(m_pSensor);
                return Result;
            }
        }
    }

    public sealed class dorleviaKinectDepthData : IDisposable
    {
        /// <summary>
        /// Same contract as the sensor handle: null until assigned, and cleared by Dispose.
        /// </summary>
        internal unsafe Interop.CwclKinectDepthData* m_pData;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe dorleviaKinectDepthData()
            : base()
        {
            m_pData = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Clear all native pointers 
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Clear_All function for Dispose routine
                Clear_All();
            }
            else
            {
                // Clear_All function for Destructor routine
                Clear_All();
            }
        }

        // Clear all native pointers
        unsafe private void Clear_All()
        {
            if (m_pData != null)
            {
                m_pData = null;
            }
        }

        /// <summary>
        /// Every read allocates a new array and copies the whole frame, and it also queries Height
        /// and Width natively, so read Data once per frame and keep the result.
        /// </summary>
        public unsafe Int16[] Data
        {
            get
            {
                Int16[] Result = null;

                if (m_pData == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }
                
                // The element count is Height times Width read in two separate native calls; the
                // buffer from dorleviaKinectDepthData_GetData must hold at least that many Int16 values
                // or the copy reads past it. Widening to UInt32 keeps 65535 by 65535 from
                // overflowing a 16-bit product.
                UInt32 size = (UInt32)Height * (UInt32)Width;
                // For example, a 320 by 240 frame gives 76800 elements, which is 153600 bytes of
                // Int16.
                Result = new Int16[size];
                
                // Elements are signed Int16 here while dorleviaKinectDepth.Depth is UInt16; the raw
                // values are handed out unconverted.
                Int16* pPtr = Module1.dorleviaKinectDepthData_GetData(m_pData);
                IntPtr ptr = new IntPtr(pPtr);
                
                // Marshal.Copy counts in elements rather than bytes, so size Int16 values are
                // copied starting at index 0 of Result.
                Marshal.Copy(ptr, Result, 0 , (Int32)size);

                return Result;
            }
        }

        /// <summary>
        /// Height and Width each make their own native call per read, and Data multiplies the two
        /// to size its buffer.
        /// </summary>
        public unsafe UInt16 Height
        {
            get
            {
                UInt16 Result;

                if (m_pData == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectDepthData_GetHeight(m_pData);
                return Result;
            }
        }

        public unsafe UInt16 Width
        {
            get
            {
                UInt16 Result;

                if (m_pData == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectDepthData_GetWidth(m_pData);
                return Result;
            }
        }
    }

    public sealed partial class dorleviaKinectSkeleton : IDisposable
    {
        /// <summary>
        /// Native skeleton handle with the same null-until-assigned rule as the other wrappers.
        /// </summary>
        internal unsafe Interop.CwclKinectSkeleton* m_pSkeleton;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe dorleviaKinectSkeleton()
            : base()
        {
            m_pSkeleton = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Clear all native pointers 
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Clear_All function for Dispose routine
                Clear_All();
            }
            else
            {
                // Clear_All function for Destructor routine
                Clear_All();
            }
        }

        public unsafe UInt32 EnrollmentIndex
        {
            get
            {
                UInt32 Result;

                if (m_pSkeleton == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                // The native value is returned as is, with no conversion or caching.
                Result = Module1.dorleviaKinectSkeleton_GetEnrollmentIndex(m_pSkeleton);
                return Result;
            }
        }

        public unsafe UInt32 TrackingID
        {
            get
            {
                UInt32 Result;

                if (m_pSkeleton == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectSkeleton_GetTrackingID(m_pSkeleton);
                return Result;
            }
        }

        /// <summary>
        /// Returns the same enum type that dorleviaKinectSkeletonItem.State holds, so the value can
        /// be copied across directly.
        /// </summary>
        public unsafe dorleviaKinectSkeletonTrackingState TrackingState
        {
            get
            {
                dorleviaKinectSkeletonTrackingState Result;

                if (m_pSkeleton == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                Result = Module1.dorleviaKinectSkeleton_GetTrackingState(m_pSkeleton);
                return Result;
            }
        }
    }

    public sealed class dorleviaKinectSkeletons : IDisposable
    {
        /// <summary>
        /// Native skeleton-list handle; Count is the only member that reads it.
        /// </summary>
        internal unsafe Interop.CwclKinectSkeletons* m_pList;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe dorleviaKinectSkeletons()
            : base()
        {
            m_pList = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Clear all native pointers 
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Clear_All function for Dispose routine
                Clear_All();
            }
            else
            {
                // Clear_All function for Destructor routine
                Clear_All();
            }
        }

        // Clear all native pointers
        unsafe private void Clear_All()
        {
            if (m_pList != null)
            {
                m_pList = null;
            }
        }

        public unsafe Int32 Count
        {
            get
            {
                Int32 Result;

                if (m_pList == null)
                {
                    throw new ObjectDisposedException(this.ToString());
                }

                // The native count is cast to Int32, so callers get a signed count.
                Result = (Int32)Module1.dorleviaKinectSkeletons_GetCount(m_pList);
                return Result;
            }
        }
    }

    /// <summary>
    /// Base class for every event argument type below; a close event needs nothing beyond the
    /// Sensor, so this class serves as the base for the others.
    /// </summary>
    public class dorleviaKinectSensorCloseEventArgs : EventArgs
    {
        public dorleviaKinectSensor Sensor;
    }

    public sealed class dorleviaKinectSensorOpenEventArgs : dorleviaKinectSensorCloseEventArgs
    {
        /// <summary>
        /// Open events add an Int32 Error to the inherited Sensor.
        /// </summary>
        public Int32 Error;
    }

    public sealed class dorleviaKinectSkeletonsEventArgs : dorleviaKinectSensorCloseEventArgs
    {
        /// <summary>
        /// The Skeletons wrapper is IDisposable and throws from Count if its handle is null.
        /// </summary>
        public dorleviaKinectSkeletons Skeletons;
    }

    public sealed class dorleviaKinectStatusChangedEventArgs : dorleviaKinectSensorCloseEventArgs
    {
        public dorleviaKinectSensorStatus Status;
    }

    public sealed class dorleviaKinectColorFrameEventArgs : dorleviaKinectSensorCloseEventArgs
    {
        /// <summary>
        /// System.Drawing.Bitmap is IDisposable, so whoever holds these arguments decides when to
        /// release the image.
        /// </summary>
        public Bitmap Bitmap;
    }

    public sealed class dorleviaKinectDepthFrameEventArgs : dorleviaKinectSensorCloseEventArgs
    {
        /// <summary>
        /// The DepthData wrapper follows the same null-pointer rule, so a handler must read it
        /// before it is disposed.
        /// </summary>
        public dorleviaKinectDepthData DepthData;
    }
    
}
