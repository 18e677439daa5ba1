/*
 * Exposes the parts of a native adjustment result as managed wrappers. Each getter asks
 * StaticSloveLibPINVOKE for a pointer and wraps it anew on every read, so two reads give two
 * distinct wrapper objects over the same pointer. Dispose deletes the native result only if this
 * wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class Static_Adjust2DResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_Adjust2DResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Static_Adjust2DResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_Adjust2DResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_Adjust2DResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorStaticAdjustPoint UsedPoints {
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Adjust2DResult_UsedPoints_get(swigCPtr);
      // A zero pointer becomes null; otherwise the vector wrapper is created with its ownership
      // flag false, and the other two getters below do the same.
      VectorStaticAdjustPoint ret = (cPtr == IntPtr.Zero) ? null : new VectorStaticAdjustPoint(cPtr, false);
      return ret;
    } 
  }

  public VectorStaticAdjust2DLine Ajust2DLines {
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Adjust2DResult_Ajust2DLines_get(swigCPtr);
      VectorStaticAdjust2DLine ret = (cPtr == IntPtr.Zero) ? null : new VectorStaticAdjust2DLine(cPtr, false);
      return ret;
    } 
  }

  public HFixPar HPs {
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Adjust2DResult_HPs_get(swigCPtr);
      HFixPar ret = (cPtr == IntPtr.Zero) ? null : new HFixPar(cPtr, false);
      return ret;
    } 
  }

}
