/*
 * Exposes a native record of doubles as read-only managed properties. The wrapper holds a pointer
 * to the native record and a flag saying whether it owns that record. Every property read is a
 * separate call into GnssParseLibPINVOKE that fetches one field, and nothing is cached on the
 * managed side, so each read shows the record as it is at that moment. Dispose, or the finalizer
 * if Dispose was never called, hands the pointer back for deletion only when this wrapper owns it,
 * then forgets it.
 */
using System;
using System.Runtime.InteropServices;

public class GnssPoseSensorData : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the garbage collector cannot reclaim
  /// the wrapper while a native call that received it is still running. Dispose resets it to a zero
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native record and must delete it. False for a record owned
  /// elsewhere, which Dispose then only forgets without deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal GnssPoseSensorData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other code pass this object to native calls. A null wrapper becomes a zero pointer rather
  /// than throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(GnssPoseSensorData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Safety net for callers that never call Dispose. The ownership flag still decides whether
  /// anything is deleted.
  /// </summary>
  ~GnssPoseSensorData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose, or the finalizer
          // running afterwards, skips the delete and the same record is never deleted twice
          // through this wrapper.
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_GnssPoseSensorData(swigCPtr);
        }
        // The pointer is cleared whether or not this wrapper owned the record, so later reads pass
        // a zero pointer instead of one that may no longer be valid.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dPitch {
    get {
      // Each read crosses into native code. After Dispose the call receives a zero pointer,
      // because swigCPtr has been reset.
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dPitch_get(swigCPtr);
      return ret;
    } 
  }

  public double dRoll {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dRoll_get(swigCPtr);
      return ret;
    } 
  }

  public double dYaw {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dYaw_get(swigCPtr);
      return ret;
    } 
  }

  public double dRot {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dRot_get(swigCPtr);
      return ret;
    } 
  }

  public double dGyro_x {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dGyro_x_get(swigCPtr);
      return ret;
    } 
  }

  public double dGyro_y {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dGyro_y_get(swigCPtr);
      return ret;
    } 
  }

  public double dGyro_z {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dGyro_z_get(swigCPtr);
      return ret;
    } 
  }

  public double dMag_x {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dMag_x_get(swigCPtr);
      return ret;
    } 
  }

  public double dMag_y {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dMag_y_get(swigCPtr);
      return ret;
    } 
  }

  public double dMag_z {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dMag_z_get(swigCPtr);
      return ret;
    } 
  }

  public double dYaw_2 {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dYaw_2_get(swigCPtr);
      return ret;
    } 
  }

  public double dMag_x_2 {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dMag_x_2_get(swigCPtr);
      return ret;
    } 
  }

  public double dMag_y_2 {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dMag_y_2_get(swigCPtr);
      return ret;
    } 
  }

  public double dMag_z_2 {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dMag_z_2_get(swigCPtr);
      return ret;
    } 
  }

  public double dCorrect_x {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dCorrect_x_get(swigCPtr);
      return ret;
    } 
  }

  public double dCorrect_y {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dCorrect_y_get(swigCPtr);
      return ret;
    } 
  }

  public double dCorrect_h {
    get {
      double ret = GnssParseLibPINVOKE.GnssPoseSensorData_dCorrect_h_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates the native record and passes true, so this wrapper owns it and deletes it on Dispose
  /// or finalisation.
  /// </summary>
  public GnssPoseSensorData() : this(GnssParseLibPINVOKE.new_GnssPoseSensorData(), true) {
  }

}
