/*
 * Wraps a native node with three double fields, dN, dE and dh, which are read and written through
 * DxfLibPINVOKE on every property access.
 */
using System;
using System.Runtime.InteropServices;

public class tagDxfNode : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set by both public constructors, so nodes made here delete their native node on Dispose or
  /// finalization.
  /// </summary>
  protected bool swigCMemOwn;

  internal tagDxfNode(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null node maps to a zero handle for native calls.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(tagDxfNode obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~tagDxfNode() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle make a second call, including the finalizer's, skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_tagDxfNode(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public double dN {
    set {
      DxfLibPINVOKE.tagDxfNode_dN_set(swigCPtr, value);
    } 
    get {
      return DxfLibPINVOKE.tagDxfNode_dN_get(swigCPtr);
    } 
  }

  public double dE {
    set {
      DxfLibPINVOKE.tagDxfNode_dE_set(swigCPtr, value);
    } 
    get {
      return DxfLibPINVOKE.tagDxfNode_dE_get(swigCPtr);
    } 
  }

  public double dh {
    set {
      DxfLibPINVOKE.tagDxfNode_dh_set(swigCPtr, value);
    } 
    get {
      return DxfLibPINVOKE.tagDxfNode_dh_get(swigCPtr);
    } 
  }

  public tagDxfNode() : this(DxfLibPINVOKE.new_tagDxfNode__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds the native node with its three fields set at creation, passed in N, E, h order.
  /// </summary>
  public tagDxfNode(double N, double E, double h) : this(DxfLibPINVOKE.new_tagDxfNode__SWIG_1(N, E, h), true) {
  }

}
