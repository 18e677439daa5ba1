/*
 * Gives a count and indexer over a native vector of Static_Adjust3DLine. Every call forwards
 * swigCPtr to StaticSloveLibPINVOKE, and the wrapper can only be built internally from an existing
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

public class VectorStaticAdjust3DLine : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorStaticAdjust3DLine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStaticAdjust3DLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStaticAdjust3DLine() {
    Dispose();
  }

  /// <summary>
  /// The delete happens only when this wrapper owns the pointer; either way, the handle is zeroed
  /// so that later calls are skipped.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_VectorStaticAdjust3DLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Static_Adjust3DLine this[int index]  {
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
    return StaticSloveLibPINVOKE.VectorStaticAdjust3DLine_size(swigCPtr);
  }

  private Static_Adjust3DLine getitem(int index) {
    // The element comes back as a non-owning wrapper, so its Dispose and finalizer never call the
    // native delete; any recorded native error is thrown before it is returned.
    Static_Adjust3DLine ret = new Static_Adjust3DLine(StaticSloveLibPINVOKE.VectorStaticAdjust3DLine_getitem(swigCPtr, index), false);
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
