using System;
using System.Runtime.InteropServices;

public class tagCoordxyh : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tagCoordxyh(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tagCoordxyh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tagCoordxyh() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_tagCoordxyh(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dx {
    set {
      StaticSloveLibPINVOKE.tagCoordxyh_dx_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.tagCoordxyh_dx_get(swigCPtr);
      return ret;
    } 
  }

  public double dy {
    set {
      StaticSloveLibPINVOKE.tagCoordxyh_dy_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.tagCoordxyh_dy_get(swigCPtr);
      return ret;
    } 
  }

  public double dh {
    set {
      StaticSloveLibPINVOKE.tagCoordxyh_dh_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.tagCoordxyh_dh_get(swigCPtr);
      return ret;
    } 
  }

}
