/*
 * Wraps a native point record through StaticSloveLibPINVOKE: a name, a connection flag, a link to
 * a Static_ControlPoint, and many doubles grouped by suffix. All of these live on the native side
 * and are forwarded on each access. Five constructors each create an owned native instance,
 * picking a native overload by how many of the name and three doubles are given. Those that take a
 * name throw any pending native exception. Dispose and the finalizer delete an owned instance once
 * and zero the pointer, as in the other classes.
 */
using System;
using System.Runtime.InteropServices;

public class Static_AdjustPoint : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being finalized
  /// while a native call that uses it is in progress.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True for instances made by the public constructors; when false, Dispose only zeroes the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal Static_AdjustPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null point becomes a zero pointer, so native calls can receive null.
  /// </summary>
  internal static HandleRef getCPtr(Static_AdjustPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    
  ~Static_AdjustPoint() {
    Dispose();
  }
  
  public virtual void Dispose() {
    // The lock keeps a user Dispose and the finalizer from both passing the zero check and
    // deleting the same native instance.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
		swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_Static_AdjustPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when nothing was owned, so a disposed or borrowing wrapper never reaches the
      // finalizer afterwards.
      GC.SuppressFinalize(this);
    }
  }

  public string PName {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_PName_set(swigCPtr, value);
      // String access is the only property path that checks for a pending native exception. If one
      // was recorded during the call, it is thrown here instead of the setter returning normally.
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = StaticSloveLibPINVOKE.Static_AdjustPoint_PName_get(swigCPtr);
      if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bConnected {
    set {
      // bConnected is a native flag; nothing in this class sets it from other fields.
      StaticSloveLibPINVOKE.Static_AdjustPoint_bConnected_set(swigCPtr, value);
    } 
    get {
      bool ret = StaticSloveLibPINVOKE.Static_AdjustPoint_bConnected_get(swigCPtr);
      return ret;
    } 
  }

  public Static_ControlPoint RelatedCP {
    set {
      // Passes the control point's native pointer, or a zero pointer when value is null, to the
      // native setter.
      StaticSloveLibPINVOKE.Static_AdjustPoint_RelatedCP_set(swigCPtr, Static_ControlPoint.getCPtr(value));
    } 
    get {
      // Each read wraps the returned pointer in a new Static_ControlPoint with ownership false, so
      // disposing that wrapper leaves the native control point alone. A zero pointer returns null,
      // and two reads give distinct wrapper objects.
      IntPtr cPtr = StaticSloveLibPINVOKE.Static_AdjustPoint_RelatedCP_get(swigCPtr);
      Static_ControlPoint ret = (cPtr == IntPtr.Zero) ? null : new Static_ControlPoint(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The dWGS84Pos_, dLocalPos_, dWGS84PosAjusted_ and dLocalPosAjusted_ groups each hold three
  /// doubles named by suffix. Input and adjusted values are separate native fields, and nothing
  /// here converts one into another.
  /// </summary>
  public double dWGS84Pos_X {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84Pos_X_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84Pos_X_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84Pos_Y {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84Pos_Y_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84Pos_Y_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84Pos_Z {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84Pos_Z_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84Pos_Z_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPos_N {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPos_N_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPos_N_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPos_E {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPos_E_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPos_E_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPos_h {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPos_h_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPos_h_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84PosAjusted_X {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84PosAjusted_X_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84PosAjusted_X_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84PosAjusted_Y {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84PosAjusted_Y_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84PosAjusted_Y_get(swigCPtr);
      return ret;
    } 
  }

  public double dWGS84PosAjusted_Z {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84PosAjusted_Z_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dWGS84PosAjusted_Z_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPosAjusted_N {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPosAjusted_N_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPosAjusted_N_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPosAjusted_E {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPosAjusted_E_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPosAjusted_E_get(swigCPtr);
      return ret;
    } 
  }

  public double dLocalPosAjusted_h {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPosAjusted_h_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_dLocalPosAjusted_h_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// QXYZ00 to QXYZ22 are nine doubles whose two suffix digits each run 0 to 2. This class keeps no
  /// relation between them, so each is read and written on its own.
  /// </summary>
  public double QXYZ00 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ00_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ00_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ01 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ01_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ01_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ02 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ02_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ02_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ10 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ10_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ10_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ11 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ11_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ11_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ12 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ12_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ12_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ20 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ20_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ20_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ21 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ21_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ21_get(swigCPtr);
      return ret;
    } 
  }

  public double QXYZ22 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ22_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QXYZ22_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// QNEh00 to QNEh22 follow the same nine-value pattern as the QXYZ properties and are separate
  /// native fields from them.
  /// </summary>
  public double QNEh00 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh00_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh00_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh01 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh01_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh01_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh02 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh02_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh02_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh10 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh10_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh10_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh11 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh11_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh11_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh12 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh12_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh12_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh20 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh20_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh20_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh21 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh21_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh21_get(swigCPtr);
      return ret;
    } 
  }

  public double QNEh22 {
    set {
      StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh22_set(swigCPtr, value);
    } 
    get {
      double ret = StaticSloveLibPINVOKE.Static_AdjustPoint_QNEh22_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Uses the __SWIG_0 native constructor, owned by this wrapper, and no pending-exception check
  /// follows.
  /// </summary>
  public Static_AdjustPoint() : this(StaticSloveLibPINVOKE.new_Static_AdjustPoint__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes the name and all three doubles to the __SWIG_1 native constructor. If a native
  /// exception is pending, it is thrown after the chained constructor has stored the pointer with
  /// ownership true, so the finalizer later deletes that instance.
  /// </summary>
  public Static_AdjustPoint(string name, double dX, double dY, double dZ) : this(StaticSloveLibPINVOKE.new_Static_AdjustPoint__SWIG_1(name, dX, dY, dZ), true) {
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern with name, dX and dY, mapped to the __SWIG_2 native constructor.
  /// </summary>
  public Static_AdjustPoint(string name, double dX, double dY) : this(StaticSloveLibPINVOKE.new_Static_AdjustPoint__SWIG_2(name, dX, dY), true) {
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Name and dX only, mapped to the __SWIG_3 native constructor.
  /// </summary>
  public Static_AdjustPoint(string name, double dX) : this(StaticSloveLibPINVOKE.new_Static_AdjustPoint__SWIG_3(name, dX), true) {
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Name only, mapped to __SWIG_4. Like each constructor that takes a name, it checks for a
  /// pending native exception after construction.
  /// </summary>
  public Static_AdjustPoint(string name) : this(StaticSloveLibPINVOKE.new_Static_AdjustPoint__SWIG_4(name), true) {
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

}
