/*
 * Lets a managed subclass stand in for a native coordinate-conversion callback object. The base
 * BLHtoxyh and xyhtoBLH forward to the native implementations. When a subclass overrides either
 * one, the constructor detects the override by reflection and registers a delegate with native
 * code, so native calls to that method are routed into the override through the private
 * SwigDirector methods. Pointers handed to those callbacks are wrapped without ownership, so the
 * override reads and writes native memory in place.
 */
using System;
using System.Runtime.InteropServices;

public class CoordConvertListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoordConvertListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoordConvertListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordConvertListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_CoordConvertListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void BLHtoxyh(tagCoordBLH blh, tagCoordxyh xyh) {
    StaticSloveLibPINVOKE.CoordConvertListener_BLHtoxyh(swigCPtr, tagCoordBLH.getCPtr(blh), tagCoordxyh.getCPtr(xyh));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void xyhtoBLH(tagCoordxyh xyh, tagCoordBLH blh) {
    StaticSloveLibPINVOKE.CoordConvertListener_xyhtoBLH(swigCPtr, tagCoordxyh.getCPtr(xyh), tagCoordBLH.getCPtr(blh));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateCoordConvertListener_0(IntPtr blh, IntPtr xyh);
  public delegate void SwigDelegateCoordConvertListener_1(IntPtr xyh, IntPtr blh);

  /// <summary>
  /// Kept in fields so each delegate stays reachable as long as this wrapper; native code holds
  /// only a function pointer, which would dangle if the delegate were collected. Left null for
  /// methods not overridden.
  /// </summary>
  private SwigDelegateCoordConvertListener_0 swigDelegate0;
  private SwigDelegateCoordConvertListener_1 swigDelegate1;

  /// <summary>
  /// Exact parameter types for the override lookup; an overload with other parameter types is not
  /// treated as an override.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="3#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="2#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="1#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="0#")]
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(tagCoordBLH), typeof(tagCoordxyh) };
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="3#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="2#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="1#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="0#")]
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(tagCoordxyh), typeof(tagCoordBLH) };

  /// <summary>
  /// Connection runs after the native object exists; only the runtime type is consulted, so it
  /// works before the subclass constructor body runs.
  /// </summary>
  public CoordConvertListener() : this(StaticSloveLibPINVOKE.new_CoordConvertListener(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("BLHtoxyh", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateCoordConvertListener_0(SwigDirectorBLHtoxyh);
    if (SwigDerivedClassHasMethod("xyhtoBLH", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateCoordConvertListener_1(SwigDirectorxyhtoBLH);
    // Null is passed for each method not overridden, so native code receives a callback only for
    // the overridden ones.
    StaticSloveLibPINVOKE.CoordConvertListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod returns the most derived declaration; if that is CoordConvertListener itself,
    // IsSubclassOf is false and no callback is registered.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(CoordConvertListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Both wrappers are built with ownership false, so disposing or finalizing them never deletes
  /// the native structures.
  /// </summary>
  private void SwigDirectorBLHtoxyh(IntPtr blh, IntPtr xyh) {
    BLHtoxyh(new tagCoordBLH(blh, false), new tagCoordxyh(xyh, false));
  }

  private void SwigDirectorxyhtoBLH(IntPtr xyh, IntPtr blh) {
    xyhtoBLH(new tagCoordxyh(xyh, false), new tagCoordBLH(blh, false));
  }
}
