/*
 * Exposes a native ellipse entity through DxfLibPINVOKE. The center point, major point, ratio and
 * start and end angles are each stored natively and read back by matching setters and getters.
 * Construction passes the upcast pointer to CDxfObject and records ownership there. Dispose
 * deletes the native ellipse through its own delete call and then chains to the base. The objects
 * returned by getInsertObject and getPolyline are wrappers that do not own their pointers.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfEllipse : CDxfObject {
  private HandleRef swigCPtr;

  internal CDxfEllipse(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfEllipse_SWIGUpcast(cPtr), cMemoryOwn) {
    // Each level keeps its own HandleRef: this one holds the pointer as it arrived, while the base
    // got the result of the upcast call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfEllipse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfEllipse() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a wrapper that does not own its pointer just drops its
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfEllipse(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfEllipse() : this(DxfLibPINVOKE.new_CDxfEllipse__SWIG_0(), true) {
  }

  public CDxfEllipse(int crlValue) : this(DxfLibPINVOKE.new_CDxfEllipse__SWIG_1(crlValue), true) {
  }

  public void setCenterPoint(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfEllipse_setCenterPoint__SWIG_0(swigCPtr, dN, dE, dh);
  }

  /// <summary>
  /// This overload leaves out dh, and the native overload decides that value.
  /// </summary>
  public void setCenterPoint(double dN, double dE) {
    DxfLibPINVOKE.CDxfEllipse_setCenterPoint__SWIG_1(swigCPtr, dN, dE);
  }

  public tagDxfNode getCenterPoint() {
    tagDxfNode ret = new tagDxfNode(DxfLibPINVOKE.CDxfEllipse_getCenterPoint(swigCPtr), true);
    return ret;
  }

  public void setMajorPoint(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfEllipse_setMajorPoint__SWIG_0(swigCPtr, dN, dE, dh);
  }

  public void setMajorPoint(double dN, double dE) {
    DxfLibPINVOKE.CDxfEllipse_setMajorPoint__SWIG_1(swigCPtr, dN, dE);
  }

  public tagDxfNode getMajorPoint() {
    tagDxfNode ret = new tagDxfNode(DxfLibPINVOKE.CDxfEllipse_getMajorPoint(swigCPtr), true);
    return ret;
  }

  public void setRatio(double ratio) {
    DxfLibPINVOKE.CDxfEllipse_setRatio(swigCPtr, ratio);
  }

  public double getRatio() {
    double ret = DxfLibPINVOKE.CDxfEllipse_getRatio(swigCPtr);
    return ret;
  }

  public void setStartAngle(double dAngle) {
    DxfLibPINVOKE.CDxfEllipse_setStartAngle(swigCPtr, dAngle);
  }

  public double getStartAngle() {
    double ret = DxfLibPINVOKE.CDxfEllipse_getStartAngle(swigCPtr);
    return ret;
  }

  public void setEndAngle(double dAngle) {
    DxfLibPINVOKE.CDxfEllipse_setEndAngle(swigCPtr, dAngle);
  }

  public double getEndAngle() {
    double ret = DxfLibPINVOKE.CDxfEllipse_getEndAngle(swigCPtr);
    return ret;
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfEllipse_getEntityType(swigCPtr);
    return ret;
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfEllipse_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    // The wrapper is made with ownership false, so disposing the returned object never deletes the
    // native one; a zero pointer gives null.
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public override bool copy(CDxfObject pObject) {
    // getCPtr turns a null pObject into a zero handle, so the native copy gets a null pointer; its
    // bool result is returned unchanged.
    bool ret = DxfLibPINVOKE.CDxfEllipse_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

  public CDxfPolyline getPolyline() {
    IntPtr cPtr = DxfLibPINVOKE.CDxfEllipse_getPolyline(swigCPtr);
    // Calling Dispose on this wrapper leaves the native polyline in place, because the wrapper
    // does not own it; a zero pointer gives null.
    CDxfPolyline ret = (cPtr == IntPtr.Zero) ? null : new CDxfPolyline(cPtr, false);
    return ret;
  }

}
