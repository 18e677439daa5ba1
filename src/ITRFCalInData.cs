/*
 * Manages only the lifetime of a native object through CoordConvertLibPINVOKE: a pointer, an
 * ownership flag, and a delete on Dispose or finalisation when owned. No fields are exposed, so
 * instances serve as handles passed to other calls.
 */
using System;
using System.Runtime.InteropServices;

public class ITRFCalInData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITRFCalInData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITRFCalInData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITRFCalInData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_ITRFCalInData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
