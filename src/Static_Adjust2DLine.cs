/*
 * Wraps a native line record from an adjustment as a read-only object. Every property getter
 * passes the stored handle to StaticSloveLibPINVOKE and returns the native value, so nothing is
 * cached on the managed side. The native record is deleted in Dispose, or by the finalizer, only
 * when the wrapper was built as its owner. There is no public constructor, so whoever calls the
 * internal one decides ownership.
 */
using System;
using System.Runtime.InteropServices;

public class Static_Adjust2DLine : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while a
  /// native call using it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_Adjust2DLine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Static_Adjust2DLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_Adjust2DLine() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object is already disposed, so a second Dispose, including the one
      // from the finalizer, does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_Adjust2DLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string stPoint {
    get {
      string ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_stPoint_get(swigCPtr);
      return ret;
    } 
  }

  public string endPoint {
    get {
      string ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_endPoint_get(swigCPtr);
      return ret;
    } 
  }

  public double Dx {
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_Dx_get(swigCPtr);
      return ret;
    } 
  }

  public double Dy {
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_Dy_get(swigCPtr);
      return ret;
    } 
  }

  public double dVdN {
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_dVdN_get(swigCPtr);
      return ret;
    } 
  }

  public double dVdE {
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_dVdE_get(swigCPtr);
      return ret;
    } 
  }

  public double QNE00 {
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_QNE00_get(swigCPtr);
      return ret;
    } 
  }

  public double QNE11 {
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust2DLine_QNE11_get(swigCPtr);
      return ret;
    } 
  }

}
