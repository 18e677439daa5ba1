/*
 * Wraps a native ConvertSeven object whose six double fields x, y, z, x1, y1 and z1 are reached
 * only through properties that call CoordConvertLibPINVOKE. Each get or set therefore crosses into
 * native code, and nothing is cached on the managed side. Only an owning wrapper deletes the
 * native object. After the delete, the handle is set to zero and the finalizer is suppressed.
 */
using System;
using System.Runtime.InteropServices;

public class ConvertSeven : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer obtained elsewhere; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal ConvertSeven(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConvertSeven obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConvertSeven() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_ConvertSeven(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// After Dispose, these accessors pass a zero pointer to native code.
  /// </summary>
  public double x {
    set {
      CoordConvertLibPINVOKE.ConvertSeven_x_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertSeven_x_get(swigCPtr);
    } 
  }

  public double y {
    set {
      CoordConvertLibPINVOKE.ConvertSeven_y_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertSeven_y_get(swigCPtr);
    } 
  }

  public double z {
    set {
      CoordConvertLibPINVOKE.ConvertSeven_z_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertSeven_z_get(swigCPtr);
    } 
  }

  public double x1 {
    set {
      CoordConvertLibPINVOKE.ConvertSeven_x1_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertSeven_x1_get(swigCPtr);
    } 
  }

  public double y1 {
    set {
      CoordConvertLibPINVOKE.ConvertSeven_y1_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertSeven_y1_get(swigCPtr);
    } 
  }

  public double z1 {
    set {
      CoordConvertLibPINVOKE.ConvertSeven_z1_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.ConvertSeven_z1_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates and owns a new native object.
  /// </summary>
  public ConvertSeven() : this(CoordConvertLibPINVOKE.new_ConvertSeven(), true) {
  }

}
