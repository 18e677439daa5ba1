/*
 * Exposes a native road-alignment manager to managed code. Road files are loaded and exported, and
 * the alignment is edited as indexed tables (intersects, elements, coordinates, road nodes,
 * vertical sections and broken chains) through count, add, delete and get forwards, plus clear and
 * set calls for most tables. DesignCalculate takes an eRoadDesignType. Geometry queries fill
 * caller-supplied vectors or stake nodes from mileage and offset input, and SetStakeMode plus
 * StakeCalculate work from a measured N, E, H. Every call passes swigCPtr to a RoadLibPINVOKE
 * function, and ownership and disposal follow the other stake managers.
 */
using System;
using System.Runtime.InteropServices;

public class CStakeRoadManage : CStakeManage {
  /// <summary>
  /// Handle typed for this class. The base class receives a separately upcast pointer to the same
  /// native object.
  /// </summary>
  private HandleRef swigCPtr;

  internal CStakeRoadManage(IntPtr cPtr, bool cMemoryOwn) : base(RoadLibPINVOKE.CStakeRoadManage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CStakeRoadManage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakeRoadManage() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and skips the delete, but it still calls SuppressFinalize
  /// and base.Dispose again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakeRoadManage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Allocates a new native manager and marks it owned, so the finalizer deletes it if Dispose is
  /// never called.
  /// </summary>
  public CStakeRoadManage() : this(RoadLibPINVOKE.new_CStakeRoadManage(), true) {
  }

  public void ClearFile() {
    RoadLibPINVOKE.CStakeRoadManage_ClearFile(swigCPtr);
  }

  /// <summary>
  /// Returns only a bool, unlike the eStakeErrorType codes from the point and polyline file
  /// methods, so a failed load carries no reason.
  /// </summary>
  public bool LoadRoadFile(string strFileName) {
    return RoadLibPINVOKE.CStakeRoadManage_LoadRoadFile(swigCPtr, strFileName);
  }

  public bool ExportRoadFile(string strFileName) {
    return RoadLibPINVOKE.CStakeRoadManage_ExportRoadFile(swigCPtr, strFileName);
  }

  /// <summary>
  /// bUse toggles the bound. dMin and dMax are forwarded unchanged, with no ordering check on the
  /// managed side.
  /// </summary>
  public void SetMileageBound(bool bUse, double dMin, double dMax) {
    RoadLibPINVOKE.CStakeRoadManage_SetMileageBound(swigCPtr, bUse, dMin, dMax);
  }

  /// <summary>
  /// Both bounds come back through out parameters written by the native call. The bool is the
  /// native return value.
  /// </summary>
  public bool GetMileageBound(out double arg0, out double arg1) {
    return RoadLibPINVOKE.CStakeRoadManage_GetMileageBound(swigCPtr, out arg0, out arg1);
  }

  /// <summary>
  /// The enum is cast to int here and cast back in the getter, so values outside
  /// eVtcSectionCalcMode pass through unchecked.
  /// </summary>
  public void setVtcSectionCalcMode(eVtcSectionCalcMode mode) {
    RoadLibPINVOKE.CStakeRoadManage_setVtcSectionCalcMode(swigCPtr, (int)mode);
  }

  public eVtcSectionCalcMode getVtcSectionCalcMode() {
    return (eVtcSectionCalcMode)RoadLibPINVOKE.CStakeRoadManage_getVtcSectionCalcMode(swigCPtr);
  }

  /// <summary>
  /// Each table has its own clear call. Clearing one table here makes no managed call to clear any
  /// other.
  /// </summary>
  public void IntersectClear() {
    RoadLibPINVOKE.CStakeRoadManage_IntersectClear(swigCPtr);
  }

  public int GetIntersectCount() {
    return RoadLibPINVOKE.CStakeRoadManage_GetIntersectCount(swigCPtr);
  }

  /// <summary>
  /// This is the insert form with a position nIndex, while the one-argument overload uses a
  /// separate native entry point without an index. After either call, an exception pending on the
  /// native side is thrown in place of the bool.
  /// </summary>
  public bool AddIntersectItem(tagIntersectItem data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddIntersectItem__SWIG_0(swigCPtr, tagIntersectItem.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddIntersectItem(tagIntersectItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddIntersectItem__SWIG_1(swigCPtr, tagIntersectItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Delete calls pass no wrapper object and carry no pending-exception check, so their outcome is
  /// the native bool alone.
  /// </summary>
  public bool DeleteIntersectItem(int nIndex) {
    return RoadLibPINVOKE.CStakeRoadManage_DeleteIntersectItem(swigCPtr, nIndex);
  }

  /// <summary>
  /// Passes nIndex and data's native handle. A pending native exception is rethrown before the bool
  /// is returned.
  /// </summary>
  public bool GetIntersectItem(int nIndex, tagIntersectItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetIntersectItem(swigCPtr, nIndex, tagIntersectItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetIntersectItem(int nIndex, tagIntersectItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_SetIntersectItem(swigCPtr, nIndex, tagIntersectItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ElementClear() {
    RoadLibPINVOKE.CStakeRoadManage_ElementClear(swigCPtr);
  }

  public int GetElementCount() {
    return RoadLibPINVOKE.CStakeRoadManage_GetElementCount(swigCPtr);
  }

  /// <summary>
  /// Elements follow the intersect pattern: an insert with nIndex and an overload without it, each
  /// mapped to its own native function.
  /// </summary>
  public bool AddElementItem(tagElementItem data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddElementItem__SWIG_0(swigCPtr, tagElementItem.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddElementItem(tagElementItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddElementItem__SWIG_1(swigCPtr, tagElementItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteElementItem(int nIndex) {
    return RoadLibPINVOKE.CStakeRoadManage_DeleteElementItem(swigCPtr, nIndex);
  }

  public bool GetElementItem(int nIndex, tagElementItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetElementItem(swigCPtr, nIndex, tagElementItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetElementItem(int nIndex, tagElementItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_SetElementItem(swigCPtr, nIndex, tagElementItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Coordinate items use tagCoordinateItem with the same clear, count, indexed add, delete, get
  /// and set pattern as intersects.
  /// </summary>
  public void CoordinateClear() {
    RoadLibPINVOKE.CStakeRoadManage_CoordinateClear(swigCPtr);
  }

  public int GetCoordinateCount() {
    return RoadLibPINVOKE.CStakeRoadManage_GetCoordinateCount(swigCPtr);
  }

  public bool AddCoordinateItem(tagCoordinateItem data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddCoordinateItem__SWIG_0(swigCPtr, tagCoordinateItem.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddCoordinateItem(tagCoordinateItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddCoordinateItem__SWIG_1(swigCPtr, tagCoordinateItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteCoordinateItem(int nIndex) {
    return RoadLibPINVOKE.CStakeRoadManage_DeleteCoordinateItem(swigCPtr, nIndex);
  }

  public bool GetCoordinateItem(int nIndex, tagCoordinateItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetCoordinateItem(swigCPtr, nIndex, tagCoordinateItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetCoordinateItem(int nIndex, tagCoordinateItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_SetCoordinateItem(swigCPtr, nIndex, tagCoordinateItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Road nodes have count, get, add and delete forwards but no clear or set method in this class.
  /// They use tagStakeNode, like the point manager.
  /// </summary>
  public int GetRoadNodeCount() {
    return RoadLibPINVOKE.CStakeRoadManage_GetRoadNodeCount(swigCPtr);
  }

  public bool GetRoadNodeItem(int nIndex, tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetRoadNodeItem(swigCPtr, nIndex, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddRoadNodeItem(tagStakeNode data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddRoadNodeItem__SWIG_0(swigCPtr, tagStakeNode.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddRoadNodeItem(tagStakeNode data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddRoadNodeItem__SWIG_1(swigCPtr, tagStakeNode.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteRoadNodeItem(int nIndex) {
    return RoadLibPINVOKE.CStakeRoadManage_DeleteRoadNodeItem(swigCPtr, nIndex);
  }

  public void VtcSectionClear() {
    RoadLibPINVOKE.CStakeRoadManage_VtcSectionClear(swigCPtr);
  }

  public int GetVtcSectionCount() {
    return RoadLibPINVOKE.CStakeRoadManage_GetVtcSectionCount(swigCPtr);
  }

  /// <summary>
  /// Vertical section items follow the same indexed and unindexed add pair as the other tables.
  /// </summary>
  public bool AddVtcSectionItem(tagVtcSectionItem data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddVtcSectionItem__SWIG_0(swigCPtr, tagVtcSectionItem.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddVtcSectionItem(tagVtcSectionItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddVtcSectionItem__SWIG_1(swigCPtr, tagVtcSectionItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteVtcSectionItem(int nIndex) {
    return RoadLibPINVOKE.CStakeRoadManage_DeleteVtcSectionItem(swigCPtr, nIndex);
  }

  public bool GetVtcSectionItem(int nIndex, tagVtcSectionItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetVtcSectionItem(swigCPtr, nIndex, tagVtcSectionItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetVtcSectionItem(int nIndex, tagVtcSectionItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_SetVtcSectionItem(swigCPtr, nIndex, tagVtcSectionItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native double directly. The wrapper does not check dMileage against the mileage
  /// bound or the section table.
  /// </summary>
  public double getVtcSectionDesignHeight(double dMileage) {
    return RoadLibPINVOKE.CStakeRoadManage_getVtcSectionDesignHeight(swigCPtr, dMileage);
  }

  public void BrokenChainClear() {
    RoadLibPINVOKE.CStakeRoadManage_BrokenChainClear(swigCPtr);
  }

  public int GetBrokenChainCount() {
    return RoadLibPINVOKE.CStakeRoadManage_GetBrokenChainCount(swigCPtr);
  }

  /// <summary>
  /// Broken chains have a single add form with no index and no overload, unlike the other tables.
  /// </summary>
  public bool AddChainItem(tagBrokenChainItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_AddChainItem(swigCPtr, tagBrokenChainItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeleteBrokenChainItem(int nIndex) {
    return RoadLibPINVOKE.CStakeRoadManage_DeleteBrokenChainItem(swigCPtr, nIndex);
  }

  public bool GetBrokenChainItem(int nIndex, tagBrokenChainItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetBrokenChainItem(swigCPtr, nIndex, tagBrokenChainItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetBrokenChainItem(int nIndex, tagBrokenChainItem data) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_SetBrokenChainItem(swigCPtr, nIndex, tagBrokenChainItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isDoubleMileage and getAfterMileage forward dMileage unchanged, and the managed side does no
  /// conversion of its own.
  /// </summary>
  public bool isDoubleMileage(double dMileage) {
    return RoadLibPINVOKE.CStakeRoadManage_isDoubleMileage(swigCPtr, dMileage);
  }

  public double getAfterMileage(double dMileage) {
    return RoadLibPINVOKE.CStakeRoadManage_getAfterMileage(swigCPtr, dMileage);
  }

  /// <summary>
  /// The flag is stored natively and read back by isUseBrokenChainAfterMileage. Nothing in this
  /// class passes it to other calls.
  /// </summary>
  public void setUseBrokenChainAfterMileage(bool bUse) {
    RoadLibPINVOKE.CStakeRoadManage_setUseBrokenChainAfterMileage(swigCPtr, bUse);
  }

  public bool isUseBrokenChainAfterMileage() {
    return RoadLibPINVOKE.CStakeRoadManage_isUseBrokenChainAfterMileage(swigCPtr);
  }

  public bool reverseElement() {
    return RoadLibPINVOKE.CStakeRoadManage_reverseElement(swigCPtr);
  }

  /// <summary>
  /// The design type is cast to int, and the native int result is cast to eStakeErrorType. No
  /// pending-exception check follows.
  /// </summary>
  public eStakeErrorType DesignCalculate(eRoadDesignType nType) {
    return (eStakeErrorType)RoadLibPINVOKE.CStakeRoadManage_DesignCalculate(swigCPtr, (int)nType);
  }

  /// <summary>
  /// Results go into the caller's VectorNodeNE through its handle. dL and dLength are forwarded
  /// untouched.
  /// </summary>
  public bool GetTransectNodeList(double dL, double dLength, VectorNodeNE nodeList) {
    return RoadLibPINVOKE.CStakeRoadManage_GetTransectNodeList(swigCPtr, dL, dLength, VectorNodeNE.getCPtr(nodeList));
  }

  /// <summary>
  /// The left and right lengths and dOffsetAngle are separate arguments, so the two sides can be
  /// given different lengths. The vector is filled through its handle.
  /// </summary>
  public bool GetSkewBridgeNodeList(double dL, double dLeftLength, double dRightLength, double dOffsetAngle, VectorNodeNE nodeList) {
    return RoadLibPINVOKE.CStakeRoadManage_GetSkewBridgeNodeList(swigCPtr, dL, dLeftLength, dRightLength, dOffsetAngle, VectorNodeNE.getCPtr(nodeList));
  }

  /// <summary>
  /// Four overloads take one to four of the index-list arguments, and each calls a distinct native
  /// entry point. Behaviour for the omitted flags is decided natively.
  /// </summary>
  public bool GetValidIndexList(VectorInt indexList, bool bIndentify, bool bCalculate, bool bOther) {
    return RoadLibPINVOKE.CStakeRoadManage_GetValidIndexList__SWIG_0(swigCPtr, VectorInt.getCPtr(indexList), bIndentify, bCalculate, bOther);
  }

  public bool GetValidIndexList(VectorInt indexList, bool bIndentify, bool bCalculate) {
    return RoadLibPINVOKE.CStakeRoadManage_GetValidIndexList__SWIG_1(swigCPtr, VectorInt.getCPtr(indexList), bIndentify, bCalculate);
  }

  public bool GetValidIndexList(VectorInt indexList, bool bIndentify) {
    return RoadLibPINVOKE.CStakeRoadManage_GetValidIndexList__SWIG_2(swigCPtr, VectorInt.getCPtr(indexList), bIndentify);
  }

  public bool GetValidIndexList(VectorInt indexList) {
    return RoadLibPINVOKE.CStakeRoadManage_GetValidIndexList__SWIG_3(swigCPtr, VectorInt.getCPtr(indexList));
  }

  /// <summary>
  /// Unlike GetValidIndexList, this method has only the four-flag form.
  /// </summary>
  public bool GetNodeTextList(VectorNodeText nodeList, bool bIndentify, bool bCalculate, bool bOther) {
    return RoadLibPINVOKE.CStakeRoadManage_GetNodeTextList(swigCPtr, VectorNodeText.getCPtr(nodeList), bIndentify, bCalculate, bOther);
  }

  /// <summary>
  /// The two GetNodeList forms differ by an optional tagRect. Only the rect form checks for a
  /// pending native exception after the call.
  /// </summary>
  public bool GetNodeList(double dInterval, VectorNodeNE nodeList) {
    return RoadLibPINVOKE.CStakeRoadManage_GetNodeList__SWIG_0(swigCPtr, dInterval, VectorNodeNE.getCPtr(nodeList));
  }

  public bool GetNodeList(tagRect rect, double dInterval, VectorNodeNE nodeList) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetNodeList__SWIG_1(swigCPtr, tagRect.getCPtr(rect), dInterval, VectorNodeNE.getCPtr(nodeList));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pairing as GetNodeList, with dOffset placed before dInterval.
  /// </summary>
  public bool GetAssistRoadNodeList(double dOffset, double dInterval, VectorNodeNE nodeList) {
    return RoadLibPINVOKE.CStakeRoadManage_GetAssistRoadNodeList__SWIG_0(swigCPtr, dOffset, dInterval, VectorNodeNE.getCPtr(nodeList));
  }

  public bool GetAssistRoadNodeList(tagRect rect, double dOffset, double dInterval, VectorNodeNE nodeList) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetAssistRoadNodeList__SWIG_1(swigCPtr, tagRect.getCPtr(rect), dOffset, dInterval, VectorNodeNE.getCPtr(nodeList));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes dNorth1, dEath1, dNorth2 and dEath2 as four doubles. The native call writes two results
  /// to arg4 and arg5, and the bool is its return value.
  /// </summary>
  public bool CalculateMileageAndAngle(double dNorth1, double dEath1, double dNorth2, double dEath2, out double arg4, out double arg5) {
    return RoadLibPINVOKE.CStakeRoadManage_CalculateMileageAndAngle(swigCPtr, dNorth1, dEath1, dNorth2, dEath2, out arg4, out arg5);
  }

  /// <summary>
  /// Stake-mode settings are held natively: GetStakeMode, GetTargetMileage and GetOffsetAngle read
  /// them back. StakeCalculate below takes no mode argument of its own.
  /// </summary>
  public void SetStakeMode(eRoadStakeMode nType, double dL, double dAngle, double dOffset) {
    RoadLibPINVOKE.CStakeRoadManage_SetStakeMode(swigCPtr, (int)nType, dL, dAngle, dOffset);
  }

  public eRoadStakeMode GetStakeMode() {
    return (eRoadStakeMode)RoadLibPINVOKE.CStakeRoadManage_GetStakeMode(swigCPtr);
  }

  public double GetTargetMileage() {
    return RoadLibPINVOKE.CStakeRoadManage_GetTargetMileage(swigCPtr);
  }

  public double GetOffsetAngle() {
    return RoadLibPINVOKE.CStakeRoadManage_GetOffsetAngle(swigCPtr);
  }

  /// <summary>
  /// Unlike the point manager's version, this takes no nIndex. A native exception pending after the
  /// call replaces the return code.
  /// </summary>
  public eStakeErrorType StakeCalculate(double N, double E, double H, tagStakeResult result) {
    eStakeErrorType ret = (eStakeErrorType)RoadLibPINVOKE.CStakeRoadManage_StakeCalculate(swigCPtr, N, E, H, tagStakeResult.getCPtr(result));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is forwarded without a range check on the managed side.
  /// </summary>
  public double getElementLastAzimuth(int index) {
    return RoadLibPINVOKE.CStakeRoadManage_getElementLastAzimuth(swigCPtr, index);
  }

  /// <summary>
  /// The longer overload adds bAfterMileage and reaches a separate native entry point. Both
  /// overloads rethrow a pending native exception.
  /// </summary>
  public bool GetNodeformMileage(double dL, double dOffset, double dOffsetAngle, tagStakeNode node) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetNodeformMileage__SWIG_0(swigCPtr, dL, dOffset, dOffsetAngle, tagStakeNode.getCPtr(node));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetNodeformMileage(double dL, double dOffset, double dOffsetAngle, bool bAfterMileage, tagStakeNode node) {
    bool ret = RoadLibPINVOKE.CStakeRoadManage_GetNodeformMileage__SWIG_1(swigCPtr, dL, dOffset, dOffsetAngle, bAfterMileage, tagStakeNode.getCPtr(node));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
