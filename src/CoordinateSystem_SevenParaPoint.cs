/*
 * Wraps a native record of six doubles: x, y, z and x1, y1, z1. Every property read or write is
 * its own native call, so nothing is cached in this wrapper. Once Dispose has run, any access
 * passes a zero handle. Instances created with the public constructor own and delete their native
 * record.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_SevenParaPoint : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer. cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal CoordinateSystem_SevenParaPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle for native calls.
  /// </summary>
  internal static HandleRef getCPtr(CoordinateSystem_SevenParaPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem_SevenParaPoint() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native record only while owned, clears ownership first so it happens once, then
  /// zeroes the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_SevenParaPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The setter writes and the getter reads the native field directly. The other five coordinates
  /// below work the same way.
  /// </summary>
  public double x { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_x_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_x_get(swigCPtr);
      return ret;
    } 
  }

  public double y { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_y_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_y_get(swigCPtr);
      return ret;
    } 
  }

  public double z { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_z_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_z_get(swigCPtr);
      return ret;
    } 
  }

  public double x1 { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_x1_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_x1_get(swigCPtr);
      return ret;
    } 
  }

  public double y1 { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_y1_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_y1_get(swigCPtr);
      return ret;
    } 
  }

  public double z1 { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_z1_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParaPoint_z1_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record owned by this wrapper.
  /// </summary>
  public CoordinateSystem_SevenParaPoint() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_SevenParaPoint(), true) {
  }

}
