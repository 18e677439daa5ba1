/*
 * Wraps a native control-point object in a managed class whose properties each read or write one
 * native field through StaticSloveLibPINVOKE. The native pointer is held in swigCPtr, and
 * swigCMemOwn records whether this wrapper must free that object. The public constructors create a
 * native object and take ownership of it, while the internal constructor can wrap an existing
 * pointer without ownership. Dispose, called directly or from the finalizer, frees an owned object
 * once and then zeroes the handle, so any later property access passes a zero handle to native
 * code.
 */
using System;
using System.Runtime.InteropServices;

public class Static_ControlPoint : IDisposable {
  /// <summary>
  /// HandleRef ties the managed wrapper to the pointer, so the wrapper cannot be collected while a
  /// native call using it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal Static_ControlPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls. A null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(Static_ControlPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers that were never disposed explicitly; it runs the same release as
  /// Dispose.
  /// </summary>
  ~Static_ControlPoint() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls on one instance, so two callers cannot both see an owned,
    // non-zero handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_ControlPoint(swigCPtr);
        }
        // The handle is cleared even when it is not owned, so a second Dispose finds a zero handle
        // and does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called once the release is done, so the finalizer does not run Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  public string PointName {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_PointName_set(swigCPtr, value);
      // String properties check for an exception that native code recorded during the call and
      // rethrow it here. The bool and double properties below make no such check.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.Static_ControlPoint_PointName_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bWGS84Controled {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_bWGS84Controled_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_ControlPoint_bWGS84Controled_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84SpaPos_X {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_dWGS84SpaPos_X_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ControlPoint_dWGS84SpaPos_X_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84SpaPos_Y {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_dWGS84SpaPos_Y_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ControlPoint_dWGS84SpaPos_Y_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84SpaPos_Z {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_dWGS84SpaPos_Z_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ControlPoint_dWGS84SpaPos_Z_get(swigCPtr);
      return ret;
    } 
  }

  public bool bLocalControled_Plane {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_bLocalControled_Plane_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_ControlPoint_bLocalControled_Plane_get(swigCPtr);
      return ret;
    } 
  }

  public bool bLocalControled_Height {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_bLocalControled_Height_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_ControlPoint_bLocalControled_Height_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPos_N {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_dLocalPos_N_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ControlPoint_dLocalPos_N_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPos_E {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_dLocalPos_E_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ControlPoint_dLocalPos_E_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPos_h {
    set {
      StaticSloveLibPINVOKE.Static_ControlPoint_dLocalPos_h_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ControlPoint_dLocalPos_h_get(swigCPtr);
      return ret;
    } 
  }

  public Static_ControlPoint() : this(StaticSloveLibPINVOKE.new_Static_ControlPoint__SWIG_0(), true) {
  }

  public Static_ControlPoint(string name, double dX, double dY, double dZ) : this(StaticSloveLibPINVOKE.new_Static_ControlPoint__SWIG_1(name, dX, dY, dZ), true) {
    // The name string crosses to native code, so any recorded native exception is rethrown after
    // the object has been created and is owned.
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }
}
