/*
 * Wraps a native record of four doubles, DX, DY, T and K, each read and written through its own
 * native accessor with no managed copy and no pending-exception check. The public constructor
 * creates and owns the record, and Dispose or the finalizer deletes it only once, because
 * ownership is cleared before the delete.
 */
using System;
using System.Runtime.InteropServices;

public class FourPar : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FourPar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null FourPar becomes a zero pointer rather than an exception.
  /// </summary>
  internal static HandleRef getCPtr(FourPar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FourPar() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_FourPar(swigCPtr);
        }
        // Zeroing the handle means a property used after Dispose passes a zero pointer to native
        // code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double DX {
    set {
      StaticSloveLibPINVOKE.FourPar_DX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.FourPar_DX_get(swigCPtr);
      return ret;
    } 
  }

  public double DY {
    set {
      StaticSloveLibPINVOKE.FourPar_DY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.FourPar_DY_get(swigCPtr);
      return ret;
    } 
  }

  public double T {
    set {
      StaticSloveLibPINVOKE.FourPar_T_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.FourPar_T_get(swigCPtr);
      return ret;
    } 
  }

  public double K {
    set {
      StaticSloveLibPINVOKE.FourPar_K_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.FourPar_K_get(swigCPtr);
      return ret;
    } 
  }

  public FourPar() : this(StaticSloveLibPINVOKE.new_FourPar(), true) {
  }
}
