/*
 * Exposes a native object holding one boolean flag and six double values, with each property a
 * direct native get or set and nothing cached. The wrapper stores only the native pointer and an
 * ownership flag. The pointer is wrapped in a HandleRef so the wrapper stays reachable while a
 * call on it is in progress. The ownership flag decides whether Dispose deletes the native object.
 * The first Dispose frees an owned object and zeroes the handle; later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_FourParameter : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers can read and clear it. When it is false, Dispose only drops
  /// the pointer and leaves the native object to whoever owns it.
  /// </summary>
  protected bool swigCMemOwn;

  internal CoordinateSystem_FourParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoordinateSystem_FourParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem_FourParameter() {
    Dispose();
  }

  /// <summary>
  /// lock(this) keeps two concurrent Dispose calls from both passing the zero check and deleting
  /// the same native object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_FourParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool bUse {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_bUse_set(swigCPtr, value);
    } 
    get {
      bool ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_bUse_get(swigCPtr);
      return ret;
    } 
  }

  public double dCx {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCx_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCx_get(swigCPtr);
      return ret;
    } 
  }

  public double dCy {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCy_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCy_get(swigCPtr);
      return ret;
    } 
  }

  public double dCa {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCa_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCa_get(swigCPtr);
      return ret;
    } 
  }

  public double dCk {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCk_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dCk_get(swigCPtr);
      return ret;
    } 
  }

  public double dOrgx {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dOrgx_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dOrgx_get(swigCPtr);
      return ret;
    } 
  }

  public double dOrgy {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dOrgy_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_FourParameter_dOrgy_get(swigCPtr);
      return ret;
    } 
  }

  public CoordinateSystem_FourParameter() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_FourParameter(), true) {
  }

}
