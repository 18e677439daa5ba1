/*
 * Exposes a native processing configuration to managed code through properties such as StartTime,
 * EndTime, SatelliteSystem, Exsats and many numeric fields. Each scalar property makes one native
 * getter or setter call and keeps no managed copy. The nested time, satellite-system and vector
 * properties return non-owning wrappers over addresses supplied by the native getters. Their
 * setters pass a native pointer across, and the native side decides how that pointer is stored. A
 * record comes from the default constructor or the copy constructor, and Initialize then runs a
 * native routine on that existing record.
 */
using System;
using System.Runtime.InteropServices;

public class S_RTKConfig : IDisposable {
    /// <summary>
    /// Native address of the configuration record. This wrapper is stored as the handle owner,
    /// which keeps the wrapper alive during each native call.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native record. Both public constructors set it to true.
    /// </summary>
    protected bool swigCMemOwn;

    internal S_RTKConfig(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Maps null to a zero handle, so a null configuration reaches native calls as a zero pointer.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(S_RTKConfig obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~S_RTKConfig() {
        Dispose();
    }

    /// <summary>
    /// Deletes the native record only when owned, then zeroes the handle, so repeat calls do
    /// nothing. Wrappers handed out earlier by StartTime, EndTime, SatelliteSystem or Exsats are
    /// not tracked and keep their own pointers.
    /// </summary>
    public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_S_RTKConfig(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Each read builds a new S_CommonTime with ownership false, so two reads give two distinct
    /// wrapper objects, and disposing either one frees nothing. A zero address from the native
    /// getter yields null.
    /// </summary>
    public S_CommonTime StartTime {
        get {
            global::System.IntPtr cPtr = PPKSloveLibPINVOKE.S_RTKConfig_StartTime_get(swigCPtr);
            return (cPtr == global::System.IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
        }
        // The native pointer of value is passed over, and a null value becomes a zero pointer
        // through getCPtr.
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_StartTime_set(swigCPtr, S_CommonTime.getCPtr(value));
        }
    }

    /// <summary>
    /// Follows the same pattern as StartTime: a new non-owning wrapper on each read, and null when
    /// the native getter returns a zero address.
    /// </summary>
    public S_CommonTime EndTime {
        get {
            global::System.IntPtr cPtr = PPKSloveLibPINVOKE.S_RTKConfig_EndTime_get(swigCPtr);
            return (cPtr == global::System.IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_EndTime_set(swigCPtr, S_CommonTime.getCPtr(value));
        }
    }

    public double interval {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_interval_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_interval_set(swigCPtr, value);
        }
    }

    public double EleCutOff {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_EleCutOff_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_EleCutOff_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// The returned wrapper does not own its memory. Setting its bIsUse flags writes directly to
    /// the native address this getter returned.
    /// </summary>
    public S_SatelliteSystem SatelliteSystem {
        get {
            global::System.IntPtr cPtr = PPKSloveLibPINVOKE.S_RTKConfig_SatelliteSystem_get(swigCPtr);
            return (cPtr == global::System.IntPtr.Zero) ? null : new S_SatelliteSystem(cPtr, false);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_SatelliteSystem_set(swigCPtr, S_SatelliteSystem.getCPtr(value));
        }
    }

    /// <summary>
    /// The int is passed through unchanged with no range check here. TropModel and IonModel below
    /// work the same way.
    /// </summary>
    public int EphType {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_EphType_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_EphType_set(swigCPtr, value);
        }
    }

    public int TropModel {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_TropModel_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_TropModel_set(swigCPtr, value);
        }
    }

    public int IonModel {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_IonModel_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_IonModel_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// Stored as a double with no managed validation, so NaN or negative values reach the native
    /// record as given.
    /// </summary>
    public double LimitTime {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_LimitTime_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_LimitTime_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// soltype, mode, refpos and solmode are unchecked int pass-throughs that work the same way as
    /// EphType.
    /// </summary>
    public int soltype {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_soltype_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_soltype_set(swigCPtr, value);
        }
    }

    public int mode {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_mode_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_mode_set(swigCPtr, value);
        }
    }

    public int refpos {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_refpos_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_refpos_set(swigCPtr, value);
        }
    }

    public int solmode {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_solmode_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_solmode_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// LimitedRatio, LimitedRms, LimitPDOP and LimitGDOP are plain doubles with no clamping here.
    /// The native code that consumes the configuration is what gives them their meaning.
    /// </summary>
    public double LimitedRatio {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_LimitedRatio_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_LimitedRatio_set(swigCPtr, value);
        }
    }

    public double LimitedRms {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_LimitedRms_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_LimitedRms_set(swigCPtr, value);
        }
    }

