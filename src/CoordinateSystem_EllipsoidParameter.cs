/*
 * Exposes a native object holding a name string and two double values. The string setter is the
 * only member here that checks for an exception raised on the native side; it rethrows that
 * exception on the caller's thread once the native call has returned. The numeric accessors make
 * no such check. An owned object is freed once, by Dispose or by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_EllipsoidParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoordinateSystem_EllipsoidParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoordinateSystem_EllipsoidParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem_EllipsoidParameter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_EllipsoidParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string strName {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_EllipsoidParameter_strName_set(swigCPtr, value);
      // Retrieve also clears this thread's slot, so the exception is thrown only once and a later
      // native call starts clean.
      if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = CoordConvertLibPINVOKE.CoordinateSystem_EllipsoidParameter_strName_get(swigCPtr);
      return ret;
    } 
  }

  public double da {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_EllipsoidParameter_da_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_EllipsoidParameter_da_get(swigCPtr);
      return ret;
    } 
  }

  public double df {
    set {
      CoordConvertLibPINVOKE.CoordinateSystem_EllipsoidParameter_df_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_EllipsoidParameter_df_get(swigCPtr);
      return ret;
    } 
  }

  public CoordinateSystem_EllipsoidParameter() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_EllipsoidParameter(), true) {
  }

}
