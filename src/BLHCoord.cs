/*
 * Wraps a native coordinate object that holds latitude, longitude and altitude. Each property and
 * method forwards the stored handle to CoordConvertLibPINVOKE, so the values live only on the
 * native side. Instances built through the public constructors own their native memory, and
 * Dispose, whether called directly or from the finalizer, deletes it once and then zeroes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;

public class BLHCoord : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. The internal constructor accepts
  /// false for pointers that are owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal BLHCoord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BLHCoord obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BLHCoord() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose cannot free the same
          // native object twice.
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_BLHCoord(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later calls pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dLatitude { set {
      CoordConvertLibPINVOKE.BLHCoord_dLatitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.BLHCoord_dLatitude_get(swigCPtr);
    } 
  }

  public double dLongitude { set {
      CoordConvertLibPINVOKE.BLHCoord_dLongitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.BLHCoord_dLongitude_get(swigCPtr);
    } 
  }

  public double dAltitude { set {
      CoordConvertLibPINVOKE.BLHCoord_dAltitude_set(swigCPtr, value);
    } 
    get {
      return CoordConvertLibPINVOKE.BLHCoord_dAltitude_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The four public constructors pick the native overload by argument count, and each takes
  /// ownership.
  /// </summary>
  public BLHCoord(double dB, double dL, double dH) : this(CoordConvertLibPINVOKE.new_BLHCoord__SWIG_0(dB, dL, dH), true) {
  }

  public BLHCoord(double dB, double dL) : this(CoordConvertLibPINVOKE.new_BLHCoord__SWIG_1(dB, dL), true) {
  }

  public BLHCoord(double dB) : this(CoordConvertLibPINVOKE.new_BLHCoord__SWIG_2(dB), true) {
  }

  public BLHCoord() : this(CoordConvertLibPINVOKE.new_BLHCoord__SWIG_3(), true) {
  }

  public void Initialize() {
    CoordConvertLibPINVOKE.BLHCoord_Initialize(swigCPtr);
  }

  public string GetString() {
    string ret = CoordConvertLibPINVOKE.BLHCoord_GetString(swigCPtr);
    return ret;
  }

  public bool Decode(string strData) {
    bool ret = CoordConvertLibPINVOKE.BLHCoord_Decode(swigCPtr, strData);
    // A native error recorded during Decode is rethrown here as a managed exception.
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
