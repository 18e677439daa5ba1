/*
 * Wraps a native ConvertNihe object and exposes its six double fields b, l, h0, h1, x and y as
 * properties. Every access to these properties reads or writes native memory through
 * CoordConvertLibPINVOKE. Ownership follows the same rules as the other wrappers: the public
 * constructor allocates and owns, and the internal constructor takes its ownership flag from the
 * caller. Dispose frees an owned native object once, then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class ConvertNihe : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConvertNihe(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConvertNihe obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConvertNihe() {
    Dispose();
  }

  /// <summary>
  /// Only the first call can delete the native object, because the handle is zeroed afterwards and
  /// later calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_ConvertNihe(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// None of these accessors checks SWIGPendingException.
  /// </summary>
  public double b {
    set {
      CoordConvertLibPINVOKE.ConvertNihe_b_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertNihe_b_get(swigCPtr);
    } 
  }

  public double l {
    set {
      CoordConvertLibPINVOKE.ConvertNihe_l_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertNihe_l_get(swigCPtr);
    } 
  }

  public double h0 {
    set {
      CoordConvertLibPINVOKE.ConvertNihe_h0_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertNihe_h0_get(swigCPtr);
    } 
  }

  public double h1 {
    set {
      CoordConvertLibPINVOKE.ConvertNihe_h1_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertNihe_h1_get(swigCPtr);
    } 
  }

  public double x {
    set {
      CoordConvertLibPINVOKE.ConvertNihe_x_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertNihe_x_get(swigCPtr);
    } 
  }

  public double y {
    set {
      CoordConvertLibPINVOKE.ConvertNihe_y_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertNihe_y_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Owns the newly allocated native object.
  /// </summary>
  public ConvertNihe() : this(CoordConvertLibPINVOKE.new_ConvertNihe(), true) {
  }

}
