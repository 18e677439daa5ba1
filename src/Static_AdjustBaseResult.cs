/*
 * Holds a native result object reached through StaticSloveLibPINVOKE. It exposes two native
 * vectors plus several numeric fields and one boolean field. Lifetime handling matches the other
 * classes here: Dispose or the finalizer deletes an owned native instance once.
 */
using System;
using System.Runtime.InteropServices;

public class Static_AdjustBaseResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal Static_AdjustBaseResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(Static_AdjustBaseResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    
  ~Static_AdjustBaseResult() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
		swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_AdjustBaseResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorStaticAdjustPoint UsedPoints {
    set {
      // A null value is sent as a zero pointer via getCPtr; the native setter decides what happens
      // to the vector passed in.
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_UsedPoints_set(swigCPtr, VectorStaticAdjustPoint.getCPtr(value));
    } 
    get {
      // Each read builds a new wrapper around the native vector's pointer with ownership false.
      // Disposing that wrapper frees nothing, two reads return distinct wrapper objects, and a
      // zero pointer yields null.
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_AdjustBaseResult_UsedPoints_get(swigCPtr);
      VectorStaticAdjustPoint ret = (cPtr == IntPtr.Zero) ? null : new VectorStaticAdjustPoint(cPtr, false);
      return ret;
    } 
  }

  public VectorStaticAdjust3DLine Used3dLines {
    set {
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_Used3dLines_set(swigCPtr, VectorStaticAdjust3DLine.getCPtr(value));
    } 
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_AdjustBaseResult_Used3dLines_get(swigCPtr);
      // Wrapped with ownership false like UsedPoints, so the returned wrapper never deletes the
      // native vector; a zero pointer gives null.
      VectorStaticAdjust3DLine ret = (cPtr == IntPtr.Zero) ? null : new VectorStaticAdjust3DLine(cPtr, false);
      return ret;
    } 
  }

  public double FCB {
    set {
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_FCB_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustBaseResult_FCB_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// X2CheckValue, X2CheckLimit0, X2CheckLimit1 and IsX2checkEligible are independent native
  /// fields. Nothing here compares the value with the limits or sets the flag.
  /// </summary>
  public double X2CheckValue {
    set {
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_X2CheckValue_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustBaseResult_X2CheckValue_get(swigCPtr);
      return ret;
    } 
  }

  public double X2CheckLimit0 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_X2CheckLimit0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustBaseResult_X2CheckLimit0_get(swigCPtr);
      return ret;
    } 
  }

  public double X2CheckLimit1 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_X2CheckLimit1_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustBaseResult_X2CheckLimit1_get(swigCPtr);
      return ret;
    } 
  }

  public bool IsX2checkEligible {
    set {
      StaticSloveLibPINVOKE.Static_AdjustBaseResult_IsX2checkEligible_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_AdjustBaseResult_IsX2checkEligible_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native instance owned by this wrapper.
  /// </summary>
  public Static_AdjustBaseResult() : this(StaticSloveLibPINVOKE.new_Static_AdjustBaseResult(), true) {
  }

}
