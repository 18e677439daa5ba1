/*
 * Wraps a native coordinate-conversion object in a managed class. Every public method forwards to
 * a CoordConvertLibPINVOKE entry point, passing the handle in swigCPtr plus the handles of any
 * argument wrappers. Parameter sets go in through the Set methods and come back from the Get
 * methods as new owning wrappers. The conversion methods take a source object and a destination
 * object and return nothing. All calls act on the one native object behind swigCPtr, so any state
 * the native side keeps between calls is shared per instance, and the object lives until Dispose
 * or the finalizer deletes it.
 */
using System;
using System.Runtime.InteropServices;

public class CCoordinateConvert : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until a
  /// platform-invoke call that uses it returns, so the finalizer cannot delete the native object in
  /// the middle of a call. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose sets it to false before
  /// deleting, so the delete runs at most once even if Dispose is entered again.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Wraps an existing native pointer. Passing false for cMemoryOwn means Dispose and the finalizer
  /// never delete it, so whoever else holds the pointer keeps responsibility for it.
  /// </summary>
  internal CCoordinateConvert(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Gives the native handle of obj for a native call. A null obj becomes a zero handle instead of
  /// throwing, so every null argument passed to a method here reaches the native side as a zero
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(CCoordinateConvert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CCoordinateConvert() {
    Dispose();
  }
  
  /// <summary>
  /// Can be called more than once. The first call deletes an owned native object and zeroes the
  /// handle; later calls find the zero handle and go straight to SuppressFinalize. The lock
  /// serialises two Dispose calls on the same object. After disposal, every method still runs but
  /// passes a zero pointer to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CCoordinateConvert(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so a disposed object is never finalized.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it, so Dispose or the finalizer will
  /// delete it.
  /// </summary>
  public CCoordinateConvert() : this(CoordConvertLibPINVOKE.new_CCoordinateConvert(), true) {
  }

  /// <summary>
  /// Unlike the setters, no pending-exception check follows this call, so this wrapper raises no
  /// managed exception of its own.
  /// </summary>
  public void InitializeParameter() {
    CoordConvertLibPINVOKE.CCoordinateConvert_InitializeParameter(swigCPtr);
  }

  /// <summary>
  /// Passes the native handle of CoordinateSystemPar, not its field values. If the native layer
  /// recorded an exception during the call, the next line retrieves and throws it, so the failure
  /// surfaces here and not on a later call.
  /// </summary>
  public void SetCoordinateSystem(CoordinateSystem_Parameter CoordinateSystemPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetCoordinateSystem(swigCPtr, CoordinateSystem_Parameter.getCPtr(CoordinateSystemPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The spelling Souce is the same as in the native entry point name, and GetSouceEllipsoid reads
  /// through the matching entry point.
  /// </summary>
  public void SetSouceEllipsoid(CoordinateSystem_EllipsoidParameter EllipsoidPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetSouceEllipsoid(swigCPtr, CoordinateSystem_EllipsoidParameter.getCPtr(EllipsoidPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned pointer with ownership set to true, so the returned object deletes that
  /// native memory when it is disposed or finalized. Each call yields a new wrapper, which the
  /// caller should dispose.
  /// </summary>
  public CoordinateSystem_EllipsoidParameter GetSouceEllipsoid() {
    return new CoordinateSystem_EllipsoidParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetSouceEllipsoid(swigCPtr), true);
  }

  /// <summary>
  /// Calls a separate entry point from SetSouceEllipsoid, so the source and destination ellipsoids
  /// are handed to the native object by distinct calls.
  /// </summary>
  public void SetDestinationEllipsoid(CoordinateSystem_EllipsoidParameter EllipsoidPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetDestinationEllipsoid(swigCPtr, CoordinateSystem_EllipsoidParameter.getCPtr(EllipsoidPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like GetSouceEllipsoid, this returns a new owning wrapper on each call.
  /// </summary>
  public CoordinateSystem_EllipsoidParameter GetDestinationEllipsoid() {
    return new CoordinateSystem_EllipsoidParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetDestinationEllipsoid(swigCPtr), true);
  }

  /// <summary>
  /// Same handle-passing and rethrow sequence as the other setters. A null ProjectPar reaches
  /// native code as a zero pointer.
  /// </summary>
  public void SetProjection(CoordinateSystem_ProjectParameter ProjectPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetProjection(swigCPtr, CoordinateSystem_ProjectParameter.getCPtr(ProjectPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_ProjectParameter GetProjection() {
    return new CoordinateSystem_ProjectParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetProjection(swigCPtr), true);
  }

  /// <summary>
  /// SetFourParameter and SetSevenParameter take different wrapper types and call different entry
  /// points, so one cannot stand in for the other.
  /// </summary>
  public void SetFourParameter(CoordinateSystem_FourParameter FourPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetFourParameter(swigCPtr, CoordinateSystem_FourParameter.getCPtr(FourPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns its pointer, so disposing it frees that native memory.
  /// </summary>
  public CoordinateSystem_FourParameter GetFourParameter() {
    return new CoordinateSystem_FourParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetFourParameter(swigCPtr), true);
  }

  public void SetSevenParameter(CoordinateSystem_SevenParameter SevenPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetSevenParameter(swigCPtr, CoordinateSystem_SevenParameter.getCPtr(SevenPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_SevenParameter GetSevenParameter() {
    return new CoordinateSystem_SevenParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetSevenParameter(swigCPtr), true);
  }

  /// <summary>
  /// The setter ends in Par rather than Parameter; GetVerticalBalancingPar is its matching getter.
  /// </summary>
  public void SetVerticalBalancingPar(CoordinateSystem_VerticalBalancingParameter VerticalPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetVerticalBalancingPar(swigCPtr, CoordinateSystem_VerticalBalancingParameter.getCPtr(VerticalPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_VerticalBalancingParameter GetVerticalBalancingPar() {
    return new CoordinateSystem_VerticalBalancingParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetVerticalBalancingPar(swigCPtr), true);
  }

  public void SetHeightFittingPar(CoordinateSystem_HeightFittingParameter HeightFittingPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetHeightFittingPar(swigCPtr, CoordinateSystem_HeightFittingParameter.getCPtr(HeightFittingPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like the other getters, no pending-exception check follows, and the new wrapper takes
  /// ownership.
  /// </summary>
  public CoordinateSystem_HeightFittingParameter GetHeightFittingPar() {
    return new CoordinateSystem_HeightFittingParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetHeightFittingPar(swigCPtr), true);
  }

  public void SetCorrectPar(CoordinateSystem_CorrectParameter CorrectPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetCorrectPar(swigCPtr, CoordinateSystem_CorrectParameter.getCPtr(CorrectPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_CorrectParameter GetCorrectPar() {
    return new CoordinateSystem_CorrectParameter(CoordConvertLibPINVOKE.CCoordinateConvert_GetCorrectPar(swigCPtr), true);
  }

  /// <summary>
  /// The argument's handle is passed through, then any pending native exception is rethrown.
  /// </summary>
  public void SetGeoidPar(CoordinateSystem_GeoidPar GeoidPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetGeoidPar(swigCPtr, CoordinateSystem_GeoidPar.getCPtr(GeoidPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_GeoidPar GetGeoidPar() {
    return new CoordinateSystem_GeoidPar(CoordConvertLibPINVOKE.CCoordinateConvert_GetGeoidPar(swigCPtr), true);
  }

  /// <summary>
  /// The parameter is named GeoidPar, but it has type CoordinateSystem_GridPar and goes to the grid
  /// entry point.
  /// </summary>
  public void SetGridPar(CoordinateSystem_GridPar GeoidPar) {
    CoordConvertLibPINVOKE.CCoordinateConvert_SetGridPar(swigCPtr, CoordinateSystem_GridPar.getCPtr(GeoidPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_GridPar GetGridPar() {
    return new CoordinateSystem_GridPar(CoordConvertLibPINVOKE.CCoordinateConvert_GetGridPar(swigCPtr), true);
  }

  /// <summary>
  /// Nothing is returned, so the caller creates both blh and xyh beforehand and reads the outcome
  /// from the objects it passed. Argument order follows the native call: the BLHCoord comes first
  /// and the xyhCoord second.
  /// </summary>
  public void BLHToxyh(BLHCoord blh, xyhCoord xyh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLHToxyh(swigCPtr, BLHCoord.getCPtr(blh), xyhCoord.getCPtr(xyh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The argument order is swapped relative to BLHToxyh: the xyhCoord comes first and the BLHCoord
  /// second.
  /// </summary>
  public void xyhToBLH(xyhCoord xyh, BLHCoord blh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyhToBLH(swigCPtr, xyhCoord.getCPtr(xyh), BLHCoord.getCPtr(blh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BLHToBLH and BLHToBLH_2 share a signature but call different native entry points. Which
  /// parameter sets each one uses is decided on the native side.
  /// </summary>
  public void BLHToBLH(BLHCoord SourceBLH, BLHCoord DestinationBLH) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLHToBLH(swigCPtr, BLHCoord.getCPtr(SourceBLH), BLHCoord.getCPtr(DestinationBLH));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void BLHToBLH_2(BLHCoord SourceBLH, BLHCoord DestinationBLH) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLHToBLH_2(swigCPtr, BLHCoord.getCPtr(SourceBLH), BLHCoord.getCPtr(DestinationBLH));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SourceXYZ is passed first and DestinationXYZ second. XYZToXYZ_2 has the same signature but
  /// reaches another entry point.
  /// </summary>
  public void XYZToXYZ(XYZCoord SourceXYZ, XYZCoord DestinationXYZ) {
    CoordConvertLibPINVOKE.CCoordinateConvert_XYZToXYZ(swigCPtr, XYZCoord.getCPtr(SourceXYZ), XYZCoord.getCPtr(DestinationXYZ));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void XYZToXYZ_2(XYZCoord SourceXYZ, XYZCoord DestinationXYZ) {
    CoordConvertLibPINVOKE.CCoordinateConvert_XYZToXYZ_2(swigCPtr, XYZCoord.getCPtr(SourceXYZ), XYZCoord.getCPtr(DestinationXYZ));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BLH2xyh and BLHToxyh take the same argument types but call different native functions, so
  /// swapping one for the other changes which native routine runs.
  /// </summary>
  public void BLH2xyh(BLHCoord blh, xyhCoord xyh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLH2xyh(swigCPtr, BLHCoord.getCPtr(blh), xyhCoord.getCPtr(xyh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2BLH(xyhCoord xyh, BLHCoord blh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2BLH(swigCPtr, xyhCoord.getCPtr(xyh), BLHCoord.getCPtr(blh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Any exception the native call records is rethrown before returning. If that happens, the
  /// contents of xyz should not be relied on.
  /// </summary>
  public void BLHToXYZ(BLHCoord blh, XYZCoord xyz) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLHToXYZ(swigCPtr, BLHCoord.getCPtr(blh), XYZCoord.getCPtr(xyz));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void XYZToxyh(XYZCoord xyz, xyhCoord xyh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_XYZToxyh(swigCPtr, XYZCoord.getCPtr(xyz), xyhCoord.getCPtr(xyh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void XYZToBLH(XYZCoord xyz, BLHCoord blh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_XYZToBLH(swigCPtr, XYZCoord.getCPtr(xyz), BLHCoord.getCPtr(blh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BLHToXYZ, BLH2XYZ and BLH2XYZ_2 share one argument order and differ only in the entry point
  /// called.
  /// </summary>
  public void BLH2XYZ(BLHCoord blh, XYZCoord XYZ) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLH2XYZ(swigCPtr, BLHCoord.getCPtr(blh), XYZCoord.getCPtr(XYZ));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void XYZ2BLH(XYZCoord XYZ, BLHCoord blh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_XYZ2BLH(swigCPtr, XYZCoord.getCPtr(XYZ), BLHCoord.getCPtr(blh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void BLH2XYZ_2(BLHCoord blh, XYZCoord XYZ) {
    CoordConvertLibPINVOKE.CCoordinateConvert_BLH2XYZ_2(swigCPtr, BLHCoord.getCPtr(blh), XYZCoord.getCPtr(XYZ));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The _2 pair mirrors XYZ2BLH with a different native entry point.
  /// </summary>
  public void XYZ2BLH_2(XYZCoord XYZ, BLHCoord blh) {
    CoordConvertLibPINVOKE.CCoordinateConvert_XYZ2BLH_2(swigCPtr, XYZCoord.getCPtr(XYZ), BLHCoord.getCPtr(blh));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments are the same type, so swapping them compiles silently. The source goes first
  /// and the destination second.
  /// </summary>
  public void xyh2xyh(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each Back variant keeps the source-then-destination order of its forward partner and differs
  /// only in the native entry point called.
  /// </summary>
  public void xyh2xyhBack(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyhBack(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2xyh_ByFourPar(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByFourPar(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2xyh_ByFourParBack(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByFourParBack(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like every other conversion here, this returns nothing and checks for a pending native
  /// exception afterwards.
  /// </summary>
  public void xyh2xyh_ByCorrectPar(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByCorrectPar(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2xyh_ByCorrectParBack(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByCorrectParBack(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2xyh_ByHeightFittingPar(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByHeightFittingPar(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2xyh_ByHeightFittingParBack(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByHeightFittingParBack(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void xyh2xyh_ByVerticalBalancingPar(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByVerticalBalancingPar(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the last of the paired conversions. If it throws a pending native exception,
  /// xyhDestination may hold partial or stale values.
  /// </summary>
  public void xyh2xyh_ByVerticalBalancingParBack(xyhCoord xyhSource, xyhCoord xyhDestination) {
    CoordConvertLibPINVOKE.CCoordinateConvert_xyh2xyh_ByVerticalBalancingParBack(swigCPtr, xyhCoord.getCPtr(xyhSource), xyhCoord.getCPtr(xyhDestination));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }
}
