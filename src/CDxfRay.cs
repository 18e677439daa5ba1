/*
 * Wraps a native ray entity derived from CDxfXLine, adding only constructors and its own entity
 * type through DxfLibPINVOKE. Its Dispose deletes through the ray's own call and then chains to
 * the CDxfXLine wrapper with the ownership flag already cleared.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfRay : CDxfXLine {
  private HandleRef swigCPtr;

  internal CDxfRay(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfRay_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfRay obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfRay() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfRay(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CDxfRay() : this(DxfLibPINVOKE.new_CDxfRay__SWIG_0(), true) {
  }

  /// <summary>
  /// clrValue goes to the native constructor, and the new wrapper owns the native ray.
  /// </summary>
  public CDxfRay(int clrValue) : this(DxfLibPINVOKE.new_CDxfRay__SWIG_1(clrValue), true) {
  }

  public override eDxfEntityType getEntityType() {
    eDxfEntityType ret = (eDxfEntityType)DxfLibPINVOKE.CDxfRay_getEntityType(swigCPtr);
    return ret;
  }

}
