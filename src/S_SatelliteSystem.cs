/*
 * Wraps a native record of four on/off flags, one per satellite system, and forwards every read
 * and write to it. An instance either owns its record, when built with the public constructor, or
 * views one owned elsewhere, as the SatelliteSystem getter of S_RTKConfig returns. Only owning
 * instances delete the native record on Dispose or finalization.
 */
using System;

public class S_SatelliteSystem : IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Ownership false means Dispose just zeroes the handle and leaves the native memory to whoever
    /// owns it.
    /// </summary>
    internal S_SatelliteSystem(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(S_SatelliteSystem obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~S_SatelliteSystem() {
        Dispose();
    }

    /// <summary>
    /// Locks so that the finalizer and an explicit call cannot both delete the record. The zeroed
    /// handle makes later calls no-ops.
    /// </summary>
    public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_S_SatelliteSystem(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Every write lands in the native record at once, including through a non-owning wrapper taken
    /// from S_RTKConfig.
    /// </summary>
    public bool bIsUseGPS {
        get {
            return PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseGPS_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseGPS_set(swigCPtr, value);
        }
    }

    public bool bIsUseGlonass {
        get {
            return PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseGlonass_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseGlonass_set(swigCPtr, value);
        }
    }

    public bool bIsUseBDS {
        get {
            return PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseBDS_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseBDS_set(swigCPtr, value);
        }
    }

    public bool bIsUseGalileo {
        get {
            return PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseGalileo_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_SatelliteSystem_bIsUseGalileo_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// Allocates and owns a new native record, with flag defaults set by the native constructor.
    /// </summary>
    public S_SatelliteSystem() : this(PPKSloveLibPINVOKE.new_S_SatelliteSystem(), true) {
    }
}
