/*
 * Wraps one native antenna-parameter object behind a pointer handle and exposes its two height
 * values and two mode values as properties whose getters and setters each call straight into
 * StaticSloveLibPINVOKE. The public constructor creates a native object and takes ownership of it,
 * so Dispose or the finalizer deletes it once. Wrappers built through the internal constructor
 * with ownership false only drop their handle.
 */
using System;
using System.Runtime.InteropServices;

public class AntennaParameter : IDisposable {
  // Pointer to the native C++ instance.
  private HandleRef swigCPtr;

  // Flag indicating if this instance should call the native delete method. 
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  internal AntennaParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls; a null wrapper maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(AntennaParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AntennaParameter() {
      Dispose();
  }

  /// <summary>
  /// Deletes only while the handle is nonzero and owned, clears the flag before deleting, then
  /// zeroes the handle so a second call skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_AntennaParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dMeasureHeight { set {
      StaticSloveLibPINVOKE.AntennaParameter_dMeasureHeight_set(swigCPtr, value);
    } 
    get {
      return StaticSloveLibPINVOKE.AntennaParameter_dMeasureHeight_get(swigCPtr);
    } 
  }

  public int nMeasureMode { set {
      StaticSloveLibPINVOKE.AntennaParameter_nMeasureMode_set(swigCPtr, value);
    } 
    get {
      return StaticSloveLibPINVOKE.AntennaParameter_nMeasureMode_get(swigCPtr);
    } 
  }

  public double dAntennaHeight { set {
      StaticSloveLibPINVOKE.AntennaParameter_dAntennaHeight_set(swigCPtr, value);
    } 
    get {
      return StaticSloveLibPINVOKE.AntennaParameter_dAntennaHeight_get(swigCPtr);
    } 
  }

  public int nAllowMeasMode { set {
      StaticSloveLibPINVOKE.AntennaParameter_nAllowMeasMode_set(swigCPtr, value);
    } 
    get {
      return StaticSloveLibPINVOKE.AntennaParameter_nAllowMeasMode_get(swigCPtr);
    } 
  }

  public AntennaParameter() : this(StaticSloveLibPINVOKE.new_AntennaParameter(), true) {
  }

}
