/*
 * Lets managed code receive text from the native side. A subclass overrides writerString, and
 * construction hands the native object a delegate that routes into that override with a TextValue
 * argument. Without an override the delegate stays null, and writerString forwards to the native
 * implementation.
 */
using System;
using System.Runtime.InteropServices;

public class DxfWriterListener : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Held in a field so the delegate given to native code stays reachable as long as this listener
  /// does.
  /// </summary>
  private SwigDelegateDxfWriterListener_0 swigDelegate0;

  internal DxfWriterListener(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DxfWriterListener obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~DxfWriterListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DxfLibPINVOKE.delete_DxfWriterListener(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public virtual void writerString(TextValue textValue) {
    DxfLibPINVOKE.DxfWriterListener_writerString(swigCPtr, TextValue.getCPtr(textValue));
  }

  public DxfWriterListener() : this(DxfLibPINVOKE.new_DxfWriterListener(), true) {
    // Must run after the native object is created, because the connect call needs the handle just
    // stored.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("writerString", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDxfWriterListener_0(SwigDirectorwriterString);
    DxfLibPINVOKE.DxfWriterListener_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Looks up writerString with the exact parameter types in swigMethodTypes0 and reports whether
  /// the method found is declared in a subclass; a declaration in this class itself gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DxfWriterListener));
    return hasDerivedMethod;
  }

  private void SwigDirectorwriterString(global::System.IntPtr textValue) {
    // Wraps the pointer without ownership, so disposing the TextValue never deletes the native
    // text; a zero pointer becomes null.
    writerString((textValue == global::System.IntPtr.Zero) ? null : new TextValue(textValue, false));
  }

  public delegate void SwigDelegateDxfWriterListener_0(global::System.IntPtr textValue);

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(TextValue) };
}
