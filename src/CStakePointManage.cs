/*
 * Wraps a native stake-point manager in a managed class. Each public method forwards its arguments
 * and the stored native handle to one RoadLibPINVOKE entry point and returns the result, cast to
 * an enum where the native side returns an int. The constructor gives the upcast pointer to
 * CStakeManage and keeps the derived pointer here, so both layers hold a handle to the same native
 * object. Calls that pass a tagStakeNode or tagStakeResult wrapper check for a pending native
 * exception and rethrow it before returning.
 */
using System;
using System.Runtime.InteropServices;

public class CStakePointManage : CStakeManage {
  /// <summary>
  /// Handle to the native object as this derived type. Dispose zeroes it, so a second Dispose finds
  /// nothing to delete.
  /// </summary>
  private HandleRef swigCPtr;

  internal CStakePointManage(IntPtr cPtr, bool cMemoryOwn) : base(RoadLibPINVOKE.CStakePointManage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CStakePointManage obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer rather than
    // the getter throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakePointManage() {
    Dispose();
  }

  public override void Dispose() {
    // Locking the instance stops a finalizer and an explicit Dispose from both running the delete.
    // The delete runs only when swigCMemOwn is set, and clearing the flag first stops a repeat
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakePointManage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a fresh native object and marks it owned, so Dispose or the finalizer deletes it.
  /// </summary>
  public CStakePointManage() : this(RoadLibPINVOKE.new_CStakePointManage(), true) {
  }

  public eStakeErrorType OpenPointFile(string strFileName) {
    return (eStakeErrorType)RoadLibPINVOKE.CStakePointManage_OpenPointFile(swigCPtr, strFileName);
  }

  public eStakeErrorType SavePointFile(string strFileName) {
    return (eStakeErrorType)RoadLibPINVOKE.CStakePointManage_SavePointFile(swigCPtr, strFileName);
  }

  public eStakeErrorType StakeCalculate(int nIndex, double N, double E, double H, tagStakeResult result) {
    eStakeErrorType ret = (eStakeErrorType)RoadLibPINVOKE.CStakePointManage_StakeCalculate(swigCPtr, nIndex, N, E, H, tagStakeResult.getCPtr(result));
    // If the native side recorded an exception during the call, it is thrown here and ret is
    // discarded.
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLastStakeIndex() {
    return RoadLibPINVOKE.CStakePointManage_GetLastStakeIndex(swigCPtr);
  }

  public int GetStakeNodeCount() {
    return RoadLibPINVOKE.CStakePointManage_GetStakeNodeCount(swigCPtr);
  }

  public bool AddStakeNodeItem(tagStakeNode data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakePointManage_AddStakeNodeItem__SWIG_0(swigCPtr, tagStakeNode.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddStakeNodeItem(tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakePointManage_AddStakeNodeItem__SWIG_1(swigCPtr, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteStakeNodeItem(int nIndex) {
    return RoadLibPINVOKE.CStakePointManage_DeleteStakeNodeItem(swigCPtr, nIndex);
  }

  public bool GetStakeNodeItem(int nIndex, tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakePointManage_GetStakeNodeItem(swigCPtr, nIndex, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetStakeNodeItem(int nIndex, tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakePointManage_SetStakeNodeItem(swigCPtr, nIndex, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLatestStakeNode(double N, double E) {
    return RoadLibPINVOKE.CStakePointManage_GetLatestStakeNode(swigCPtr, N, E);
  }

  public int GetFarthestStakeNode(double N, double E) {
    return RoadLibPINVOKE.CStakePointManage_GetFarthestStakeNode(swigCPtr, N, E);
  }

  public bool SetAlreadyStakeMask(int nIndex, bool bMask) {
    return RoadLibPINVOKE.CStakePointManage_SetAlreadyStakeMask(swigCPtr, nIndex, bMask);
  }

  /// <summary>
  /// Fills the caller's VectorNodeText through its handle. Unlike the item methods above, no
  /// pending-exception check follows this call.
  /// </summary>
  public bool GetNodeTextList(VectorNodeText nodeList) {
    return RoadLibPINVOKE.CStakePointManage_GetNodeTextList(swigCPtr, VectorNodeText.getCPtr(nodeList));
  }

}
