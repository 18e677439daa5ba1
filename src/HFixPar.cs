/*
 * Holds a native record of eight doubles, A to F plus X0 and Y0, exposed as properties that read
 * and write the native fields directly; none of them checks for a pending native exception, and
 * nothing here combines the values.
 */
using System;
using System.Runtime.InteropServices;

public class HFixPar : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper only views a record owned elsewhere, and Dispose will not
  /// delete it.
  /// </summary>
  internal HFixPar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero pointer for native callers.
  /// </summary>
  internal static HandleRef getCPtr(HFixPar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HFixPar() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second Dispose or the finalizer cannot free
        // the record again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_HFixPar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double A {
    set {
      StaticSloveLibPINVOKE.HFixPar_A_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_A_get(swigCPtr);
      return ret;
    } 
  }

  public double B {
    set {
      StaticSloveLibPINVOKE.HFixPar_B_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_B_get(swigCPtr);
      return ret;
    } 
  }

  public double C {
    set {
      StaticSloveLibPINVOKE.HFixPar_C_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_C_get(swigCPtr);
      return ret;
    } 
  }

  public double D {
    set {
      StaticSloveLibPINVOKE.HFixPar_D_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_D_get(swigCPtr);
      return ret;
    } 
  }

  public double E {
    set {
      StaticSloveLibPINVOKE.HFixPar_E_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_E_get(swigCPtr);
      return ret;
    } 
  }

  public double F {
    set {
      StaticSloveLibPINVOKE.HFixPar_F_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_F_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// X0 and Y0 work like A to F: every get is a fresh native read, so values are never cached here.
  /// </summary>
  public double X0 {
    set {
      StaticSloveLibPINVOKE.HFixPar_X0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_X0_get(swigCPtr);
      return ret;
    } 
  }

  public double Y0 {
    set {
      StaticSloveLibPINVOKE.HFixPar_Y0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.HFixPar_Y0_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native record owned by this wrapper.
  /// </summary>
  public HFixPar() : this(StaticSloveLibPINVOKE.new_HFixPar(), true) {
  }
}
