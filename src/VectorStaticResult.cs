/*
 * Wraps a native vector of StaticResult that callers only fill. The public constructor creates an
 * empty vector owned by this object, Clear and Add change it, and getCPtr hands its pointer on.
 */
using System;
using System.Runtime.InteropServices;

public class VectorStaticResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorStaticResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStaticResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStaticResult() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native vector only when this wrapper owns it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_VectorStaticResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Clear() {
    StaticSloveLibPINVOKE.VectorStaticResult_Clear(swigCPtr);
  }

  public void Add(StaticResult x) {
    // A null element is sent as a zero pointer; any error the native side records is rethrown
    // after the call.
    StaticSloveLibPINVOKE.VectorStaticResult_Add(swigCPtr, StaticResult.getCPtr(x));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorStaticResult() : this(StaticSloveLibPINVOKE.new_VectorStaticResult__SWIG_0(), true) {
  }

}
