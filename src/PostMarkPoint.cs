/*
 * Wraps a native mark-point record whose strings, numbers, flag and two times are read and written
 * through native calls on every access, with nothing cached on the managed side. The public
 * constructors, one empty and one copying an existing record, allocate native memory this wrapper
 * owns and frees once in Dispose. The string accessors and copy constructor rethrow any exception
 * left pending by the native call.
 */
using System;
using System.Runtime.InteropServices;

public class PostMarkPoint : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PostMarkPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so the copy constructor and time setters send a null pointer for a
  /// null argument.
  /// </summary>
  internal static HandleRef getCPtr(PostMarkPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PostMarkPoint() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A handle already zeroed by an earlier Dispose skips the delete; a non-owning wrapper only
      // zeroes its handle.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_PostMarkPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string szMarkName {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_szMarkName_set(swigCPtr, value);
      // Rethrows an exception recorded by the native setter so the assignment itself fails.
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The pending check comes after the native read so a failed read throws instead of returning
      // its value.
      string ret = PPKSloveLibPINVOKE.PostMarkPoint_szMarkName_get(swigCPtr);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int nMarkerNum {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_nMarkerNum_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_nMarkerNum_get(swigCPtr);
    } 
  }

  public string szAntSerialNum {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_szAntSerialNum_set(swigCPtr, value);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = PPKSloveLibPINVOKE.PostMarkPoint_szAntSerialNum_get(swigCPtr);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int nAntType {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_nAntType_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_nAntType_get(swigCPtr);
    } 
  }

  public double dX {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_dX_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_dX_get(swigCPtr);
    } 
  }

  public double dY {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_dY_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_dY_get(swigCPtr);
    } 
  }

  public double dZ {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_dZ_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_dZ_get(swigCPtr);
    } 
  }

  public double dAntH {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_dAntH_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_dAntH_get(swigCPtr);
    } 
  }

  public double dAntE {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_dAntE_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_dAntE_get(swigCPtr);
    } 
  }

  public double dAntN {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_dAntN_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_dAntN_get(swigCPtr);
    } 
  }

  public bool bEnd {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_bEnd_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostMarkPoint_bEnd_get(swigCPtr);
    } 
  }

  public S_CommonTime timeStart {
    set {
      // A null time is passed as a zero pointer.
      PPKSloveLibPINVOKE.PostMarkPoint_timeStart_set(swigCPtr, S_CommonTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PPKSloveLibPINVOKE.PostMarkPoint_timeStart_get(swigCPtr);
      // Returned times are non-owning wrappers; disposing one leaves this record's times in place,
      // and a zero pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
    } 
  }

  public S_CommonTime timeEnd {
    set {
      PPKSloveLibPINVOKE.PostMarkPoint_timeEnd_set(swigCPtr, S_CommonTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PPKSloveLibPINVOKE.PostMarkPoint_timeEnd_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates an owned native record; nothing is set on the managed side.
  /// </summary>
  public PostMarkPoint() : this(PPKSloveLibPINVOKE.new_PostMarkPoint__SWIG_0(), true) {
  }

  /// <summary>
  /// Forwards to the native init routine with this record's handle; after Dispose that handle is
  /// zero.
  /// </summary>
  public void init() {
    PPKSloveLibPINVOKE.PostMarkPoint_init(swigCPtr);
  }

  /// <summary>
  /// Builds an owned native record from the source's handle; if the native call recorded an
  /// exception it is rethrown and the new object is never returned to the caller.
  /// </summary>
  public PostMarkPoint(PostMarkPoint item) : this(PPKSloveLibPINVOKE.new_PostMarkPoint__SWIG_1(PostMarkPoint.getCPtr(item)), true) {
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

}
