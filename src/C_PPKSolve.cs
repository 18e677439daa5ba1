/*
 * Wraps a native solver object behind a handle: the public constructor creates and owns it,
 * Dispose or the finalizer releases it once, and GetPPKResult hands file names, antenna values, a
 * config and three vectors to the native call. Any exception the native side left pending is
 * rethrown after that call.
 */
using System;
using System.Runtime.InteropServices;

public class C_PPKSolve : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal C_PPKSolve(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields a zero handle for null, so native calls receive a null pointer instead of failing in
  /// managed code.
  /// </summary>
  internal static HandleRef getCPtr(C_PPKSolve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~C_PPKSolve() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zeroed handle makes repeated calls, including the finalizer's, skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_C_PPKSolve(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public C_PPKSolve() : this(PPKSloveLibPINVOKE.new_C_PPKSolve(), true) {
  }

  public int GetPPKResult(string strBaseOfilename, string strRoveOfilename, VectorString NavFileNames, double dPCOBaseL1, double dPCORoveL1, double dPCOBaseL2, double dPCORoveL2, double dAntHBase, double dAntHRove, S_RTKConfig config, string strGPT2FileName, VectorPPKResult Results, VectorPostMarkPoint MarkPoints, VectorPostExtEvent EventPoints) {
    int ret = PPKSloveLibPINVOKE.C_PPKSolve_GetPPKResult(swigCPtr, strBaseOfilename, strRoveOfilename, VectorString.getCPtr(NavFileNames), dPCOBaseL1, dPCORoveL1, dPCOBaseL2, dPCORoveL2, dAntHBase, dAntHRove, S_RTKConfig.getCPtr(config), strGPT2FileName, VectorPPKResult.getCPtr(Results), VectorPostMarkPoint.getCPtr(MarkPoints), VectorPostExtEvent.getCPtr(EventPoints));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
