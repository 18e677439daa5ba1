/*
 * Wraps a native polyline variant that extends CDxfPolyline with a bulge value for each vertex.
 * Five add overloads append vertices, either from a tagDxfNode or from dN, dE and an optional dh,
 * each with or without a bulge. getBulges reads the bulge stored at an index. Disposal runs from
 * CDxfLWPolyline through CDxfPolyline to CDxfObject, and each level drops its own handle.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfLWPolyline : CDxfPolyline {
  private HandleRef swigCPtr;

  internal CDxfLWPolyline(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfLWPolyline_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfLWPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfLWPolyline() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfLWPolyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfLWPolyline() : this(DxfLibPINVOKE.new_CDxfLWPolyline__SWIG_0(), true) {
  }

  public CDxfLWPolyline(int clrValue, bool closed) : this(DxfLibPINVOKE.new_CDxfLWPolyline__SWIG_1(clrValue, closed), true) {
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfLWPolyline_getEntityType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index is not checked here; the native getter handles the range.
  /// </summary>
  public double getBulges(int i) {
    double ret = DxfLibPINVOKE.CDxfLWPolyline_getBulges(swigCPtr, i);
    return ret;
  }

  public void add(tagDxfNode pointNode) {
    DxfLibPINVOKE.CDxfLWPolyline_add__SWIG_0(swigCPtr, tagDxfNode.getCPtr(pointNode));
    // The node-based overloads check for an exception left pending by the native call and rethrow
    // it; the coordinate overloads make no such check.
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add(tagDxfNode pointNode, double bulge) {
    DxfLibPINVOKE.CDxfLWPolyline_add__SWIG_1(swigCPtr, tagDxfNode.getCPtr(pointNode), bulge);
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfLWPolyline_add__SWIG_2(swigCPtr, dN, dE, dh);
  }

  public void add(double dN, double dE) {
    DxfLibPINVOKE.CDxfLWPolyline_add__SWIG_3(swigCPtr, dN, dE);
  }

  public void add(double dN, double dE, double dh, double bulge) {
    DxfLibPINVOKE.CDxfLWPolyline_add__SWIG_4(swigCPtr, dN, dE, dh, bulge);
  }

  /// <summary>
  /// This is declared without override, so it hides CDxfPolyline.invert, and a call through a
  /// CDxfPolyline reference runs CDxfPolyline_invert instead.
  /// </summary>
  public void invert() {
    DxfLibPINVOKE.CDxfLWPolyline_invert(swigCPtr);
  }

  public CDxfPolyline getPolyline() {
    // Returns a separate polyline wrapper that does not own its pointer, or null for a zero
    // pointer.
    IntPtr cPtr = DxfLibPINVOKE.CDxfLWPolyline_getPolyline(swigCPtr);
    CDxfPolyline ret = (cPtr == IntPtr.Zero) ? null : new CDxfPolyline(cPtr, false);
    return ret;
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfLWPolyline_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public override bool copy(CDxfObject pObject) {
    bool ret = DxfLibPINVOKE.CDxfLWPolyline_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
