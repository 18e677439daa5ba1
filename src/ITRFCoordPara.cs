/*
 * Holds a native object's pointer and ownership flag, and releases the object through
 * CoordConvertLibPINVOKE on Dispose or finalisation when owned. No fields are exposed, so
 * instances serve only as handles for other calls.
 */
using System;
using System.Runtime.InteropServices;

public class ITRFCoordPara : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITRFCoordPara(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITRFCoordPara obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITRFCoordPara() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_ITRFCoordPara(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
