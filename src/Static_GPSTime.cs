/*
 * Holds a native GPS time object behind a handle and offers only its release, with no public
 * constructor. Dispose, or the finalizer if Dispose was never called, deletes the native object
 * once, only when this wrapper owns it, and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class Static_GPSTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_GPSTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Static_GPSTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_GPSTime() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_GPSTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
