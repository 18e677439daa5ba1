/*
 * Wraps a native ephemeris record holding a type string, a PRN, a nested zGPST value, a clock bias
 * and X, Y, Z values, each accessed through StaticSloveLibPINVOKE. Besides the default
 * constructor, a copy constructor asks native code to build a new record from an existing one.
 * Both constructors give the wrapper ownership. Dispose frees an owned record once and zeroes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

public class Static_Ephemeris_Sp3 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_Ephemeris_Sp3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle, which is what the copy constructor passes when its source is null.
  /// </summary>
  internal static HandleRef getCPtr(Static_Ephemeris_Sp3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_Ephemeris_Sp3() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the record was already released or never set, so nothing is freed.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_Ephemeris_Sp3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string type {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_type_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_type_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int PRN {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PRN_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PRN_get(swigCPtr);
      return ret;
    } 
  }

  public zGPST UTC {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_UTC_set(swigCPtr, zGPST.getCPtr(value));
    } 
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_UTC_get(swigCPtr);
      // Non-owning wrapper around the nested value, or null when native code returns a zero
      // pointer.
      zGPST ret = (cPtr == IntPtr.Zero) ? null : new zGPST(cPtr, false);
      return ret;
    } 
  }

  public double ClkBias {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_ClkBias_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_ClkBias_get(swigCPtr);
      return ret;
    } 
  }

  public double PosX {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PosX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PosX_get(swigCPtr);
      return ret;
    } 
  }

  public double PosY {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PosY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PosY_get(swigCPtr);
      return ret;
    } 
  }

  public double PosZ {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PosZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Sp3_PosZ_get(swigCPtr);
      return ret;
    } 
  }

  public Static_Ephemeris_Sp3() : this(StaticSloveLibPINVOKE.new_Static_Ephemeris_Sp3__SWIG_0(), true) {
  }

  /// <summary>
  /// The new wrapper owns the record that native code builds, regardless of whether EphSp3 owns its
  /// own. A null EphSp3 is passed as a zero handle.
  /// </summary>
  public Static_Ephemeris_Sp3(Static_Ephemeris_Sp3 EphSp3) : this(StaticSloveLibPINVOKE.new_Static_Ephemeris_Sp3__SWIG_1(Static_Ephemeris_Sp3.getCPtr(EphSp3)), true) {
    // Rethrows any exception that native code recorded during the copy; by then this wrapper has
    // already been constructed.
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }
}
