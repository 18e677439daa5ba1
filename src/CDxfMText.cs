/*
 * Wraps a native text entity that derives from CDxfPoint, so its position is set through setPoint.
 * It adds text content, angle, height, width and horizontal and vertical alignment values, each
 * held natively. Text goes in either as a byte array with a separate length or as a string, and
 * comes back only as bytes. Disposal deletes through the CDxfMText call and then moves up through
 * CDxfPoint to CDxfObject.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfMText : CDxfPoint {
  private HandleRef swigCPtr;

  internal CDxfMText(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfMText_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfMText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfMText() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfMText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfMText() : this(DxfLibPINVOKE.new_CDxfMText__SWIG_0(), true) {
  }

  public CDxfMText(int clrValue) : this(DxfLibPINVOKE.new_CDxfMText__SWIG_1(clrValue), true) {
  }

  public void setText(byte[] text, int length) {
    // length travels apart from the array and is not compared with text.Length here, so the native
    // side decides how many bytes to read.
    DxfLibPINVOKE.CDxfMText_setText__SWIG_0(swigCPtr, text, length);
  }

  public void setText(string text) {
    DxfLibPINVOKE.CDxfMText_setText__SWIG_1(swigCPtr, text);
    // Only the string overload checks for an exception left pending by the native call and
    // rethrows it.
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte[] getText() {
    // The stored text comes back as raw bytes even when it was set from a string.
    byte[] ret = DxfLibPINVOKE.CDxfMText_getText(swigCPtr);
    return ret;
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfMText_getEntityType(swigCPtr);
    return ret;
  }

  public void setAngle(double angle) {
    DxfLibPINVOKE.CDxfMText_setAngle(swigCPtr, angle);
  }

  public double getAngle() {
    double ret = DxfLibPINVOKE.CDxfMText_getAngle(swigCPtr);
    return ret;
  }

  public void setHeight(double height) {
    DxfLibPINVOKE.CDxfMText_setHeight(swigCPtr, height);
  }

  public double getHeight() {
    double ret = DxfLibPINVOKE.CDxfMText_getHeight(swigCPtr);
    return ret;
  }

  public void setWidth(double weith) {
    DxfLibPINVOKE.CDxfMText_setWidth(swigCPtr, weith);
  }

  public double getWidth() {
    double ret = DxfLibPINVOKE.CDxfMText_getWidth(swigCPtr);
    return ret;
  }

  public void setHalign(int halign) {
    // Alignment codes are plain ints passed on without checks; their meaning is set on the native
    // side.
    DxfLibPINVOKE.CDxfMText_setHalign(swigCPtr, halign);
  }

  public int getHalign() {
    int ret = DxfLibPINVOKE.CDxfMText_getHalign(swigCPtr);
    return ret;
  }

  public void setValign(int valign) {
    DxfLibPINVOKE.CDxfMText_setValign(swigCPtr, valign);
  }

  public int getValign() {
    int ret = DxfLibPINVOKE.CDxfMText_getValign(swigCPtr);
    return ret;
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    // Returns a base CDxfObject wrapper, not a CDxfMText, and that wrapper does not own the native
    // pointer.
    IntPtr cPtr = DxfLibPINVOKE.CDxfMText_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    CDxfObject ret = (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
    return ret;
  }

  public override bool copy(CDxfObject pObject) {
    bool ret = DxfLibPINVOKE.CDxfMText_copy(swigCPtr, CDxfObject.getCPtr(pObject));
    return ret;
  }

}
