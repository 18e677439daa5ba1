/*
 * Wraps a native result record and exposes its fields as properties: four strings, two ints (state
 * and nError) and fourteen doubles. Each read or write calls its own StaticSloveLibPINVOKE
 * accessor, and no value is cached in managed fields. The public constructor gets an owned record
 * from new_StaticResult; the internal one wraps an existing pointer and owns it only if told to.
 * Dispose, called directly or by the finalizer, sends an owned pointer to delete_StaticResult at
 * most once and then zeroes the handle. Every getter asks the native side again, so two reads can
 * differ if native code changed the record in between.
 */
using System;
using System.Runtime.InteropServices;

public class StaticResult : IDisposable {
  /// <summary>
  /// Native pointer tied to this object, so the wrapper stays reachable during each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the record; it is protected, so subclasses can read or change
  /// ownership.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer without allocating. With cMemoryOwn false, Dispose only clears the handle and
  /// never deletes.
  /// </summary>
  internal StaticResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native accessors receive a null pointer and managed code
  /// does not throw.
  /// </summary>
  internal static HandleRef getCPtr(StaticResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers callers that never call Dispose; an earlier Dispose suppresses this finalizer.
  /// </summary>
  ~StaticResult() {
    Dispose();
  }

  /// <summary>
  /// Example: an object made with new StaticResult() starts with ownership true. Its first Dispose
  /// clears the flag, deletes the record and zeroes the handle. Later calls find the zero handle
  /// and do nothing except suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_StaticResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string strBasePointName {
    set {
      StaticSloveLibPINVOKE.StaticResult_strBasePointName_set(swigCPtr, value);
      // String accessors can record a native exception, and checking Pending right after the call
      // rethrows it, so the failure surfaces in this setter.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.StaticResult_strBasePointName_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strRovePointName {
    set {
      StaticSloveLibPINVOKE.StaticResult_strRovePointName_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.StaticResult_strRovePointName_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strTime {
    set {
      StaticSloveLibPINVOKE.StaticResult_strTime_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.StaticResult_strTime_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Unlike strTime, this property has no str prefix; it still maps to StaticResult_endTime_set and
  /// StaticResult_endTime_get.
  /// </summary>
  public string endTime {
    set {
      StaticSloveLibPINVOKE.StaticResult_endTime_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.StaticResult_endTime_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int state {
    set {
      // Integer and double setters pass the value straight through without a pending-exception
      // check.
      StaticSloveLibPINVOKE.StaticResult_state_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.StaticResult_state_get(swigCPtr);
      return ret;
    } 
  }

  public double Ratio {
    set {
      StaticSloveLibPINVOKE.StaticResult_Ratio_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Ratio_get(swigCPtr);
      return ret;
    } 
  }

  public double Rms {
    set {
      StaticSloveLibPINVOKE.StaticResult_Rms_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Rms_get(swigCPtr);
      return ret;
    } 
  }

  public double DX {
    set {
      StaticSloveLibPINVOKE.StaticResult_DX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_DX_get(swigCPtr);
      return ret;
    } 
  }

  public double DY {
    set {
      StaticSloveLibPINVOKE.StaticResult_DY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_DY_get(swigCPtr);
      return ret;
    } 
  }

  public double DZ {
    set {
      StaticSloveLibPINVOKE.StaticResult_DZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_DZ_get(swigCPtr);
      return ret;
    } 
  }

  public double RX {
    set {
      StaticSloveLibPINVOKE.StaticResult_RX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_RX_get(swigCPtr);
      return ret;
    } 
  }

  public double RY {
    set {
      StaticSloveLibPINVOKE.StaticResult_RY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_RY_get(swigCPtr);
      return ret;
    } 
  }

  public double RZ {
    set {
      StaticSloveLibPINVOKE.StaticResult_RZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_RZ_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Q11 through Q23 are six separate doubles, each with its own accessor pair; nothing here links
  /// them or checks their values.
  /// </summary>
  public double Q11 {
    set {
      StaticSloveLibPINVOKE.StaticResult_Q11_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Q11_get(swigCPtr);
      return ret;
    } 
  }

  public double Q22 {
    set {
      StaticSloveLibPINVOKE.StaticResult_Q22_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Q22_get(swigCPtr);
      return ret;
    } 
  }

  public double Q33 {
    set {
      StaticSloveLibPINVOKE.StaticResult_Q33_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Q33_get(swigCPtr);
      return ret;
    } 
  }

  public double Q12 {
    set {
      StaticSloveLibPINVOKE.StaticResult_Q12_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Q12_get(swigCPtr);
      return ret;
    } 
  }

  public double Q13 {
    set {
      StaticSloveLibPINVOKE.StaticResult_Q13_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Q13_get(swigCPtr);
      return ret;
    } 
  }

  public double Q23 {
    set {
      StaticSloveLibPINVOKE.StaticResult_Q23_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.StaticResult_Q23_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Read and written the same way as state; no value of it is interpreted here.
  /// </summary>
  public int nError {
    set {
      StaticSloveLibPINVOKE.StaticResult_nError_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.StaticResult_nError_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owning constructor: Dispose or the finalizer later passes the new record to
  /// delete_StaticResult.
  /// </summary>
  public StaticResult() : this(StaticSloveLibPINVOKE.new_StaticResult(), true) {
  }

}
