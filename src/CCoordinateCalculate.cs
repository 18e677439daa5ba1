/*
 * Wraps a native calculation engine: a control-point library reached by index, coordinate-system
 * and conversion settings, and solvers for seven-parameter, horizontal and vertical, correction,
 * precision and four-parameter results, each reporting success as a bool. The methods only pass
 * this wrapper's handle along with the handles of their arguments, so any state carried between
 * calls lives in the native object. Methods that take wrapper arguments check for a pending native
 * error afterwards and rethrow it. Disposal follows the same once-only, ownership-guarded pattern
 * as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class CCoordinateCalculate : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the public constructor, so a normally created engine deletes its native object on
  /// Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal CCoordinateCalculate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CCoordinateCalculate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCoordinateCalculate() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is dropped before the delete, so a second Dispose or the finalizer does
          // nothing more.
          CoordConvertLibPINVOKE.delete_CCoordinateCalculate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CCoordinateCalculate() : this(CoordConvertLibPINVOKE.new_CCoordinateCalculate(), true) {
  }

  public void SetCoordinateSystem(CoordinateSystem_Parameter LocalCoordinateSystem) {
    // getCPtr turns a null argument into a zero handle instead of throwing in managed code.
    CoordConvertLibPINVOKE.CCoordinateCalculate_SetCoordinateSystem(swigCPtr, CoordinateSystem_Parameter.getCPtr(LocalCoordinateSystem));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void HeightFittingParameter_SetMode(int nMode) {
    CoordConvertLibPINVOKE.CCoordinateCalculate_HeightFittingParameter_SetMode(swigCPtr, nMode);
  }

  public CoordinateSystem_Parameter GetCalculateCoordinateSystem() {
    // The result is wrapped with ownership true, so each call yields a separate object that
    // deletes its native memory when disposed.
    CoordinateSystem_Parameter ret = new CoordinateSystem_Parameter(CoordConvertLibPINVOKE.CCoordinateCalculate_GetCalculateCoordinateSystem(swigCPtr), true);
    return ret;
  }

  public bool Calculate_SevernPar() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_Calculate_SevernPar(swigCPtr);
    return ret;
  }

  public bool Calculate_HAndVPar(bool bUseSevenPar) {
    // Each overload maps to its own native entry. The parameterless one leaves the seven-parameter
    // choice to the native side.
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_Calculate_HAndVPar__SWIG_0(swigCPtr, bUseSevenPar);
    return ret;
  }

  public bool Calculate_HAndVPar() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_Calculate_HAndVPar__SWIG_1(swigCPtr);
    return ret;
  }

  public bool Calculate_CorrectPar() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_Calculate_CorrectPar(swigCPtr);
    return ret;
  }

  public bool Calculate_AnotherCorrectPar(ControlCoordinateLibraryData CorrectCor) {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_Calculate_AnotherCorrectPar(swigCPtr, ControlCoordinateLibraryData.getCPtr(CorrectCor));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Calculate_Precision() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_Calculate_Precision(swigCPtr);
    return ret;
  }

  public bool FourParameter_Calculate_OriginMode() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_FourParameter_Calculate_OriginMode(swigCPtr);
    return ret;
  }

  public bool FourParameter_Calculate_DefaultMode() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_FourParameter_Calculate_DefaultMode(swigCPtr);
    return ret;
  }

  public void ControlCoordinateLibrary_RemoveAll() {
    CoordConvertLibPINVOKE.CCoordinateCalculate_ControlCoordinateLibrary_RemoveAll(swigCPtr);
  }

  public int ControlCoordinateLibrary_GetSize() {
    int ret = CoordConvertLibPINVOKE.CCoordinateCalculate_ControlCoordinateLibrary_GetSize(swigCPtr);
    return ret;
  }

  public bool ControlCoordinateLibrary_GetAt(int nIndex, ControlCoordinateLibraryData ControlCor) {
    // The found entry is written into the caller-supplied ControlCor rather than returned, and the
    // bool reports whether that worked. The index range is not checked in managed code.
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_ControlCoordinateLibrary_GetAt(swigCPtr, nIndex, ControlCoordinateLibraryData.getCPtr(ControlCor));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ControlCoordinateLibrary_SetAt(int nIndex, ControlCoordinateLibraryData ControlCor) {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_ControlCoordinateLibrary_SetAt(swigCPtr, nIndex, ControlCoordinateLibraryData.getCPtr(ControlCor));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ControlCoordinateLibrary_Add(ControlCoordinateLibraryData ControlCor) {
    // The argument is passed by handle, so the caller keeps its own wrapper and remains
    // responsible for disposing it.
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_ControlCoordinateLibrary_Add(swigCPtr, ControlCoordinateLibraryData.getCPtr(ControlCor));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ControlCoordinateLibrary_RemoveAt(int nIndex) {
    // Unlike SetAt and Add, no pending-exception check follows, so only the bool signals failure.
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_ControlCoordinateLibrary_RemoveAt(swigCPtr, nIndex);
    return ret;
  }

  public void SetConvertCalculatePar(CoordinateSystem_ConvertCalculateParameter ConvertCalculatePar) {
    // Conversion settings go through the same handle-passing and error-rethrow path as
    // SetCoordinateSystem.
    CoordConvertLibPINVOKE.CCoordinateCalculate_SetConvertCalculatePar(swigCPtr, CoordinateSystem_ConvertCalculateParameter.getCPtr(ConvertCalculatePar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool checkHeightCalculate() {
    bool ret = CoordConvertLibPINVOKE.CCoordinateCalculate_checkHeightCalculate(swigCPtr);
    return ret;
  }
}
