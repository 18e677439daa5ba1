/*
 * Holds a native tilt-point sensor object through a handle and offers only its release; unlike the
 * Static_ wrappers, deletion goes through CoordConvertLibPINVOKE. Dispose deletes the object only
 * when owned, clears the ownership flag first so deletion cannot happen twice, and zeroes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

public class TiltPoint_Sensor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TiltPoint_Sensor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TiltPoint_Sensor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltPoint_Sensor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_TiltPoint_Sensor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
