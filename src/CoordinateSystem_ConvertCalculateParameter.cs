/*
 * Exposes four integer and two double fields of a native object. Each getter and setter is a
 * single native call on the stored handle, so no value is cached and every read reflects native
 * memory. The public constructor allocates an owned native object. The internal one wraps an
 * existing pointer with the ownership the caller gives, and Dispose frees only owned objects.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_ConvertCalculateParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoordinateSystem_ConvertCalculateParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a native call receives a null pointer for an absent object
  /// instead of this method throwing.
  /// </summary>
  internal static HandleRef getCPtr(CoordinateSystem_ConvertCalculateParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it then frees
  /// the native object through the same path.
  /// </summary>
  ~CoordinateSystem_ConvertCalculateParameter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_ConvertCalculateParameter(swigCPtr);
        }
        // The handle is zeroed even when the object is not owned, so later property calls on a
        // disposed wrapper pass a zero pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int nConvertMode {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nConvertMode_set(swigCPtr, value);
    } 
    get {
      int ret = CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nConvertMode_get(swigCPtr);
      return ret;
    } 
  }

  public int nHeightFittingMode {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nHeightFittingMode_set(swigCPtr, value);
    } 
    get {
      int ret = CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nHeightFittingMode_get(swigCPtr);
      return ret;
    } 
  }

  public int nMode_SevenPar {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nMode_SevenPar_set(swigCPtr, value);
    } 
    get {
      int ret = CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nMode_SevenPar_get(swigCPtr);
      return ret;
    } 
  }

  public double dLimitH {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_dLimitH_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_dLimitH_get(swigCPtr);
      return ret;
    } 
  }

  public double dLimitV {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_dLimitV_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_dLimitV_get(swigCPtr);
      return ret;
    } 
  }

  public int nMode_FourPar {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nMode_FourPar_set(swigCPtr, value);
    } 
    get {
      int ret = CoordConvertLibPINVOKE.CoordinateSystem_ConvertCalculateParameter_nMode_FourPar_get(swigCPtr);
      return ret;
    } 
  }

  public CoordinateSystem_ConvertCalculateParameter() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_ConvertCalculateParameter(), true) {
  }

}
