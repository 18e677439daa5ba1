/*
 * Mirrors a native position record with latitude, longitude, altitude, a group of float figures,
 * solutionType, ageOfDiff, datatime and nBaseId. Each property forwards to GnssParseLibPINVOKE, so
 * reads see the current native values and writes change the native record directly. Records passed
 * into GnssOutputListener callbacks are non-owning wrappers. The public constructor makes an owned
 * record, which Dispose or the finalizer deletes.
 */
using System;
using System.Runtime.InteropServices;

public class GnssLocationData : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose leaves the native record alone; this is the case for records handed to
  /// listener callbacks.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer in a HandleRef tied to this object, so the wrapper stays alive for the
  /// length of each native call.
  /// </summary>
  internal GnssLocationData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a GnssLocationData that may be null; null maps to a zero handle
  /// instead of throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(GnssLocationData obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~GnssLocationData() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: once the handle is zeroed, later calls, including the finalizer's, skip the
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_GnssLocationData(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public double latitude {
    set {
      GnssParseLibPINVOKE.GnssLocationData_latitude_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_latitude_get(swigCPtr);
    } 
  }

  public double longitude {
    set {
      GnssParseLibPINVOKE.GnssLocationData_longitude_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_longitude_get(swigCPtr);
    } 
  }

  public double altitude {
    set {
      GnssParseLibPINVOKE.GnssLocationData_altitude_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_altitude_get(swigCPtr);
    } 
  }

  /// <summary>
  /// These properties are floats, unlike the double latitude, longitude and altitude, so values are
  /// narrowed to single precision when set.
  /// </summary>
  public float hrms {
    set {
      GnssParseLibPINVOKE.GnssLocationData_hrms_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_hrms_get(swigCPtr);
    } 
  }

  public float nrms {
    set {
      GnssParseLibPINVOKE.GnssLocationData_nrms_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_nrms_get(swigCPtr);
    } 
  }

  public float erms {
    set {
      GnssParseLibPINVOKE.GnssLocationData_erms_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_erms_get(swigCPtr);
    } 
  }

  public float vrms {
    set {
      GnssParseLibPINVOKE.GnssLocationData_vrms_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_vrms_get(swigCPtr);
    } 
  }

  public float pdop {
    set {
      GnssParseLibPINVOKE.GnssLocationData_pdop_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_pdop_get(swigCPtr);
    } 
  }

  public float hdop {
    set {
      GnssParseLibPINVOKE.GnssLocationData_hdop_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_hdop_get(swigCPtr);
    } 
  }

  public float vdop {
    set {
      GnssParseLibPINVOKE.GnssLocationData_vdop_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_vdop_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Converted through int in both directions; a native value with no matching GnssSolutionStatus
  /// member still casts and shows up as a bare number.
  /// </summary>
  public GnssSolutionStatus solutionType {
    set {
      GnssParseLibPINVOKE.GnssLocationData_solutionType_set(swigCPtr, (int)value);
    } 
    get {
      return (GnssSolutionStatus)GnssParseLibPINVOKE.GnssLocationData_solutionType_get(swigCPtr);
    } 
  }

  public int ageOfDiff {
    set {
      GnssParseLibPINVOKE.GnssLocationData_ageOfDiff_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_ageOfDiff_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter passes the value's handle, or a zero handle for null. The getter builds a new
  /// non-owning GnssDataTime on every read, so two reads give different objects, and disposing
  /// either one never frees the timestamp; a zero pointer gives null.
  /// </summary>
  public GnssDataTime datatime {
    set {
      GnssParseLibPINVOKE.GnssLocationData_datatime_set(swigCPtr, GnssDataTime.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = GnssParseLibPINVOKE.GnssLocationData_datatime_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new GnssDataTime(cPtr, false);
    } 
  }

  public float undulation {
    set {
      GnssParseLibPINVOKE.GnssLocationData_undulation_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_undulation_get(swigCPtr);
    } 
  }

  public float velocity {
    set {
      GnssParseLibPINVOKE.GnssLocationData_velocity_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_velocity_get(swigCPtr);
    } 
  }

  public float azimuth {
    set {
      GnssParseLibPINVOKE.GnssLocationData_azimuth_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_azimuth_get(swigCPtr);
    } 
  }

  public int nBaseId {
    set {
      GnssParseLibPINVOKE.GnssLocationData_nBaseId_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssLocationData_nBaseId_get(swigCPtr);
    } 
  }

  public GnssLocationData() : this(GnssParseLibPINVOKE.new_GnssLocationData(), true) {
  }

}
