/*
 * Wraps a native block, a named collection of CDxfObject entries. It exposes the name as raw
 * bytes, the entry count, indexed access, adding and per-index entity types. It overrides the
 * CDxfObject entity-type, insert and copy calls, and it frees the native block on Dispose only
 * when it owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CDxfBlock : CDxfObject {
  private HandleRef swigCPtr;

  internal CDxfBlock(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDxfBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDxfBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDxfBlock() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDxfBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // By now swigCMemOwn is false, so the base Dispose only zeros its handle.
      base.Dispose();
    }
  }

  /// <summary>
  /// The name string is marshalled to the native constructor, and any exception left pending there
  /// is rethrown once construction returns.
  /// </summary>
  public CDxfBlock(string strName, int clrValue) : this(DxfLibPINVOKE.new_CDxfBlock(strName, clrValue), true) {
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public byte[] getName() {
    // The name comes back as bytes, so turning it into text is left to the caller.
    return DxfLibPINVOKE.CDxfBlock_getName(swigCPtr);
  }

  public int size() {
    return DxfLibPINVOKE.CDxfBlock_size(swigCPtr);
  }

  public CDxfObject get(int index) {
    // Entries come back as base CDxfObject wrappers with ownership false, whatever their real
    // type, and getEntityType(index) gives the type of the entry.
    IntPtr cPtr = DxfLibPINVOKE.CDxfBlock_get__SWIG_0(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
  }

  public bool get(int index, CDxfObject pDxfObject) {
    // This overload passes the caller's object and the index to the native side and returns the
    // native flag instead of a new wrapper.
    return DxfLibPINVOKE.CDxfBlock_get__SWIG_1(swigCPtr, index, CDxfObject.getCPtr(pDxfObject));
  }

  public bool add(CDxfObject pObject) {
    // A null pObject reaches the native side as a zero pointer, and the managed wrapper's
    // ownership flag is left as it was.
    return DxfLibPINVOKE.CDxfBlock_add(swigCPtr, CDxfObject.getCPtr(pObject));
  }

  public override eDxfEntityType getEntityType() {
    return (eDxfEntityType)DxfLibPINVOKE.CDxfBlock_getEntityType__SWIG_0(swigCPtr);
  }

  public eDxfEntityType getEntityType(int index) {
    // Returns the type of the entry at index, whereas the parameterless override returns the
    // block's own type.
    return (eDxfEntityType)DxfLibPINVOKE.CDxfBlock_getEntityType__SWIG_1(swigCPtr, index);
  }

  public override CDxfObject getInsertObject(double ipx, double ipy, double ipz, double sx, double sy, double sz, double angle) {
    IntPtr cPtr = DxfLibPINVOKE.CDxfBlock_getInsertObject(swigCPtr, ipx, ipy, ipz, sx, sy, sz, angle);
    // The inserted result is a non-owning base CDxfObject wrapper, or null for a zero pointer.
    return (cPtr == IntPtr.Zero) ? null : new CDxfObject(cPtr, false);
  }

  public override bool copy(CDxfObject pObject) {
    return DxfLibPINVOKE.CDxfBlock_copy(swigCPtr, CDxfObject.getCPtr(pObject));
  }

}
