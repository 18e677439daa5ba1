/*
 * Wraps a native ephemeris record whose fields are a type string, an int PRN, a nested zGPST value
 * and doubles, including one per X, Y and Z axis for several quantities. Each field is read or
 * written through StaticSloveLibPINVOKE on every access, with nothing held on the managed side.
 * The public constructor creates and owns the native record, and the internal one wraps a pointer
 * with the ownership it is given. Dispose and the finalizer free an owned record once and zero the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

public class Static_Ephemeris_Glonass : IDisposable {
  /// <summary>
  /// The native pointer is kept as a HandleRef so this wrapper cannot be collected in the middle of
  /// a native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_Ephemeris_Glonass(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper is passed to native code as a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(Static_Ephemeris_Glonass obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_Ephemeris_Glonass() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serializes release for one instance; the inner checks make every call after the first do
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes only records this wrapper owns. Ownership is dropped just before, so the
          // delete cannot repeat.
          StaticSloveLibPINVOKE.delete_Static_Ephemeris_Glonass(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string type {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_type_set(swigCPtr, value);
      // The type accessors are the only members of this class that check for a pending native
      // exception after the call.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_type_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int PRN {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PRN_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PRN_get(swigCPtr);
      return ret;
    } 
  }

  public zGPST UTC {
    set {
      // A null UTC value is sent as a zero handle by zGPST.getCPtr.
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_UTC_set(swigCPtr, zGPST.getCPtr(value));
    } 
    get {
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_UTC_get(swigCPtr);
      // The returned wrapper does not own the nested value, so disposing it leaves native memory
      // alone. A zero pointer gives null.
      zGPST ret = (cPtr == IntPtr.Zero) ? null : new zGPST(cPtr, false);
      return ret;
    } 
  }

  public double ClkBias {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_ClkBias_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_ClkBias_get(swigCPtr);
      return ret;
    } 
  }

  public double RefFreBias {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_RefFreBias_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_RefFreBias_get(swigCPtr);
      return ret;
    } 
  }

  public double MFT {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_MFT_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_MFT_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Axis values are separate properties, in X, then Y, then Z groups, and each maps to its own
  /// native field with no managed copy.
  /// </summary>
  public double PosX {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PosX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PosX_get(swigCPtr);
      return ret;
    } 
  }

  public double VX {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_VX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_VX_get(swigCPtr);
      return ret;
    } 
  }

  public double AccX {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_AccX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_AccX_get(swigCPtr);
      return ret;
    } 
  }

  public double HealthStatus {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_HealthStatus_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_HealthStatus_get(swigCPtr);
      return ret;
    } 
  }

  public double PosY {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PosY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PosY_get(swigCPtr);
      return ret;
    } 
  }

  public double VY {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_VY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_VY_get(swigCPtr);
      return ret;
    } 
  }

  public double AccY {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_AccY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_AccY_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// NumofFre is a double on this side, so an integer the caller assigns is widened before the
  /// native set.
  /// </summary>
  public double NumofFre {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_NumofFre_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_NumofFre_get(swigCPtr);
      return ret;
    } 
  }

  public double PosZ {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PosZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_PosZ_get(swigCPtr);
      return ret;
    } 
  }

  public double VZ {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_VZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_VZ_get(swigCPtr);
      return ret;
    } 
  }

  public double AccZ {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_AccZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_AccZ_get(swigCPtr);
      return ret;
    } 
  }

  public double OperationInfo {
    set {
      StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_OperationInfo_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Ephemeris_Glonass_OperationInfo_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native record. This class has no constructor that copies another
  /// Static_Ephemeris_Glonass.
  /// </summary>
  public Static_Ephemeris_Glonass() : this(StaticSloveLibPINVOKE.new_Static_Ephemeris_Glonass(), true) {
  }
}
