/*
 * Holds a native vector of Static_Ephemeris_GPS that this wrapper can only create empty and clear.
 * The public constructor owns the new vector, and Dispose, called directly or by the finalizer,
 * deletes it once.
 */
using System;
using System.Runtime.InteropServices;

public class VectorStatic_Ephemeris_GPS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorStatic_Ephemeris_GPS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStatic_Ephemeris_GPS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStatic_Ephemeris_GPS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle marks the wrapper as already disposed.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_VectorStatic_Ephemeris_GPS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Clear() {
    StaticSloveLibPINVOKE.VectorStatic_Ephemeris_GPS_Clear(swigCPtr);
  }

  public VectorStatic_Ephemeris_GPS() : this(StaticSloveLibPINVOKE.new_VectorStatic_Ephemeris_GPS__SWIG_0(), true) {
  }

}
