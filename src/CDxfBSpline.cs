/*
 * Wraps a native B-spline entity derived from CDxfPolyline, adding degree access and a copy
 * override. getPolyline returns a CDxfPolyline wrapper, built with false as its ownership
 * argument, or null. Dispose deletes through the B-spline entry point before the base classes
 * clear their handles.
 */
using System.Runtime.InteropServices;

public class CDxfBSpline : CDxfPolyline {
  private HandleRef swigCPtr;

  internal CDxfBSpline(System.IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfBSpline_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfBSpline obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfBSpline() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfBSpline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      // swigCMemOwn is already cleared at this point, so each base Dispose only resets its own
      // handle.
      base.Dispose();
    }
  }

  public CDxfBSpline() : this(DxfLibPINVOKE.new_CDxfBSpline__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates and owns a new native spline built from clrValue, the degree and the closed flag.
  /// </summary>
  public CDxfBSpline(int clrValue, int nDegree, bool bClosed) : this(DxfLibPINVOKE.new_CDxfBSpline__SWIG_1(clrValue, nDegree, bClosed), true) {
  }

  public override eDxfEntityType getEntityType() {
    return (eDxfEntityType)DxfLibPINVOKE.CDxfBSpline_getEntityType(swigCPtr);
  }

  public CDxfPolyline getPolyline() {
    System.IntPtr cPtr = DxfLibPINVOKE.CDxfBSpline_getPolyline(swigCPtr);
    // A zero pointer from the native call yields null instead of a wrapper.
    return (cPtr == System.IntPtr.Zero) ? null : new CDxfPolyline(cPtr, false);
  }

  public int getDegree() {
    return DxfLibPINVOKE.CDxfBSpline_getDegree(swigCPtr);
  }

  public void setDegree(int degree) {
    DxfLibPINVOKE.CDxfBSpline_setDegree(swigCPtr, degree);
  }

  public override bool copy(CDxfObject pObject) {
    // A null pObject is passed as a zero pointer through getCPtr.
    return DxfLibPINVOKE.CDxfBSpline_copy(swigCPtr, CDxfObject.getCPtr(pObject));
  }

}
