/*
 * Exposes a native object holding one boolean flag and three double values, each read and written
 * one field at a time through CoordConvertLibPINVOKE. The wrapper keeps only the pointer and an
 * ownership flag. The public constructor allocates an owned object, and Dispose, called directly
 * or by the finalizer, frees it once and only when it is owned.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_CorrectParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoordinateSystem_CorrectParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoordinateSystem_CorrectParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem_CorrectParameter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed or never had native memory, so nothing
      // is freed and only finalization is suppressed.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_CorrectParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool bUse {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_bUse_set(swigCPtr, value);
    } 
    get {
      bool ret = CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_bUse_get(swigCPtr);
      return ret;
    } 
  }

  public double ddx {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_ddx_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_ddx_get(swigCPtr);
      return ret;
    } 
  }

  public double ddy {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_ddy_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_ddy_get(swigCPtr);
      return ret;
    } 
  }

  public double ddh {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_ddh_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_CorrectParameter_ddh_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper responsible for deleting the native object it has just
  /// created.
  /// </summary>
  public CoordinateSystem_CorrectParameter() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_CorrectParameter(), true) {
  }

}
