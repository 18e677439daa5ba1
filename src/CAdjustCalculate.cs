/*
 * Drives a native network-adjustment calculator that this wrapper creates and owns. GetData hands
 * it baseline results, adjust points and a configuration; WGS84NetAdjust, Local2DNetAdjust and
 * HAdjust each run in native code and return its success flag; the three getters then wrap native
 * results as new owned objects. A coordinate-convert listener can be registered, and only its
 * handle crosses over. Only GetData checks for a pending native exception afterwards.
 */
using System;
using System.Runtime.InteropServices;

public class CAdjustCalculate : IDisposable {
  // Pointer to the native C++ instance.
  private HandleRef swigCPtr;

  // Flag indicating if this instance should call the native delete method. 
  protected bool swigCMemOwn;

  internal CAdjustCalculate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAdjustCalculate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAdjustCalculate() {
      Dispose();
  }

  /// <summary>
  /// Same ownership rule as the other wrappers: delete only when the handle is nonzero and owned,
  /// then zero the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_CAdjustCalculate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CAdjustCalculate() : this(StaticSloveLibPINVOKE.new_CAdjustCalculate(), true) {
  }

  /// <summary>
  /// Only the listener's handle is passed on; a null listener becomes a zero handle through
  /// getCPtr.
  /// </summary>
  public void regCoordConvertListener(CoordConvertListener listener) {
    StaticSloveLibPINVOKE.CAdjustCalculate_regCoordConvertListener(swigCPtr, CoordConvertListener.getCPtr(listener));
  }

  /// <summary>
  /// Returns the native success flag, unless the native side left a pending exception, which is
  /// thrown instead.
  /// </summary>
  public bool GetData(VectorStaticResult BLines, VectorStaticAdjustPoint APoints, Static_NetAdjustConfig NAConfig) {
    bool ret = StaticSloveLibPINVOKE.CAdjustCalculate_GetData(swigCPtr, VectorStaticResult.getCPtr(BLines), VectorStaticAdjustPoint.getCPtr(APoints), Static_NetAdjustConfig.getCPtr(NAConfig));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IsFreeAdjust is passed through unchanged, and no pending-exception check follows, so the
  /// caller sees only the native bool.
  /// </summary>
  public bool WGS84NetAdjust(bool IsFreeAdjust) {
    bool ret = StaticSloveLibPINVOKE.CAdjustCalculate_WGS84NetAdjust(swigCPtr, IsFreeAdjust);
    return ret;
  }

  public bool Local2DNetAdjust() {
    bool ret = StaticSloveLibPINVOKE.CAdjustCalculate_Local2DNetAdjust(swigCPtr);
    return ret;
  }

  public bool HAdjust() {
    bool ret = StaticSloveLibPINVOKE.CAdjustCalculate_HAdjust(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh wrapper with ownership true, so each returned result must be disposed
  /// on its own and deletes its native object then.
  /// </summary>
  public Static_AdjustBaseResult getFreeResult() {
    Static_AdjustBaseResult ret = new Static_AdjustBaseResult(StaticSloveLibPINVOKE.CAdjustCalculate_getFreeResult(swigCPtr), true);
    return ret;
  }

  public Static_AdjustBaseResult getWGS84ConstResult() {
    Static_AdjustBaseResult ret = new Static_AdjustBaseResult(StaticSloveLibPINVOKE.CAdjustCalculate_getWGS84ConstResult(swigCPtr), true);
    return ret;
  }

  public Static_Adjust2DResult get2DResult() {
    Static_Adjust2DResult ret = new Static_Adjust2DResult(StaticSloveLibPINVOKE.CAdjustCalculate_get2DResult(swigCPtr), true);
    return ret;
  }

}
