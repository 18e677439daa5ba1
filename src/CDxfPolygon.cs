/*
 * Wraps a native polygon entity built on CDxfPolyline, adding an edge count that is stored
 * natively and its own entity type and closed check.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfPolygon : CDxfPolyline {
  private HandleRef swigCPtr;

  internal CDxfPolygon(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfPolygon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfPolygon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfPolygon() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfPolygon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfPolygon() : this(DxfLibPINVOKE.new_CDxfPolygon__SWIG_0(), true) {
  }

  public CDxfPolygon(int clrValue) : this(DxfLibPINVOKE.new_CDxfPolygon__SWIG_1(clrValue), true) {
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfPolygon_getEntityType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides CDxfPolyline.isClosed, and through a
  /// CDxfPolyline reference the polyline's native call runs instead of CDxfPolygon_isClosed.
  /// </summary>
  public virtual bool isClosed() {
    bool ret = DxfLibPINVOKE.CDxfPolygon_isClosed(swigCPtr);
    return ret;
  }

  public int getEdgesCount() {
    int ret = DxfLibPINVOKE.CDxfPolygon_getEdgesCount(swigCPtr);
    return ret;
  }

  public void setEdgesCount(int edgesCount) {
    // The count is passed on without checks; zero or negative values are left to the native
    // setter.
    DxfLibPINVOKE.CDxfPolygon_setEdgesCount(swigCPtr, edgesCount);
  }

}
