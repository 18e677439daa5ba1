/*
 * Wraps a native ControlCoordinateLibraryData object behind a HandleRef and exposes its fields as
 * properties. Each property reads or writes native memory through CoordConvertLibPINVOKE, so no
 * value is kept on the managed side. The public constructor allocates a new native object and owns
 * it. The internal constructor wraps an existing pointer, with ownership chosen by the caller.
 * Dispose, called directly or from the finalizer, frees the native object only when this wrapper
 * owns it, then zeroes the handle so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

public class ControlCoordinateLibraryData : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call using the pointer runs; its Handle
  /// becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete call so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn as false when something else frees it,
  /// otherwise Dispose deletes it too.
  /// </summary>
  internal ControlCoordinateLibraryData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero HandleRef, so native calls receive a zero pointer instead of the
  /// wrapper throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ControlCoordinateLibraryData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed; Dispose suppresses this finalizer once it has run.
  /// </summary>
  ~ControlCoordinateLibraryData() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls on the same wrapper, so the owned-flag check
    // and the delete happen together.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_ControlCoordinateLibraryData(swigCPtr);
        }
        // The handle is zeroed even when the native object is not owned, so any later property
        // access passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer never repeats the cleanup.
      GC.SuppressFinalize(this);
    }
  }

  public string strKnownName {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_strKnownName_set(swigCPtr, value);
      // Only the string properties check SWIGPendingException after the native call and rethrow
      // any exception the native side left pending.
      if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = CoordConvertLibPINVOKE.ControlCoordinateLibraryData_strKnownName_get(swigCPtr);
      if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The numeric and bool properties make no pending-exception check; they pass values straight to
  /// and from the native field.
  /// </summary>
  public double dKnownx {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dKnownx_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dKnownx_get(swigCPtr);
    } 
  }

  public double dKnowny {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dKnowny_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dKnowny_get(swigCPtr);
    } 
  }

  public double dKnownh {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dKnownh_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dKnownh_get(swigCPtr);
    } 
  }

  public string strSourceName {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_strSourceName_set(swigCPtr, value);
      if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = CoordConvertLibPINVOKE.ControlCoordinateLibraryData_strSourceName_get(swigCPtr);
      if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int nSourceType {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_nSourceType_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_nSourceType_get(swigCPtr);
    } 
  }

  public double dSourceB {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dSourceB_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dSourceB_get(swigCPtr);
    } 
  }

  public double dSourceL {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dSourceL_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dSourceL_get(swigCPtr);
    } 
  }

  public double dSourceH {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dSourceH_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dSourceH_get(swigCPtr);
    } 
  }

  public double dResidualPlane {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dResidualPlane_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dResidualPlane_get(swigCPtr);
    } 
  }

  public double dResidualHeight {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dResidualHeight_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dResidualHeight_get(swigCPtr);
    } 
  }

  public bool bUsePlane {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_bUsePlane_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_bUsePlane_get(swigCPtr);
    } 
  }

  public bool bUseHeight {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_bUseHeight_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_bUseHeight_get(swigCPtr);
    } 
  }

  public double dHeightByFitting {
    set {
      CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dHeightByFitting_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ControlCoordinateLibraryData_dHeightByFitting_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and owns it, so Dispose or the finalizer frees it.
  /// </summary>
  public ControlCoordinateLibraryData() : this(CoordConvertLibPINVOKE.new_ControlCoordinateLibraryData(), true) {
  }

}
