/*
 * Wraps a native record of two ints and three doubles as read-write managed properties. Each set
 * writes straight into the native record and each get reads it back, both through
 * GnssParseLibPINVOKE, with no checking or caching on the managed side. The pointer, the ownership
 * flag, Dispose and the finalizer follow the same lifecycle as GnssPoseSensorData: only an owning
 * wrapper hands the pointer back for deletion, and any wrapper forgets its pointer on Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class GnssRefStationData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GnssRefStationData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GnssRefStationData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GnssRefStationData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means Dispose already ran, so repeat calls only repeat SuppressFinalize.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_GnssRefStationData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int id {
    set {
      // The value goes to the native record as is. This class checks no range for id, diffType or
      // the coordinates.
      GnssParseLibPINVOKE.GnssRefStationData_id_set(swigCPtr, value);
    } 
    get {
      int ret = GnssParseLibPINVOKE.GnssRefStationData_id_get(swigCPtr);
      return ret;
    } 
  }

  public int diffType {
    set {
      GnssParseLibPINVOKE.GnssRefStationData_diffType_set(swigCPtr, value);
    } 
    get {
      int ret = GnssParseLibPINVOKE.GnssRefStationData_diffType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A value written here is visible to any other holder of the same native record, because the
  /// property has no managed copy.
  /// </summary>
  public double latitude {
    set {
      GnssParseLibPINVOKE.GnssRefStationData_latitude_set(swigCPtr, value);
    } 
    get {
      double ret = GnssParseLibPINVOKE.GnssRefStationData_latitude_get(swigCPtr);
      return ret;
    } 
  }

  public double longitude {
    set {
      GnssParseLibPINVOKE.GnssRefStationData_longitude_set(swigCPtr, value);
    } 
    get {
      double ret = GnssParseLibPINVOKE.GnssRefStationData_longitude_get(swigCPtr);
      return ret;
    } 
  }

  public double altitude {
    set {
      GnssParseLibPINVOKE.GnssRefStationData_altitude_set(swigCPtr, value);
    } 
    get {
      double ret = GnssParseLibPINVOKE.GnssRefStationData_altitude_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Public construction always creates a new native record that this wrapper owns.
  /// </summary>
  public GnssRefStationData() : this(GnssParseLibPINVOKE.new_GnssRefStationData(), true) {
  }

}
