/*
 * Wraps a native circle entity behind a HandleRef and sends every getter, setter and override to
 * DxfLibPINVOKE. The constructor passes the upcast pointer to CDxfObject, so the base and this
 * class each hold a handle to the same native object. The ownership flag swigCMemOwn lives only in
 * the base. Dispose frees the native circle once and then lets the base drop its own handle.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfCircle : CDxfObject {
  private HandleRef swigCPtr;

  internal CDxfCircle(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfCircle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfCircle obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of failing
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfCircle() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so base.Dispose, which reads the same flag,
          // skips its own delete and the native object is freed once.
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfCircle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfCircle() : this(DxfLibPINVOKE.new_CDxfCircle__SWIG_0(), true) {
  }

  public CDxfCircle(int crlValue) : this(DxfLibPINVOKE.new_CDxfCircle__SWIG_1(crlValue), true) {
  }

  public void setCenterPoint(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfCircle_setCenterPoint__SWIG_0(swigCPtr, dN, dE, dh);
  }

  public void setCenterPoint(double dN, double dE) {
    DxfLibPINVOKE.CDxfCircle_setCenterPoint__SWIG_1(swigCPtr, dN, dE);
  }

  public tagDxfNode getCenterPoint() {
    // The node is built with ownership true, so the caller holds the native node that comes back.
    tagDxfNode ret = new tagDxfNode(DxfLibPINVOKE.CDxfCircle_getCenterPoint(swigCPtr), true);
    return ret;
  }

  public void setRadius(double radius) {
    DxfLibPINVOKE.CDxfCircle_setRadius(swigCPtr, radius);
  }

  public double getRadius() {
    double ret = DxfLibPINVOKE.CDxfCircle_getRadius(swigCPtr);
    return ret;
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfCircle_getEntityType(swigCPtr);
    return ret;
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfCircle_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    // The result is wrapped as a plain CDxfObject that does not own the pointer, and a zero
    // pointer gives null.
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public override bool copy(CDxfObject pObject) {
    bool ret = DxfLibPINVOKE.CDxfCircle_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
