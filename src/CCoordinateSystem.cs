/*
 * Wraps a native object that holds a coordinate-system parameter set, a file name and further
 * string, boolean and integer settings. Read and Save return the native boolean result, and the
 * _SP and _EP variants take a file name argument directly. Methods that take a string or object
 * argument rethrow any pending native exception. Dispose or the finalizer deletes an owned native
 * object in the same way as the converter wrapper.
 */
using System;
using System.Runtime.InteropServices;

public class CCoordinateSystem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal CCoordinateSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(CCoordinateSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CCoordinateSystem() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_CCoordinateSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native object.
  /// </summary>
  public CCoordinateSystem() : this(CoordConvertLibPINVOKE.new_CCoordinateSystem(), true) {
  }

  public void Initialize() {
    CoordConvertLibPINVOKE.CCoordinateSystem_Initialize__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// The two Initialize overloads reach different entry points, __SWIG_0 and __SWIG_1, because a C#
  /// overload needs a distinct native function.
  /// </summary>
  public void Initialize(CoordinateSystem_Parameter CoordinateSystemPar) {
    CoordConvertLibPINVOKE.CCoordinateSystem_Initialize__SWIG_1(swigCPtr, CoordinateSystem_Parameter.getCPtr(CoordinateSystemPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string is passed straight to native code, and this wrapper keeps no copy of it.
  /// </summary>
  public void SetFileName(string strFileName) {
    CoordConvertLibPINVOKE.CCoordinateSystem_SetFileName(swigCPtr, strFileName);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetFileName() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_GetFileName(swigCPtr);
  }

  /// <summary>
  /// Read and Save take no path argument, unlike the _SP and _EP variants. No exception check
  /// follows, so the caller sees a native failure only through the boolean.
  /// </summary>
  public bool Read() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_Read(swigCPtr);
  }

  /// <summary>
  /// The result is held in ret until the pending-exception check passes, so a recorded exception
  /// replaces the return value.
  /// </summary>
  public bool Read_SP(string strFileName) {
    bool ret = CoordConvertLibPINVOKE.CCoordinateSystem_Read_SP(swigCPtr, strFileName);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Read_EP(string strFileName) {
    bool ret = CoordConvertLibPINVOKE.CCoordinateSystem_Read_EP(swigCPtr, strFileName);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Save() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_Save(swigCPtr);
  }

  public bool Save_SP(string strFileName) {
    bool ret = CoordConvertLibPINVOKE.CCoordinateSystem_Save_SP(swigCPtr, strFileName);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Save_EP(string strFileName) {
    bool ret = CoordConvertLibPINVOKE.CCoordinateSystem_Save_EP(swigCPtr, strFileName);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new wrapper that owns the returned pointer and deletes it when disposed.
  /// </summary>
  public CoordinateSystem_Parameter GetCoordinateSystemPar() {
    return new CoordinateSystem_Parameter(CoordConvertLibPINVOKE.CCoordinateSystem_GetCoordinateSystemPar(swigCPtr), true);
  }

  public void SetCoordinateSystemPar(CoordinateSystem_Parameter CoordinateSystemPar) {
    CoordConvertLibPINVOKE.CCoordinateSystem_SetCoordinateSystemPar(swigCPtr, CoordinateSystem_Parameter.getCPtr(CoordinateSystemPar));
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the string through unchanged and then rethrows any pending exception. GetPassword reads
  /// it back from the native object.
  /// </summary>
  public void SetPassword(string strPassword) {
    CoordConvertLibPINVOKE.CCoordinateSystem_SetPassword(swigCPtr, strPassword);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPassword() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_GetPassword(swigCPtr);
  }

  public void SetPassword_Advance(string strPassword) {
    CoordConvertLibPINVOKE.CCoordinateSystem_SetPassword_Advance(swigCPtr, strPassword);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPassword_Advance() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_GetPassword_Advance(swigCPtr);
  }

  /// <summary>
  /// Takes only a value argument, and no exception check follows.
  /// </summary>
  public void SetEncrypt(bool bIsEncrypt) {
    CoordConvertLibPINVOKE.CCoordinateSystem_SetEncrypt(swigCPtr, bIsEncrypt);
  }

  public bool IsEncrypt() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_IsEncrypt(swigCPtr);
  }

  /// <summary>
  /// Year, month and day are passed as three separate ints with no range checking in this wrapper.
  /// GetLimitYear, GetLimitMonth and GetLimitDay read them back one at a time.
  /// </summary>
  public void SetLimitDate(int nYear, int nMonth, int nDay) {
    CoordConvertLibPINVOKE.CCoordinateSystem_SetLimitDate(swigCPtr, nYear, nMonth, nDay);
  }

  public int GetLimitYear() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_GetLimitYear(swigCPtr);
  }

  public int GetLimitMonth() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_GetLimitMonth(swigCPtr);
  }

  public int GetLimitDay() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_GetLimitDay(swigCPtr);
  }

  /// <summary>
  /// The lower-case names getLimitDevice and setLimitDevice match their native entry points.
  /// </summary>
  public string getLimitDevice() {
    return CoordConvertLibPINVOKE.CCoordinateSystem_getLimitDevice(swigCPtr);
  }

  public void setLimitDevice(string strDeviceSN) {
    CoordConvertLibPINVOKE.CCoordinateSystem_setLimitDevice(swigCPtr, strDeviceSN);
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
  }
}