    public double LimitPDOP {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_LimitPDOP_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_LimitPDOP_set(swigCPtr, value);
        }
    }

    public double LimitGDOP {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_LimitGDOP_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_LimitGDOP_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// The returned VectorInt has ownership false, so disposing it frees nothing. Adding or
    /// removing items through it changes the native vector at the returned address.
    /// </summary>
    public VectorInt Exsats {
        get {
            global::System.IntPtr cPtr = PPKSloveLibPINVOKE.S_RTKConfig_Exsats_get(swigCPtr);
            return (cPtr == global::System.IntPtr.Zero) ? null : new VectorInt(cPtr, false);
        }
        // Passes the native pointer of the given VectorInt, or a zero pointer for null. The
        // managed wrapper supplied here is not retained.
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_Exsats_set(swigCPtr, VectorInt.getCPtr(value));
        }
    }

    /// <summary>
    /// The three dWeather values are separate native fields, each set through its own call.
    /// </summary>
    public double dWeather_AirPressure {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_dWeather_AirPressure_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_dWeather_AirPressure_set(swigCPtr, value);
        }
    }

    public double dWeather_Temperature {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_dWeather_Temperature_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_dWeather_Temperature_set(swigCPtr, value);
        }
    }

    public double dWeather_RelativeHumidity {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_dWeather_RelativeHumidity_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_dWeather_RelativeHumidity_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// X, Y and Z are three separate native fields. Setting a full coordinate takes three calls, so
    /// a read made between those calls can see old and new components mixed.
    /// </summary>
    public double dInputBaseCoord_X {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_dInputBaseCoord_X_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_dInputBaseCoord_X_set(swigCPtr, value);
        }
    }

    public double dInputBaseCoord_Y {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_dInputBaseCoord_Y_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_dInputBaseCoord_Y_set(swigCPtr, value);
        }
    }

    public double dInputBaseCoord_Z {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_dInputBaseCoord_Z_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_dInputBaseCoord_Z_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// Plain int pass-through with no bounds check on the managed side.
    /// </summary>
    public int maxout {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_maxout_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_maxout_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// eratioL1, eratioL2 and eratioL5 are independent doubles, and none of them is derived from
    /// another here.
    /// </summary>
    public double eratioL1 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_eratioL1_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_eratioL1_set(swigCPtr, value);
        }
    }

    public double eratioL2 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_eratioL2_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_eratioL2_set(swigCPtr, value);
        }
    }

    public double eratioL5 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_eratioL5_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_eratioL5_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// err0 to err4 are five separate native doubles. Each one is read and written on its own.
    /// </summary>
    public double err0 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_err0_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_err0_set(swigCPtr, value);
        }
    }

    public double err1 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_err1_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_err1_set(swigCPtr, value);
        }
    }

    public double err2 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_err2_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_err2_set(swigCPtr, value);
        }
    }

    public double err3 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_err3_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_err3_set(swigCPtr, value);
        }
    }

    public double err4 {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_err4_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_err4_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// The std, prn and sclkstab fields that follow are plain doubles. Each one is forwarded to its
    /// own native getter or setter.
    /// </summary>
    public double stdBias {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_stdBias_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_stdBias_set(swigCPtr, value);
        }
    }

    public double stdIono {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_stdIono_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_stdIono_set(swigCPtr, value);
        }
    }

    public double stdTrop {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_stdTrop_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_stdTrop_set(swigCPtr, value);
        }
    }

    public double prnBias {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_prnBias_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_prnBias_set(swigCPtr, value);
        }
    }

    public double prnIono {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_prnIono_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_prnIono_set(swigCPtr, value);
        }
    }

    public double prnTrop {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_prnTrop_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_prnTrop_set(swigCPtr, value);
        }
    }

    public double prnAcch {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_prnAcch_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_prnAcch_set(swigCPtr, value);
        }
    }

    public double prnAccv {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_prnAccv_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_prnAccv_set(swigCPtr, value);
        }
    }

    public double sclkstab {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_sclkstab_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_sclkstab_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// Marshalled as a bool on each call and stored directly in the native record.
    /// </summary>
    public bool bUseBDSGEO {
        get {
            return PPKSloveLibPINVOKE.S_RTKConfig_bUseBDSGEO_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_RTKConfig_bUseBDSGEO_set(swigCPtr, value);
        }
    }

    /// <summary>
    /// Allocates a native record and takes ownership of it. Its starting field values are whatever
    /// the native constructor sets.
    /// </summary>
    public S_RTKConfig() : this(PPKSloveLibPINVOKE.new_S_RTKConfig__SWIG_0(), true) {
    }

    /// <summary>
    /// Runs the native routine on this record in place. The handle and the ownership flag stay as
    /// they were.
    /// </summary>
    public void Initialize() {
        PPKSloveLibPINVOKE.S_RTKConfig_Initialize(swigCPtr);
    }

    /// <summary>
    /// Creates an owned native copy of ProcessOption, and a null argument arrives as a zero
    /// pointer. Any error recorded by the native side is thrown after the pointer has already been
    /// stored.
    /// </summary>
    public S_RTKConfig(S_RTKConfig ProcessOption) : this(PPKSloveLibPINVOKE.new_S_RTKConfig__SWIG_1(S_RTKConfig.getCPtr(ProcessOption)), true) {
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }
}
