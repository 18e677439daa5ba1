/*
 * Wraps a native seven-parameter record. It holds a bUse flag, an nMode integer, and the doubles
 * ddX, ddY, ddZ, dRX, dRY, dRZ, dK, dX0, dY0 and dZ0. Each property accesses the native field
 * directly on every get and set. GetString returns a native string for the record, and Decode
 * hands a string to native code and returns its success flag. CRtcm31Convert.getSevenPar returns
 * instances of this type with ownership set, and setSevenPar accepts one by handle.
 */
using System;
using System.Runtime.InteropServices;

public class CoordinateSystem_SevenParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer. cMemoryOwn says whether this wrapper deletes it.
  /// </summary>
  internal CoordinateSystem_SevenParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object becomes a zero handle, which is what setSevenPar receives if passed null.
  /// </summary>
  internal static HandleRef getCPtr(CoordinateSystem_SevenParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinateSystem_SevenParameter() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native record at most once and only while owned. The handle is then zeroed so
  /// later calls pass a zero pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CoordinateSystem_SevenParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Stored on the native side like every field here. Each read and each write is a separate native
  /// call.
  /// </summary>
  public bool bUse { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_bUse_set(swigCPtr, value);
    } 
    get {
      bool ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_bUse_get(swigCPtr);
      return ret;
    } 
  }

  public int nMode { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_nMode_set(swigCPtr, value);
    } 
    get {
      int ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_nMode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Reading all ten doubles costs ten native calls, because values are never cached in the
  /// wrapper.
  /// </summary>
  public double ddX { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_ddX_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_ddX_get(swigCPtr);
      return ret;
    } 
  }

  public double ddY { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_ddY_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_ddY_get(swigCPtr);
      return ret;
    } 
  }

  public double ddZ { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_ddZ_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_ddZ_get(swigCPtr);
      return ret;
    } 
  }

  public double dRX { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dRX_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dRX_get(swigCPtr);
      return ret;
    } 
  }

  public double dRY { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dRY_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dRY_get(swigCPtr);
      return ret;
    } 
  }

  public double dRZ { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dRZ_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dRZ_get(swigCPtr);
      return ret;
    } 
  }

  public double dK { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dK_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dK_get(swigCPtr);
      return ret;
    } 
  }

  public double dX0 { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dX0_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dX0_get(swigCPtr);
      return ret;
    } 
  }

  public double dY0 { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dY0_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dY0_get(swigCPtr);
      return ret;
    } 
  }

  public double dZ0 { set {
      CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dZ0_set(swigCPtr, value);
    } 
    get {
      double ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_dZ0_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record owned by this wrapper. It must stay undisposed until any native
  /// call using its handle has returned.
  /// </summary>
  public CoordinateSystem_SevenParameter() : this(CoordConvertLibPINVOKE.new_CoordinateSystem_SevenParameter(), true) {
  }

  /// <summary>
  /// Native call on this record with no return value.
  /// </summary>
  public void Initialize() {
    CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_Initialize(swigCPtr);
  }

  /// <summary>
  /// Returns the native string result. No pending-exception check follows this call.
  /// </summary>
  public string GetString() {
    string ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_GetString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes strData to native code and returns its success flag. An exception queued by the native
  /// layer is thrown instead of returning.
  /// </summary>
  public bool Decode(string strData) {
    bool ret = CoordConvertLibPINVOKE.CoordinateSystem_SevenParameter_Decode(swigCPtr, strData);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
