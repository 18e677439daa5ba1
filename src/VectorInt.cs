/*
 * Wraps a native vector of int behind a HandleRef: the constructor stores the pointer and whether
 * this object owns it, each member passes that handle to PPKSloveLibPINVOKE, and Dispose or the
 * finalizer frees the native vector at most once.
 */
using System;
using System.Runtime.InteropServices;

public class VectorInt : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorInt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorInt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorInt() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete, and zeroing the handle, make a second call do nothing.
  /// A second call happens, for example, when the finalizer runs after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_VectorInt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public void Clear() {
    PPKSloveLibPINVOKE.VectorInt_Clear(swigCPtr);
  }

  public void Add(int x) {
    PPKSloveLibPINVOKE.VectorInt_Add(swigCPtr, x);
  }

  private uint size() {
    return PPKSloveLibPINVOKE.VectorInt_size(swigCPtr);
  }

  private int getitem(int index) {
    int ret = PPKSloveLibPINVOKE.VectorInt_getitem(swigCPtr, index);
    // Rethrows, on the managed side, an error that the native side recorded during the call.
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
