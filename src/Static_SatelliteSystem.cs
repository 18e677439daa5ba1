/*
 * Wraps a native set of four flags for which satellite systems to use. Each setter writes one flag
 * into the native object and each getter reads it back, with no managed copy. There is no public
 * constructor. In the shown code, instances come from Static_ProcessOption.SatelliteSystem, which
 * builds them without ownership, so Dispose then only zeroes the handle and never deletes the
 * native flags.
 */
using System;
using System.Runtime.InteropServices;

public class Static_SatelliteSystem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_SatelliteSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Static_SatelliteSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_SatelliteSystem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_SatelliteSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each flag has its own native setter, so setting one leaves the others as they were and several
  /// systems can be enabled at once.
  /// </summary>
  public bool bIsUseGPS {
    set {
      StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseGPS_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseGPS_get(swigCPtr);
      return ret;
    } 
  }

  public bool bIsUseGlonass {
    set {
      StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseGlonass_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseGlonass_get(swigCPtr);
      return ret;
    } 
  }

  public bool bIsUseBDS {
    set {
      StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseBDS_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseBDS_get(swigCPtr);
      return ret;
    } 
  }

  public bool bIsUseGalileo {
    set {
      StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseGalileo_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_SatelliteSystem_bIsUseGalileo_get(swigCPtr);
      return ret;
    } 
  }

}
