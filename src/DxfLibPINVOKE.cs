/*
 * Declares the entry points of the native DxfLib library and sets up the two callback channels
 * that library uses. Initialising the class creates swigExceptionHelper and swigStringHelper,
 * whose static constructors register managed delegates with the library. Native errors then arrive
 * through those delegates and are parked in SWIGPendingException until a wrapper rethrows them.
 * Text returned as char buffers is copied into byte arrays by SWIGBytes, and decoding is left to
 * the caller. Every object pointer crosses as a HandleRef, so the wrapper holding it cannot be
 * finalized while a call on it is in progress.
 */
using System;
using System.Runtime.InteropServices;

class DxfLibPINVOKE {

  /// <summary>
  /// Lets native code raise managed exceptions. Each delegate type matches one native callback
  /// signature, and each static delegate field below is bound to a SetPending method that builds
  /// the exception and stores it for the current thread.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// ExceptionDelegate takes only the message; native code passes it as a C string, which the
    /// interop layer converts before the handler runs.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// These delegates live in static fields for the life of the program. Native code keeps only
    /// function pointers to them, and a delegate that was garbage collected would leave those
    /// pointers aimed at freed thunks.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);

    /// <summary>
    /// The argument callbacks take a second string, the parameter name, so they need their own
    /// delegate type and a separate registration call.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Parameters are matched by position, so their order here must stay the same as in the native
    /// registration function; swapping two would make native code raise the wrong exception type.
    /// </summary>
    [DllImport("DxfLib", EntryPoint="SWIGRegisterExceptionCallbacks_DxfLib")]
    public static extern void SWIGRegisterExceptionCallbacks_DxfLib(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate, 
                                ExceptionDelegate indexOutOfRangeDelegate, 
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate, 
                                ExceptionDelegate overflowDelegate, 
                                ExceptionDelegate systemExceptionDelegate);

