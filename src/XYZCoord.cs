/*
 * Wraps a native XYZCoord object held by pointer; each property and method passes the handle to
 * CoordConvertLibPINVOKE, so the values live on the native side. Public constructors create and
 * own the native object, while the internal constructor may wrap one it does not own. Dispose
 * frees the native object only when it is owned and then zeroes the handle. The finalizer calls
 * Dispose as a fallback.
 */
using System;
using System.Runtime.InteropServices;

public class XYZCoord:IDisposable
{
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public double dX
	{
	  set {
	    CoordConvertLibPINVOKE.XYZCoord_dX_set(swigCPtr, value);
	  } 
	  get {
	    return CoordConvertLibPINVOKE.XYZCoord_dX_get(swigCPtr);
	  } 
	} 
	
	public double dY
	{
	  set {
	    CoordConvertLibPINVOKE.XYZCoord_dY_set(swigCPtr, value);
	  } 
	  get {
	    return CoordConvertLibPINVOKE.XYZCoord_dY_get(swigCPtr);
	  } 
	} 
	
	public double dZ
	{
	  set {
	    CoordConvertLibPINVOKE.XYZCoord_dZ_set(swigCPtr, value);
	  } 
	  get {
	    return CoordConvertLibPINVOKE.XYZCoord_dZ_get(swigCPtr);
	  } 
	} 
	
	internal XYZCoord(IntPtr cPtr, bool cMemoryOwn)
	{
	  swigCMemOwn = cMemoryOwn;
	  swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef getCPtr(XYZCoord obj)
	{
	  return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~XYZCoord()
	{
	  Dispose();
	}

	public virtual void Dispose()
	{
	 lock(this) {
	    // Clearing swigCMemOwn before the delete keeps a second Dispose, or the finalizer, from
	    // deleting twice. After this, calls on the object pass a zero handle.
	    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
	      swigCMemOwn = false;
	      CoordConvertLibPINVOKE.delete_XYZCoord(swigCPtr);
	    }
	    swigCPtr = new HandleRef(null, IntPtr.Zero);
	    GC.SuppressFinalize(this);
	  }
	}

  public XYZCoord(double x, double y, double z) : this(CoordConvertLibPINVOKE.new_XYZCoord__SWIG_0(x, y, z), true) {
  }

  public XYZCoord(double x, double y) : this(CoordConvertLibPINVOKE.new_XYZCoord__SWIG_1(x, y), true) {
  }

  public XYZCoord(double x) : this(CoordConvertLibPINVOKE.new_XYZCoord__SWIG_2(x), true) {
  }

  public XYZCoord() : this(CoordConvertLibPINVOKE.new_XYZCoord__SWIG_3(), true) {
  }

  public void Initialize() {
    CoordConvertLibPINVOKE.XYZCoord_Initialize(swigCPtr);
  }

  public string GetString() {
    return CoordConvertLibPINVOKE.XYZCoord_GetString(swigCPtr);
  }

  public bool Decode(string strData) {
    bool ret = CoordConvertLibPINVOKE.XYZCoord_Decode(swigCPtr, strData);
    // A native error recorded during Decode is rethrown here as a managed exception.
    if (CoordConvertLibPINVOKE.SWIGPendingException.Pending) throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
