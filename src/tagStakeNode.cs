using System;
using System.Runtime.InteropServices;

public class tagStakeNode : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal tagStakeNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(tagStakeNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tagStakeNode() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_tagStakeNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string name {
    set {
      RoadLibPINVOKE.tagStakeNode_name_set(swigCPtr, value);
      if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public double north {
    set {
      RoadLibPINVOKE.tagStakeNode_north_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeNode_north_get(swigCPtr);
      return ret;
    } 
  }

  public double east {
    set {
      RoadLibPINVOKE.tagStakeNode_east_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeNode_east_get(swigCPtr);
      return ret;
    } 
  }

  public double height {
    set {
      RoadLibPINVOKE.tagStakeNode_height_set(swigCPtr, value);
    } 
    get {
      double ret = RoadLibPINVOKE.tagStakeNode_height_get(swigCPtr);
      return ret;
    } 
  }

  public double mileage {
    set {
      RoadLibPINVOKE.tagStakeNode_mileage_set(swigCPtr, value);
    } 
  }

  public double offset {
    set {
      RoadLibPINVOKE.tagStakeNode_offset_set(swigCPtr, value);
    } 
  }

  public double azimuth {
    set {
      RoadLibPINVOKE.tagStakeNode_azimuth_set(swigCPtr, value);
    } 
  }

  public tagStakeNode() : this(RoadLibPINVOKE.new_tagStakeNode(), true) {
  }

}
