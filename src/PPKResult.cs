/*
 * Holds one result record in native memory and exposes each field as a property whose getter and
 * setter call straight into the native library, so reads always see the current native value. The
 * instance made by the public constructor owns that memory and frees it in Dispose; instances
 * wrapped with ownership false only drop their handle. The time field is itself a native structure
 * and comes back as a non-owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class PPKResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PPKResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PPKResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PPKResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared and the handle zeroed before leaving, so a later call or the
      // finalizer finds a zero handle and does nothing but suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_PPKResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public S_CommonTime ct {
    set {
      // A null value reaches native code as a zero pointer through getCPtr.
      PPKSloveLibPINVOKE.PPKResult_ct_set(swigCPtr, S_CommonTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PPKSloveLibPINVOKE.PPKResult_ct_get(swigCPtr);
      // The wrapper is made with ownership false, so disposing it never frees this record's time;
      // a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
    } 
  }

  public int nState {
    set {
      PPKSloveLibPINVOKE.PPKResult_nState_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_nState_get(swigCPtr);
    } 
  }

  public int ns {
    set {
      PPKSloveLibPINVOKE.PPKResult_ns_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_ns_get(swigCPtr);
    } 
  }

  public double dRatio {
    set {
      PPKSloveLibPINVOKE.PPKResult_dRatio_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dRatio_get(swigCPtr);
    } 
  }

  public double dPDOP {
    set {
      PPKSloveLibPINVOKE.PPKResult_dPDOP_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dPDOP_get(swigCPtr);
    } 
  }

  public double dBaseWGS84X {
    set {
      PPKSloveLibPINVOKE.PPKResult_dBaseWGS84X_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dBaseWGS84X_get(swigCPtr);
    } 
  }

  public double dBaseWGS84Y {
    set {
      PPKSloveLibPINVOKE.PPKResult_dBaseWGS84Y_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dBaseWGS84Y_get(swigCPtr);
    } 
  }

  public double dBaseWGS84Z {
    set {
      PPKSloveLibPINVOKE.PPKResult_dBaseWGS84Z_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dBaseWGS84Z_get(swigCPtr);
    } 
  }

  public double dRoveWGS84X {
    set {
      PPKSloveLibPINVOKE.PPKResult_dRoveWGS84X_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dRoveWGS84X_get(swigCPtr);
    } 
  }

  public double dRoveWGS84Y {
    set {
      PPKSloveLibPINVOKE.PPKResult_dRoveWGS84Y_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dRoveWGS84Y_get(swigCPtr);
    } 
  }

  public double dRoveWGS84Z {
    set {
      PPKSloveLibPINVOKE.PPKResult_dRoveWGS84Z_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PPKResult_dRoveWGS84Z_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native record that this wrapper owns and deletes on Dispose.
  /// </summary>
  public PPKResult() : this(PPKSloveLibPINVOKE.new_PPKResult(), true) {
  }

}
