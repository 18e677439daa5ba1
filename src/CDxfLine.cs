/*
 * Wraps a native line entity as a CDxfPolyline subclass, adding only its constructors and its own
 * entity type. Vertex handling, copy and insert behaviour come from CDxfPolyline. Dispose deletes
 * through the line's own call, and the base then sees the cleared flag and only drops its handle.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfLine : CDxfPolyline {
  private HandleRef swigCPtr;

  internal CDxfLine(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfLine() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfLine() : this(DxfLibPINVOKE.new_CDxfLine__SWIG_0(), true) {
  }

  public CDxfLine(int clrValue) : this(DxfLibPINVOKE.new_CDxfLine__SWIG_1(clrValue), true) {
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfLine_getEntityType(swigCPtr);
    return ret;
  }

}
