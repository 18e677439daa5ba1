/*
 * Specializes CCadReader for a native DWG reader. It keeps its own handle to the native object and
 * passes an upcast pointer to the base. It overrides the file, clear and layer-access methods so
 * they call the DWG entry points. Members it does not override, such as getTextCode and getRange,
 * still run through the base handle.
 */
using System;
using System.Runtime.InteropServices;

public class CDwgReader : CCadReader {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps cPtr for its own calls, and both
  /// refer to the same native object.
  /// </summary>
  internal CDwgReader(IntPtr cPtr, bool cMemoryOwn) : base(DxfLibPINVOKE.CDwgReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CDwgReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDwgReader() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is shared with the base, so clearing it here stops base.Dispose from
          // deleting the object again, and the base call then only zeros its own handle.
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_CDwgReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The only public constructor creates a new native reader and takes ownership of it.
  /// </summary>
  public CDwgReader() : this(DxfLibPINVOKE.new_CDwgReader(), true) {
  }

  public override bool loadFile(string strFileName) {
    bool ret = DxfLibPINVOKE.CDwgReader_loadFile(swigCPtr, strFileName);
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool exportFile(string strFileName) {
    bool ret = DxfLibPINVOKE.CDwgReader_exportFile(swigCPtr, strFileName);
    if (DxfLibPINVOKE.SWIGPendingException.Pending) throw DxfLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Clear() {
    DxfLibPINVOKE.CDwgReader_Clear(swigCPtr);
  }

  public override int size() {
    return DxfLibPINVOKE.CDwgReader_size(swigCPtr);
  }

  public override CDxfLayer get(int i) {
    IntPtr cPtr = DxfLibPINVOKE.CDwgReader_get(swigCPtr, i);
    return (cPtr == IntPtr.Zero) ? null : new CDxfLayer(cPtr, false);
  }
}
