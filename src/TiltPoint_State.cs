/*
 * Holds a native tilt-point state object behind a handle and only manages its lifetime. Dispose,
 * or the finalizer when Dispose was skipped, deletes it through CoordConvertLibPINVOKE once and
 * only if this wrapper owns it, then zeroes the handle so repeat calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

public class TiltPoint_State : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TiltPoint_State(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TiltPoint_State obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltPoint_State() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_TiltPoint_State(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
