/*
 * Wraps a native polyline that holds an ordered list of vertices. Points are appended with add,
 * counted by size and read back by index with get, and the list can be closed or reversed.
 * CDxfLine, CDxfPolygon and CDxfLWPolyline build on it, and each passes its own upcast pointer
 * here. Each relies on this Dispose to drop the polyline handle after the subclass has deleted the
 * native object.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfPolyline : CDxfObject {
  private HandleRef swigCPtr;

  internal CDxfPolyline(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfPolyline_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfPolyline() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfPolyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfPolyline() : this(DxfLibPINVOKE.new_CDxfPolyline__SWIG_0(), true) {
  }

  public CDxfPolyline(int clrValue, bool closed) : this(DxfLibPINVOKE.new_CDxfPolyline__SWIG_1(clrValue, closed), true) {
  }

  /// <summary>
  /// Virtual, but no subclass here overrides it, so each one reports the count from
  /// CDxfPolyline_size.
  /// </summary>
  public virtual int size() {
    int ret = DxfLibPINVOKE.CDxfPolyline_size(swigCPtr);
    return ret;
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfPolyline_getEntityType(swigCPtr);
    return ret;
  }

  public void add(tagDxfNode pointNode) {
    DxfLibPINVOKE.CDxfPolyline_add__SWIG_0(swigCPtr, tagDxfNode.getCPtr(pointNode));
    // Only the node overload checks for an exception left pending by the native call and rethrows
    // it.
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfPolyline_add__SWIG_1(swigCPtr, dN, dE, dh);
  }

  public void add(double dN, double dE) {
    DxfLibPINVOKE.CDxfPolyline_add__SWIG_2(swigCPtr, dN, dE);
  }

  public tagDxfNode get(int index) {
    // Each call returns a new owning node wrapper; the index is not checked here.
    tagDxfNode ret = new tagDxfNode(DxfLibPINVOKE.CDxfPolyline_get(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// Not virtual, and CDxfPolygon declares its own isClosed, so the native call that runs depends
  /// on the declared type of the reference.
  /// </summary>
  public bool isClosed() {
    bool ret = DxfLibPINVOKE.CDxfPolyline_isClosed(swigCPtr);
    return ret;
  }

  public void close(bool closed) {
    DxfLibPINVOKE.CDxfPolyline_close(swigCPtr, closed);
  }

  public void invert() {
    DxfLibPINVOKE.CDxfPolyline_invert(swigCPtr);
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfPolyline_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public override bool copy(CDxfObject pObject) {
    bool ret = DxfLibPINVOKE.CDxfPolyline_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
