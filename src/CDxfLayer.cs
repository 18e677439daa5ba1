/*
 * Holds a native layer, created with a name, a colour value and an off flag, that collects entity
 * objects. Unlike the entity wrappers it is a root class with its own swigCMemOwn flag, and its
 * Dispose has no base to chain to. Entities are read back by index, with size giving the count.
 * They can be copied into an object the caller supplies or returned as a CDxfObject wrapper that
 * does not own its pointer.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfLayer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CDxfLayer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfLayer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfLayer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfLayer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CDxfLayer(string strName, int clrValue, bool off) : this(DxfLibPINVOKE.new_CDxfLayer(strName, clrValue, off), true) {
    // An exception left pending by the native constructor is rethrown here, after the wrapper has
    // already been set up as owning.
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte[] getName() {
    // The name comes back as raw bytes; no decoding happens here.
    byte[] ret = DxfLibPINVOKE.CDxfLayer_getName(swigCPtr);
    return ret;
  }

  public int getColor() {
    int ret = DxfLibPINVOKE.CDxfLayer_getColor(swigCPtr);
    return ret;
  }

  public int getClrValue() {
    int ret = DxfLibPINVOKE.CDxfLayer_getClrValue(swigCPtr);
    return ret;
  }

  public bool isOff() {
    bool ret = DxfLibPINVOKE.CDxfLayer_isOff(swigCPtr);
    return ret;
  }

  public int size() {
    int ret = DxfLibPINVOKE.CDxfLayer_size(swigCPtr);
    return ret;
  }

  public eDxfEntityType getEntityType(int index) {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfLayer_getEntityType(swigCPtr, index);
    return ret;
  }

  public bool get(int index, CDxfObject pDxfObject) {
    // Fills the object passed in rather than creating one; the bool comes straight from the native
    // call.
    bool ret = DxfLibPINVOKE.CDxfLayer_get__SWIG_0(swigCPtr, index, CDxfObject.getCPtr(pDxfObject));
    return ret;
  }

  public CDxfObject get(int index) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfLayer_get__SWIG_1(swigCPtr, index);
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public bool add(CDxfObject pObject) {
    // A null pObject is passed as a zero handle.
    bool ret = DxfLibPINVOKE.CDxfLayer_add(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
