    /*
     * Wraps a native curve-staking object from the road library. The constructor creates a native
     * instance. Each Calc method passes its arguments unchanged to RoadLibPINVOKE and returns the
     * native int result as it is, so argument checks and the meaning of the code live on the
     * native side. The wrapper keeps its own handle beside the upcast handle held by its base, and
     * Dispose releases them in derived-then-base order.
     */
    using System;
    
public class CStakeCurveManage : CStakeRoadManage {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CStakeCurveManage_SWIGUpcast, while this class
  /// keeps the unconverted pointer for its own native calls.
  /// </summary>
  internal CStakeCurveManage(IntPtr cPtr, bool cMemoryOwn) : base(RoadLibPINVOKE.CStakeCurveManage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(CStakeCurveManage obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStakeCurveManage() {
    Dispose();
  }

  /// <summary>
  /// Clearing the inherited ownership flag before the delete means a base Dispose that tests
  /// swigCMemOwn will not free the object again. Zeroing the handle makes a second call, including
  /// the finalizer's, skip the delete here.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_CStakeCurveManage(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public CStakeCurveManage() : this(RoadLibPINVOKE.new_CStakeCurveManage(), true) {
  }

  public int CalcLineBy2Points(double x1, double y1, double x2, double y2) {
    int ret = RoadLibPINVOKE.CStakeCurveManage_CalcLineBy2Points(swigCPtr, x1, y1, x2, y2);
    return ret;
  }

  public int CalcBy2Point(int mode, double x1, double y1, double x2, double y2, double value1, double value2, bool directionR) {
    int ret = RoadLibPINVOKE.CStakeCurveManage_CalcBy2Point(swigCPtr, mode, x1, y1, x2, y2, value1, value2, directionR);
    return ret;
  }

  public int CalcBy3Point(double x1, double y1, double x2, double y2, double x3, double y3) {
    int ret = RoadLibPINVOKE.CStakeCurveManage_CalcBy3Point(swigCPtr, x1, y1, x2, y2, x3, y3);
    return ret;
  }

  public int CalcByIntersectPt(int mode, double x3, double y3, double mileage, double angle, double aziTangent, double values, bool directionR) {
    int ret = RoadLibPINVOKE.CStakeCurveManage_CalcByIntersectPt(swigCPtr, mode, x3, y3, mileage, angle, aziTangent, values, directionR);
    return ret;
  }

  public int CalcTransitionCurve(double N, double E, double mileage, double aziTangent, double radius, double angle, double length, bool directionR) {
    int ret = RoadLibPINVOKE.CStakeCurveManage_CalcTransitionCurve(swigCPtr, N, E, mileage, aziTangent, radius, angle, length, directionR);
    return ret;
  }

}