    [DllImport("DxfLib", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_DxfLib")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_DxfLib(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each SetPending method first takes any exception already pending on this thread and chains
    /// it as the inner exception. Set therefore never finds a filled slot, and nothing is lost when
    /// native code reports two errors in a row.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new System.SystemException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException has a constructor taking a message, a parameter name and an inner
    /// exception together, so the earlier pending exception is chained as an object here, unlike in
    /// the two handlers below.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor taking both a parameter name and an inner
    /// exception, so an earlier pending exception survives only as text. For example, message "x"
    /// with a pending exception whose Message is "y" becomes "x Inner Exception: y".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same text merge as above; the pending exception object itself is dropped after Retrieve and
    /// only its message is kept.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before the first instance is created through swigExceptionHelper below; from then
    /// on the library can report errors for any call declared in this class.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_DxfLib(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_DxfLib(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance forces the helper's static constructor, and so the callback
  /// registration, to run when DxfLibPINVOKE is initialized.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// pendingException is kept per thread, so an error raised during one thread's native call is
  /// rethrown on that thread only.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Counts stored exceptions across all threads and is changed only under the type lock. Pending
    /// reads it first, which lets a call skip the thread-static read while the count is zero.
    /// </summary>
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

    /// <summary>
    /// A thread may hold at most one stored exception. If one is still there, the new exception is
    /// not stored; it becomes the inner exception of the fatal error thrown instead, and the older
    /// one stays in the slot.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost", e);
      pendingException = e;
      lock(typeof(DxfLibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is stored for this thread, even if other threads have pending
    /// exceptions and the shared count is above zero. The count drops only when this thread's slot
    /// is actually emptied.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(DxfLibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Lets native code get managed strings back. Native code calls the registered delegate with a C
  /// string, the interop layer converts that argument to a managed string, and CreateString returns
  /// it.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field for the same reason as the exception delegates: native code holds a
    /// pointer to it for as long as the program runs.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("DxfLib", EntryPoint="SWIGRegisterStringCallback_DxfLib")]
    public static extern void SWIGRegisterStringCallback_DxfLib(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// The identity body is enough, because the conversion from the native char pointer already
    /// happened when the delegate argument was marshalled.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    static SWIGStringHelper() {
      SWIGRegisterStringCallback_DxfLib(stringDelegate);
    }
  }

  /// <summary>
  /// As with swigExceptionHelper, creating the instance triggers the static constructor that
  /// registers the callback.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// Declaring a static constructor, even an empty one, makes the static field initializers above
  /// run just before any static member of the class is first accessed. Both callbacks are therefore
  /// registered before the first native call goes through this class.
  /// </summary>
  static DxfLibPINVOKE() {
  }


  /// <summary>
  /// Mono returns an empty array for a byte[] DllImport return, so the char buffers are taken as
  /// pointers and copied here up to the terminating NUL.
  /// </summary>
  private static byte[] SWIGBytes(IntPtr p) {
    // A zero pointer yields null, while a pointer to an empty string yields a zero-length array,
    // so callers can tell the two cases apart.
    if (p == IntPtr.Zero) return null;
    // The scan stops at the first zero byte, so n is the text length without the terminator. For
    // three non-zero bytes followed by a zero, n ends at 3 and a 3-byte array is copied. The
    // native buffer is only read here, never freed.
    int n = 0;
    while (Marshal.ReadByte(p, n) != 0) n++;
    byte[] ret = new byte[n];
    Marshal.Copy(p, ret, 0, n);
    return ret;
  }

  /// <summary>
  /// Every instance entry takes the HandleRef of the native object first. A string argument such as
  /// a file path is marshalled with the default ANSI conversion, so characters outside the system
  /// code page do not reach native code intact.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_Clear")]
  public static extern void CCadReader_Clear(HandleRef jarg1);

  /// <summary>
  /// bool results and arguments use the default interop marshalling, a four-byte native BOOL in
  /// which any non-zero value reads as true.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_exportFile")]
  public static extern bool CCadReader_exportFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Object getters return a raw IntPtr rather than a wrapper, so whoever wraps the pointer must
  /// decide whether that wrapper owns and deletes the native object.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_get")]
  public static extern IntPtr CCadReader_get(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The four bounds come back through out parameters, so they are passed to native code by pointer
  /// and written there.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_getRange")]
  public static extern bool CCadReader_getRange(HandleRef jarg1, out double jarg2, out double jarg3, out double jarg4, out double jarg5);

  /// <summary>
  /// Unlike the char-buffer getters below, this text comes back as a managed string converted by
  /// the interop layer, not as raw bytes copied by SWIGBytes.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_getTextCode")]
  public static extern string CCadReader_getTextCode(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_loadFile")]
  public static extern bool CCadReader_loadFile(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CCadReader_size")]
  public static extern int CCadReader_size(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDwgReader_Clear")]
  public static extern void CDwgReader_Clear(HandleRef jarg1);

  /// <summary>
  /// Each SWIGUpcast entry takes and returns a bare IntPtr instead of a HandleRef, so it can be
  /// applied to a pointer before any wrapper object exists for it.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDwgReader_SWIGUpcast")]
  public static extern IntPtr CDwgReader_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Although CDwgReader has an upcast entry, it keeps its own exportFile, get, loadFile and size
  /// entry points, each taking the CDwgReader handle.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDwgReader_exportFile")]
  public static extern bool CDwgReader_exportFile(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDwgReader_get")]
  public static extern IntPtr CDwgReader_get(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDwgReader_loadFile")]
  public static extern bool CDwgReader_loadFile(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDwgReader_size")]
  public static extern int CDwgReader_size(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_SWIGUpcast")]
  public static extern IntPtr CDxfArc_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_copy")]
  public static extern bool CDxfArc_copy(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Point getters such as getCenterPoint return a raw IntPtr whose signature carries no ownership
  /// information; the same holds for getMajorPoint and getPoint further down.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getCenterPoint")]
  public static extern IntPtr CDxfArc_getCenterPoint(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getEndAngle")]
  public static extern double CDxfArc_getEndAngle(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getEntityType")]
  public static extern int CDxfArc_getEntityType(HandleRef jarg1);

  /// <summary>
  /// getInsertObject takes seven doubles after the handle and returns a raw pointer. Every entity
  /// type has its own entry with this same signature, so one call shape serves all of them.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getInsertObject")]
  public static extern IntPtr CDxfArc_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getLWPolyline")]
  public static extern IntPtr CDxfArc_getLWPolyline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getRadius")]
  public static extern double CDxfArc_getRadius(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_getStartAngle")]
  public static extern double CDxfArc_getStartAngle(HandleRef jarg1);

  /// <summary>
  /// Native overloads need distinct export names, so each overload gets its own __SWIG_n entry;
  /// here _0 takes three coordinates and _1 takes two.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_setCenterPoint__SWIG_0")]
  public static extern void CDxfArc_setCenterPoint__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_setCenterPoint__SWIG_1")]
  public static extern void CDxfArc_setCenterPoint__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_setEndAngle")]
  public static extern void CDxfArc_setEndAngle(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_setRadius")]
  public static extern void CDxfArc_setRadius(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfArc_setStartAngle")]
  public static extern void CDxfArc_setStartAngle(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBSpline_SWIGUpcast")]
  public static extern IntPtr CDxfBSpline_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBSpline_copy")]
  public static extern bool CDxfBSpline_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBSpline_getDegree")]
  public static extern int CDxfBSpline_getDegree(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBSpline_getEntityType")]
  public static extern int CDxfBSpline_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBSpline_getPolyline")]
  public static extern IntPtr CDxfBSpline_getPolyline(HandleRef jarg1);

  /// <summary>
  /// Integer settings such as the degree are passed by value, and the declaration sets no range, so
  /// any int reaches native code unchecked on this side.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBSpline_setDegree")]
  public static extern void CDxfBSpline_setDegree(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_SWIGUpcast")]
  public static extern IntPtr CDxfBlock_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Both arguments are HandleRefs, so the managed wrappers of the block and of the added object
  /// both stay alive until the call returns.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_add")]
  public static extern bool CDxfBlock_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_copy")]
  public static extern bool CDxfBlock_copy(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// getEntityType exists twice for blocks: _0 takes only the handle and _1 takes an extra int. The
  /// two are told apart by their export names, not by managed overloading.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_getEntityType__SWIG_0")]
  public static extern int CDxfBlock_getEntityType__SWIG_0(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_getEntityType__SWIG_1")]
  public static extern int CDxfBlock_getEntityType__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_getInsertObject")]
  public static extern IntPtr CDxfBlock_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  /// <summary>
  /// Kept private: the public CDxfBlock_getName below turns the returned char pointer into a byte
  /// array with SWIGBytes.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_getName")]
  private static extern IntPtr CDxfBlock_getName_ptr(HandleRef jarg1);

  /// <summary>
  /// Returns the raw bytes without decoding, or null for a null native pointer; the caller picks
  /// the text encoding.
  /// </summary>
  public static byte[] CDxfBlock_getName(HandleRef jarg1) {
    return SWIGBytes(CDxfBlock_getName_ptr(jarg1));
  }

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_get__SWIG_0")]
  public static extern IntPtr CDxfBlock_get__SWIG_0(HandleRef jarg1, int jarg2);

  /// <summary>
  /// This get overload takes a third handle and returns a bool, while _0 returns a raw pointer for
  /// the same int argument.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_get__SWIG_1")]
  public static extern bool CDxfBlock_get__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfBlock_size")]
  public static extern int CDxfBlock_size(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_SWIGUpcast")]
  public static extern IntPtr CDxfCircle_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_copy")]
  public static extern bool CDxfCircle_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_getCenterPoint")]
  public static extern IntPtr CDxfCircle_getCenterPoint(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_getEntityType")]
  public static extern int CDxfCircle_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_getInsertObject")]
  public static extern IntPtr CDxfCircle_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_getRadius")]
  public static extern double CDxfCircle_getRadius(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_setCenterPoint__SWIG_0")]
  public static extern void CDxfCircle_setCenterPoint__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_setCenterPoint__SWIG_1")]
  public static extern void CDxfCircle_setCenterPoint__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfCircle_setRadius")]
  public static extern void CDxfCircle_setRadius(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_SWIGUpcast")]
  public static extern IntPtr CDxfEllipse_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_copy")]
  public static extern bool CDxfEllipse_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getCenterPoint")]
  public static extern IntPtr CDxfEllipse_getCenterPoint(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getEndAngle")]
  public static extern double CDxfEllipse_getEndAngle(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getEntityType")]
  public static extern int CDxfEllipse_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getInsertObject")]
  public static extern IntPtr CDxfEllipse_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getMajorPoint")]
  public static extern IntPtr CDxfEllipse_getMajorPoint(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getPolyline")]
  public static extern IntPtr CDxfEllipse_getPolyline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getRatio")]
  public static extern double CDxfEllipse_getRatio(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_getStartAngle")]
  public static extern double CDxfEllipse_getStartAngle(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setCenterPoint__SWIG_0")]
  public static extern void CDxfEllipse_setCenterPoint__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setCenterPoint__SWIG_1")]
  public static extern void CDxfEllipse_setCenterPoint__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setEndAngle")]
  public static extern void CDxfEllipse_setEndAngle(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setMajorPoint__SWIG_0")]
  public static extern void CDxfEllipse_setMajorPoint__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setMajorPoint__SWIG_1")]
  public static extern void CDxfEllipse_setMajorPoint__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Doubles such as the ratio and the angles pass straight through by value, with no range check
  /// on the managed side.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setRatio")]
  public static extern void CDxfEllipse_setRatio(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfEllipse_setStartAngle")]
  public static extern void CDxfEllipse_setStartAngle(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_SWIGUpcast")]
  public static extern IntPtr CDxfLWPolyline_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// LWPolyline has five add entries that differ only in their argument lists: another handle, a
  /// handle plus a double, or two, three or four doubles. Each is its own export.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_add__SWIG_0")]
  public static extern void CDxfLWPolyline_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_add__SWIG_1")]
  public static extern void CDxfLWPolyline_add__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_add__SWIG_2")]
  public static extern void CDxfLWPolyline_add__SWIG_2(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_add__SWIG_3")]
  public static extern void CDxfLWPolyline_add__SWIG_3(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_add__SWIG_4")]
  public static extern void CDxfLWPolyline_add__SWIG_4(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_copy")]
  public static extern bool CDxfLWPolyline_copy(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The int index is passed straight through; no bounds check happens on the managed side.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_getBulges")]
  public static extern double CDxfLWPolyline_getBulges(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_getEntityType")]
  public static extern int CDxfLWPolyline_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_getInsertObject")]
  public static extern IntPtr CDxfLWPolyline_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_getPolyline")]
  public static extern IntPtr CDxfLWPolyline_getPolyline(HandleRef jarg1);

  /// <summary>
  /// invert takes only the handle and returns nothing, so its effect shows only through later reads
  /// such as getBulges or getPolyline.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLWPolyline_invert")]
  public static extern void CDxfLWPolyline_invert(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_add")]
  public static extern bool CDxfLayer_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_getClrValue")]
  public static extern int CDxfLayer_getClrValue(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_getColor")]
  public static extern int CDxfLayer_getColor(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_getEntityType")]
  public static extern int CDxfLayer_getEntityType(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Like the block name, the layer name is copied out as raw bytes by the public wrapper below.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_getName")]
  private static extern IntPtr CDxfLayer_getName_ptr(HandleRef jarg1);

  public static byte[] CDxfLayer_getName(HandleRef jarg1) {
    return SWIGBytes(CDxfLayer_getName_ptr(jarg1));
  }

  /// <summary>
  /// The two layer get overloads mirror the block ones with _0 and _1 swapped: here _0 takes a
  /// third handle and returns a bool, while _1 returns a raw pointer.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_get__SWIG_0")]
  public static extern bool CDxfLayer_get__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_get__SWIG_1")]
  public static extern IntPtr CDxfLayer_get__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_isOff")]
  public static extern bool CDxfLayer_isOff(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLayer_size")]
  public static extern int CDxfLayer_size(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLine_SWIGUpcast")]
  public static extern IntPtr CDxfLine_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// CDxfLine, like CDxfRay and CDxfXLine, declares only an upcast, getEntityType and its construct
  /// and delete entries; nothing else of its own is exported here.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfLine_getEntityType")]
  public static extern int CDxfLine_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_SWIGUpcast")]
  public static extern IntPtr CDxfMText_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_copy")]
  public static extern bool CDxfMText_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getAngle")]
  public static extern double CDxfMText_getAngle(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getEntityType")]
  public static extern int CDxfMText_getEntityType(HandleRef jarg1);

  /// <summary>
  /// Alignment values are plain ints in both directions. The declaration gives them no range, and
  /// their meaning is defined by native code.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getHalign")]
  public static extern int CDxfMText_getHalign(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getHeight")]
  public static extern double CDxfMText_getHeight(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getInsertObject")]
  public static extern IntPtr CDxfMText_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getText")]
  private static extern IntPtr CDxfMText_getText_ptr(HandleRef jarg1);

  public static byte[] CDxfMText_getText(HandleRef jarg1) {
    return SWIGBytes(CDxfMText_getText_ptr(jarg1));
  }

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getValign")]
  public static extern int CDxfMText_getValign(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_getWidth")]
  public static extern double CDxfMText_getWidth(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setAngle")]
  public static extern void CDxfMText_setAngle(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setHalign")]
  public static extern void CDxfMText_setHalign(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setHeight")]
  public static extern void CDxfMText_setHeight(HandleRef jarg1, double jarg2);

  /// <summary>
  /// setText has two forms. _0 takes a byte array and an int; the array is pinned and passed as a
  /// pointer to its first element. _1 takes a managed string converted with the default ANSI
  /// marshalling.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setText__SWIG_0")]
  public static extern void CDxfMText_setText__SWIG_0(HandleRef jarg1, byte[] jarg2, int jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setText__SWIG_1")]
  public static extern void CDxfMText_setText__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setValign")]
  public static extern void CDxfMText_setValign(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfMText_setWidth")]
  public static extern void CDxfMText_setWidth(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfObject_copy")]
  public static extern bool CDxfObject_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfObject_getClrValue")]
  public static extern int CDxfObject_getClrValue(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfObject_getColor")]
  public static extern int CDxfObject_getColor(HandleRef jarg1);

  /// <summary>
  /// CDxfObject declares the color, copy, entity type and insert entries that the typed entities
  /// also export under their own names; calls through these entries take the CDxfObject handle.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfObject_getEntityType")]
  public static extern int CDxfObject_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfObject_getInsertObject")]
  public static extern IntPtr CDxfObject_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  /// <summary>
  /// setColor and getColor pass the color as an int, and getClrValue returns a second int; the
  /// declarations alone do not relate the two.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfObject_setColor")]
  public static extern void CDxfObject_setColor(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_SWIGUpcast")]
  public static extern IntPtr CDxfPoint_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_copy")]
  public static extern bool CDxfPoint_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_getEntityType")]
  public static extern int CDxfPoint_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_getInsertObject")]
  public static extern IntPtr CDxfPoint_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_getPoint")]
  public static extern IntPtr CDxfPoint_getPoint(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_setPoint__SWIG_0")]
  public static extern void CDxfPoint_setPoint__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPoint_setPoint__SWIG_1")]
  public static extern void CDxfPoint_setPoint__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolygon_SWIGUpcast")]
  public static extern IntPtr CDxfPolygon_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolygon_getEdgesCount")]
  public static extern int CDxfPolygon_getEdgesCount(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolygon_getEntityType")]
  public static extern int CDxfPolygon_getEntityType(HandleRef jarg1);

  /// <summary>
  /// CDxfPolygon and CDxfPolyline each export their own isClosed. The polygon's state can only be
  /// read here, while the polyline also has a close entry taking a bool.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolygon_isClosed")]
  public static extern bool CDxfPolygon_isClosed(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolygon_setEdgesCount")]
  public static extern void CDxfPolygon_setEdgesCount(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_SWIGUpcast")]
  public static extern IntPtr CDxfPolyline_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Polyline add comes in three forms: another object's handle, three doubles, or two doubles.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_add__SWIG_0")]
  public static extern void CDxfPolyline_add__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_add__SWIG_1")]
  public static extern void CDxfPolyline_add__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_add__SWIG_2")]
  public static extern void CDxfPolyline_add__SWIG_2(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_close")]
  public static extern void CDxfPolyline_close(HandleRef jarg1, bool jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_copy")]
  public static extern bool CDxfPolyline_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_get")]
  public static extern IntPtr CDxfPolyline_get(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_getEntityType")]
  public static extern int CDxfPolyline_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_getInsertObject")]
  public static extern IntPtr CDxfPolyline_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_invert")]
  public static extern void CDxfPolyline_invert(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_isClosed")]
  public static extern bool CDxfPolyline_isClosed(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfPolyline_size")]
  public static extern int CDxfPolyline_size(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfRay_SWIGUpcast")]
  public static extern IntPtr CDxfRay_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfRay_getEntityType")]
  public static extern int CDxfRay_getEntityType(HandleRef jarg1);

  /// <summary>
  /// Clear and the other reader entries all take the reader's own handle. CCadReader, CDwgReader
  /// and CDxfReader each export their own versions, so each call must match the type of its handle.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_Clear")]
  public static extern void CDxfReader_Clear(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_SWIGUpcast")]
  public static extern IntPtr CDxfReader_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_exportFile")]
  public static extern bool CDxfReader_exportFile(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_get")]
  public static extern IntPtr CDxfReader_get(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Only the DXF reader has block entries: getBlock takes an int index and returns a raw pointer,
  /// and getBlockSize returns an int and takes nothing beyond the handle.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_getBlock")]
  public static extern IntPtr CDxfReader_getBlock(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_getBlockSize")]
  public static extern int CDxfReader_getBlockSize(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_loadFile")]
  public static extern bool CDxfReader_loadFile(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfReader_size")]
  public static extern int CDxfReader_size(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfSpline_SWIGUpcast")]
  public static extern IntPtr CDxfSpline_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfSpline_copy")]
  public static extern bool CDxfSpline_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfSpline_getEntityType")]
  public static extern int CDxfSpline_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfSpline_getLWPolyline")]
  public static extern IntPtr CDxfSpline_getLWPolyline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_SWIGUpcast")]
  public static extern IntPtr CDxfText_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_copy")]
  public static extern bool CDxfText_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getAngle")]
  public static extern double CDxfText_getAngle(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getEntityType")]
  public static extern int CDxfText_getEntityType(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getHalign")]
  public static extern int CDxfText_getHalign(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getHeight")]
  public static extern double CDxfText_getHeight(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getInsertObject")]
  public static extern IntPtr CDxfText_getInsertObject(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8);

  /// <summary>
  /// As with MText, the text getter is private, and the public byte[] form below copies the buffer
  /// with SWIGBytes.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getText")]
  private static extern IntPtr CDxfText_getText_ptr(HandleRef jarg1);

  public static byte[] CDxfText_getText(HandleRef jarg1) {
    return SWIGBytes(CDxfText_getText_ptr(jarg1));
  }

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_getValign")]
  public static extern int CDxfText_getValign(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_setAngle")]
  public static extern void CDxfText_setAngle(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_setHalign")]
  public static extern void CDxfText_setHalign(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_setHeight")]
  public static extern void CDxfText_setHeight(HandleRef jarg1, double jarg2);

  /// <summary>
  /// CDxfText has only the byte-array form of setText, unlike CDxfMText, which also accepts a
  /// managed string.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_setText")]
  public static extern void CDxfText_setText(HandleRef jarg1, byte[] jarg2, int jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfText_setValign")]
  public static extern void CDxfText_setValign(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Writing is split into separate entries, such as adding layers and blocks, writing and ending
  /// the layer table and the entity section, and ending the writer. Each is its own call taking the
  /// writer handle, and no order among them is enforced on the managed side.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_addBlock")]
  public static extern void CDxfWriter_addBlock(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// addTableLayer takes a byte array followed by two ints; the array is pinned and passed as a
  /// pointer only for the duration of the call.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_addTableLayer")]
  public static extern void CDxfWriter_addTableLayer(HandleRef jarg1, byte[] jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The end entries take only the handle and return nothing, so whether a section was open before
  /// it is ended is not checked on this side.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_endSectionEntities")]
  public static extern void CDxfWriter_endSectionEntities(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_endTableLayers")]
  public static extern void CDxfWriter_endTableLayers(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_endWriter")]
  public static extern void CDxfWriter_endWriter(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_setTextCode")]
  public static extern void CDxfWriter_setTextCode(HandleRef jarg1, string jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_setWrite3DPolyline")]
  public static extern void CDxfWriter_setWrite3DPolyline(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// writeEntity takes a byte array and an int before the entity handle. Like the other byte[]
  /// parameters, the array is pinned only while the call runs, so native code cannot rely on the
  /// pointer afterwards.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_writeEntity")]
  public static extern bool CDxfWriter_writeEntity(HandleRef jarg1, byte[] jarg2, int jarg3, HandleRef jarg4);

  /// <summary>
  /// writerFile has two forms: _0 takes a path string, and _1 takes the handle of another native
  /// object in its place. Both take the same four doubles after it.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_writerFile__SWIG_0")]
  public static extern bool CDxfWriter_writerFile__SWIG_0(HandleRef jarg1, string jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_writerFile__SWIG_1")]
  public static extern bool CDxfWriter_writerFile__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, double jarg6);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_writerSectionEntities")]
  public static extern void CDxfWriter_writerSectionEntities(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfWriter_writerTableLayers")]
  public static extern void CDxfWriter_writerTableLayers(HandleRef jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfXLine_SWIGUpcast")]
  public static extern IntPtr CDxfXLine_SWIGUpcast(IntPtr jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_CDxfXLine_getEntityType")]
  public static extern int CDxfXLine_getEntityType(HandleRef jarg1);

  /// <summary>
  /// director_connect hands native code a managed delegate that it may call later. The delegate has
  /// to stay reachable for as long as the native listener can call it, or the call would land on a
  /// collected thunk.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_DxfWriterListener_director_connect")]
  public static extern void DxfWriterListener_director_connect(HandleRef jarg1, DxfWriterListener.SwigDelegateDxfWriterListener_0 delegate0);

  /// <summary>
  /// writerString passes the handle of a second native object, so the wrappers of the listener and
  /// of that object both stay alive during the call.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_DxfWriterListener_writerString")]
  public static extern void DxfWriterListener_writerString(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// length is a plain int field. SWIGBytes does not use it; it measures value up to the first zero
  /// byte instead.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_TextValue_length_get")]
  public static extern int TextValue_length_get(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_TextValue_length_set")]
  public static extern void TextValue_length_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// TextValue's value field is read as a char pointer and copied by SWIGBytes, while its setter
  /// takes a byte array directly.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_TextValue_value_get")]
  private static extern IntPtr TextValue_value_get_ptr(HandleRef jarg1);

  public static byte[] TextValue_value_get(HandleRef jarg1) {
    return SWIGBytes(TextValue_value_get_ptr(jarg1));
  }

  /// <summary>
  /// Nothing here ties value and length together, so setting one does not update the other on this
  /// side.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_TextValue_value_set")]
  public static extern void TextValue_value_set(HandleRef jarg1, byte[] jarg2);

  /// <summary>
  /// A wrapper that owns its native object calls the matching delete entry once and then zeroes its
  /// handle, as the Dispose methods elsewhere in this program do. Calling it again with the old
  /// pointer would reach an object that has already been deleted.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_delete_CCadReader")]
  public static extern void delete_CCadReader(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDwgReader")]
  public static extern void delete_CDwgReader(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfArc")]
  public static extern void delete_CDxfArc(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfBSpline")]
  public static extern void delete_CDxfBSpline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfBlock")]
  public static extern void delete_CDxfBlock(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfCircle")]
  public static extern void delete_CDxfCircle(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfEllipse")]
  public static extern void delete_CDxfEllipse(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfLWPolyline")]
  public static extern void delete_CDxfLWPolyline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfLayer")]
  public static extern void delete_CDxfLayer(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfLine")]
  public static extern void delete_CDxfLine(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfMText")]
  public static extern void delete_CDxfMText(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfObject")]
  public static extern void delete_CDxfObject(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfPoint")]
  public static extern void delete_CDxfPoint(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfPolygon")]
  public static extern void delete_CDxfPolygon(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfPolyline")]
  public static extern void delete_CDxfPolyline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfRay")]
  public static extern void delete_CDxfRay(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfReader")]
  public static extern void delete_CDxfReader(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfSpline")]
  public static extern void delete_CDxfSpline(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfText")]
  public static extern void delete_CDxfText(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfWriter")]
  public static extern void delete_CDxfWriter(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_CDxfXLine")]
  public static extern void delete_CDxfXLine(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_DxfWriterListener")]
  public static extern void delete_DxfWriterListener(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_TextValue")]
  public static extern void delete_TextValue(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_delete_tagDxfNode")]
  public static extern void delete_tagDxfNode(HandleRef jarg1);

  /// <summary>
  /// The new entries return a bare IntPtr; the wrapper that receives it becomes responsible for
  /// passing it to the matching delete entry exactly once.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_new_CDwgReader")]
  public static extern IntPtr new_CDwgReader();

  /// <summary>
  /// _0 takes no arguments and _1 takes one int; they are separate exports because the native
  /// overloads share a name.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfArc__SWIG_0")]
  public static extern IntPtr new_CDxfArc__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfArc__SWIG_1")]
  public static extern IntPtr new_CDxfArc__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfBSpline__SWIG_0")]
  public static extern IntPtr new_CDxfBSpline__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfBSpline__SWIG_1")]
  public static extern IntPtr new_CDxfBSpline__SWIG_1(int jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// new_CDxfBlock and new_CDxfLayer take their name as a managed string with ANSI marshalling,
  /// whereas the matching getName entries return raw bytes.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfBlock")]
  public static extern IntPtr new_CDxfBlock(string jarg1, int jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfCircle__SWIG_0")]
  public static extern IntPtr new_CDxfCircle__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfCircle__SWIG_1")]
  public static extern IntPtr new_CDxfCircle__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfEllipse__SWIG_0")]
  public static extern IntPtr new_CDxfEllipse__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfEllipse__SWIG_1")]
  public static extern IntPtr new_CDxfEllipse__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfLWPolyline__SWIG_0")]
  public static extern IntPtr new_CDxfLWPolyline__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfLWPolyline__SWIG_1")]
  public static extern IntPtr new_CDxfLWPolyline__SWIG_1(int jarg1, bool jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfLayer")]
  public static extern IntPtr new_CDxfLayer(string jarg1, int jarg2, bool jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfLine__SWIG_0")]
  public static extern IntPtr new_CDxfLine__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfLine__SWIG_1")]
  public static extern IntPtr new_CDxfLine__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfMText__SWIG_0")]
  public static extern IntPtr new_CDxfMText__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfMText__SWIG_1")]
  public static extern IntPtr new_CDxfMText__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfPoint__SWIG_0")]
  public static extern IntPtr new_CDxfPoint__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfPoint__SWIG_1")]
  public static extern IntPtr new_CDxfPoint__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfPolygon__SWIG_0")]
  public static extern IntPtr new_CDxfPolygon__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfPolygon__SWIG_1")]
  public static extern IntPtr new_CDxfPolygon__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfPolyline__SWIG_0")]
  public static extern IntPtr new_CDxfPolyline__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfPolyline__SWIG_1")]
  public static extern IntPtr new_CDxfPolyline__SWIG_1(int jarg1, bool jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfRay__SWIG_0")]
  public static extern IntPtr new_CDxfRay__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfRay__SWIG_1")]
  public static extern IntPtr new_CDxfRay__SWIG_1(int jarg1);

  /// <summary>
  /// CDxfReader, CDwgReader and CDxfWriter have only parameterless constructors here, and
  /// CCadReader has no new entry at all.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfReader")]
  public static extern IntPtr new_CDxfReader();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfSpline__SWIG_0")]
  public static extern IntPtr new_CDxfSpline__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfSpline__SWIG_1")]
  public static extern IntPtr new_CDxfSpline__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfText__SWIG_0")]
  public static extern IntPtr new_CDxfText__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfText__SWIG_1")]
  public static extern IntPtr new_CDxfText__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfWriter")]
  public static extern IntPtr new_CDxfWriter();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfXLine__SWIG_0")]
  public static extern IntPtr new_CDxfXLine__SWIG_0();

  [DllImport("DxfLib", EntryPoint="CSharp_new_CDxfXLine__SWIG_1")]
  public static extern IntPtr new_CDxfXLine__SWIG_1(int jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_new_DxfWriterListener")]
  public static extern IntPtr new_DxfWriterListener();

  /// <summary>
  /// TextValue and DxfWriterListener are created without arguments; their field values or callbacks
  /// are set afterwards through the entries above.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_new_TextValue")]
  public static extern IntPtr new_TextValue();

  [DllImport("DxfLib", EntryPoint="CSharp_new_tagDxfNode__SWIG_0")]
  public static extern IntPtr new_tagDxfNode__SWIG_0();

  /// <summary>
  /// tagDxfNode has a default constructor and one taking three doubles; its fields dE, dN and dh
  /// are then read and written one at a time through the paired get and set entries below.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_new_tagDxfNode__SWIG_1")]
  public static extern IntPtr new_tagDxfNode__SWIG_1(double jarg1, double jarg2, double jarg3);

  [DllImport("DxfLib", EntryPoint="CSharp_tagDxfNode_dE_get")]
  public static extern double tagDxfNode_dE_get(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_tagDxfNode_dE_set")]
  public static extern void tagDxfNode_dE_set(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_tagDxfNode_dN_get")]
  public static extern double tagDxfNode_dN_get(HandleRef jarg1);

  [DllImport("DxfLib", EntryPoint="CSharp_tagDxfNode_dN_set")]
  public static extern void tagDxfNode_dN_set(HandleRef jarg1, double jarg2);

  [DllImport("DxfLib", EntryPoint="CSharp_tagDxfNode_dh_get")]
  public static extern double tagDxfNode_dh_get(HandleRef jarg1);

  /// <summary>
  /// Each setter changes only the native field; a value copied out by an earlier get is not
  /// updated.
  /// </summary>
  [DllImport("DxfLib", EntryPoint="CSharp_tagDxfNode_dh_set")]
  public static extern void tagDxfNode_dh_set(HandleRef jarg1, double jarg2);
}
