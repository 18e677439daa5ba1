/*
 * Wraps a native object that collects TiltPoint_Sensor points and computes a position from them.
 * AddPoint adds points, getSize counts them, GetPoint fetches one by index and Clear drops them.
 * IsConform tests a point against dInterval, and HouseCornerCalculate takes a BLHCoord and a
 * TiltPoint_State by handle. The antenna height is a separate native setting.
 */
using System;
using System.Runtime.InteropServices;

public class CTiltPosition_Geometry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer. Pass cMemoryOwn as false if this wrapper must not delete it.
  /// </summary>
  internal CTiltPosition_Geometry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CTiltPosition_Geometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CTiltPosition_Geometry() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object at most once: the ownership flag is cleared before deleting and the
  /// handle is zeroed afterwards.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CTiltPosition_Geometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native object.
  /// </summary>
  public CTiltPosition_Geometry() : this(CoordConvertLibPINVOKE.new_CTiltPosition_Geometry(), true) {
  }

  public bool IsConform(TiltPoint_Sensor TiltPt, double dInterval) {
    bool ret = CoordConvertLibPINVOKE.CTiltPosition_Geometry_IsConform(swigCPtr, TiltPoint_Sensor.getCPtr(TiltPt), dInterval);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The height is stored only natively. GetAntennaHeight reads it back with another native call.
  /// </summary>
  public void SetAntennaHeight(double dHeight) {
    CoordConvertLibPINVOKE.CTiltPosition_Geometry_SetAntennaHeight(swigCPtr, dHeight);
  }

  public double GetAntennaHeight() {
    double ret = CoordConvertLibPINVOKE.CTiltPosition_Geometry_GetAntennaHeight(swigCPtr);
    return ret;
  }

  public void Clear() {
    CoordConvertLibPINVOKE.CTiltPosition_Geometry_Clear(swigCPtr);
  }

  public int getSize() {
    int ret = CoordConvertLibPINVOKE.CTiltPosition_Geometry_getSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer with ownership, so each returned point must be disposed on its own.
  /// index is not range-checked in managed code.
  /// </summary>
  public TiltPoint_Sensor GetPoint(int index) {
    TiltPoint_Sensor ret = new TiltPoint_Sensor(CoordConvertLibPINVOKE.CTiltPosition_Geometry_GetPoint(swigCPtr, index), true);
    return ret;
  }

  /// <summary>
  /// A null TiltPt is sent as a zero handle. A queued native exception is thrown before the flag is
  /// returned.
  /// </summary>
  public bool AddPoint(TiltPoint_Sensor TiltPt) {
    bool ret = CoordConvertLibPINVOKE.CTiltPosition_Geometry_AddPoint(swigCPtr, TiltPoint_Sensor.getCPtr(TiltPt));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both arguments go by handle, so neither may be disposed before the call returns.
  /// </summary>
  public bool HouseCornerCalculate(BLHCoord blhResult, TiltPoint_State PosInfo) {
    bool ret = CoordConvertLibPINVOKE.CTiltPosition_Geometry_HouseCornerCalculate(swigCPtr, BLHCoord.getCPtr(blhResult), TiltPoint_State.getCPtr(PosInfo));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
