/*
 * Carries native parser events into managed code. A subclass overrides any of the six virtual
 * callbacks, and the instance is registered through CDataParseManage.RegGnssOutputListener.
 * Construction creates the native listener, then uses reflection on the runtime type to find which
 * callbacks are overridden, and hands one delegate per override to the native side. Each delegate
 * enters a private SwigDirector method, which turns raw pointers into non-owning wrappers and
 * integers into enums before calling the override. Callbacks left unoverridden get a null
 * delegate, and the base virtual methods forward to the native implementation.
 */
using System;
using System.Runtime.InteropServices;

public class GnssOutputListener : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True for instances made by the public constructor; for these, Dispose deletes the native
  /// listener.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// One field per callback keeps each delegate given to native code reachable for this listener's
  /// lifetime; a field stays null when its callback is not overridden.
  /// </summary>
  private SwigDelegateGnssOutputListener_0 swigDelegate0;
  private SwigDelegateGnssOutputListener_1 swigDelegate1;
  private SwigDelegateGnssOutputListener_2 swigDelegate2;
  private SwigDelegateGnssOutputListener_3 swigDelegate3;
  private SwigDelegateGnssOutputListener_4 swigDelegate4;
  private SwigDelegateGnssOutputListener_5 swigDelegate5;

  internal GnssOutputListener(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(GnssOutputListener obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~GnssOutputListener() {
    Dispose();
  }

  /// <summary>
  /// Reached both by explicit calls and from the finalizer; the lock serializes concurrent calls,
  /// and the zeroed handle makes later calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GnssParseLibPINVOKE.delete_GnssOutputListener(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The base version forwards to the native implementation; overriding it in a subclass is what
  /// gets a delegate connected for this event.
  /// </summary>
  public virtual void OnGnssLocationCallBack(GnssLocationData location) {
    GnssParseLibPINVOKE.GnssOutputListener_OnGnssLocationCallBack(swigCPtr, GnssLocationData.getCPtr(location));
  }

  public virtual void OnGnssRefStationCallBack(GnssRefStationData refStation) {
    GnssParseLibPINVOKE.GnssOutputListener_OnGnssRefStationCallBack(swigCPtr, GnssRefStationData.getCPtr(refStation));
  }

  public virtual void OnGnssSateInfoBack(GnssSateInfoList SateInfoList) {
    GnssParseLibPINVOKE.GnssOutputListener_OnGnssSateInfoBack(swigCPtr, GnssSateInfoList.getCPtr(SateInfoList));
  }

  public virtual void OnGnssPoseSensorCallBack(GnssPoseSensorData poseSensor) {
    GnssParseLibPINVOKE.GnssOutputListener_OnGnssPoseSensorCallBack(swigCPtr, GnssPoseSensorData.getCPtr(poseSensor));
  }

  /// <summary>
  /// This overload and the string overload share a name, so the reflection check tells them apart
  /// by the parameter types in swigMethodTypes4 and swigMethodTypes5.
  /// </summary>
  public virtual void OnRtkRespondBack(bool bSucceed, RtkCommandType commandType, RtkCommandNode commandNode, string strValue) {
    GnssParseLibPINVOKE.GnssOutputListener_OnRtkRespondBack__SWIG_0(swigCPtr, bSucceed, (int)commandType, (int)commandNode, strValue);
  }

  public virtual void OnRtkRespondBack(string strGnssLine) {
    GnssParseLibPINVOKE.GnssOutputListener_OnRtkRespondBack__SWIG_1(swigCPtr, strGnssLine);
  }

  public GnssOutputListener() : this(GnssParseLibPINVOKE.new_GnssOutputListener(), true) {
    // Connects after the chained constructor has stored the native handle, because the connect
    // call needs that handle.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnGnssLocationCallBack", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateGnssOutputListener_0(SwigDirectorOnGnssLocationCallBack);
    if (SwigDerivedClassHasMethod("OnGnssRefStationCallBack", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateGnssOutputListener_1(SwigDirectorOnGnssRefStationCallBack);
    if (SwigDerivedClassHasMethod("OnGnssSateInfoBack", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateGnssOutputListener_2(SwigDirectorOnGnssSateInfoBack);
    if (SwigDerivedClassHasMethod("OnGnssPoseSensorCallBack", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateGnssOutputListener_3(SwigDirectorOnGnssPoseSensorCallBack);
    if (SwigDerivedClassHasMethod("OnRtkRespondBack", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateGnssOutputListener_4(SwigDirectorOnRtkRespondBack__SWIG_0);
    if (SwigDerivedClassHasMethod("OnRtkRespondBack", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateGnssOutputListener_5(SwigDirectorOnRtkRespondBack__SWIG_1);
    // The six delegates are passed by position, in the order of their numbering from 0 to 5;
    // reordering the arguments would bind events to the wrong handlers.
    GnssParseLibPINVOKE.GnssOutputListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  /// <summary>
  /// GetMethod on the runtime type with exact parameter types returns the overriding declaration
  /// when one exists. IsSubclassOf is false when the declaring type is GnssOutputListener itself,
  /// so a plain instance connects no delegates.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(GnssOutputListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorOnGnssLocationCallBack(global::System.IntPtr location) {
    // A zero pointer becomes null; otherwise the wrapper does not own the data, so disposing it
    // inside the handler never frees the native record.
    OnGnssLocationCallBack((location == global::System.IntPtr.Zero) ? null : new GnssLocationData(location, false));
  }

  private void SwigDirectorOnGnssRefStationCallBack(global::System.IntPtr refStation) {
    OnGnssRefStationCallBack((refStation == global::System.IntPtr.Zero) ? null : new GnssRefStationData(refStation, false));
  }

  private void SwigDirectorOnGnssSateInfoBack(global::System.IntPtr SateInfoList) {
    OnGnssSateInfoBack((SateInfoList == global::System.IntPtr.Zero) ? null : new GnssSateInfoList(SateInfoList, false));
  }

  private void SwigDirectorOnGnssPoseSensorCallBack(global::System.IntPtr poseSensor) {
    OnGnssPoseSensorCallBack((poseSensor == global::System.IntPtr.Zero) ? null : new GnssPoseSensorData(poseSensor, false));
  }

  private void SwigDirectorOnRtkRespondBack__SWIG_0(bool bSucceed, int commandType, int commandNode, string strValue) {
    // The native integers are cast straight to the enums, with no range check.
    OnRtkRespondBack(bSucceed, (RtkCommandType)commandType, (RtkCommandNode)commandNode, strValue);
  }

  private void SwigDirectorOnRtkRespondBack__SWIG_1(string strGnssLine) {
    OnRtkRespondBack(strGnssLine);
  }

  public delegate void SwigDelegateGnssOutputListener_0(global::System.IntPtr location);
  public delegate void SwigDelegateGnssOutputListener_1(global::System.IntPtr refStation);
  public delegate void SwigDelegateGnssOutputListener_2(global::System.IntPtr SateInfoList);
  public delegate void SwigDelegateGnssOutputListener_3(global::System.IntPtr poseSensor);
  public delegate void SwigDelegateGnssOutputListener_4(bool bSucceed, int commandType, int commandNode, string strValue);
  public delegate void SwigDelegateGnssOutputListener_5(string strGnssLine);

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(GnssLocationData) };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(GnssRefStationData) };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(GnssSateInfoList) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(GnssPoseSensorData) };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(bool), typeof(RtkCommandType), typeof(RtkCommandNode), typeof(string) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(string) };
}
