/*
 * Wraps a native seven-parameter solver. Sample entries are managed with Clear, Add, GetSize and
 * GetAt; Calculate reports success; the parameters are read and set; and XYZCoord points are
 * transformed forward and back. Every wrapper this class returns is created with ownership true,
 * so the caller gets an object that deletes its own native copy when disposed. Methods taking
 * wrapper arguments rethrow any pending native error.
 */
using System;
using System.Runtime.InteropServices;

public class CCoordinateCalculate_SevenParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CCoordinateCalculate_SevenParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCoordinateCalculate_SevenParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCoordinateCalculate_SevenParameter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared first, so a repeated Dispose cannot delete twice.
          CoordConvertLibPINVOKE.delete_CCoordinateCalculate_SevenParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CCoordinateCalculate_SevenParameter() : this(CoordConvertLibPINVOKE.new_CCoordinateCalculate_SevenParameter(), true) {
  }

  public void Clear() {
    // Empties the native entry list. GetSize afterwards reflects whatever the native side then
    // holds.
    CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_Clear(swigCPtr);
  }

  public void Add(Calculate_SevenParameter CalSeven) {
    CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_Add(swigCPtr, Calculate_SevenParameter.getCPtr(CalSeven));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSize() {
    int ret = CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_GetSize(swigCPtr);
    return ret;
  }

  public Calculate_SevenParameter GetAt(int nIndex) {
    // The index is not range-checked here. The returned wrapper owns its native object.
    Calculate_SevenParameter ret = new Calculate_SevenParameter(CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_GetAt(swigCPtr, nIndex), true);
    return ret;
  }

  public bool Calculate() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_Calculate(swigCPtr);
    return ret;
  }

  public void SetParameter(CoordinateSystem_SevenParameter SevenPar) {
    // A null SevenPar becomes a zero handle through getCPtr.
    CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_SetParameter(swigCPtr, CoordinateSystem_SevenParameter.getCPtr(SevenPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public CoordinateSystem_SevenParameter GetParameter() {
    // Each call returns a fresh owning wrapper, so callers should dispose every result.
    CoordinateSystem_SevenParameter ret = new CoordinateSystem_SevenParameter(CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_GetParameter(swigCPtr), true);
    return ret;
  }

  public XYZCoord CalculateCoordinate(XYZCoord SourceXYZ) {
    // The result wrapper is built before the error check. If an exception is thrown, that wrapper
    // is left for the finalizer to release.
    XYZCoord ret = new XYZCoord(CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_CalculateCoordinate(swigCPtr, XYZCoord.getCPtr(SourceXYZ)), true);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public XYZCoord CalculateCoordinate_Back(XYZCoord ObjectiveXYZ) {
    // The reverse of CalculateCoordinate, with the same ownership and error handling.
    XYZCoord ret = new XYZCoord(CoordConvertLibPINVOKE.CCoordinateCalculate_SevenParameter_CalculateCoordinate_Back(swigCPtr, XYZCoord.getCPtr(ObjectiveXYZ)), true);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
