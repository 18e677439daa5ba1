/*
 * Wraps a native record with three double coordinates, a boolean flag and two time strings. Each
 * property forwards to a StaticSloveLibPINVOKE accessor instead of storing data in managed fields.
 * The public constructor owns the pointer it gets from new_SPPCoordInfo, and Dispose passes an
 * owned pointer to delete_SPPCoordInfo once before zeroing the handle. Only the two string
 * properties check for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

public class SPPCoordInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SPPCoordInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so callers can forward an absent SPPCoordInfo without a null check
  /// of their own.
  /// </summary>
  internal static HandleRef getCPtr(SPPCoordInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SPPCoordInfo() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete call and the handle is zeroed after it, so repeated or
  /// concurrent calls, including the one from the finalizer, delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_SPPCoordInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dCoordX {
    set {
      StaticSloveLibPINVOKE.SPPCoordInfo_dCoordX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.SPPCoordInfo_dCoordX_get(swigCPtr);
      return ret;
    } 
  }

  public double dCoordY {
    set {
      StaticSloveLibPINVOKE.SPPCoordInfo_dCoordY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.SPPCoordInfo_dCoordY_get(swigCPtr);
      return ret;
    } 
  }

  public double dCoordZ {
    set {
      StaticSloveLibPINVOKE.SPPCoordInfo_dCoordZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.SPPCoordInfo_dCoordZ_get(swigCPtr);
      return ret;
    } 
  }

  public bool bIsStatic {
    set {
      // The bool is passed straight to the native accessor, and no pending-exception check
      // follows.
      StaticSloveLibPINVOKE.SPPCoordInfo_bIsStatic_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.SPPCoordInfo_bIsStatic_get(swigCPtr);
      return ret;
    } 
  }

  public string strStartTime {
    set {
      StaticSloveLibPINVOKE.SPPCoordInfo_strStartTime_set(swigCPtr, value);
      // Rethrows an exception recorded during the native setter, so a failed write does not return
      // silently.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.SPPCoordInfo_strStartTime_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strEndTime {
    set {
      StaticSloveLibPINVOKE.SPPCoordInfo_strEndTime_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.SPPCoordInfo_strEndTime_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SPPCoordInfo() : this(StaticSloveLibPINVOKE.new_SPPCoordInfo(), true) {
  }

}
