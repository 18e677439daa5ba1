/*
 * Wraps a native point entity whose position is set from two or three coordinates and read back as
 * a tagDxfNode. It sits between CDxfObject and CDxfMText. Its Dispose ends its own disposal, and
 * it also runs in the middle of a CDxfMText disposal. In that case the flag is already cleared and
 * only the handle is dropped.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfPoint : CDxfObject {
  private HandleRef swigCPtr;

  internal CDxfPoint(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfPoint() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfPoint() : this(DxfLibPINVOKE.new_CDxfPoint__SWIG_0(), true) {
  }

  public CDxfPoint(int clrValue) : this(DxfLibPINVOKE.new_CDxfPoint__SWIG_1(clrValue), true) {
  }

  public void setPoint(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfPoint_setPoint__SWIG_0(swigCPtr, dN, dE, dh);
  }

  public void setPoint(double dN, double dE) {
    // Leaves out dh; the native overload decides the height.
    DxfLibPINVOKE.CDxfPoint_setPoint__SWIG_1(swigCPtr, dN, dE);
  }

  public tagDxfNode getPoint() {
    // The node is built with ownership true, so the caller holds the native node that comes back.
    tagDxfNode ret = new tagDxfNode(DxfLibPINVOKE.CDxfPoint_getPoint(swigCPtr), true);
    return ret;
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfPoint_getEntityType(swigCPtr);
    return ret;
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfPoint_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    // As with the other entities, this gives a CDxfObject wrapper that does not own its pointer,
    // or null for a zero pointer.
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public override bool copy(CDxfObject pObject) {
    bool ret = DxfLibPINVOKE.CDxfPoint_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
