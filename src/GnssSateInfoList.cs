/*
 * Manages only the lifetime of a native object through GnssParseLibPINVOKE: it holds a pointer and
 * an ownership flag, and it deletes the object on Dispose or finalisation when it owns it. It
 * exposes no data of its own.
 */
using System;
using System.Runtime.InteropServices;

public class GnssSateInfoList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GnssSateInfoList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GnssSateInfoList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GnssSateInfoList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_GnssSateInfoList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
