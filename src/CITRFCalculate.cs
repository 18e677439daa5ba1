/*
 * Wraps a native calculator object. CalITRFConvert hands the handle of its input wrapper to native
 * code and returns a new ITRFCoordPara that owns the pointer coming back. Disposal follows the
 * same owned-pointer pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class CITRFCalculate : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal CITRFCalculate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(CITRFCalculate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CITRFCalculate() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CITRFCalculate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CITRFCalculate() : this(CoordConvertLibPINVOKE.new_CITRFCalculate(), true) {
  }

  /// <summary>
  /// ret is built before the exception check. If an exception is pending, the new wrapper is
  /// dropped and its finalizer later frees the native result.
  /// </summary>
  public ITRFCoordPara CalITRFConvert(ITRFCalInData InPar) {
    ITRFCoordPara ret = new ITRFCoordPara(CoordConvertLibPINVOKE.CITRFCalculate_CalITRFConvert(swigCPtr, ITRFCalInData.getCPtr(InPar)), true);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments, returns nothing and has no pending-exception check.
  /// </summary>
  public void TestCal() {
    CoordConvertLibPINVOKE.CITRFCalculate_TestCal(swigCPtr);
  }
}
