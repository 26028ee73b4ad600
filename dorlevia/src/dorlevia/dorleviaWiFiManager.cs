/*
 * Wraps native Wi-Fi objects (BSS entries, networks, connection attributes and adapters) in
 * disposable managed classes, and keeps lists of those wrappers. Each single-object class
 * allocates a fixed-size native block through Module1.@new and constructs it. Its getters read
 * fields from that block. Dispose destructs and frees the block and sets the pointer to null, so
 * any later getter, Assign or Scan call throws ObjectDisposedException. The list classes hold
 * wrappers by reference in a List<T>, and a null list marks the disposed state. Their Assign
 * builds fresh wrappers and fills each one with the matching native AssignParamsFrom call. The
 * adapter class also starts a scan through WlanScan and turns its return code into a result code
 * and a reason.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;

namespace dorlevia
{
/// <summary>
/// Owns one native BSS object through m_pBss; a null pointer means disposed or never constructed,
/// and every getter and Assign check it before touching native memory.
/// </summary>
public sealed class dorleviaWiFiBss : IDisposable
{

   /// <summary>
   /// Set by the constructor and cleared by the release methods; internal so that
   /// dorleviaWiFiBssList.Assign can pass it straight to the native copy routine.
   /// </summary>
   internal unsafe dorlevia_int.CwclWiFiBss* m_pBss;

   public unsafe dorleviaWiFiBss()
   {
      // Requests a 64-byte raw block; a null result skips construction and leaves m_pBss null, so
      // the new wrapper behaves as if already disposed.
      dorlevia_int.CwclWiFiBss* pMem = (dorlevia_int.CwclWiFiBss*)Module1.@new(64u);
      dorlevia_int.CwclWiFiBss* pBss = null;
      bool AllSet = false;
      try
      {
         if (pMem != null)
            pBss = Module1.CwclWiFiBss_Construct(pMem);
         // AllSet becomes true only if construction returns normally; if CwclWiFiBss_Construct
         // throws, the finally block frees the raw block and the exception propagates.
         AllSet = true;
      }
      finally
      {
         if (!AllSet)
            Module1.delete(pMem);
      }
      // Stores the pointer returned by the construct call, which is the one the release methods
      // later destruct and delete.
      m_pBss = pBss;
   }

   /// <summary>
   /// Runs the native destructor before returning the memory, then nulls the pointer, so a second
   /// call does nothing and every accessor afterwards throws ObjectDisposedException.
   /// </summary>
   private unsafe void FreeUnManagedObjects()
   {
      dorlevia_int.CwclWiFiBss* pTmpObj;

      if (m_pBss != null)
      {
         pTmpObj = m_pBss;
         Module1.CwclWiFiBss_Destruct(pTmpObj);
         Module1.delete(pTmpObj);
         m_pBss = null;
      }
   }
   /// <summary>
   /// Same steps as FreeUnManagedObjects, so both branches of Dispose(Boolean) release the native
   /// object identically.
   /// </summary>
   private unsafe void DisposeUnManagedObjects()
   {
      dorlevia_int.CwclWiFiBss* pTmpObj;

      if (m_pBss != null)
      {
         pTmpObj = m_pBss;
         Module1.CwclWiFiBss_Destruct(pTmpObj);
         Module1.delete(pTmpObj);
         m_pBss = null;
      }
   }

   /// <summary>
   /// Copies the native parameters from BSS into this object's own native object rather than
   /// sharing the pointer. Throws ObjectDisposedException if this object is disposed, and
   /// dorleviaEInvalidArgument if BSS is null.
   /// </summary>
   public unsafe void Assign(dorleviaWiFiBss BSS)
   {
      if (m_pBss == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (BSS == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            Module1.CwclWiFiBss_AssignParamsFrom(m_pBss, BSS.m_pBss);
         }
      }
   }

   public unsafe UInt16 BeaconPeriod
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pBss->m_usBeaconPeriod;
         }
      }
   }

   public unsafe dorleviaWiFiBssType BssType
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Raw cast of the native value; a number with no named enum member passes through
            // unchanged rather than throwing.
            return (dorleviaWiFiBssType)(m_pBss->m_BssType);
         }
      }
   }

   public unsafe UInt16 CapabilityInformation
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pBss->m_lwCapabilityInformation;
         }
      }
   }

   public unsafe UInt32 ChCenterFrequency
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pBss->m_dwChCenterFrequency);
         }
      }
   }

   public unsafe UInt64 HostTimeStamp
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt64)(m_pBss->m_uqwHostTimeStamp);
         }
      }
   }

   public unsafe Boolean InRegDomain
   {
      // The getter's Boolean return is marshaled as a one-byte value.
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pBss->m_bInRegDomain;
         }
      }
   }

   public unsafe UInt32 LinkQuality
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pBss->m_dwLinkQuality);
         }
      }
   }

   public unsafe UInt32 PhyID
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // PhyID is read from the native field m_dwReserved1.
            return (UInt32)(m_pBss->m_dwReserved1);
         }
      }
   }

   public unsafe dorleviaWiFiPhyType PhyType
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiPhyType)(m_pBss->m_PhyType);
         }
      }
   }

   public unsafe Int32 RSSI
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Returned as a signed Int32 without a cast, so negative native values reach the
            // caller as they are.
            return m_pBss->m_nRSSI;
         }
      }
   }

   public unsafe UInt64 TimeStamp
   {
      get
      {
         if (m_pBss == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt64)(m_pBss->m_uqwTimeStamp);
         }
      }
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Both branches end in the same release steps, so the flag does not change the outcome; a
      // repeat call finds the pointer null and does nothing.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      // Tells the garbage collector not to run a finalizer for this instance once the native
      // object has been released here.
      GC.SuppressFinalize(this);
   }
}

/// <summary>
/// Holds BSS wrappers by reference in a List; a null list marks the disposed state, after which
/// every member except Dispose throws ObjectDisposedException.
/// </summary>
public sealed class dorleviaWiFiBssList : IDisposable
{

   /// <summary>
   /// Add stores the caller's wrapper itself, not a copy, so a later change to or Dispose of that
   /// wrapper is seen through the list.
   /// </summary>
   private List<dorleviaWiFiBss> m_BssList;

   public dorleviaWiFiBssList()
   {
      m_BssList = new List<dorleviaWiFiBss>();
   }

   private void FreeUnManagedObjects()
   {
      // Delegates so that both Dispose paths share one release routine.
      DisposeUnManagedObjects();
   }
   private void DisposeUnManagedObjects()
   {
      IDisposable DisposableCollection;

      if (m_BssList != null)
      {
         // Clear only drops the references; the wrappers it held are not disposed here and stay
         // with whoever else holds them.
         m_BssList.Clear();
         DisposableCollection = m_BssList as IDisposable;
         if (DisposableCollection != null)
            DisposableCollection.Dispose();
         // Nulling the list is what turns every later call into ObjectDisposedException.
         m_BssList = null;
      }
   }

   public void Add(dorleviaWiFiBss Bss)
   {
      if (m_BssList == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Bss == null)
         {
            // Null entries are refused, and Assign also adds through this method, so the list
            // never stores null.
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            m_BssList.Add(Bss);
         }
      }
   }

   public unsafe void Assign(dorleviaWiFiBssList BssList)
   {
      if (m_BssList == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (BssList == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            // Assigning a list to itself does nothing; without this check Clear would empty the
            // source before the copy loop read it.
            if (BssList != this)
            {
               // Existing entries are removed by reference only, without disposal, before the
               // copies are appended.
               Clear();

               dorleviaWiFiBss BSS;

               // Count is read from the source on each pass; for a source of three entries the
               // loop builds three new wrappers from indexes 0, 1 and 2.
               for (UInt32 I = 0; I < BssList.Count; I++)
               {
                  // Each copy gets its own freshly constructed native object, so the new list
                  // shares no native pointer with the source.
                  BSS = new dorleviaWiFiBss();
                  // Same native copy that dorleviaWiFiBss.Assign performs, made here without its
                  // managed null checks.
                  Module1.CwclWiFiBss_AssignParamsFrom(BSS.m_pBss, BssList[I].m_pBss);
                  Add(BSS);
               }
            }
         }
      }
   }

   public void Clear()
   {
      if (m_BssList == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         m_BssList.Clear();
      }
   }

   public void Delete(UInt32 Index)
   {
      if (m_BssList == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         // The UInt32 index is cast to Int32: an index at or above Count, or a value above
         // Int32.MaxValue that wraps negative (0xFFFFFFFF becomes -1), makes RemoveAt throw
         // ArgumentOutOfRangeException; the removed wrapper is not disposed.
         m_BssList.RemoveAt((Int32)Index);
      }
   }

   public UInt32 Count
   {
      get
      {
         if (m_BssList == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // List.Count is never negative, so the cast to UInt32 keeps its value.
            return (UInt32)m_BssList.Count;
         }
      }
   }

   public dorleviaWiFiBss this[UInt32 Index]
   {
      get
      {
         if (m_BssList == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Returns the stored wrapper itself, with the same Int32 cast and out-of-range
            // behaviour as Delete.
            return m_BssList[(Int32)Index];
         }
      }
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Both branches reach DisposeUnManagedObjects, so a repeat Dispose finds the list null and
      // does nothing.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }
}

/// <summary>
/// Owns one native network object under the same rules as dorleviaWiFiBss: the pointer is null once
/// disposed, and every accessor checks it first.
/// </summary>
public sealed class dorleviaWiFiNetwork : IDisposable
{

   /// <summary>
   /// Internal so dorleviaWiFiNetworks.Assign can hand it to the native copy routine; null means
   /// disposed.
   /// </summary>
   internal unsafe dorlevia_int.CwclWiFiNetwork* m_pNetwork;

   /// <summary>
   /// Allocation and construction follow the dorleviaWiFiBss pattern. The raw block is freed if
   /// construction throws, and a null allocation leaves the object behaving as disposed.
   /// </summary>
   public unsafe dorleviaWiFiNetwork()
   {
      // Requests a 36-byte raw block for the native network object.
      dorlevia_int.CwclWiFiNetwork* pMem = (dorlevia_int.CwclWiFiNetwork*)Module1.@new(36u);
      dorlevia_int.CwclWiFiNetwork* pNetwork = null;
      bool AllSet = false;
      try
      {
         if (pMem != null)
            pNetwork = Module1.CwclWiFiNetwork_Construct(pMem);
         AllSet = true;
      }
      finally
      {
         if (!AllSet)
            Module1.delete(pMem);
      }
      m_pNetwork = pNetwork;
   }

   private unsafe void FreeUnManagedObjects()
   {
      dorlevia_int.CwclWiFiNetwork* pTmpObj;

      if (m_pNetwork != null)
      {
         pTmpObj = m_pNetwork;
         // Destructor first, then the memory, and then the pointer is nulled so further accessor
         // calls throw ObjectDisposedException.
         Module1.CwclWiFiNetwork_Destruct(pTmpObj);
         Module1.delete(pTmpObj);
         m_pNetwork = null;
      }
   }
   private unsafe void DisposeUnManagedObjects()
   {
      dorlevia_int.CwclWiFiNetwork* pTmpObj;

      if (m_pNetwork != null)
      {
         pTmpObj = m_pNetwork;
         // Identical to FreeUnManagedObjects, so either Dispose branch releases the network the
         // same way.
         Module1.CwclWiFiNetwork_Destruct(pTmpObj);
         Module1.delete(pTmpObj);
         m_pNetwork = null;
      }
   }

   /// <summary>
   /// Copies parameters into this object's own native object. Throws ObjectDisposedException if
   /// this is disposed, and dorleviaEInvalidArgument on null.
   /// </summary>
   public unsafe void Assign(dorleviaWiFiNetwork Network)
   {
      if (m_pNetwork == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Network == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            Module1.CwclWiFiNetwork_AssignParamsFrom(m_pNetwork, Network.m_pNetwork);
         }
      }
   }

   public unsafe dorleviaWiFiAuthAlgorithm AuthAlgorithm
   {
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Raw cast of the native value; numbers with no named enum member pass through
            // unchanged.
            return (dorleviaWiFiAuthAlgorithm)(m_pNetwork->m_AuthAlgorithm);
         }
      }
   }

   public unsafe dorleviaWiFiBssType BssType
   {
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiBssType)(m_pNetwork->m_BssType);
         }
      }
   }

   public unsafe dorleviaWiFiCipherAlgorithm CipherAlgorithm
   {
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiCipherAlgorithm)(m_pNetwork->m_CipherAlgorithm);
         }
      }
   }

   public unsafe Boolean Connectable
   {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pNetwork->m_bConnectable;
         }
      }
   }

   public unsafe UInt32 Reason
   {
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Reason is returned as the raw native number, with no mapping to an enum.
            return (UInt32)(m_pNetwork->m_dwReason);
         }
      }
   }

   public unsafe Boolean SecurityEnabled
   {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pNetwork->m_bSecurityEnabled;
         }
      }
   }

   public unsafe UInt32 SignalQuality
   {
      get
      {
         if (m_pNetwork == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pNetwork->m_dwSignalQuality);
         }
      }
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Either branch releases the same way; a second call sees a null pointer and returns.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }
}

/// <summary>
/// Holds network wrappers by reference under the same rules as dorleviaWiFiBssList; removing entries
/// never disposes them.
/// </summary>
public sealed class dorleviaWiFiNetworks : IDisposable
{

   /// <summary>
   /// A null list marks the disposed state; entries are the callers' wrappers, not copies.
   /// </summary>
   private List<dorleviaWiFiNetwork> m_Networks;

   public dorleviaWiFiNetworks()
   {
      m_Networks = new List<dorleviaWiFiNetwork>();
   }

   private void FreeUnManagedObjects()
   {
      DisposeUnManagedObjects();
   }
   private void DisposeUnManagedObjects()
   {
      IDisposable DisposableCollection;

      if (m_Networks != null)
      {
         // Clear drops references only; each network wrapper is left for its creator to dispose.
         m_Networks.Clear();
         DisposableCollection = m_Networks as IDisposable;
         if (DisposableCollection != null)
            DisposableCollection.Dispose();
         m_Networks = null;
      }
   }

   public void Add(dorleviaWiFiNetwork Network)
   {
      if (m_Networks == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Network == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            m_Networks.Add(Network);
         }
      }
   }

   public unsafe void Assign(dorleviaWiFiNetworks Networks)
   {
      if (m_Networks == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Networks == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            // Self-assignment returns at once; otherwise Clear would empty the source before it
            // was copied.
            if (Networks != this)
            {
               Clear();

               dorleviaWiFiNetwork Network;

               for (UInt32 I = 0; I < Networks.Count; I++)
               {
                  // A fresh wrapper with its own native object receives the source entry's
                  // parameters, so no native pointer is shared between the lists.
                  Network = new dorleviaWiFiNetwork();
                  Module1.CwclWiFiNetwork_AssignParamsFrom(Network.m_pNetwork, Networks[I].m_pNetwork);
                  Add(Network);
               }
            }
         }
      }
   }

   public void Clear()
   {
      if (m_Networks == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         m_Networks.Clear();
      }
   }

   public void Delete(UInt32 Index)
   {
      if (m_Networks == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         // Same Int32 cast as dorleviaWiFiBssList.Delete, with the same out-of-range behaviour.
         m_Networks.RemoveAt((Int32)Index);
      }
   }

   public UInt32 Count
   {
      get
      {
         if (m_Networks == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)m_Networks.Count;
         }
      }
   }

   public dorleviaWiFiNetwork this[UInt32 Index]
   {
      get
      {
         if (m_Networks == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Returns the stored wrapper itself; out-of-range and wrapped-negative indexes make
            // the List indexer throw ArgumentOutOfRangeException.
            return m_Networks[(Int32)Index];
         }
      }
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Both branches reach the same release path, so a second Dispose finds the list null and
      // does nothing.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }
}

/// <summary>
/// Owns one native connection attributes object under the same rules as dorleviaWiFiBss.
/// </summary>
public sealed class dorleviaWiFiConnectionAttributes : IDisposable
{

   /// <summary>
   /// Null after Dispose or a failed allocation; every getter and Assign then throw
   /// ObjectDisposedException.
   /// </summary>
   internal unsafe dorlevia_int.CwclWiFiConnectionAttributes* m_pAttr;

   public unsafe dorleviaWiFiConnectionAttributes()
   {
      // Requests a 60-byte raw block; if construction throws, the finally block frees it and the
      // exception propagates.
      dorlevia_int.CwclWiFiConnectionAttributes* pMem = (dorlevia_int.CwclWiFiConnectionAttributes*)Module1.@new(60u);
      dorlevia_int.CwclWiFiConnectionAttributes* pAttr = null;
      bool AllSet = false;
      try
      {
         if (pMem != null)
            pAttr = Module1.CwclWiFiConnectionAttributes_Construct(pMem);
         AllSet = true;
      }
      finally
      {
         if (!AllSet)
            Module1.delete(pMem);
      }
      m_pAttr = pAttr;
   }

   private unsafe void FreeUnManagedObjects()
   {
      dorlevia_int.CwclWiFiConnectionAttributes* pTmpObj;

      if (m_pAttr != null)
      {
         pTmpObj = m_pAttr;
         // Destructs the object while its memory is still allocated, then frees the memory and
         // nulls the pointer.
         Module1.CwclWiFiConnectionAttributes_Destruct(pTmpObj);
         Module1.delete(pTmpObj);
         m_pAttr = null;
      }
   }
   private unsafe void DisposeUnManagedObjects()
   {
      dorlevia_int.CwclWiFiConnectionAttributes* pTmpObj;

      if (m_pAttr != null)
      {
         pTmpObj = m_pAttr;
         Module1.CwclWiFiConnectionAttributes_Destruct(pTmpObj);
         Module1.delete(pTmpObj);
         m_pAttr = null;
      }
   }

   /// <summary>
   /// Copies parameters from Attrib into this object's own native object, so the two wrappers keep
   /// separate pointers; throws ObjectDisposedException if this is disposed and
   /// dorleviaEInvalidArgument if Attrib is null.
   /// </summary>
   public unsafe void Assign(dorleviaWiFiConnectionAttributes Attrib)
   {
      if (m_pAttr == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Attrib == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            Module1.CwclWiFiConnectionAttributes_AssignParamsFrom(m_pAttr, Attrib.m_pAttr);
         }
      }
   }

   public unsafe dorleviaWiFiAuthAlgorithm AuthAlgorithm
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiAuthAlgorithm)(m_pAttr->m_AuthAlgorithm);
         }
      }
   }

   public unsafe dorleviaWiFiCipherAlgorithm CipherAlgorithm
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiCipherAlgorithm)(m_pAttr->m_CipherAlgorithm);
         }
      }
   }

   public unsafe dorleviaWiFiBssType BssType
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiBssType)(m_pAttr->m_BssType);
         }
      }
   }

   public unsafe dorleviaWiFiConnectionMode Mode
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            // Raw casts like this one pass native values with no named enum member through
            // unchanged.
            return (dorleviaWiFiConnectionMode)(m_pAttr->m_Mode);
         }
      }
   }

   public unsafe Boolean OneXEnabled
   {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pAttr->m_bOneXEnabled;
         }
      }
   }

   public unsafe UInt32 PhyIndex
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pAttr->m_dwPhyIndex);
         }
      }
   }

   public unsafe dorleviaWiFiPhyType PhyType
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiPhyType)(m_pAttr->m_PhyType);
         }
      }
   }

   public unsafe UInt32 RxRate
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pAttr->m_dwRxRate);
         }
      }
   }

   public unsafe Boolean SecurityEnabled
   {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_pAttr->m_bSecurityEnabled;
         }
      }
   }

   public unsafe UInt32 SignalQuality
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pAttr->m_dwSignalQuality);
         }
      }
   }

   public unsafe dorleviaWiFiInterfaceState State
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (dorleviaWiFiInterfaceState)(m_pAttr->m_State);
         }
      }
   }

   public unsafe UInt32 TxRate
   {
      get
      {
         if (m_pAttr == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)(m_pAttr->m_dwTxRate);
         }
      }
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Both branches release identically; once the pointer is null, further Dispose calls do
      // nothing.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }
}

public sealed partial class dorleviaWiFiInterface : IDisposable
{

   /// <summary>
   /// Internal so dorleviaWiFiInterfaces.Assign and Scan can reach the native object; null means
   /// disposed.
   /// </summary>
   internal unsafe dorlevia_int.CwclWiFiInterface* m_pIface;

   private void FreeUnManagedObjects()
   {
      // Both Dispose paths funnel into DisposeUnManagedObjects.
      DisposeUnManagedObjects();
   }

   /// <summary>
   /// Copies the native parameters from Iface into this adapter's own native object. Throws
   /// ObjectDisposedException if this is disposed, and dorleviaEInvalidArgument on null.
   /// </summary>
   public unsafe void Assign(dorleviaWiFiInterface Iface)
   {
      if (m_pIface == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Iface == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            Module1.CwclWiFiInterface_AssignParamsFrom(m_pIface, Iface.m_pIface);
         }
      }
   }

   /// <summary>
   /// Starts a scan on this adapter and returns a result code, writing either the raw API code or
   /// zero to Reason; throws ObjectDisposedException if disposed.
   /// </summary>
   public unsafe Int32 Scan(ref UInt32 Reason)
   {
      // Starts at zero so that the early failures (no API object, or a null handle) report Reason
      // 0.
      UInt32 ExtError = 0;
      Int32 Result;
      // The pointer is read once into a local, and that local is the one checked and used for the
      // native call.
      dorlevia_int.CwclWiFiInterface* pIface = m_pIface;

      if (pIface == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         dorlevia_int.CwclWiFiInterface* pTmpIface = pIface;
         if (Module1.WiFiApi == null)
         {
            // No Wi-Fi API object: the result is 603 with Reason 0, and WlanScan is not called.
            Result = 603;
         }
         else
         {
            // The API object's base handle is checked first; a null handle gives the result 601
            // with Reason 0.
            if ((void*)Module1.CwclBaseComponent_GetHandle((dorlevia_int.CwclBaseComponent*)Module1.WiFiApi) == null)
            {
               Result = 601;
            }
            else
            {
               // Passes the Int32 found at byte offset 8 of the API object as the first argument,
               // the address at byte offset 4 of the native interface as the GUID pointer, and
               // null for the remaining three arguments.
               ExtError = Module1.WlanScan(*(Int32*)((byte*)Module1.WiFiApi + 8), (_GUID*)((byte*)pTmpIface + 4), null, null, null);
               // Maps the return code: 0 gives success; 50 gives 4 and 5023 gives 40, both with
               // Reason cleared; any other code gives 2 and keeps the code, so a return of 87
               // yields Result 2 and Reason 87.
               switch (ExtError)
               {
                  case 0:
                     Result = dorleviaErrors.DORLEVIA_E_SUCCESS;
                     break;

                  case 50:
                     Result = 4;
                     ExtError = 0;
                     break;

                  case 5023:
                     Result = 40;
                     ExtError = 0;
                     break;

                  default:
                     Result = 2;
                     break;
               }
            }
         }
      }
      // Reached by every path except the throw, so the caller's value in Reason is overwritten
      // whenever Scan returns.
      Reason = ExtError;
      return Result;
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Both branches reach the same release routine, so the flag does not change the outcome.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }
}

/// <summary>
/// Holds adapter wrappers by reference under the same rules as dorleviaWiFiBssList; removing entries
/// never disposes them.
/// </summary>
public sealed class dorleviaWiFiInterfaces : IDisposable
{

   /// <summary>
   /// Null marks the disposed state; entries are the callers' adapter wrappers, held by reference.
   /// </summary>
   private List<dorleviaWiFiInterface> m_Ifaces;

   public dorleviaWiFiInterfaces()
   {
      m_Ifaces = new List<dorleviaWiFiInterface>();
   }

   private void FreeUnManagedObjects()
   {
      DisposeUnManagedObjects();
   }
   private void DisposeUnManagedObjects()
   {
      IDisposable DisposableCollection;

      if (m_Ifaces != null)
      {
         // Dropping the references does not dispose the adapter wrappers.
         m_Ifaces.Clear();
         DisposableCollection = m_Ifaces as IDisposable;
         if (DisposableCollection != null)
            DisposableCollection.Dispose();
         m_Ifaces = null;
      }
   }

   public void Add(dorleviaWiFiInterface Iface)
   {
      if (m_Ifaces == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Iface == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            m_Ifaces.Add(Iface);
         }
      }
   }

   public unsafe void Assign(dorleviaWiFiInterfaces Ifaces)
   {
      if (m_Ifaces == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         if (Ifaces == null)
         {
            throw new dorleviaEInvalidArgument();
         }
         else
         {
            // Self-assignment is skipped, since Clear would otherwise empty the source first.
            if (Ifaces != this)
            {
               Clear();

               dorleviaWiFiInterface Iface;

               for (UInt32 I = 0; I < Ifaces.Count; I++)
               {
                  // Each copy is a new adapter wrapper whose native object is filled from the
                  // source entry by CwclWiFiInterface_AssignParamsFrom.
                  Iface = new dorleviaWiFiInterface();
                  Module1.CwclWiFiInterface_AssignParamsFrom(Iface.m_pIface, Ifaces[I].m_pIface);
                  Add(Iface);
               }
            }
         }
      }
   }

   public void Clear()
   {
      if (m_Ifaces == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         m_Ifaces.Clear();
      }
   }

   public void Delete(UInt32 Index)
   {
      if (m_Ifaces == null)
      {
         throw new System.ObjectDisposedException(ToString());
      }
      else
      {
         // Same Int32 cast as the other Delete methods; out-of-range indexes make RemoveAt throw,
         // and the removed wrapper is not disposed.
         m_Ifaces.RemoveAt((Int32)Index);
      }
   }

   public UInt32 Count
   {
      get
      {
         if (m_Ifaces == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return (UInt32)m_Ifaces.Count;
         }
      }
   }

   public dorleviaWiFiInterface this[UInt32 Index]
   {
      get
      {
         if (m_Ifaces == null)
         {
            throw new System.ObjectDisposedException(ToString());
         }
         else
         {
            return m_Ifaces[(Int32)Index];
         }
      }
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean Disposing)
   {
      // Both branches release the list the same way; a second call finds it null and does nothing.
      if (Disposing)
      {
         FreeUnManagedObjects();
      }
      else
      {
         DisposeUnManagedObjects();
      }
   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }
}

/// <summary>
/// Carries two public fields for a connection event: Guid, held as a boxed ValueType, and a UInt32
/// Reason.
/// </summary>
public sealed class dorleviaWiFiManagerConnectionEventArg : EventArgs
{

   /// <summary>
   /// Typed as ValueType, so any struct can be stored here and a reader must unbox it back to its
   /// actual type.
   /// </summary>
   public ValueType Guid;

   public UInt32 Reason;
}

}
