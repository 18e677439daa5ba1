/*
 * Wraps a native slope-staking object, forwarding each call through RoadLibPINVOKE with the stored
 * handle. Callers build a triangle set by loading a file or by adding, setting, deleting and
 * clearing items, set a datum plane, and pass N, E, H to StakeCalculate with a result object.
 * Native memory is freed once, by Dispose or the finalizer, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CStakeSlopeManage : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with cMemoryOwn false leave it
  /// alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal CStakeSlopeManage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CStakeSlopeManage obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakeSlopeManage() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The handle is zeroed after the first pass, so later Dispose calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so the native delete cannot run twice.
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakeSlopeManage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates the native object and takes ownership of it.
  /// </summary>
  public CStakeSlopeManage() : this(RoadLibPINVOKE.new_CStakeSlopeManage(), true) {
  }

  public void loadTriangleFile(string fileName) {
    RoadLibPINVOKE.CStakeSlopeManage_loadTriangleFile(swigCPtr, fileName);
  }

  public int getTriangleCount() {
    return RoadLibPINVOKE.CStakeSlopeManage_getTriangleCount(swigCPtr);
  }

  public bool addTriangleItem(tagTriangleItem data) {
    bool ret = RoadLibPINVOKE.CStakeSlopeManage_addTriangleItem(swigCPtr, tagTriangleItem.getCPtr(data));
    // The native side records errors rather than throwing; they are rethrown here before ret is
    // returned.
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool deleteTriangleItem(int nIndex) {
    return RoadLibPINVOKE.CStakeSlopeManage_deleteTriangleItem(swigCPtr, nIndex);
  }

  public bool getTriangleItem(int nIndex, tagTriangleItem data) {
    bool ret = RoadLibPINVOKE.CStakeSlopeManage_getTriangleItem(swigCPtr, nIndex, tagTriangleItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setTriangleItem(int nIndex, tagTriangleItem data) {
    bool ret = RoadLibPINVOKE.CStakeSlopeManage_setTriangleItem(swigCPtr, nIndex, tagTriangleItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void clearTriangle() {
    RoadLibPINVOKE.CStakeSlopeManage_clearTriangle(swigCPtr);
  }

  public void setDatumPalne(tagDatumPalne data) {
    RoadLibPINVOKE.CStakeSlopeManage_setDatumPalne(swigCPtr, tagDatumPalne.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool StakeCalculate(double N, double E, double H, tagStakeResult result) {
    // The result is passed by its native pointer, so the native call can write into it.
    bool ret = RoadLibPINVOKE.CStakeSlopeManage_StakeCalculate(swigCPtr, N, E, H, tagStakeResult.getCPtr(result));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
