/*
 * Wraps a native arc entity derived from CDxfObject. Center point, radius and start and end angles
 * are exposed as get and set calls forwarded to DxfLibPINVOKE. It overrides the CDxfObject
 * entity-type, insert and copy calls, and getLWPolyline returns a non-owning CDxfLWPolyline
 * wrapper or null. Dispose deletes the arc through its own entry point and then lets the base
 * clear its handle.
 */
using System.Runtime.InteropServices;

public class CDxfArc : CDxfObject {
  private HandleRef swigCPtr;

  internal CDxfArc(System.IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfArc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfArc obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfArc() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        // Ownership is shared with the base, so after this delete the base Dispose only resets its
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfArc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both public constructors create and own a new native arc, and the second one passes crlValue
  /// to the native constructor.
  /// </summary>
  public CDxfArc() : this(DxfLibPINVOKE.new_CDxfArc__SWIG_0(), true) {
  }

  public CDxfArc(int crlValue) : this(DxfLibPINVOKE.new_CDxfArc__SWIG_1(crlValue), true) {
  }

  public void setCenterPoint(double dN, double dE, double dh) {
    DxfLibPINVOKE.CDxfArc_setCenterPoint__SWIG_0(swigCPtr, dN, dE, dh);
  }

  /// <summary>
  /// This overload calls a separate native entry point that takes no dh argument.
  /// </summary>
  public void setCenterPoint(double dN, double dE) {
    DxfLibPINVOKE.CDxfArc_setCenterPoint__SWIG_1(swigCPtr, dN, dE);
  }

  public tagDxfNode getCenterPoint() {
    // Unlike the object getters, this wraps the returned node with true as the second argument,
    // the value these constructors use to mark ownership.
    return new tagDxfNode(DxfLibPINVOKE.CDxfArc_getCenterPoint(swigCPtr), true);
  }

  public void setRadius(double radius) {
    DxfLibPINVOKE.CDxfArc_setRadius(swigCPtr, radius);
  }

  public double getRadius() {
    return DxfLibPINVOKE.CDxfArc_getRadius(swigCPtr);
  }

  public void setStartAngle(double dAngle) {
    DxfLibPINVOKE.CDxfArc_setStartAngle(swigCPtr, dAngle);
  }

  public double getStartAngle() {
    return DxfLibPINVOKE.CDxfArc_getStartAngle(swigCPtr);
  }

  public void setEndAngle(double dAngle) {
    DxfLibPINVOKE.CDxfArc_setEndAngle(swigCPtr, dAngle);
  }

  public double getEndAngle() {
    return DxfLibPINVOKE.CDxfArc_getEndAngle(swigCPtr);
  }

  public override eDxfEntityType getEntityType() {
    return (eDxfEntityType)DxfLibPINVOKE.CDxfArc_getEntityType(swigCPtr);
  }

  /// <summary>
  /// The result is wrapped as a plain non-owning CDxfObject rather than a CDxfArc, and it is null
  /// when the native call returns a zero pointer.
  /// </summary>
  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    System.IntPtr cPtr = DxfLibPINVOKE.CDxfArc_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    return (cPtr == System.IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
  }

  public override bool copy(CDxfObject pObject) {
    // A null pObject reaches the native copy as a zero pointer through getCPtr.
    return DxfLibPINVOKE.CDxfArc_copy(swigCPtr, CDxfObject.getCPtr(pObject));
  }

  public CDxfLWPolyline getLWPolyline() {
    System.IntPtr cPtr = DxfLibPINVOKE.CDxfArc_getLWPolyline(swigCPtr);
    return (cPtr == System.IntPtr.Zero) ? null : new CDxfLWPolyline(cPtr, false);
  }

}
