/*
 * Wraps a native grid-parameter structure reached through CoordConvertLibPINVOKE. Every property
 * reads or writes the native field directly, so nothing is cached on the managed side and each
 * access is a native call. Seven double properties carry origin, spacing and mean offset values,
 * and three pointer properties expose the grid arrays as SWIGTYPE_p_float handles. The public
 * constructor allocates and owns a native instance, which Dispose or the finalizer deletes once.
 */
using System;
using System.Runtime.InteropServices;

public class RTCM1023_GridPar : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only drops the handle and leaves the native structure alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal RTCM1023_GridPar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RTCM1023_GridPar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RTCM1023_GridPar() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the zeroed handle make every Dispose after the first do nothing, including the
    // one from the finalizer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that no later call can delete the same
          // structure again.
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_RTCM1023_GridPar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dOriginLatitude {
    // Each set goes straight to the native field, and nothing on the managed side checks the
    // value.
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dOriginLatitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dOriginLatitude_get(swigCPtr);
    } 
  }

  public double dOriginLongitude {
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dOriginLongitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dOriginLongitude_get(swigCPtr);
    } 
  }

  public double dSpacingLatitude {
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dSpacingLatitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dSpacingLatitude_get(swigCPtr);
    } 
  }

  public double dSpacingLongitude {
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dSpacingLongitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dSpacingLongitude_get(swigCPtr);
    } 
  }

  public double dMeanLatitudeOffset {
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dMeanLatitudeOffset_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dMeanLatitudeOffset_get(swigCPtr);
    } 
  }

  public double dMeanLongitudeOffset {
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dMeanLongitudeOffset_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dMeanLongitudeOffset_get(swigCPtr);
    } 
  }

  public double dMeanHeightOffset {
    set {
      CoordConvertLibPINVOKE.RTCM1023_GridPar_dMeanHeightOffset_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.RTCM1023_GridPar_dMeanHeightOffset_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_float GridNorths {
    set {
      // A null value is passed to the native setter as a zero pointer through getCPtr.
      CoordConvertLibPINVOKE.RTCM1023_GridPar_GridNorths_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      // Each read returns a new wrapper holding only the pointer, or null for a null native field.
      // That wrapper has no Dispose and never frees the array.
      IntPtr cPtr = CoordConvertLibPINVOKE.RTCM1023_GridPar_GridNorths_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    } 
  }

  public SWIGTYPE_p_float GridEasts {
    set {
      // Pointer handling is the same as for GridNorths, with null sent as a zero pointer.
      CoordConvertLibPINVOKE.RTCM1023_GridPar_GridEasts_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = CoordConvertLibPINVOKE.RTCM1023_GridPar_GridEasts_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    } 
  }

  public SWIGTYPE_p_float GridHeights {
    set {
      // Pointer handling is the same as for GridNorths, with null sent as a zero pointer.
      CoordConvertLibPINVOKE.RTCM1023_GridPar_GridHeights_set(swigCPtr, SWIGTYPE_p_float.getCPtr(value));
    } 
    get {
      IntPtr cPtr = CoordConvertLibPINVOKE.RTCM1023_GridPar_GridHeights_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a native structure and takes ownership of it, so Dispose deletes it.
  /// </summary>
  public RTCM1023_GridPar() : this(CoordConvertLibPINVOKE.new_RTCM1023_GridPar(), true) {
  }

}
