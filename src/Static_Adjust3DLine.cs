/*
 * Gives managed code access to one native line record whose data lives on the native side. Each
 * property getter and setter, and each of LineLength, AdjustedLineLength and RalativeError,
 * forwards to a StaticSloveLibPINVOKE entry point with the stored pointer, so this object caches
 * no value. The public constructor creates a native instance that this wrapper owns, while the
 * internal constructor adopts an existing pointer with ownership chosen by the caller. Dispose,
 * called directly or from the finalizer, deletes an owned native instance once and then zeroes the
 * pointer. Only the two string properties check for a pending native exception after the call.
 */
using System;
using System.Runtime.InteropServices;

public class Static_Adjust3DLine : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper; HandleRef keeps the wrapper reachable until each
  /// native call returns, so the finalizer cannot delete the native object during a call. It
  /// becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native instance. Wrappers built over pointers borrowed
  /// from another native object pass false, so disposing them frees nothing.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Adopts an existing native pointer without copying it; cMemoryOwn decides whether Dispose later
  /// deletes it.
  /// </summary>
  internal Static_Adjust3DLine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Unwraps an object for native calls; a null object maps to a zero pointer instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(Static_Adjust3DLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    
  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Static_Adjust3DLine() {
    Dispose();
  }
  
  public virtual void Dispose() {
    // The lock makes Dispose on a user thread and on the finalizer thread run one at a time, so
    // the delete below cannot run twice concurrently.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
		// Ownership is cleared before the delete, so this block deletes at most once for this
		// wrapper.
		swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_Adjust3DLine(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip the whole block, whether or not the
        // instance was owned.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string stPoint {
    set {
      // After the native setter returns, any exception the native layer recorded during the call
      // is thrown here as a managed exception.
      StaticSloveLibPINVOKE.Static_Adjust3DLine_stPoint_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The getter follows the same order: it fetches the string first, then throws any pending
      // native exception before returning the value.
      string ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_stPoint_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string endPoint {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_endPoint_set(swigCPtr, value);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_endPoint_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double DX {
    set {
      // Numeric properties such as DX pass the value to the native setter with no
      // pending-exception check, unlike the string properties.
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_get(swigCPtr);
      return ret;
    } 
  }

  public double DY {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_get(swigCPtr);
      return ret;
    } 
  }

  public double DZ {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// QXYZ00 through QXYZ22 are nine separate doubles whose two suffix digits each run 0 to 2. Each
  /// reads or writes its own native value, and the managed side derives none of them from another.
  /// </summary>
  public double QXYZ00 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ00_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ00_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ01 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ01_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ01_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ02 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ02_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ02_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ10 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ10_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ10_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ11 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ11_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ11_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ12 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ12_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ12_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ20 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ20_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ20_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ21 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ21_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ21_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ22 {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ22_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_QXYZ22_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The _Input_STD, _Adjusted and _Adjusted_STD groups each hold one value per X, Y and Z suffix,
  /// read and written independently.
  /// </summary>
  public double DX_Input_STD {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_Input_STD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_Input_STD_get(swigCPtr);
      return ret;
    } 
  }

  public double DY_Input_STD {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_Input_STD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_Input_STD_get(swigCPtr);
      return ret;
    } 
  }

  public double DZ_Input_STD {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_Input_STD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_Input_STD_get(swigCPtr);
      return ret;
    } 
  }

  public double DX_Adjusted {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_Adjusted_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_Adjusted_get(swigCPtr);
      return ret;
    } 
  }

  public double DY_Adjusted {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_Adjusted_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_Adjusted_get(swigCPtr);
      return ret;
    } 
  }

  public double DZ_Adjusted {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_Adjusted_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_Adjusted_get(swigCPtr);
      return ret;
    } 
  }

  public double DX_Adjusted_STD {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_Adjusted_STD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DX_Adjusted_STD_get(swigCPtr);
      return ret;
    } 
  }

  public double DY_Adjusted_STD {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_Adjusted_STD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DY_Adjusted_STD_get(swigCPtr);
      return ret;
    } 
  }

  public double DZ_Adjusted_STD {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_Adjusted_STD_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_DZ_Adjusted_STD_get(swigCPtr);
      return ret;
    } 
  }

  public double dVdX {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_dVdX_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_dVdX_get(swigCPtr);
      return ret;
    } 
  }

  public double dVdY {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_dVdY_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_dVdY_get(swigCPtr);
      return ret;
    } 
  }

  public double dVdZ {
    set {
      StaticSloveLibPINVOKE.Static_Adjust3DLine_dVdZ_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_dVdZ_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native instance and passes ownership true, so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public Static_Adjust3DLine() : this(StaticSloveLibPINVOKE.new_Static_Adjust3DLine(), true) {
  }

  /// <summary>
  /// Makes a fresh native call on every invocation and stores nothing here. Unlike the string
  /// properties, no pending-exception check follows the call.
  /// </summary>
  public double LineLength() {
    double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_LineLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like LineLength, this makes a fresh native call each time, with no caching on the managed
  /// side.
  /// </summary>
  public double AdjustedLineLength() {
    double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_AdjustedLineLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards to the native RalativeError entry point each time and returns its double unchanged.
  /// </summary>
  public double RalativeError() {
    double ret = StaticSloveLibPINVOKE.Static_Adjust3DLine_RalativeError(swigCPtr);
    return ret;
  }

}
