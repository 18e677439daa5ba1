using System;
using System.Runtime.InteropServices;

public class tagStakeResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tagStakeResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tagStakeResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tagStakeResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_tagStakeResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string name {
    set {
      RoadLibPINVOKE.tagStakeResult_name_set(swigCPtr, value);
      if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public int targetIndex {
    set {
      RoadLibPINVOKE.tagStakeResult_targetIndex_set(swigCPtr, value);
    } 
  }

  public double mileage {
    set {
      RoadLibPINVOKE.tagStakeResult_mileage_set(swigCPtr, value);
    } 
  }

  public double offset {
    set {
      RoadLibPINVOKE.tagStakeResult_offset_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeResult_offset_get(swigCPtr);
      return ret;
    } 
  }

  public double designHgt {
    set {
      RoadLibPINVOKE.tagStakeResult_designHgt_set(swigCPtr, value);
    } 
  }

  public double detalN {
    set {
      RoadLibPINVOKE.tagStakeResult_detalN_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeResult_detalN_get(swigCPtr);
      return ret;
    } 
  }

  public double detalE {
    set {
      RoadLibPINVOKE.tagStakeResult_detalE_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeResult_detalE_get(swigCPtr);
      return ret;
    } 
  }

  public double detalH {
    set {
      RoadLibPINVOKE.tagStakeResult_detalH_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeResult_detalH_get(swigCPtr);
      return ret;
    } 
  }

  public double distance {
    set {
      RoadLibPINVOKE.tagStakeResult_distance_set(swigCPtr, value);
    } 
  }

  public double azimuth {
    set {
      RoadLibPINVOKE.tagStakeResult_azimuth_set(swigCPtr, value);
    } 
  }

  public tagStakeResult() : this(RoadLibPINVOKE.new_tagStakeResult(), true) {
  }

}
