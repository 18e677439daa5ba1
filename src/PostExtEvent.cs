/*
 * Wraps a native event record with two time stamps, a description string and three offsets, each
 * read and written through native getters and setters on every access. The string accessors and
 * the copy constructor check for a pending native exception after the call and rethrow it; the
 * numeric and time accessors do not. Instances from either public constructor own their native
 * memory and free it once in Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class PostExtEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PostExtEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PostExtEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PostExtEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_PostExtEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public S_CommonTime time {
    set {
      PPKSloveLibPINVOKE.PostExtEvent_time_set(swigCPtr, S_CommonTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PPKSloveLibPINVOKE.PostExtEvent_time_get(swigCPtr);
      // Time getters wrap the returned pointer without ownership, so disposing the result leaves
      // the event's own storage alone; a zero pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
    } 
  }

  public S_CommonTime timeafter {
    set {
      PPKSloveLibPINVOKE.PostExtEvent_timeafter_set(swigCPtr, S_CommonTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PPKSloveLibPINVOKE.PostExtEvent_timeafter_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new S_CommonTime(cPtr, false);
    } 
  }

  public string szEventDscrp {
    set {
      PPKSloveLibPINVOKE.PostExtEvent_szEventDscrp_set(swigCPtr, value);
      // Rethrows any exception the native setter recorded, so it is raised here instead of by some
      // later unrelated check.
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = PPKSloveLibPINVOKE.PostExtEvent_szEventDscrp_get(swigCPtr);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double dN {
    set {
      PPKSloveLibPINVOKE.PostExtEvent_dN_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostExtEvent_dN_get(swigCPtr);
    } 
  }

  public double dE {
    set {
      PPKSloveLibPINVOKE.PostExtEvent_dE_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostExtEvent_dE_get(swigCPtr);
    } 
  }

  public double dH {
    set {
      PPKSloveLibPINVOKE.PostExtEvent_dH_set(swigCPtr, value);
    } 
    get {
      return PPKSloveLibPINVOKE.PostExtEvent_dH_get(swigCPtr);
    } 
  }

  public PostExtEvent() : this(PPKSloveLibPINVOKE.new_PostExtEvent__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes the source record's handle to the native copy constructor; a null item goes as a zero
  /// pointer.
  /// </summary>
  public PostExtEvent(PostExtEvent item) : this(PPKSloveLibPINVOKE.new_PostExtEvent__SWIG_1(PostExtEvent.getCPtr(item)), true) {
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

}
