/*
 * Wraps a native vertical-balancing record. It holds a bUse flag, an nMode integer, and the
 * doubles dOrgx, dOrgy, ddH, dNorthSlope and dEastSlope. Every property goes to the native field
 * on each access, with nothing cached here. GetString returns a native string, and Decode hands a
 * string to native code and returns its success flag. CRtcm31Convert returns owning instances from
 * getVerticalBalancingPar and takes one by handle in setVerticalBalancingPar.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_VerticalBalancingParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer. Pass cMemoryOwn as false if this wrapper must not delete it.
  /// </summary>
  internal CoordinateSystem_VerticalBalancingParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle for native calls.
  /// </summary>
  internal static HandleRef getCPtr(CoordinateSystem_VerticalBalancingParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem_VerticalBalancingParameter() {
    Dispose();
  }

  /// <summary>
  /// Releases the native record once: ownership is cleared before the delete call and the handle is
  /// zeroed afterwards.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_VerticalBalancingParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each get and set is a direct native call. The other properties below follow the same pattern.
  /// </summary>
  public bool bUse { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_bUse_set(swigCPtr, value);
    } 
    get {
      bool ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_bUse_get(swigCPtr);
      return ret;
    } 
  }

  public int nMode { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_nMode_set(swigCPtr, value);
    } 
    get {
      int ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_nMode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// dOrgx and dOrgy are separate native fields, each read and written with its own native call.
  /// </summary>
  public double dOrgx { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dOrgx_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dOrgx_get(swigCPtr);
      return ret;
    } 
  }

  public double dOrgy { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dOrgy_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dOrgy_get(swigCPtr);
      return ret;
    } 
  }

  public double ddH { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_ddH_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_ddH_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The two slope values are stored natively like the rest. Setting one does not touch the other
  /// in this wrapper.
  /// </summary>
  public double dNorthSlope { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dNorthSlope_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dNorthSlope_get(swigCPtr);
      return ret;
    } 
  }

  public double dEastSlope { set {
      CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dEastSlope_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_dEastSlope_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native record owned by this wrapper.
  /// </summary>
  public CoordinateSystem_VerticalBalancingParameter() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_VerticalBalancingParameter(), true) {
  }

  /// <summary>
  /// Native call on this record with no return value.
  /// </summary>
  public void Initialize() {
    CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_Initialize(swigCPtr);
  }

  /// <summary>
  /// Returns the native string result with no pending-exception check.
  /// </summary>
  public string GetString() {
    string ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_GetString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes strData to native code. A queued native exception is thrown instead of the success flag
  /// being returned.
  /// </summary>
  public bool Decode(string strData) {
    bool ret = CoordConvertLibPINVOKE.CoordinateSystem_VerticalBalancingParameter_Decode(swigCPtr, strData);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
