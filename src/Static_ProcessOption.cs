/*
 * Holds processing options in a native object that the public constructor creates and owns. Every
 * setter writes its value straight to the native side, and every getter reads it back on each
 * access, so the managed object keeps no copy. No range checks or conversions happen here: ints,
 * doubles and the satellite-system pointer pass through as they are. Release follows the same
 * pattern as the other wrappers: Dispose deletes the native object once when owned, zeroes the
 * handle and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

public class Static_ProcessOption : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. The flag is cleared before the delete call, so a
  /// later Dispose or the finalizer cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal Static_ProcessOption(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(Static_ProcessOption obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the caller never disposed the object, the finalizer frees the native options through
  /// Dispose.
  /// </summary>
  ~Static_ProcessOption() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_ProcessOption(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so later property calls on a
        // disposed wrapper, owned or not, pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int SolveMode {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_SolveMode_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_SolveMode_get(swigCPtr);
      return ret;
    } 
  }

  public double EleCutOff {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_EleCutOff_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_EleCutOff_get(swigCPtr);
      return ret;
    } 
  }

  public int interval {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_interval_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_interval_get(swigCPtr);
      return ret;
    } 
  }

  public int LeastEpoches {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_LeastEpoches_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_LeastEpoches_get(swigCPtr);
      return ret;
    } 
  }

  public double LimitedRatio {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_LimitedRatio_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_LimitedRatio_get(swigCPtr);
      return ret;
    } 
  }

  public double LimitedRms {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_LimitedRms_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_LimitedRms_get(swigCPtr);
      return ret;
    } 
  }

  public int EphType {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_EphType_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_EphType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Read-only: there is no setter. Each read wraps the returned pointer in a new
  /// Static_SatelliteSystem built with ownership false, or returns null for a zero pointer, so
  /// disposing that wrapper deletes nothing.
  /// </summary>
  public Static_SatelliteSystem SatelliteSystem {
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_ProcessOption_SatelliteSystem_get(swigCPtr);
      Static_SatelliteSystem ret = (cPtr == IntPtr.Zero) ? null : new Static_SatelliteSystem(cPtr, false);
      return ret;
    } 
  }

  public int TropModel {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_TropModel_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_TropModel_get(swigCPtr);
      return ret;
    } 
  }

  public int IonModel {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_IonModel_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_IonModel_get(swigCPtr);
      return ret;
    } 
  }

  public double LcModeDistance {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_LcModeDistance_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_LcModeDistance_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The four Ref...Sat values are separate ints stored independently; nothing here ties them to
  /// the flags on SatelliteSystem.
  /// </summary>
  public int RefGPSSat {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_RefGPSSat_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_RefGPSSat_get(swigCPtr);
      return ret;
    } 
  }

  public int RefGLOSat {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_RefGLOSat_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_RefGLOSat_get(swigCPtr);
      return ret;
    } 
  }

  public int RefCMPSat {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_RefCMPSat_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_RefCMPSat_get(swigCPtr);
      return ret;
    } 
  }

  public int RefGALSat {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_RefGALSat_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_ProcessOption_RefGALSat_get(swigCPtr);
      return ret;
    } 
  }

  public double PeriodTime {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_PeriodTime_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_PeriodTime_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The three weather values are plain doubles sent on unchanged, and no units are converted here.
  /// </summary>
  public double dWeather_AirPressure {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_dWeather_AirPressure_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_dWeather_AirPressure_get(swigCPtr);
      return ret;
    } 
  }

  public double dWeather_Temperature {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_dWeather_Temperature_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_dWeather_Temperature_get(swigCPtr);
      return ret;
    } 
  }

  public double dWeather_RelativeHumidity {
    set {
      StaticSloveLibPINVOKE.Static_ProcessOption_dWeather_RelativeHumidity_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_ProcessOption_dWeather_RelativeHumidity_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner of the native options it allocates, so they are
  /// deleted when it is disposed or finalized.
  /// </summary>
  public Static_ProcessOption() : this(StaticSloveLibPINVOKE.new_Static_ProcessOption(), true) {
  }

}
