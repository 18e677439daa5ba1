/*
 * Wraps a native coordinate-conversion object. Raw data goes in through Process or ProcessRTK. The
 * object is then queried for the transformation parameters, validity flags and grid it holds, or
 * asked to convert between BLHCoord and xyhCoord. Every member forwards to CoordConvertLibPINVOKE
 * with the one native handle kept in swigCPtr, so calls made after Dispose pass a zero handle.
 * Each parameter group has four members: a getter, a setter taking bUseInput, an isUseInput query
 * and an isValid query. Objects returned by the getters own their own native memory and need
 * disposing separately.
 */
using System;
using System.Runtime.InteropServices;

public class CRtcm31Convert : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a native call that uses the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object itself. The public constructor always
  /// sets it, and the internal constructor takes it from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Pass cMemoryOwn as false when this wrapper must not delete
  /// that pointer on Dispose.
  /// </summary>
  internal CRtcm31Convert(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native calls. A null argument becomes a zero handle
  /// rather than an exception, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(CRtcm31Convert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the collector finalizes the wrapper, so an owning wrapper that was never
  /// disposed still frees its native object.
  /// </summary>
  ~CRtcm31Convert() {
    Dispose();
  }

  /// <summary>
  /// Frees the native object at most once. The lock serialises concurrent calls, the ownership flag
  /// is cleared before the delete call, and the handle is then reset to zero. A second Dispose
  /// therefore does nothing more. A non-owning wrapper only drops its pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CRtcm31Convert(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, so after an explicit Dispose the finalizer is not queued again.
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// Creates a fresh native object and takes ownership of it, so Dispose or the finalizer will
  /// delete it.
  /// </summary>
  public CRtcm31Convert() : this(CoordConvertLibPINVOKE.new_CRtcm31Convert(), true) {
  }

  /// <summary>
  /// Hands the string and the length straight to native code and returns its success flag. No
  /// pending native exception is checked after this call, so a failure shows only as false.
  /// </summary>
  public bool ProcessRTK(string pByte, int nLength) {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_ProcessRTK(swigCPtr, pByte, nLength);
    return ret;
  }

  /// <summary>
  /// Same argument shape as ProcessRTK but a separate native entry point. nLength is passed exactly
  /// as given, so keeping it consistent with pByte is up to the caller.
  /// </summary>
  public bool Process(string pByte, int nLength) {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_Process(swigCPtr, pByte, nLength);
    return ret;
  }

  /// <summary>
  /// After the native call returns, any exception the native layer queued is retrieved and thrown
  /// here as a managed exception.
  /// </summary>
  public void setPassword(string strKey) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setPassword(swigCPtr, strKey);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handles of both coordinate wrappers and returns the native flag. A null argument on
  /// either side reaches native code as a zero pointer through getCPtr, and a queued native
  /// exception is thrown before the flag is returned.
  /// </summary>
  public bool BLHToxyh(BLHCoord blh, xyhCoord xyh) {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_BLHToxyh(swigCPtr, BLHCoord.getCPtr(blh), xyhCoord.getCPtr(xyh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reverse of BLHToxyh, with xyh as the first argument and blh as the second. Arguments and
  /// exceptions are handled the same way.
  /// </summary>
  public bool xyhToBLH(xyhCoord xyh, BLHCoord blh) {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_xyhToBLH(swigCPtr, xyhCoord.getCPtr(xyh), BLHCoord.getCPtr(blh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned native pointer with ownership set. Each call therefore yields a distinct
  /// wrapper that deletes its own native memory when disposed or finalized.
  /// </summary>
  public CoordinateSystem_EllipsoidParameter getSouceEllipsoid() {
    CoordinateSystem_EllipsoidParameter ret = new CoordinateSystem_EllipsoidParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getSouceEllipsoid(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same ownership rule as getSouceEllipsoid: dispose the returned wrapper when done with it.
  /// </summary>
  public CoordinateSystem_EllipsoidParameter getDestinationEllipsoid() {
    CoordinateSystem_EllipsoidParameter ret = new CoordinateSystem_EllipsoidParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getDestinationEllipsoid(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Forwards bUseInput and the parameter unchanged; a null parameter is sent as a zero handle. The
  /// other set methods for the parameter groups below work the same way.
  /// </summary>
  public void setDestEllipsoid(bool bUseInput, CoordinateSystem_EllipsoidParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setDestEllipsoid(swigCPtr, bUseInput, CoordinateSystem_EllipsoidParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The isUseInput and isValid queries are plain native reads with no exception check. Every
  /// parameter group below repeats this get, set, isUseInput, isValid pattern.
  /// </summary>
  public bool isUseInputDestEllipsoid() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputDestEllipsoid(swigCPtr);
    return ret;
  }

  public bool isValidEllipsoid() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidEllipsoid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper, exactly as the ellipsoid getters do.
  /// </summary>
  public CoordinateSystem_ProjectParameter getProjectionPar() {
    CoordinateSystem_ProjectParameter ret = new CoordinateSystem_ProjectParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getProjectionPar(swigCPtr), true);
    return ret;
  }

  public void setProjectPar(bool bUseInput, CoordinateSystem_ProjectParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setProjectPar(swigCPtr, bUseInput, CoordinateSystem_ProjectParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputProjectPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputProjectPar(swigCPtr);
    return ret;
  }

  public bool isValidProjectPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidProjectPar(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned CoordinateSystem_SevenParameter holds its own native pointer and deletes it on
  /// Dispose.
  /// </summary>
  public CoordinateSystem_SevenParameter getSevenPar() {
    CoordinateSystem_SevenParameter ret = new CoordinateSystem_SevenParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getSevenPar(swigCPtr), true);
    return ret;
  }

  public void setSevenPar(bool bUseInput, CoordinateSystem_SevenParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setSevenPar(swigCPtr, bUseInput, CoordinateSystem_SevenParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputSevenPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputSevenPar(swigCPtr);
    return ret;
  }

  public bool isValidSevenPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidSevenPar(swigCPtr);
    return ret;
  }

  public CoordinateSystem_FourParameter getFourPar() {
    CoordinateSystem_FourParameter ret = new CoordinateSystem_FourParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getFourPar(swigCPtr), true);
    return ret;
  }

  public void setFourPar(bool bUseInput, CoordinateSystem_FourParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setFourPar(swigCPtr, bUseInput, CoordinateSystem_FourParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputFourPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputFourPar(swigCPtr);
    return ret;
  }

  public bool isValidFourPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidFourPar(swigCPtr);
    return ret;
  }

  public CoordinateSystem_VerticalBalancingParameter getVerticalBalancingPar() {
    CoordinateSystem_VerticalBalancingParameter ret = new CoordinateSystem_VerticalBalancingParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getVerticalBalancingPar(swigCPtr), true);
    return ret;
  }

  public void setVerticalBalancingPar(bool bUseInput, CoordinateSystem_VerticalBalancingParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setVerticalBalancingPar(swigCPtr, bUseInput, CoordinateSystem_VerticalBalancingParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputVerticalBalancingPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputVerticalBalancingPar(swigCPtr);
    return ret;
  }

  public bool isValidVerticalBalancingPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidVerticalBalancingPar(swigCPtr);
    return ret;
  }

  public CoordinateSystem_HeightFittingParameter getHeightFittingPar() {
    CoordinateSystem_HeightFittingParameter ret = new CoordinateSystem_HeightFittingParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getHeightFittingPar(swigCPtr), true);
    return ret;
  }

  public void setHeightFittingPar(bool bUseInput, CoordinateSystem_HeightFittingParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setHeightFittingPar(swigCPtr, bUseInput, CoordinateSystem_HeightFittingParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputHeightFittingPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputHeightFittingPar(swigCPtr);
    return ret;
  }

  public bool isValidHeightFittingPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidHeightFittingPar(swigCPtr);
    return ret;
  }

  public CoordinateSystem_CorrectParameter getCorrectPar() {
    CoordinateSystem_CorrectParameter ret = new CoordinateSystem_CorrectParameter(CoordConvertLibPINVOKE.CRtcm31Convert_getCorrectPar(swigCPtr), true);
    return ret;
  }

  public void setCorrectPar(bool bUseInput, CoordinateSystem_CorrectParameter parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setCorrectPar(swigCPtr, bUseInput, CoordinateSystem_CorrectParameter.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputCorrectPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputCorrectPar(swigCPtr);
    return ret;
  }

  public bool isValidCorrectPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidCorrectPar(swigCPtr);
    return ret;
  }

  public CoordinateSystem_GeoidPar getGeoidPar() {
    CoordinateSystem_GeoidPar ret = new CoordinateSystem_GeoidPar(CoordConvertLibPINVOKE.CRtcm31Convert_getGeoidPar(swigCPtr), true);
    return ret;
  }

  public void setGeoidPar(bool bUseInput, CoordinateSystem_GeoidPar parameter) {
    CoordConvertLibPINVOKE.CRtcm31Convert_setGeoidPar(swigCPtr, bUseInput, CoordinateSystem_GeoidPar.getCPtr(parameter));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isUseInputGeoidPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isUseInputGeoidPar(swigCPtr);
    return ret;
  }

  public bool isValidGeoidPar() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidGeoidPar(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Latitude and longitude are passed by value and offsetCoord by handle. A queued native
  /// exception is thrown before the success flag is returned.
  /// </summary>
  public bool getCoordOffset(double dLatitude, double dLongitude, BLHCoord offsetCoord) {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_getCoordOffset(swigCPtr, dLatitude, dLongitude, BLHCoord.getCPtr(offsetCoord));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning RTCM1023_GridPar wrapper, under the same disposal rule as the parameter
  /// getters.
  /// </summary>
  public RTCM1023_GridPar getRtcmGrid() {
    RTCM1023_GridPar ret = new RTCM1023_GridPar(CoordConvertLibPINVOKE.CRtcm31Convert_getRtcmGrid(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each isValidRtcm query returns one native flag for the message number in its name. None of
  /// them checks for a pending exception.
  /// </summary>
  public bool isValidRtcm1021() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1021(swigCPtr);
    return ret;
  }

  public bool isValidRtcm1022() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1022(swigCPtr);
    return ret;
  }

  public bool isValidRtcm1023() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1023(swigCPtr);
    return ret;
  }

  public bool isValidRtcm1024() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1024(swigCPtr);
    return ret;
  }

  public bool isValidRtcm1025() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1025(swigCPtr);
    return ret;
  }

  public bool isValidRtcm1026() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1026(swigCPtr);
    return ret;
  }

  public bool isValidRtcm1027() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm1027(swigCPtr);
    return ret;
  }

  public bool isValidRtcm4068() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isValidRtcm4068(swigCPtr);
    return ret;
  }

  public bool isPasswordError() {
    bool ret = CoordConvertLibPINVOKE.CRtcm31Convert_isPasswordError(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native call on the current handle. Unlike Dispose, it leaves the wrapper's handle and
  /// ownership flag untouched.
  /// </summary>
  public void clear() {
    CoordConvertLibPINVOKE.CRtcm31Convert_clear(swigCPtr);
  }

}
