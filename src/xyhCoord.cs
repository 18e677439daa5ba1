/*
 * Managed handle for a native xyhCoord with x, y and h values; the properties, Initialize,
 * GetString and Decode all forward the stored pointer to CoordConvertLibPINVOKE. Objects made by
 * the public constructors own their native memory, while the internal constructor takes an
 * ownership flag from the caller. Dispose deletes owned native memory once and resets the handle
 * to zero, and the finalizer runs the same path.
 */
using System;
using System.Runtime.InteropServices;

public class xyhCoord:IDisposable
{
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public double dx
	{
	  set {
	    CoordConvertLibPINVOKE.xyhCoord_dx_set(swigCPtr, value);
	  } 
	  get {
	    return CoordConvertLibPINVOKE.xyhCoord_dx_get(swigCPtr);
	  } 
	} 
	
	public double dy
	{
	  set {
	    CoordConvertLibPINVOKE.xyhCoord_dy_set(swigCPtr, value);
	  } 
	  get {
	    return CoordConvertLibPINVOKE.xyhCoord_dy_get(swigCPtr);
	  } 
	} 
	
	public double dh
	{
	  set {
	    CoordConvertLibPINVOKE.xyhCoord_dh_set(swigCPtr, value);
	  } 
	  get {
	    return CoordConvertLibPINVOKE.xyhCoord_dh_get(swigCPtr);
	  } 
	} 
	
	internal xyhCoord(IntPtr cPtr, bool cMemoryOwn)
	{
	  swigCMemOwn = cMemoryOwn;
	  swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(xyhCoord obj)
	{
	  // A null wrapper is passed to native code as a zero pointer.
	  return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~xyhCoord()
	{
	  Dispose();
	}

	public virtual void Dispose()
	{
	 lock(this) {
	    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
	      // Ownership is dropped before the delete call, so repeat Dispose calls and the finalizer
	      // skip it.
	      swigCMemOwn = false;
	      CoordConvertLibPINVOKE.delete_xyhCoord(swigCPtr);
	    }
	    swigCPtr = new HandleRef(null, IntPtr.Zero);
	    GC.SuppressFinalize(this);
	  }
	}

  public xyhCoord(double x, double y, double h) : this(CoordConvertLibPINVOKE.new_xyhCoord__SWIG_0(x, y, h), true) {
  }

  public xyhCoord(double x, double y) : this(CoordConvertLibPINVOKE.new_xyhCoord__SWIG_1(x, y), true) {
  }

  public xyhCoord(double x) : this(CoordConvertLibPINVOKE.new_xyhCoord__SWIG_2(x), true) {
  }

  public xyhCoord() : this(CoordConvertLibPINVOKE.new_xyhCoord__SWIG_3(), true) {
  }

  public void Initialize() {
    CoordConvertLibPINVOKE.xyhCoord_Initialize(swigCPtr);
  }

  public string GetString() {
    return CoordConvertLibPINVOKE.xyhCoord_GetString(swigCPtr);
  }

  public bool Decode(string strData) {
    bool ret = CoordConvertLibPINVOKE.xyhCoord_Decode(swigCPtr, strData);
    // Any exception left pending by the native Decode is thrown here after the call returns.
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
