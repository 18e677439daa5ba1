    /*
     * Wraps a native line-staking object that holds a list of polyline items. Callers load or save
     * a line file, read, add, replace or delete items by index, and run stake calculations, with
     * each call forwarded through the handle kept here. Results come back as bool, as int, or as
     * an int cast to eStakeErrorType. Methods taking a tagPolylineItem or tagStakeResult pass that
     * object's native handle. They then rethrow any exception the native layer left pending, so
     * such errors reach the caller as managed exceptions. Disposal runs here first and then in
     * CStakeManage.
     */
    using System;
    
public class CStakeLineManage : CStakeManage {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// CStakeManage stores the upcast pointer and the ownership flag; this class keeps the original
  /// pointer for its own calls.
  /// </summary>
  internal CStakeLineManage(IntPtr cPtr, bool cMemoryOwn) : base(RoadLibPINVOKE.CStakeLineManage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(CStakeLineManage obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakeLineManage() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete, so CStakeManage.Dispose, called last, finds it
  /// false. It then only zeroes its own handle and does not delete the native object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakeLineManage(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CStakeLineManage() : this(RoadLibPINVOKE.new_CStakeLineManage(), true) {
  }

  /// <summary>
  /// The native int is cast straight to eStakeErrorType, so a code with no named member still comes
  /// back as that numeric enum value.
  /// </summary>
  public eStakeErrorType OpenLineFile(string strFileName) {
    eStakeErrorType ret = (eStakeErrorType)RoadLibPINVOKE.CStakeLineManage_OpenLineFile(swigCPtr, strFileName);
    return ret;
  }

  public eStakeErrorType SaveLineFile(string strFileName) {
    eStakeErrorType ret = (eStakeErrorType)RoadLibPINVOKE.CStakeLineManage_SaveLineFile(swigCPtr, strFileName);
    return ret;
  }

  /// <summary>
  /// The pending-exception check comes before the cast, so when the native layer records an error
  /// the caller gets an exception rather than a code.
  /// </summary>
  public eStakeErrorType StakeCalculate(int nIndex, double N, double E, double H, tagStakeResult result) {
    int ret = RoadLibPINVOKE.CStakeLineManage_StakeCalculate__SWIG_0(swigCPtr, nIndex, N, E, H, tagStakeResult.getCPtr(result));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return (eStakeErrorType)ret;
  }

  /// <summary>
  /// Same as the overload above with bOnLine added. The two overloads reach separate native entry
  /// points.
  /// </summary>
  public eStakeErrorType StakeCalculate(int nIndex, double N, double E, double H, tagStakeResult result, bool bOnLine) {
    int ret = RoadLibPINVOKE.CStakeLineManage_StakeCalculate__SWIG_1(swigCPtr, nIndex, N, E, H, tagStakeResult.getCPtr(result), bOnLine);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return (eStakeErrorType)ret;
  }

  public int GetLastStakeIndex() {
    int ret = RoadLibPINVOKE.CStakeLineManage_GetLastStakeIndex(swigCPtr);
    return ret;
  }

  public int GetPolylineCount() {
    int ret = RoadLibPINVOKE.CStakeLineManage_GetPolylineCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// nIndex goes to the native side with the item. The overload without it uses another entry
  /// point, so where the item lands is decided natively.
  /// </summary>
  public bool AddPolylineItem(tagPolylineItem data, int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_AddPolylineItem__SWIG_0(swigCPtr, tagPolylineItem.getCPtr(data), nIndex);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddPolylineItem(tagPolylineItem data) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_AddPolylineItem__SWIG_1(swigCPtr, tagPolylineItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DeletePolylineItem(int nIndex) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_DeletePolylineItem(swigCPtr, nIndex);
    return ret;
  }

  public bool GetPolylineItem(int nIndex, tagPolylineItem data) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_GetPolylineItem(swigCPtr, nIndex, tagPolylineItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetPolylineItem(int nIndex, tagPolylineItem data) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_SetPolylineItem(swigCPtr, nIndex, tagPolylineItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLatestPolyline(double N, double E) {
    int ret = RoadLibPINVOKE.CStakeLineManage_GetLatestPolyline(swigCPtr, N, E);
    return ret;
  }

  public bool SetAlreadyStakeMask(int nIndex, bool bMask) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_SetAlreadyStakeMask(swigCPtr, nIndex, bMask);
    return ret;
  }

  /// <summary>
  /// nodeList is passed by its native handle. Unlike the item methods, no pending-exception check
  /// follows this call.
  /// </summary>
  public bool GetNodeTextList(VectorNodeText nodeList) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_GetNodeTextList(swigCPtr, VectorNodeText.getCPtr(nodeList));
    return ret;
  }

  public bool GetPolylineNodeList(int nIndex, double dInterval, VectorNodeText nodeList) {
    bool ret = RoadLibPINVOKE.CStakeLineManage_GetPolylineNodeList(swigCPtr, nIndex, dInterval, VectorNodeText.getCPtr(nodeList));
    return ret;
  }

  public void CalculatePolylineItem(tagPolylineItem data) {
    RoadLibPINVOKE.CStakeLineManage_CalculatePolylineItem(swigCPtr, tagPolylineItem.getCPtr(data));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void reCalculateMileage() {
    RoadLibPINVOKE.CStakeLineManage_reCalculateMileage(swigCPtr);
  }

}
