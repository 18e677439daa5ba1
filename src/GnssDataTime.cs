/*
 * Exposes seven integer date and time fields of a native structure. Each property read or write
 * goes through GnssParseLibPINVOKE, so nothing is cached on the managed side and no range checks
 * happen here. Objects built with the public constructor own their native memory; those wrapped
 * from a pointer, such as the ones returned by GnssLocationData.datatime, do not.
 */
using System;
using System.Runtime.InteropServices;

public class GnssDataTime : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native structure; it is false for wrappers over memory
  /// owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal GnssDataTime(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(GnssDataTime obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~GnssDataTime() {
    Dispose();
  }

  /// <summary>
  /// The finalizer also calls this; the lock and the zeroed handle make a second call skip the
  /// delete, and an unowned instance only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_GnssDataTime(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Values pass through unchanged here, so a month of 13 is not rejected by this code; callers
  /// that need a valid date must check ranges themselves.
  /// </summary>
  public int year {
    set {
      GnssParseLibPINVOKE.GnssDataTime_year_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_year_get(swigCPtr);
    } 
  }

  public int month {
    set {
      GnssParseLibPINVOKE.GnssDataTime_month_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_month_get(swigCPtr);
    } 
  }

  public int day {
    set {
      GnssParseLibPINVOKE.GnssDataTime_day_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_day_get(swigCPtr);
    } 
  }

  public int hour {
    set {
      GnssParseLibPINVOKE.GnssDataTime_hour_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_hour_get(swigCPtr);
    } 
  }

  public int minute {
    set {
      GnssParseLibPINVOKE.GnssDataTime_minute_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_minute_get(swigCPtr);
    } 
  }

  public int second {
    set {
      GnssParseLibPINVOKE.GnssDataTime_second_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_second_get(swigCPtr);
    } 
  }

  public int millisecond {
    set {
      GnssParseLibPINVOKE.GnssDataTime_millisecond_set(swigCPtr, value);
    } 
    get {
      return GnssParseLibPINVOKE.GnssDataTime_millisecond_get(swigCPtr);
    } 
  }

  public GnssDataTime() : this(GnssParseLibPINVOKE.new_GnssDataTime(), true) {
  }

}
