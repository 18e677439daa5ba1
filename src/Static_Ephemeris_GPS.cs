/*
 * Exposes a native ephemeris record to managed code; each property forwards one get or set to a
 * single native field through StaticSloveLibPINVOKE. The values live only in native memory, and
 * the wrapper stores nothing but the handle and an ownership flag. TOC and UTC hold nested native
 * objects and return them as wrappers that do not own their memory. The other members are int,
 * double or string values passed across on every call. The public constructor creates and owns the
 * record, and Dispose or the finalizer deletes it once and leaves a zero handle behind.
 */
using System;
using System.Runtime.InteropServices;

public class Static_Ephemeris_GPS : IDisposable {
  /// <summary>
  /// Pointer to the native record, held as a HandleRef so this wrapper stays reachable for the
  /// duration of each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: only an owning wrapper deletes the record in Dispose. The flag is cleared
  /// first, so repeated Dispose calls cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false, the record is never deleted from
  /// managed code.
  /// </summary>
  internal Static_Ephemeris_GPS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other code pass this record to native calls. A null argument becomes a zero handle rather
  /// than raising a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Static_Ephemeris_GPS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when an undisposed wrapper is collected and goes through the same locked release as
  /// Dispose.
  /// </summary>
  ~Static_Ephemeris_GPS() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance keeps two Dispose calls on the same handle from interleaving.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached at most once per owned record, because swigCMemOwn was set to false on the
          // line before.
          StaticSloveLibPINVOKE.delete_Static_Ephemeris_GPS(swigCPtr);
        }
        // Zeroing the handle makes a later Dispose a no-op; property calls made after this pass a
        // zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The release is complete, so finalization is no longer needed.
      GC.SuppressFinalize(this);
    }
  }

  public string type {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_type_set(swigCPtr, value);
      // The string is marshalled to native code, which may record a pending exception. That
      // exception is rethrown here once the set returns.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_type_get(swigCPtr);
      // Same check on read: a native exception raised while producing the string surfaces as a
      // managed exception rather than as a returned value.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Crosses as an int, while the numeric fields after TOC and UTC all cross as double, with no
  /// exception check.
  /// </summary>
  public int PRN {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_PRN_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_PRN_get(swigCPtr);
      return ret;
    } 
  }

  public Static_GPSTime TOC {
    set {
      // Passes the handle of the given Static_GPSTime. A null value becomes a zero handle through
      // getCPtr, and the native setter decides what to do with it.
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TOC_set(swigCPtr, Static_GPSTime.getCPtr(value));
    } 
    get {
      // The native getter returns a pointer to the nested value, not a managed copy.
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TOC_get(swigCPtr);
      // A zero pointer yields null. Otherwise the wrapper is built with ownership false, so
      // disposing it never deletes the nested value.
      Static_GPSTime ret = (cPtr == IntPtr.Zero) ? null : new Static_GPSTime(cPtr, false);
      return ret;
    } 
  }

  public zGPST UTC {
    set {
      // Same handle passing as TOC, here for a zGPST value.
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_UTC_set(swigCPtr, zGPST.getCPtr(value));
    } 
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_UTC_get(swigCPtr);
      // Non-owning wrapper like TOC's; each read builds a new wrapper object around the returned
      // pointer.
      zGPST ret = (cPtr == IntPtr.Zero) ? null : new zGPST(cPtr, false);
      return ret;
    } 
  }

  public double ClkBias {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_ClkBias_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_ClkBias_get(swigCPtr);
      return ret;
    } 
  }

  public double ClkDrift {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_ClkDrift_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_ClkDrift_get(swigCPtr);
      return ret;
    } 
  }

  public double ClkDriftRate {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_ClkDriftRate_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_ClkDriftRate_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// No property in this class validates its value; IODE and every other double is passed straight
  /// to its native setter.
  /// </summary>
  public double IODE {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_IODE_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_IODE_get(swigCPtr);
      return ret;
    } 
  }

  public double Crs {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Crs_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Crs_get(swigCPtr);
      return ret;
    } 
  }

  public double DetlaN {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_DetlaN_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_DetlaN_get(swigCPtr);
      return ret;
    } 
  }

  public double M0 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_M0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_M0_get(swigCPtr);
      return ret;
    } 
  }

  public double Cuc {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cuc_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cuc_get(swigCPtr);
      return ret;
    } 
  }

  public double e {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_e_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_e_get(swigCPtr);
      return ret;
    } 
  }

  public double Cus {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cus_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cus_get(swigCPtr);
      return ret;
    } 
  }

  public double SqrtA {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_SqrtA_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_SqrtA_get(swigCPtr);
      return ret;
    } 
  }

  public double TOE {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TOE_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TOE_get(swigCPtr);
      return ret;
    } 
  }

  public double Cic {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cic_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cic_get(swigCPtr);
      return ret;
    } 
  }

  public double dOmega {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dOmega_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dOmega_get(swigCPtr);
      return ret;
    } 
  }

  public double Cis {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cis_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Cis_get(swigCPtr);
      return ret;
    } 
  }

  public double i0 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_i0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_i0_get(swigCPtr);
      return ret;
    } 
  }

  public double Crc {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Crc_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Crc_get(swigCPtr);
      return ret;
    } 
  }

  public double omega {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_omega_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_omega_get(swigCPtr);
      return ret;
    } 
  }

  public double dOmegaDot {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dOmegaDot_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dOmegaDot_get(swigCPtr);
      return ret;
    } 
  }

  public double iDot {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_iDot_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_iDot_get(swigCPtr);
      return ret;
    } 
  }

  public double CodesOnL2Channel {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_CodesOnL2Channel_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_CodesOnL2Channel_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// GPSWeekNumber crosses as a double like its neighbours, so an int assigned to it is widened
  /// implicitly before the set.
  /// </summary>
  public double GPSWeekNumber {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_GPSWeekNumber_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_GPSWeekNumber_get(swigCPtr);
      return ret;
    } 
  }

  public double L2PDataFlag {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_L2PDataFlag_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_L2PDataFlag_get(swigCPtr);
      return ret;
    } 
  }

  public double SVAccuracy {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_SVAccuracy_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_SVAccuracy_get(swigCPtr);
      return ret;
    } 
  }

  public double SVHealth {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_SVHealth_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_SVHealth_get(swigCPtr);
      return ret;
    } 
  }

  public double TGD {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TGD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TGD_get(swigCPtr);
      return ret;
    } 
  }

  public double IODC {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_IODC_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_IODC_get(swigCPtr);
      return ret;
    } 
  }

  public double TransTimeOfMsg {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TransTimeOfMsg_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_TransTimeOfMsg_get(swigCPtr);
      return ret;
    } 
  }

  public double FitInterval {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_FitInterval_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_FitInterval_get(swigCPtr);
      return ret;
    } 
  }

  public double Spare1 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Spare1_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Spare1_get(swigCPtr);
      return ret;
    } 
  }

  public double Spare2 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Spare2_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_Spare2_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// dIonA0 to dIonA3 and dIonP0 to dIonP3 are eight separate native fields with no array form, and
  /// each is read and written on its own.
  /// </summary>
  public double dIonA0 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA0_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonA1 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA1_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA1_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonA2 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA2_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA2_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonA3 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA3_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonA3_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonP0 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP0_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP0_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonP1 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP1_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP1_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonP2 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP2_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP2_get(swigCPtr);
      return ret;
    } 
  }

  public double dIonP3 {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP3_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_GPS_dIonP3_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native record and takes ownership of it, so this instance must be disposed or
  /// finalized to free it. No pending-exception check follows the native call.
  /// </summary>
  public Static_Ephemeris_GPS() : this(StaticSloveLibPINVOKE.new_Static_Ephemeris_GPS(), true) {
  }
}
