/*
 * Wraps a native vector of strings that can be filled with Add, emptied, counted and searched with
 * Contains. Each call forwards swigCPtr to StaticSloveLibPINVOKE, and the public constructor makes
 * this object the owner that Dispose deletes.
 */
using System;
using System.Runtime.InteropServices;

public class VectorString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorString() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_VectorString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int here.
      return (int)size();
    }
  }

  public void Clear() {
    StaticSloveLibPINVOKE.VectorString_Clear(swigCPtr);
  }

  public void Add(string x) {
    StaticSloveLibPINVOKE.VectorString_Add(swigCPtr, x);
    // The string is marshalled to the native call; any error recorded there is rethrown instead of
    // being lost.
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return StaticSloveLibPINVOKE.VectorString_size(swigCPtr);
  }

  public VectorString() : this(StaticSloveLibPINVOKE.new_VectorString__SWIG_0(), true) {
  }

  public bool Contains(string value) {
    // The membership test runs on the native side; a recorded native error is thrown rather than
    // returning a result.
    bool ret = StaticSloveLibPINVOKE.VectorString_Contains(swigCPtr, value);
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
