/*
 * Wraps a native CAD reader object in a managed class, and each method forwards the stored handle
 * to a DxfLibPINVOKE entry point. The file-loading, file-export and range calls also rethrow any
 * exception the native side left pending. Layers are reached by index through size and get.
 * Dispose, whether called directly or by the finalizer, deletes the native reader only when this
 * wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CCadReader : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected while a
  /// native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCadReader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCadReader obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer and nothing
    // is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCadReader() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose or the finalizer never
          // deletes the same native object twice.
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CCadReader(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the delete branch.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool loadFile(string strFileName) {
    bool ret = DxfLibPINVOKE.CCadReader_loadFile(swigCPtr, strFileName);
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool exportFile(string strFileName) {
    bool ret = DxfLibPINVOKE.CCadReader_exportFile(swigCPtr, strFileName);
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Clear() {
    DxfLibPINVOKE.CCadReader_Clear(swigCPtr);
  }

  public virtual int size() {
    return DxfLibPINVOKE.CCadReader_size(swigCPtr);
  }

  public virtual CDxfLayer get(int i) {
    IntPtr cPtr = DxfLibPINVOKE.CCadReader_get(swigCPtr, i);
    // The layer wrapper gets false as its ownership argument, and a zero pointer yields null.
    return (cPtr == IntPtr.Zero) ? null : new CDxfLayer(cPtr, false);
  }

  public string getTextCode() {
    return DxfLibPINVOKE.CCadReader_getTextCode(swigCPtr);
  }

  public bool getRange(out double arg0, out double arg1, out double arg2, out double arg3) {
    bool ret = DxfLibPINVOKE.CCadReader_getRange(swigCPtr, out arg0, out arg1, out arg2, out arg3);
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
