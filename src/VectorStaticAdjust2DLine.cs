/*
 * Gives read-only access to a native vector of Static_Adjust2DLine: it can only count and index
 * elements through StaticSloveLibPINVOKE. Only the internal constructor exists, so it always wraps
 * a pointer that the native side already holds.
 */
using System;
using System.Runtime.InteropServices;

public class VectorStaticAdjust2DLine : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorStaticAdjust2DLine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStaticAdjust2DLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStaticAdjust2DLine() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native vector; a non-owning one just drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_VectorStaticAdjust2DLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Static_Adjust2DLine this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  private uint size() {
    return StaticSloveLibPINVOKE.VectorStaticAdjust2DLine_size(swigCPtr);
  }

  private Static_Adjust2DLine getitem(int index) {
    // Each read builds a new non-owning element wrapper, so disposing it never deletes the native
    // element, and two reads of one index give two distinct wrapper objects.
    Static_Adjust2DLine ret = new Static_Adjust2DLine(StaticSloveLibPINVOKE.VectorStaticAdjust2DLine_getitem(swigCPtr, index), false);
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
