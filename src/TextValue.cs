/*
 * Holds a byte array and an integer length in a native structure used by
 * DxfWriterListener.writerString; both properties read and write the native fields directly
 * through DxfLibPINVOKE.
 */
using System;
using System.Runtime.InteropServices;

public class TextValue : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// False for instances handed to writerString, so disposing those leaves the native text in
  /// place.
  /// </summary>
  protected bool swigCMemOwn;

  internal TextValue(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TextValue obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TextValue() {
    Dispose();
  }

  /// <summary>
  /// Calls after the first only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_TextValue(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Setting value does not update length anywhere in this code, so callers set both to keep them
  /// consistent.
  /// </summary>
  public byte[] value {
    set {
      DxfLibPINVOKE.TextValue_value_set(swigCPtr, value);
    } 
    get {
      return DxfLibPINVOKE.TextValue_value_get(swigCPtr);
    } 
  }

  public int length {
    set {
      DxfLibPINVOKE.TextValue_length_set(swigCPtr, value);
    } 
    get {
      return DxfLibPINVOKE.TextValue_length_get(swigCPtr);
    } 
  }

  public TextValue() : this(DxfLibPINVOKE.new_TextValue(), true) {
  }

}
