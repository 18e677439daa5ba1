/*
 * Wraps a native parser object. The public constructor creates and owns it, and SetParseTpye,
 * setArithmeticType and Initialize configure it. ProcessParse feeds it text, and results come back
 * through a registered GnssOutputListener or GetGnssDataGGA. Every call passes the held handle to
 * GnssParseLibPINVOKE, so a call made after Dispose passes a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class CDataParseManage : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal CDataParseManage(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(CDataParseManage obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDataParseManage() {
    Dispose();
  }

  /// <summary>
  /// The finalizer runs this too; the lock and the zeroed handle mean that later calls only
  /// suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_CDataParseManage(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public CDataParseManage() : this(GnssParseLibPINVOKE.new_CDataParseManage(), true) {
  }

  public void SetParseTpye(GnssParseType parseType) {
    GnssParseLibPINVOKE.CDataParseManage_SetParseTpye(swigCPtr, (int)parseType);
  }

  public void Initialize() {
    GnssParseLibPINVOKE.CDataParseManage_Initialize(swigCPtr);
  }

  public bool ProcessParse(string pByte, int nLength) {
    bool ret = GnssParseLibPINVOKE.CDataParseManage_ProcessParse(swigCPtr, pByte, nLength);
    return ret;
  }

  /// <summary>
  /// Only the listener's native handle is passed and this class keeps no reference to it, so the
  /// caller must keep the listener reachable while it is registered, or its finalizer may delete
  /// the native listener.
  /// </summary>
  public void RegGnssOutputListener(GnssOutputListener listener) {
    GnssParseLibPINVOKE.CDataParseManage_RegGnssOutputListener(swigCPtr, GnssOutputListener.getCPtr(listener));
  }

  public void UnRegGnssOutputListener() {
    GnssParseLibPINVOKE.CDataParseManage_UnRegGnssOutputListener(swigCPtr);
  }

  public void setArithmeticType(int nArithmeticType) {
    GnssParseLibPINVOKE.CDataParseManage_setArithmeticType(swigCPtr, nArithmeticType);
  }

  public string GetGnssDataGGA() {
    string ret = GnssParseLibPINVOKE.CDataParseManage_GetGnssDataGGA(swigCPtr);
    return ret;
  }

}
