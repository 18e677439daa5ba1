/*
 * Wraps a native polyline stake manager, derived from CStakeLineManage. File open and save return
 * eStakeErrorType codes, and the stake-node list is edited by index through add, delete, get and
 * set calls that forward the stored handle to RoadLibPINVOKE. Handles and ownership follow the
 * same scheme as the other stake managers: the base class gets the upcast pointer, this class
 * keeps its own, and Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CStakePolylineManage : CStakeLineManage {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast is evaluated for the base constructor first, so CStakeLineManage receives a pointer
  /// typed for its own level. The derived pointer is stored afterwards.
  /// </summary>
  internal CStakePolylineManage(IntPtr cPtr, bool cMemoryOwn) : base(RoadLibPINVOKE.CStakePolylineManage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CStakePolylineManage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakePolylineManage() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakePolylineManage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base Dispose runs last, after this layer has already deleted or detached the native
      // object.
      base.Dispose();
    }
  }

  public CStakePolylineManage() : this(RoadLibPINVOKE.new_CStakePolylineManage(), true) {
  }

  public eStakeErrorType OpenLineFile(string strFileName) {
    return (eStakeErrorType)RoadLibPINVOKE.CStakePolylineManage_OpenLineFile(swigCPtr, strFileName);
  }

  public eStakeErrorType SaveLineFile(string strFileName) {
    return (eStakeErrorType)RoadLibPINVOKE.CStakePolylineManage_SaveLineFile(swigCPtr, strFileName);
  }

  public int GetStakeNodeCount() {
    return RoadLibPINVOKE.CStakePolylineManage_GetStakeNodeCount(swigCPtr);
  }

  public bool AddStakeNodeItem(tagStakeNode data, int nIndex) {
    // This is the insert form taking nIndex. The overload below calls a separate native entry
    // point that has no index argument.
    bool ret = RoadLibPINVOKE.CStakePolylineManage_AddStakeNodeItem__SWIG_0(swigCPtr, tagStakeNode.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddStakeNodeItem(tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakePolylineManage_AddStakeNodeItem__SWIG_1(swigCPtr, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteStakeNodeItem(int nIndex) {
    return RoadLibPINVOKE.CStakePolylineManage_DeleteStakeNodeItem(swigCPtr, nIndex);
  }

  public bool GetStakeNodeItem(int nIndex, tagStakeNode data) {
    // The caller supplies data, and it is handed to the native side by its handle. A pending
    // native exception is rethrown before the bool is returned.
    bool ret = RoadLibPINVOKE.CStakePolylineManage_GetStakeNodeItem(swigCPtr, nIndex, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetStakeNodeItem(int nIndex, tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakePolylineManage_SetStakeNodeItem(swigCPtr, nIndex, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
