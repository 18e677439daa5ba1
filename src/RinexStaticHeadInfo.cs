/*
 * Wraps a native record behind a managed object. The object holds only a pointer, and every
 * property read or write goes to a matching StaticSloveLibPINVOKE accessor, so no value is kept in
 * managed fields. The public constructor gets a record from new_RinexStaticHeadInfo and owns it,
 * while the internal constructor wraps an existing pointer with ownership chosen by the caller.
 * Dispose, called directly or by the finalizer, passes an owned pointer to
 * delete_RinexStaticHeadInfo at most once and then zeroes the handle. The five string properties
 * check for a pending exception after each call; the int, double and object properties do not.
 */
using System;
using System.Runtime.InteropServices;

public class RinexStaticHeadInfo : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper cannot be collected while a call
  /// using the handle is still running; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must pass the pointer to delete_RinexStaticHeadInfo; Dispose sets
  /// it to false before the delete call, so no later call deletes again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The public constructor calls this with ownership true; other callers decide whether this
  /// wrapper releases the pointer.
  /// </summary>
  internal RinexStaticHeadInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a wrapper that may be null to native accessors: null becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(RinexStaticHeadInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose if the caller never did; Dispose suppresses finalization, so an object that was
  /// already disposed skips this.
  /// </summary>
  ~RinexStaticHeadInfo() {
    Dispose();
  }

  /// <summary>
  /// Trace: the first call on a non-zero owned handle clears swigCMemOwn, calls delete and zeroes
  /// the handle. A second call finds the zero handle and only suppresses finalization, so the
  /// pointer is deleted at most once. lock(this) keeps two threads from both passing the checks.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_RinexStaticHeadInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string strPointName {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_strPointName_set(swigCPtr, value);
      // A native failure is recorded as a pending exception rather than thrown across the
      // boundary, and it is rethrown here so the setter fails in managed code; the other string
      // accessors repeat this check.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_strPointName_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strStartDateTime {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_strStartDateTime_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_strStartDateTime_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strEndDateTime {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_strEndDateTime_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_strEndDateTime_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strRecType {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_strRecType_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_strRecType_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strRecVersion {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_strRecVersion_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_strRecVersion_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int nLeapSeconds {
    set {
      // Unlike the string properties, the int, double and object accessors do not check
      // SWIGPendingException after the call.
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_nLeapSeconds_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_nLeapSeconds_get(swigCPtr);
      return ret;
    } 
  }

  public int nRecState {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_nRecState_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_nRecState_get(swigCPtr);
      return ret;
    } 
  }

  public AntennaParameter antennaParam {
    set {
      // Passes the argument's handle through getCPtr, so a null value sends a zero handle; the
      // argument's own wrapper keeps its ownership flag.
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_antennaParam_set(swigCPtr, AntennaParameter.getCPtr(value));
    } 
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.RinexStaticHeadInfo_antennaParam_get(swigCPtr);
      // A zero pointer yields null. Otherwise each read builds a new non-owning wrapper, so
      // disposing it never calls a delete function, and two reads return distinct objects.
      AntennaParameter ret = (cPtr == IntPtr.Zero) ? null : new AntennaParameter(cPtr, false);
      return ret;
    } 
  }

  public DeviceInfoAntenna antennaInfo {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_antennaInfo_set(swigCPtr, DeviceInfoAntenna.getCPtr(value));
    } 
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.RinexStaticHeadInfo_antennaInfo_get(swigCPtr);
      DeviceInfoAntenna ret = (cPtr == IntPtr.Zero) ? null : new DeviceInfoAntenna(cPtr, false);
      return ret;
    } 
  }

  public double dX {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_dX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_dX_get(swigCPtr);
      return ret;
    } 
  }

  public double dY {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_dY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_dY_get(swigCPtr);
      return ret;
    } 
  }

  public double dZ {
    set {
      StaticSloveLibPINVOKE.RinexStaticHeadInfo_dZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.RinexStaticHeadInfo_dZ_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owning constructor: the record comes from new_RinexStaticHeadInfo and is released later by
  /// Dispose or the finalizer.
  /// </summary>
  public RinexStaticHeadInfo() : this(StaticSloveLibPINVOKE.new_RinexStaticHeadInfo(), true) {
  }

}
