/*
 * Wraps one native solver object and forwards each public method to StaticSloveLibPINVOKE, passing
 * its own handle first and every wrapper argument as that wrapper's native handle. The vectors
 * filled by GetBroadEphVectors and GetSp3EphVectors have the same types that GetStaticResult and
 * GetSPPCoord take, so one set of vectors can feed both. Outputs come back through the objects
 * passed in and through an int return. Most calls check the native pending-exception slot
 * afterwards, so native errors surface as managed exceptions at the call site.
 */
using System;
using System.Runtime.InteropServices;

public class CStaticSlove : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from being
  /// collected while a native call using the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting,
  /// so a second call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal CStaticSlove(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so a null argument reaches native code as a null
  /// pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(CStaticSlove obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owned object that was never disposed is still deleted, but
  /// on the finalizer thread.
  /// </summary>
  ~CStaticSlove() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises Dispose between user code and the finalizer; once the handle is zero,
  /// later calls only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_CStaticSlove(swigCPtr);
        }
        // The handle is zeroed for non-owned objects too, so any call made after Dispose passes a
        // zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it, so Dispose or the finalizer deletes it.
  /// </summary>
  public CStaticSlove() : this(StaticSloveLibPINVOKE.new_CStaticSlove(), true) {
  }

  /// <summary>
  /// BDSEphVector and GALEphVector use the GPS vector type; result is filled in place and the
  /// native int is returned unchanged.
  /// </summary>
  public int GetStaticResult(string strBaseOfilename, string strRoveOfilename, VectorStatic_Ephemeris_GPS GPSEphVector, VectorStatic_Ephemeris_GPS BDSEphVector, VectorStatic_Ephemeris_GPS GALEphVector, VectorStatic_Ephemeris_Glonass GloEphVector, VectorStatic_Ephemeris_Sp3 Sp3EphVector, double dPCOBaseL1, double dPCORoveL1, double dPCOBaseL2, double dPCORoveL2, double dAntHBase, double dAntHRove, Static_ProcessOption StaticOption, StaticResult result) {
    int ret = StaticSloveLibPINVOKE.CStaticSlove_GetStaticResult(swigCPtr, strBaseOfilename, strRoveOfilename, VectorStatic_Ephemeris_GPS.getCPtr(GPSEphVector), VectorStatic_Ephemeris_GPS.getCPtr(BDSEphVector), VectorStatic_Ephemeris_GPS.getCPtr(GALEphVector), VectorStatic_Ephemeris_Glonass.getCPtr(GloEphVector), VectorStatic_Ephemeris_Sp3.getCPtr(Sp3EphVector), dPCOBaseL1, dPCORoveL1, dPCOBaseL2, dPCORoveL2, dAntHBase, dAntHRove, Static_ProcessOption.getCPtr(StaticOption), StaticResult.getCPtr(result));
    // Native failures are recorded as pending rather than thrown across the boundary; this check
    // rethrows one as a managed exception after the call returns.
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSPPCoord(string strOfilename, VectorStatic_Ephemeris_GPS GPSEphVector, VectorStatic_Ephemeris_GPS BDSEphVector, VectorStatic_Ephemeris_GPS GALEphVector, VectorStatic_Ephemeris_Glonass GloEphVector, SPPCoordInfo coordInfo) {
    int ret = StaticSloveLibPINVOKE.CStaticSlove_GetSPPCoord(swigCPtr, strOfilename, VectorStatic_Ephemeris_GPS.getCPtr(GPSEphVector), VectorStatic_Ephemeris_GPS.getCPtr(BDSEphVector), VectorStatic_Ephemeris_GPS.getCPtr(GALEphVector), VectorStatic_Ephemeris_Glonass.getCPtr(GloEphVector), SPPCoordInfo.getCPtr(coordInfo));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetOFileSateInfo(string strOfilename, string strOutSateFilename) {
    int ret = StaticSloveLibPINVOKE.CStaticSlove_GetOFileSateInfo(swigCPtr, strOfilename, strOutSateFilename);
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFileHeadInfo(string strFilePathName, RinexStaticHeadInfo headInfo) {
    int ret = StaticSloveLibPINVOKE.CStaticSlove_GetFileHeadInfo(swigCPtr, strFilePathName, RinexStaticHeadInfo.getCPtr(headInfo));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike the calls around it.
  /// </summary>
  public int GetLeapSeconds(int year, int month, int day, int hour, int minute, double second) {
    int ret = StaticSloveLibPINVOKE.CStaticSlove_GetLeapSeconds(swigCPtr, year, month, day, hour, minute, second);
    return ret;
  }

  /// <summary>
  /// Passes the file-name vector and four output vectors by handle; with no return value, a failure
  /// reaches the caller only as a rethrown pending exception.
  /// </summary>
  public void GetBroadEphVectors(VectorString NavFileNames, VectorStatic_Ephemeris_GPS GPSEphVector, VectorStatic_Ephemeris_GPS BDSEphVector, VectorStatic_Ephemeris_GPS GALEphVector, VectorStatic_Ephemeris_Glonass GlonassEphVector) {
    StaticSloveLibPINVOKE.CStaticSlove_GetBroadEphVectors(swigCPtr, VectorString.getCPtr(NavFileNames), VectorStatic_Ephemeris_GPS.getCPtr(GPSEphVector), VectorStatic_Ephemeris_GPS.getCPtr(BDSEphVector), VectorStatic_Ephemeris_GPS.getCPtr(GALEphVector), VectorStatic_Ephemeris_Glonass.getCPtr(GlonassEphVector));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetSp3EphVectors(VectorString NavFileNames, VectorStatic_Ephemeris_Sp3 Sp3EphVector) {
    StaticSloveLibPINVOKE.CStaticSlove_GetSp3EphVectors(swigCPtr, VectorString.getCPtr(NavFileNames), VectorStatic_Ephemeris_Sp3.getCPtr(Sp3EphVector));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the pointer crosses over, and HandleRef keeps the listener alive just for this call, so
  /// the caller must keep its own reference while native code may still call back.
  /// </summary>
  public void regProgressListener(ProgressListener listener) {
    StaticSloveLibPINVOKE.CStaticSlove_regProgressListener(swigCPtr, ProgressListener.getCPtr(listener));
  }

}
