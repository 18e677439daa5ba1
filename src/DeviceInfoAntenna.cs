/*
 * Exposes the fields of one native antenna record as properties with no managed copy. Every get
 * and set is its own native call on the current handle, so two reads may differ if native code
 * changed the field in between. String properties check for a pending native exception after each
 * access and rethrow it; the double and bool properties pass values straight through without that
 * check. The public constructor creates and owns a new record, while wrappers built from an
 * existing pointer with ownership false never delete theirs.
 */
using System;
using System.Runtime.InteropServices;

public class DeviceInfoAntenna : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; with cMemoryOwn false the wrapper is only a view, and Dispose just
  /// detaches it.
  /// </summary>
  internal DeviceInfoAntenna(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceInfoAntenna obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceInfoAntenna() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls, including the finalizer's, delete the record at most once because ownership is
  /// cleared first.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_DeviceInfoAntenna(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Strings are marshaled in both directions; a conversion failure on the native side is raised by
  /// the pending-exception check that follows.
  /// </summary>
  public string strAntennaType {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_strAntennaType_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_strAntennaType_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string strSerialNumber {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_strSerialNumber_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_strSerialNumber_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Numeric accessors skip the pending-exception check and simply copy the double to or from the
  /// native record.
  /// </summary>
  public double dAntHeight {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dAntHeight_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dAntHeight_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// dR, dH and the dHl properties follow the same pattern, each bound to its own native getter and
  /// setter.
  /// </summary>
  public double dR {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dR_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dR_get(swigCPtr);
      return ret;
    } 
  }

  public double dH {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dH_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dH_get(swigCPtr);
      return ret;
    } 
  }

  public double dHl1 {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dHl1_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dHl1_get(swigCPtr);
      return ret;
    } 
  }

  public double dHl2 {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dHl2_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dHl2_get(swigCPtr);
      return ret;
    } 
  }

  public double dHl5 {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dHl5_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dHl5_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The four PCO components are read and written one call at a time, so copying all of them to
  /// another record takes four gets and four sets.
  /// </summary>
  public double dPCOL1N {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL1N_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL1N_get(swigCPtr);
      return ret;
    } 
  }

  public double dPCOL1E {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL1E_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL1E_get(swigCPtr);
      return ret;
    } 
  }

  public double dPCOL2N {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL2N_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL2N_get(swigCPtr);
      return ret;
    } 
  }

  public double dPCOL2E {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL2E_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_dPCOL2E_get(swigCPtr);
      return ret;
    } 
  }

  public string strManufacturer {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_strManufacturer_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_strManufacturer_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The two bool flags, like the doubles, go straight through with no exception check.
  /// </summary>
  public bool bIsCanDelete {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_bIsCanDelete_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_bIsCanDelete_get(swigCPtr);
      return ret;
    } 
  }

  public bool bIsFixed {
    set {
      StaticSloveLibPINVOKE.DeviceInfoAntenna_bIsFixed_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.DeviceInfoAntenna_bIsFixed_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public DeviceInfoAntenna() : this(StaticSloveLibPINVOKE.new_DeviceInfoAntenna(), true) {
  }

}
