/*
 * Gives native code a managed callback object for progress reporting and cancellation. When a
 * subclass overrides isAbort or onProgressChanged, the constructor finds the override by
 * reflection and registers a delegate, so native calls come back into the override through
 * SwigDirectorisAbort and SwigDirectoronProgressChanged. Methods that are not overridden are
 * registered as null. The base methods themselves call the native implementations.
 */
using System;
using System.Runtime.InteropServices;

public class ProgressListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProgressListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProgressListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProgressListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_ProgressListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The base version asks the native object; a subclass override replaces it for managed callers
  /// and, once connected, for native ones.
  /// </summary>
  public virtual bool isAbort() {
    bool ret = StaticSloveLibPINVOKE.ProgressListener_isAbort(swigCPtr);
    return ret;
  }

  public virtual void onProgressChanged(int pos) {
    StaticSloveLibPINVOKE.ProgressListener_onProgressChanged(swigCPtr, pos);
  }

  public delegate bool SwigDelegateProgressListener_0();
  public delegate void SwigDelegateProgressListener_1(int pos);

  /// <summary>
  /// Fields keep the delegates reachable for the wrapper's lifetime, since native code holds only
  /// function pointers to them.
  /// </summary>
  private SwigDelegateProgressListener_0 swigDelegate0;
  private SwigDelegateProgressListener_1 swigDelegate1;

  /// <summary>
  /// The empty type array matches only a parameterless isAbort.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="3#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="2#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="1#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="0#")]
  private static System.Type[] swigMethodTypes0 = new System.Type[] {  };
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="3#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="2#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="1#")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId="0#")]
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(int) };

  /// <summary>
  /// Connection happens in the constructor, so a listener can receive callbacks as soon as it
  /// exists, before it is handed to regProgressListener.
  /// </summary>
  public ProgressListener() : this(StaticSloveLibPINVOKE.new_ProgressListener(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("isAbort", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProgressListener_0(SwigDirectorisAbort);
    if (SwigDerivedClassHasMethod("onProgressChanged", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateProgressListener_1(SwigDirectoronProgressChanged);
    StaticSloveLibPINVOKE.ProgressListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // A method declared only in ProgressListener gives false, so a plain ProgressListener
    // registers no callbacks.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ProgressListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The virtual call reaches the subclass override, and its bool result goes straight back to
  /// native code.
  /// </summary>
  private bool SwigDirectorisAbort() {
    return isAbort();
  }

  /// <summary>
  /// pos is passed through unchanged; no range is enforced on this side.
  /// </summary>
  private void SwigDirectoronProgressChanged(int pos) {
    onProgressChanged(pos);
  }
}
