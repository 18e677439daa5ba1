using System;
using System.Runtime.InteropServices;

public class tagCoordBLH : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tagCoordBLH(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tagCoordBLH obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tagCoordBLH() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_tagCoordBLH(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dB {
    set {
      StaticSloveLibPINVOKE.tagCoordBLH_dB_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.tagCoordBLH_dB_get(swigCPtr);
      return ret;
    } 
  }

  public double dL {
    set {
      StaticSloveLibPINVOKE.tagCoordBLH_dL_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.tagCoordBLH_dL_get(swigCPtr);
      return ret;
    } 
  }

  public double dH {
    set {
      StaticSloveLibPINVOKE.tagCoordBLH_dH_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.tagCoordBLH_dH_get(swigCPtr);
      return ret;
    } 
  }

}
