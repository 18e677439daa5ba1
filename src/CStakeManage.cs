    /*
     * Base wrapper for the staking objects. It holds the native handle and the ownership flag that
     * decides whether disposal deletes the native object. It forwards mileage, offset, make-type,
     * language and map-range calls to RoadLibPINVOKE. The public constructor creates and owns a
     * new native object. The internal one lets derived wrappers pass an upcast pointer with their
     * own ownership choice.
     */
    using System;
    
public class CStakeManage : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Shared with derived wrappers, which clear it before deleting so that only one layer frees the
  /// native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal CStakeManage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
  /// the managed side throwing.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(CStakeManage obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakeManage() {
    Dispose();
  }

  /// <summary>
  /// The lock stops two threads from both passing the handle check. After the first run the handle
  /// is zero, and later calls only repeat SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakeManage(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public CStakeManage() : this(RoadLibPINVOKE.new_CStakeManage(), true) {
  }

  public void ClearFile() {
    RoadLibPINVOKE.CStakeManage_ClearFile(swigCPtr);
  }

  public void setLanguage(bool bChinese) {
    RoadLibPINVOKE.CStakeManage_setLanguage(swigCPtr, bChinese);
  }

  public void SetStartMileage(double dStartMileage) {
    RoadLibPINVOKE.CStakeManage_SetStartMileage(swigCPtr, dStartMileage);
  }

  public double GetStartMileage() {
    double ret = RoadLibPINVOKE.CStakeManage_GetStartMileage(swigCPtr);
    return ret;
  }

  public void SetMileageInterval(double dInterval) {
    RoadLibPINVOKE.CStakeManage_SetMileageInterval(swigCPtr, dInterval);
  }

  public double GetMileageInterval() {
    double ret = RoadLibPINVOKE.CStakeManage_GetMileageInterval(swigCPtr);
    return ret;
  }

  public void SetOffset(double dOffset) {
    RoadLibPINVOKE.CStakeManage_SetOffset(swigCPtr, dOffset);
  }

  public double GetOffset() {
    double ret = RoadLibPINVOKE.CStakeManage_GetOffset(swigCPtr);
    return ret;
  }

  public void SetMakeType(eMakeType nMakeType) {
    RoadLibPINVOKE.CStakeManage_SetMakeType(swigCPtr, (int)nMakeType);
  }

  public eMakeType GetMakeType() {
    eMakeType ret = (eMakeType)RoadLibPINVOKE.CStakeManage_GetMakeType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The four out values are filled by the native call. Their order, their meaning and the effect
  /// of bGetRange are set natively, and the bool is returned unchanged.
  /// </summary>
  public bool GetMapRange(out double arg0, out double arg1, out double arg2, out double arg3, bool bGetRange) {
    bool ret = RoadLibPINVOKE.CStakeManage_GetMapRange(swigCPtr, out arg0, out arg1, out arg2, out arg3, bGetRange);
    return ret;
  }

}
