/*
 * Root wrapper for the native entity objects. It holds the swigCMemOwn flag that the entity
 * subclasses share, and the first HandleRef in each chain. Subclasses pass their upcast pointer to
 * this constructor and override getEntityType, getInsertObject and copy with their own native
 * calls. The colour accessors live only here.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CDxfObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfObject() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is still set here only when this is the most derived wrapper, because
          // subclasses clear it before they chain here.
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every dispose path, so a wrapper that has been disposed is not finalized again.
      GC.SuppressFinalize(this);
    }
  }

  public int getClrValue() {
    int ret = DxfLibPINVOKE.CDxfObject_getClrValue(swigCPtr);
    return ret;
  }

  public int getColor() {
    int ret = DxfLibPINVOKE.CDxfObject_getColor(swigCPtr);
    return ret;
  }

  public void setColor(int color) {
    DxfLibPINVOKE.CDxfObject_setColor(swigCPtr, color);
  }

  public virtual eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfObject_getEntityType(swigCPtr);
    return ret;
  }

  public virtual CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfObject_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public virtual bool copy(CDxfObject pObject) {
    bool ret = DxfLibPINVOKE.CDxfObject_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
