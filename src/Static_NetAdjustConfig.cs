/*
 * Configures a network adjustment through a native object that the public constructor creates and
 * owns. Each setter writes straight into the native object and each getter reads it back, so
 * values live only on the native side and no range checks happen here. After Dispose the handle is
 * zero, and later property calls pass that zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class Static_NetAdjustConfig : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Static_NetAdjustConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Static_NetAdjustConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Static_NetAdjustConfig() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_NetAdjustConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int NumOfIteration {
    set {
      StaticSloveLibPINVOKE.Static_NetAdjustConfig_NumOfIteration_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_NetAdjustConfig_NumOfIteration_get(swigCPtr);
      return ret;
    } 
  }

  public int FreeAjustType {
    set {
      StaticSloveLibPINVOKE.Static_NetAdjustConfig_FreeAjustType_set(swigCPtr, value);
    } 
    get {
      int ret = StaticSloveLibPINVOKE.Static_NetAdjustConfig_FreeAjustType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses into native code as an int. Casting back does not check that the native value
  /// is a defined HFixEnum member, so an unknown number comes back as an unnamed enum value.
  /// </summary>
  public HFixEnum HeightFitMod {
    set {
      StaticSloveLibPINVOKE.Static_NetAdjustConfig_HeightFitMod_set(swigCPtr, (int)value);
    } 
    get {
      HFixEnum ret = (HFixEnum)StaticSloveLibPINVOKE.Static_NetAdjustConfig_HeightFitMod_get(swigCPtr);
      return ret;
    } 
  }

  public double SignificaceLevel {
    set {
      StaticSloveLibPINVOKE.Static_NetAdjustConfig_SignificaceLevel_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_NetAdjustConfig_SignificaceLevel_get(swigCPtr);
      return ret;
    } 
  }

  public double BSStdLoef {
    set {
      StaticSloveLibPINVOKE.Static_NetAdjustConfig_BSStdLoef_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_NetAdjustConfig_BSStdLoef_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true makes this wrapper the owner, so Dispose or the finalizer deletes the native
  /// config it just allocated.
  /// </summary>
  public Static_NetAdjustConfig() : this(StaticSloveLibPINVOKE.new_Static_NetAdjustConfig(), true) {
  }

}
