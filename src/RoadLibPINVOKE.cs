/*
 * Declares the functions exported by the native RoadLib library and installs the callbacks that
 * let native code raise managed exceptions and return strings. When RoadLibPINVOKE is initialized,
 * it creates one SWIGExceptionHelper and one SWIGStringHelper. Their static constructors pass
 * delegates to the library before any extern method in this class can run. When a native error
 * occurs, the library calls one of those delegates, which stores a .NET exception for the current
 * thread in SWIGPendingException; Retrieve hands it back once and clears it. Every instance entry
 * point takes the native object as a HandleRef first argument. Objects made by a new_ function are
 * released by the matching delete_ function.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No access modifier is given, so the class is internal to its assembly. Every member is static,
/// and nothing here creates an instance of it.
/// </summary>
class RoadLibPINVOKE {

  /// <summary>
  /// Maps each kind of native error to a .NET exception type, using one delegate per kind. The
  /// delegates are registered with the library once, from the static constructor below. The class
  /// is protected and nested, and it is reached only through the static field created after it.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Signature for errors that carry only a message. The native side calls it through the
    /// function pointer that the marshaller produces from the delegate.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Argument errors also carry the parameter name, so the managed exception can report which
    /// argument failed.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for the life of the process. The
    /// native library keeps only raw function pointers to them; if a delegate were collected, a
    /// later native error would call into freed memory. Static field initializers run before the
    /// static constructor body, so none of these fields is null when registration happens.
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
    /// The three argument-error delegates are kept alive for the same reason as the ones above.
    /// They are registered through a separate export.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Registers the eleven message-only callbacks in one call. The arguments are positional, so
    /// their order must match the native function's parameter order exactly. Swapping two of them
    /// would, for example, make an overflow error surface as an IOException.
    /// </summary>
    [DllImport("RoadLib", EntryPoint="SWIGRegisterExceptionCallbacks_RoadLib")]
    public static extern void SWIGRegisterExceptionCallbacks_RoadLib(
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

    /// <summary>
    /// The C# name differs from the export name; only the EntryPoint string decides which symbol is
    /// bound. Renaming the method is harmless, but changing the string breaks the binding with
    /// EntryPointNotFoundException on the first call.
    /// </summary>
    [DllImport("RoadLib", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_RoadLib")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_RoadLib(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each handler first takes any exception already pending on this thread and nests it as the
    /// InnerException of the new one. Retrieve empties the slot before Set runs, so Set's fatal
    /// check never fires from these handlers. For example, if native code reports an IO error and
    /// then an overflow before returning, the thread ends up holding an OverflowException whose
    /// InnerException is the IOException.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same chaining pattern as above; only the exception type differs.
    /// </summary>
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
    /// <summary>
    /// IOException comes from System.IO; the namespace is written out because only System is
    /// imported for it. Chaining works as in the other handlers.
    /// </summary>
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
    /// ArgumentException has a constructor taking message, parameter name and inner exception, so a
    /// previously pending exception is chained as a real InnerException, as in the handlers above.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException is built with (paramName, message), and it has no constructor that
    /// takes a parameter name, a message and an inner exception together. A previously pending
    /// exception therefore survives only as text appended to the message. For example, message
    /// "value is null" with a pending exception whose message is "disk" becomes "value is null
    /// Inner Exception: disk", and the earlier exception object is dropped.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same text-appending approach as the null-argument handler. The framework constructor takes
    /// paramName first, which is the reverse of the order the handler receives them in.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, the first time SWIGExceptionHelper is touched. That happens through the new
    /// expression in RoadLibPINVOKE's static field initializer. Both calls go into the native
    /// library, so if RoadLib cannot be loaded the failure surfaces as a
    /// TypeInitializationException, and RoadLibPINVOKE stays unusable for the rest of the process.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_RoadLib(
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

      // The three argument callbacks go to their own export. They are again matched by position,
      // not by name.
      SWIGRegisterExceptionCallbacksArgument_RoadLib(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance is what forces the helper's static constructor, and so the callback
  /// registration, to run. The instance has no state and is not used otherwise in this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one pending exception per thread, from the moment a native error callback fires
  /// until code collects it with Retrieve. It is public so code outside this class can check
  /// Pending and call Retrieve.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception raised during one thread's
    /// native call is never seen by another thread. Each thread's slot starts as null, the default
    /// for a reference field.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Unlike the slot above, this counter is shared by all threads and counts pending exceptions
    /// process-wide. Pending and Retrieve read it without the lock as a quick first check; it is
    /// only changed inside the lock.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// Returns true only when the shared count is above zero and this thread's own slot is
    /// non-null. Example: if thread A has one pending exception and thread B has none, both threads
    /// read a count of 1, but only A gets true.
    /// </summary>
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
    /// Refuses to overwrite. If this thread already holds an exception, it throws an
    /// ApplicationException with the new exception as its inner exception, and the older one stays
    /// in the slot. The slot write itself needs no lock because the slot is per-thread; only the
    /// shared counter is guarded. Code that wants to chain exceptions must call Retrieve before
    /// Set, as the handlers above do.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost", e);
      pendingException = e;
      lock(typeof(RoadLibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and empties the slot, or returns null when none is
    /// pending. An immediate second call returns null, so each exception is handed out once. The
    /// counter is decremented only when an exception is actually taken. Because Set increments it
    /// only when it fills an empty slot, the count stays equal to the number of non-null slots
    /// across all threads.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(RoadLibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Gives the native library a single string callback, registered the same way as the exception
  /// callbacks: once, from a static constructor.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Static for the same reason as the exception delegates: the native side keeps only a function
    /// pointer, so the delegate must stay reachable for the whole process.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("RoadLib", EntryPoint="SWIGRegisterStringCallback_RoadLib")]
    public static extern void SWIGRegisterStringCallback_RoadLib(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged. All the conversion is done by the delegate marshaller, which
    /// turns the incoming native string into a managed one and marshals the returned managed string
    /// back into native memory. A null argument comes back as null.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Runs once, triggered by the new expression in the field below. It runs after the exception
    /// helper's registration because static field initializers run in textual order.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_RoadLib(stringDelegate);
    }
  }

  /// <summary>
  /// Forces the string callback to be registered during RoadLibPINVOKE's type initialization, right
  /// after the exception callbacks.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// Declaring a static constructor, even an empty one, stops the runtime from treating the type as
  /// beforefieldinit. The field initializers above then run exactly when RoadLibPINVOKE is first
  /// accessed, before any extern method below is called. This guarantees the callbacks are
  /// registered before native code could need them.
  /// </summary>
  static RoadLibPINVOKE() {
  }


  /// <summary>
  /// The first argument of every instance entry point is the native object wrapped in a HandleRef,
  /// which keeps the managed owner alive until the call returns. Without it, a finalizer could free
  /// the native object in the middle of a call. bool parameters and results use the default
  /// marshalling as a four-byte integer, so the native side has to use a four-byte boolean type.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeCurveManage_CalcBy2Point")]
  public static extern int CStakeCurveManage_CalcBy2Point(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, bool jarg9);

  /// <summary>
  /// The int and double arguments pass by value. Nothing comes back except the int result, so any
  /// computed curve data stays inside the native object behind the handle.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeCurveManage_CalcBy3Point")]
  public static extern int CStakeCurveManage_CalcBy3Point(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeCurveManage_CalcByIntersectPt")]
  public static extern int CStakeCurveManage_CalcByIntersectPt(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, bool jarg9);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeCurveManage_CalcLineBy2Points")]
  public static extern int CStakeCurveManage_CalcLineBy2Points(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5);

  /// <summary>
  /// Same shape as the by-intersection entry, except that jarg2 here is a double rather than an
  /// int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeCurveManage_CalcTransitionCurve")]
  public static extern int CStakeCurveManage_CalcTransitionCurve(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, bool jarg9);

  /// <summary>
  /// Takes a raw native object pointer and returns another raw pointer for the same object. The
  /// result can differ from the input, so the two values are not interchangeable. Plain IntPtr is
  /// used because there is no managed owner to keep alive for a pointer being converted.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeCurveManage_SWIGUpcast")]
  public static extern IntPtr CStakeCurveManage_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Two exports for one operation. The __SWIG_0 form takes an extra trailing int and the __SWIG_1
  /// form omits it. C exports cannot be overloaded, so each parameter list needs its own symbol.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_AddPolylineItem__SWIG_0")]
  public static extern bool CStakeLineManage_AddPolylineItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_AddPolylineItem__SWIG_1")]
  public static extern bool CStakeLineManage_AddPolylineItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns nothing, so unlike the bool-returning item methods around it, this call gives the
  /// caller no result value to check.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_CalculatePolylineItem")]
  public static extern void CStakeLineManage_CalculatePolylineItem(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The index is a signed int and is passed to native code unchanged. The bool result is the only
  /// success indicator this layer exposes for the delete.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_DeletePolylineItem")]
  public static extern bool CStakeLineManage_DeletePolylineItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_GetLastStakeIndex")]
  public static extern int CStakeLineManage_GetLastStakeIndex(HandleRef jarg1);

  /// <summary>
  /// Both doubles pass by value, and the answer comes back as an int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_GetLatestPolyline")]
  public static extern int CStakeLineManage_GetLatestPolyline(HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// The second handle is a native text vector owned by the caller. The native side can return data
  /// only by filling it, because the call hands nothing else back.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_GetNodeTextList")]
  public static extern bool CStakeLineManage_GetNodeTextList(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_GetPolylineCount")]
  public static extern int CStakeLineManage_GetPolylineCount(HandleRef jarg1);

  /// <summary>
  /// The object in jarg3 is where the item is written. The call returns only a bool, so the result
  /// can come back only through that object, which the caller must create beforehand and still owns
  /// afterwards.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_GetPolylineItem")]
  public static extern bool CStakeLineManage_GetPolylineItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_GetPolylineNodeList")]
  public static extern bool CStakeLineManage_GetPolylineNodeList(HandleRef jarg1, int jarg2, double jarg3, HandleRef jarg4);

  /// <summary>
  /// The path is marshalled to a native string that exists only for the duration of the call. No
  /// CharSet is given, so the default DllImport character set applies.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_OpenLineFile")]
  public static extern int CStakeLineManage_OpenLineFile(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_SWIGUpcast")]
  public static extern IntPtr CStakeLineManage_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Mirror of OpenLineFile, with the same string marshalling and an int result.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_SaveLineFile")]
  public static extern int CStakeLineManage_SaveLineFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes an index and a flag, both passed by value; the flag uses four-byte bool marshalling.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_SetAlreadyStakeMask")]
  public static extern bool CStakeLineManage_SetAlreadyStakeMask(HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// The item in jarg3 is an input here, read through the handle. The caller keeps ownership of it
  /// after the call.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_SetPolylineItem")]
  public static extern bool CStakeLineManage_SetPolylineItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The two StakeCalculate exports differ only in the trailing bool that __SWIG_1 adds. Results
  /// are written into the caller-owned object in jarg6.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_StakeCalculate__SWIG_0")]
  public static extern int CStakeLineManage_StakeCalculate__SWIG_0(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_StakeCalculate__SWIG_1")]
  public static extern int CStakeLineManage_StakeCalculate__SWIG_1(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6, bool jarg7);

  /// <summary>
  /// Takes only the handle; any recalculation happens inside the native object and nothing is
  /// returned.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeLineManage_reCalculateMileage")]
  public static extern void CStakeLineManage_reCalculateMileage(HandleRef jarg1);

  /// <summary>
  /// The CStakeManage entries that follow act on the same HandleRef as their derived-class calls
  /// above. Each pair of Get and Set functions reads and writes one native value directly, with no
  /// managed cache in between.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_ClearFile")]
  public static extern void CStakeManage_ClearFile(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_GetMakeType")]
  public static extern int CStakeManage_GetMakeType(HandleRef jarg1);

  /// <summary>
  /// Four results come back through out parameters, each passed as a pointer to a managed double.
  /// The bool return is the only indication of whether they were filled, and jarg6 is an input
  /// flag.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_GetMapRange")]
  public static extern bool CStakeManage_GetMapRange(HandleRef jarg1, out double jarg2, out double jarg3, out double jarg4, out double jarg5, bool jarg6);

  /// <summary>
  /// Returns the native value as is; there is no conversion or checking on this side.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_GetMileageInterval")]
  public static extern double CStakeManage_GetMileageInterval(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_GetOffset")]
  public static extern double CStakeManage_GetOffset(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_GetStartMileage")]
  public static extern double CStakeManage_GetStartMileage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_SetMakeType")]
  public static extern void CStakeManage_SetMakeType(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_SetMileageInterval")]
  public static extern void CStakeManage_SetMileageInterval(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_SetOffset")]
  public static extern void CStakeManage_SetOffset(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_SetStartMileage")]
  public static extern void CStakeManage_SetStartMileage(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The single flag is passed by value with four-byte bool marshalling.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeManage_setLanguage")]
  public static extern void CStakeManage_setLanguage(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Same two-overload pattern as the polyline add: the __SWIG_0 form has an extra trailing int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_AddStakeNodeItem__SWIG_0")]
  public static extern bool CStakePointManage_AddStakeNodeItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_AddStakeNodeItem__SWIG_1")]
  public static extern bool CStakePointManage_AddStakeNodeItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_DeleteStakeNodeItem")]
  public static extern bool CStakePointManage_DeleteStakeNodeItem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Shares its exact signature with GetLatestStakeNode below, so a swapped call would still
  /// compile. Only the entry point name tells the two apart.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_GetFarthestStakeNode")]
  public static extern int CStakePointManage_GetFarthestStakeNode(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_GetLastStakeIndex")]
  public static extern int CStakePointManage_GetLastStakeIndex(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_GetLatestStakeNode")]
  public static extern int CStakePointManage_GetLatestStakeNode(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_GetNodeTextList")]
  public static extern bool CStakePointManage_GetNodeTextList(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_GetStakeNodeCount")]
  public static extern int CStakePointManage_GetStakeNodeCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_GetStakeNodeItem")]
  public static extern bool CStakePointManage_GetStakeNodeItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Like the line-file functions, the path is marshalled for the duration of the call and the
  /// result is an int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_OpenPointFile")]
  public static extern int CStakePointManage_OpenPointFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Pointer conversion for CStakePointManage, used in the same way as the curve version.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_SWIGUpcast")]
  public static extern IntPtr CStakePointManage_SWIGUpcast(IntPtr jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_SavePointFile")]
  public static extern int CStakePointManage_SavePointFile(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_SetAlreadyStakeMask")]
  public static extern bool CStakePointManage_SetAlreadyStakeMask(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_SetStakeNodeItem")]
  public static extern bool CStakePointManage_SetStakeNodeItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes an int and three doubles by value. The single output goes to the caller-owned object in
  /// jarg6.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePointManage_StakeCalculate")]
  public static extern int CStakePointManage_StakeCalculate(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

  /// <summary>
  /// CStakePolylineManage exposes the same node-item operations as CStakePointManage, with
  /// identical parameter shapes, under its own export names.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_AddStakeNodeItem__SWIG_0")]
  public static extern bool CStakePolylineManage_AddStakeNodeItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_AddStakeNodeItem__SWIG_1")]
  public static extern bool CStakePolylineManage_AddStakeNodeItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_DeleteStakeNodeItem")]
  public static extern bool CStakePolylineManage_DeleteStakeNodeItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_GetStakeNodeCount")]
  public static extern int CStakePolylineManage_GetStakeNodeCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_GetStakeNodeItem")]
  public static extern bool CStakePolylineManage_GetStakeNodeItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Opens a file by path and returns an int, with the same shape as the other open functions.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_OpenLineFile")]
  public static extern int CStakePolylineManage_OpenLineFile(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_SWIGUpcast")]
  public static extern IntPtr CStakePolylineManage_SWIGUpcast(IntPtr jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_SaveLineFile")]
  public static extern int CStakePolylineManage_SaveLineFile(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakePolylineManage_SetStakeNodeItem")]
  public static extern bool CStakePolylineManage_SetStakeNodeItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// AddChainItem has a single form, while the other road collections below each have both an
  /// indexed and a trailing-append form.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddChainItem")]
  public static extern bool CStakeRoadManage_AddChainItem(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddCoordinateItem__SWIG_0")]
  public static extern bool CStakeRoadManage_AddCoordinateItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddCoordinateItem__SWIG_1")]
  public static extern bool CStakeRoadManage_AddCoordinateItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddElementItem__SWIG_0")]
  public static extern bool CStakeRoadManage_AddElementItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddElementItem__SWIG_1")]
  public static extern bool CStakeRoadManage_AddElementItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddIntersectItem__SWIG_0")]
  public static extern bool CStakeRoadManage_AddIntersectItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddIntersectItem__SWIG_1")]
  public static extern bool CStakeRoadManage_AddIntersectItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddRoadNodeItem__SWIG_0")]
  public static extern bool CStakeRoadManage_AddRoadNodeItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddRoadNodeItem__SWIG_1")]
  public static extern bool CStakeRoadManage_AddRoadNodeItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddVtcSectionItem__SWIG_0")]
  public static extern bool CStakeRoadManage_AddVtcSectionItem__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_AddVtcSectionItem__SWIG_1")]
  public static extern bool CStakeRoadManage_AddVtcSectionItem__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The Clear functions for the road collections return nothing and take only the handle.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_BrokenChainClear")]
  public static extern void CStakeRoadManage_BrokenChainClear(HandleRef jarg1);

  /// <summary>
  /// Four doubles go in by value and two results come back through out parameters. The bool return
  /// reports whether those outputs were produced.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_CalculateMileageAndAngle")]
  public static extern bool CStakeRoadManage_CalculateMileageAndAngle(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, out double jarg6, out double jarg7);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_ClearFile")]
  public static extern void CStakeRoadManage_ClearFile(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_CoordinateClear")]
  public static extern void CStakeRoadManage_CoordinateClear(HandleRef jarg1);

  /// <summary>
  /// Each Delete takes one int index. Indexes for one collection are unrelated to those of another,
  /// even though all collections share the same handle.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DeleteBrokenChainItem")]
  public static extern bool CStakeRoadManage_DeleteBrokenChainItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DeleteCoordinateItem")]
  public static extern bool CStakeRoadManage_DeleteCoordinateItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DeleteElementItem")]
  public static extern bool CStakeRoadManage_DeleteElementItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DeleteIntersectItem")]
  public static extern bool CStakeRoadManage_DeleteIntersectItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DeleteRoadNodeItem")]
  public static extern bool CStakeRoadManage_DeleteRoadNodeItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DeleteVtcSectionItem")]
  public static extern bool CStakeRoadManage_DeleteVtcSectionItem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The int argument is passed by value and the int result comes straight from native code.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_DesignCalculate")]
  public static extern int CStakeRoadManage_DesignCalculate(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_ElementClear")]
  public static extern void CStakeRoadManage_ElementClear(HandleRef jarg1);

  /// <summary>
  /// Returns bool, unlike the line and point save functions, which return int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_ExportRoadFile")]
  public static extern bool CStakeRoadManage_ExportRoadFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The two forms differ by an extra handle inserted before the doubles, not by a trailing
  /// argument. Argument positions therefore shift between the two forms, and jarg4 and jarg5 are
  /// the final handles in each.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetAssistRoadNodeList__SWIG_0")]
  public static extern bool CStakeRoadManage_GetAssistRoadNodeList__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, HandleRef jarg4);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetAssistRoadNodeList__SWIG_1")]
  public static extern bool CStakeRoadManage_GetAssistRoadNodeList__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, HandleRef jarg5);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetBrokenChainCount")]
  public static extern int CStakeRoadManage_GetBrokenChainCount(HandleRef jarg1);

  /// <summary>
  /// Like the other Get*Item calls, this fills the caller-owned object in jarg3 and returns bool.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetBrokenChainItem")]
  public static extern bool CStakeRoadManage_GetBrokenChainItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetCoordinateCount")]
  public static extern int CStakeRoadManage_GetCoordinateCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetCoordinateItem")]
  public static extern bool CStakeRoadManage_GetCoordinateItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetElementCount")]
  public static extern int CStakeRoadManage_GetElementCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetElementItem")]
  public static extern bool CStakeRoadManage_GetElementItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetIntersectCount")]
  public static extern int CStakeRoadManage_GetIntersectCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetIntersectItem")]
  public static extern bool CStakeRoadManage_GetIntersectItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The two bounds come back through out parameters. SetMileageBound takes a bool before its two
  /// doubles, so its argument list is not symmetric with this getter.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetMileageBound")]
  public static extern bool CStakeRoadManage_GetMileageBound(HandleRef jarg1, out double jarg2, out double jarg3);

  /// <summary>
  /// __SWIG_1 adds a leading handle after the object handle, and the caller-owned result vector is
  /// always the last argument.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetNodeList__SWIG_0")]
  public static extern bool CStakeRoadManage_GetNodeList__SWIG_0(HandleRef jarg1, double jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetNodeList__SWIG_1")]
  public static extern bool CStakeRoadManage_GetNodeList__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

  /// <summary>
  /// Three flags are passed positionally and are easy to transpose, because nothing but order
  /// distinguishes them.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetNodeTextList")]
  public static extern bool CStakeRoadManage_GetNodeTextList(HandleRef jarg1, HandleRef jarg2, bool jarg3, bool jarg4, bool jarg5);

  /// <summary>
  /// The two forms differ by a bool inserted before the output handle, so in __SWIG_1 the output
  /// object moves to jarg6.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetNodeformMileage__SWIG_0")]
  public static extern bool CStakeRoadManage_GetNodeformMileage__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4, HandleRef jarg5);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetNodeformMileage__SWIG_1")]
  public static extern bool CStakeRoadManage_GetNodeformMileage__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4, bool jarg5, HandleRef jarg6);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetOffsetAngle")]
  public static extern double CStakeRoadManage_GetOffsetAngle(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetRoadNodeCount")]
  public static extern int CStakeRoadManage_GetRoadNodeCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetRoadNodeItem")]
  public static extern bool CStakeRoadManage_GetRoadNodeItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Four doubles by value; the output vector is the last argument.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetSkewBridgeNodeList")]
  public static extern bool CStakeRoadManage_GetSkewBridgeNodeList(HandleRef jarg1, double jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetStakeMode")]
  public static extern int CStakeRoadManage_GetStakeMode(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetTargetMileage")]
  public static extern double CStakeRoadManage_GetTargetMileage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetTransectNodeList")]
  public static extern bool CStakeRoadManage_GetTransectNodeList(HandleRef jarg1, double jarg2, double jarg3, HandleRef jarg4);

  /// <summary>
  /// Four forms with three, two, one and no trailing bools. Each drops the last flag of the
  /// previous form, and the vector handle is always second.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetValidIndexList__SWIG_0")]
  public static extern bool CStakeRoadManage_GetValidIndexList__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, bool jarg4, bool jarg5);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetValidIndexList__SWIG_1")]
  public static extern bool CStakeRoadManage_GetValidIndexList__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3, bool jarg4);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetValidIndexList__SWIG_2")]
  public static extern bool CStakeRoadManage_GetValidIndexList__SWIG_2(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetValidIndexList__SWIG_3")]
  public static extern bool CStakeRoadManage_GetValidIndexList__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetVtcSectionCount")]
  public static extern int CStakeRoadManage_GetVtcSectionCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_GetVtcSectionItem")]
  public static extern bool CStakeRoadManage_GetVtcSectionItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_IntersectClear")]
  public static extern void CStakeRoadManage_IntersectClear(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_LoadRoadFile")]
  public static extern bool CStakeRoadManage_LoadRoadFile(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SWIGUpcast")]
  public static extern IntPtr CStakeRoadManage_SWIGUpcast(IntPtr jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetBrokenChainItem")]
  public static extern bool CStakeRoadManage_SetBrokenChainItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetCoordinateItem")]
  public static extern bool CStakeRoadManage_SetCoordinateItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetElementItem")]
  public static extern bool CStakeRoadManage_SetElementItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetIntersectItem")]
  public static extern bool CStakeRoadManage_SetIntersectItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The bool comes first, and the two doubles follow in the same order as the getter's outputs.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetMileageBound")]
  public static extern void CStakeRoadManage_SetMileageBound(HandleRef jarg1, bool jarg2, double jarg3, double jarg4);

  /// <summary>
  /// Sets an int mode and three doubles at once, while GetStakeMode returns only the int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetStakeMode")]
  public static extern void CStakeRoadManage_SetStakeMode(HandleRef jarg1, int jarg2, double jarg3, double jarg4, double jarg5);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_SetVtcSectionItem")]
  public static extern bool CStakeRoadManage_SetVtcSectionItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns int, with the output object in jarg5.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_StakeCalculate")]
  public static extern int CStakeRoadManage_StakeCalculate(HandleRef jarg1, double jarg2, double jarg3, double jarg4, HandleRef jarg5);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_VtcSectionClear")]
  public static extern void CStakeRoadManage_VtcSectionClear(HandleRef jarg1);

  /// <summary>
  /// Maps one double to another through the native object's state, with no out parameters.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_getAfterMileage")]
  public static extern double CStakeRoadManage_getAfterMileage(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_getElementLastAzimuth")]
  public static extern double CStakeRoadManage_getElementLastAzimuth(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_getVtcSectionCalcMode")]
  public static extern int CStakeRoadManage_getVtcSectionCalcMode(HandleRef jarg1);

  /// <summary>
  /// Takes a double and returns a double, so a failed lookup cannot be told apart from a real value
  /// through this signature.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_getVtcSectionDesignHeight")]
  public static extern double CStakeRoadManage_getVtcSectionDesignHeight(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_isDoubleMileage")]
  public static extern bool CStakeRoadManage_isDoubleMileage(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_isUseBrokenChainAfterMileage")]
  public static extern bool CStakeRoadManage_isUseBrokenChainAfterMileage(HandleRef jarg1);

  /// <summary>
  /// Takes only the handle and returns bool.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_reverseElement")]
  public static extern bool CStakeRoadManage_reverseElement(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_setUseBrokenChainAfterMileage")]
  public static extern void CStakeRoadManage_setUseBrokenChainAfterMileage(HandleRef jarg1, bool jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeRoadManage_setVtcSectionCalcMode")]
  public static extern void CStakeRoadManage_setVtcSectionCalcMode(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Unlike the other StakeCalculate exports, this one returns bool rather than int, so results
  /// must not be compared across them.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_StakeCalculate")]
  public static extern bool CStakeSlopeManage_StakeCalculate(HandleRef jarg1, double jarg2, double jarg3, double jarg4, HandleRef jarg5);

  /// <summary>
  /// The triangle item functions follow the same add, get, set and delete shape as the road
  /// collections, with lowercase export names.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_addTriangleItem")]
  public static extern bool CStakeSlopeManage_addTriangleItem(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_clearTriangle")]
  public static extern void CStakeSlopeManage_clearTriangle(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_deleteTriangleItem")]
  public static extern bool CStakeSlopeManage_deleteTriangleItem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_getTriangleCount")]
  public static extern int CStakeSlopeManage_getTriangleCount(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_getTriangleItem")]
  public static extern bool CStakeSlopeManage_getTriangleItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns void, unlike the other file loaders, so the call gives no success value.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_loadTriangleFile")]
  public static extern void CStakeSlopeManage_loadTriangleFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The plane object in jarg2 is read through its handle; the caller keeps ownership.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_setDatumPalne")]
  public static extern void CStakeSlopeManage_setDatumPalne(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_CStakeSlopeManage_setTriangleItem")]
  public static extern bool CStakeSlopeManage_setTriangleItem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The VectorNodeNE exports provide list operations over a native vector. Indexes and counts go
  /// in as int, while size and capacity come back as uint, so the two need conversion before they
  /// can be compared.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_Add")]
  public static extern void VectorNodeNE_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_AddRange")]
  public static extern void VectorNodeNE_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_Clear")]
  public static extern void VectorNodeNE_Clear(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer rather than a HandleRef, because no managed owner exists yet for the
  /// vector it returns.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_GetRange")]
  public static extern IntPtr VectorNodeNE_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_Insert")]
  public static extern void VectorNodeNE_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_InsertRange")]
  public static extern void VectorNodeNE_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_RemoveAt")]
  public static extern void VectorNodeNE_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_RemoveRange")]
  public static extern void VectorNodeNE_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The int argument is passed by value. The result is again a raw pointer, for the same reason as
  /// GetRange.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_Repeat")]
  public static extern IntPtr VectorNodeNE_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Two forms: the whole vector, or a range given by two ints.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_Reverse__SWIG_0")]
  public static extern void VectorNodeNE_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_Reverse__SWIG_1")]
  public static extern void VectorNodeNE_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_SetRange")]
  public static extern void VectorNodeNE_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Size and capacity use uint, while the range and index functions take int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_capacity")]
  public static extern uint VectorNodeNE_capacity(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy share an identical signature, so only the export name separates them.
  /// Both return a raw pointer for index jarg2.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_getitem")]
  public static extern IntPtr VectorNodeNE_getitem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_getitemcopy")]
  public static extern IntPtr VectorNodeNE_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a uint, matching the capacity getter rather than the int used for indexes.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_reserve")]
  public static extern void VectorNodeNE_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_setitem")]
  public static extern void VectorNodeNE_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeNE_size")]
  public static extern uint VectorNodeNE_size(HandleRef jarg1);

  /// <summary>
  /// VectorNodeText mirrors VectorNodeNE entry for entry, with the same parameter shapes and the
  /// same int and uint split.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_Add")]
  public static extern void VectorNodeText_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_AddRange")]
  public static extern void VectorNodeText_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_Clear")]
  public static extern void VectorNodeText_Clear(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer for the same reason as the VectorNodeNE version.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_GetRange")]
  public static extern IntPtr VectorNodeText_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_Insert")]
  public static extern void VectorNodeText_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_InsertRange")]
  public static extern void VectorNodeText_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_RemoveAt")]
  public static extern void VectorNodeText_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_RemoveRange")]
  public static extern void VectorNodeText_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_Repeat")]
  public static extern IntPtr VectorNodeText_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_Reverse__SWIG_0")]
  public static extern void VectorNodeText_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_Reverse__SWIG_1")]
  public static extern void VectorNodeText_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_SetRange")]
  public static extern void VectorNodeText_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_capacity")]
  public static extern uint VectorNodeText_capacity(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_getitem")]
  public static extern IntPtr VectorNodeText_getitem(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_getitemcopy")]
  public static extern IntPtr VectorNodeText_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_reserve")]
  public static extern void VectorNodeText_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_setitem")]
  public static extern void VectorNodeText_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("RoadLib", EntryPoint="CSharp_VectorNodeText_size")]
  public static extern uint VectorNodeText_size(HandleRef jarg1);

  /// <summary>
  /// Each delete_ frees the native object behind the handle and must be called at most once per
  /// object; a second call would free the same memory twice. The HandleRef keeps the managed owner
  /// alive until the free completes.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakeCurveManage")]
  public static extern void delete_CStakeCurveManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakeLineManage")]
  public static extern void delete_CStakeLineManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakeManage")]
  public static extern void delete_CStakeManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakePointManage")]
  public static extern void delete_CStakePointManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakePolylineManage")]
  public static extern void delete_CStakePolylineManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakeRoadManage")]
  public static extern void delete_CStakeRoadManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_CStakeSlopeManage")]
  public static extern void delete_CStakeSlopeManage(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_VectorNodeNE")]
  public static extern void delete_VectorNodeNE(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_VectorNodeText")]
  public static extern void delete_VectorNodeText(HandleRef jarg1);

  /// <summary>
  /// Reads a native global, so no object handle is needed.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_g_nCenterMileageRange_get")]
  public static extern int g_nCenterMileageRange_get();

  /// <summary>
  /// Each new_ returns a raw pointer to a freshly created native object. The pointer is IntPtr
  /// because the managed owner that will later pass it to the matching delete_ does not exist yet.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakeCurveManage")]
  public static extern IntPtr new_CStakeCurveManage();

  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakeLineManage")]
  public static extern IntPtr new_CStakeLineManage();

  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakeManage")]
  public static extern IntPtr new_CStakeManage();

  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakePointManage")]
  public static extern IntPtr new_CStakePointManage();

  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakePolylineManage")]
  public static extern IntPtr new_CStakePolylineManage();

  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakeRoadManage")]
  public static extern IntPtr new_CStakeRoadManage();

  [DllImport("RoadLib", EntryPoint="CSharp_new_CStakeSlopeManage")]
  public static extern IntPtr new_CStakeSlopeManage();

  /// <summary>
  /// Three constructors: empty, built from another vector's handle, or built from an int.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_new_VectorNodeNE__SWIG_0")]
  public static extern IntPtr new_VectorNodeNE__SWIG_0();

  [DllImport("RoadLib", EntryPoint="CSharp_new_VectorNodeNE__SWIG_1")]
  public static extern IntPtr new_VectorNodeNE__SWIG_1(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_new_VectorNodeNE__SWIG_2")]
  public static extern IntPtr new_VectorNodeNE__SWIG_2(int jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_new_VectorNodeText__SWIG_0")]
  public static extern IntPtr new_VectorNodeText__SWIG_0();

  [DllImport("RoadLib", EntryPoint="CSharp_new_VectorNodeText__SWIG_1")]
  public static extern IntPtr new_VectorNodeText__SWIG_1(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_new_VectorNodeText__SWIG_2")]
  public static extern IntPtr new_VectorNodeText__SWIG_2(int jarg1);

  /// <summary>
  /// tagStakeNode is a native struct reached only through its pointer. Each set or get below reads
  /// or writes one field in native memory directly, so a change is visible at once to native code
  /// holding the same node.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_new_tagStakeNode")]
  public static extern IntPtr new_tagStakeNode();

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagStakeNode")]
  public static extern void delete_tagStakeNode(HandleRef jarg1);

  /// <summary>
  /// The name is marshalled as a native string for the duration of the call.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_name_set")]
  public static extern void tagStakeNode_name_set(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_north_set")]
  public static extern void tagStakeNode_north_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_north_get")]
  public static extern double tagStakeNode_north_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_east_set")]
  public static extern void tagStakeNode_east_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_east_get")]
  public static extern double tagStakeNode_east_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_height_set")]
  public static extern void tagStakeNode_height_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_height_get")]
  public static extern double tagStakeNode_height_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_mileage_set")]
  public static extern void tagStakeNode_mileage_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_offset_set")]
  public static extern void tagStakeNode_offset_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeNode_azimuth_set")]
  public static extern void tagStakeNode_azimuth_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// tagStakeResult fields are read and written one at a time through the handle, in the same way
  /// as tagStakeNode.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_new_tagStakeResult")]
  public static extern IntPtr new_tagStakeResult();

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagStakeResult")]
  public static extern void delete_tagStakeResult(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_name_set")]
  public static extern void tagStakeResult_name_set(HandleRef jarg1, string jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_targetIndex_set")]
  public static extern void tagStakeResult_targetIndex_set(HandleRef jarg1, int jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_mileage_set")]
  public static extern void tagStakeResult_mileage_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_offset_set")]
  public static extern void tagStakeResult_offset_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_offset_get")]
  public static extern double tagStakeResult_offset_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_designHgt_set")]
  public static extern void tagStakeResult_designHgt_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The field names are used exactly as the native struct spells them.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_detalN_set")]
  public static extern void tagStakeResult_detalN_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_detalN_get")]
  public static extern double tagStakeResult_detalN_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_detalE_set")]
  public static extern void tagStakeResult_detalE_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_detalE_get")]
  public static extern double tagStakeResult_detalE_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_detalH_set")]
  public static extern void tagStakeResult_detalH_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_detalH_get")]
  public static extern double tagStakeResult_detalH_get(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_distance_set")]
  public static extern void tagStakeResult_distance_set(HandleRef jarg1, double jarg2);

  [DllImport("RoadLib", EntryPoint="CSharp_tagStakeResult_azimuth_set")]
  public static extern void tagStakeResult_azimuth_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The delete_ entries for the tag structs follow the same rule as the other delete_ functions:
  /// each native object is freed at most once.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagNodeNE")]
  public static extern void delete_tagNodeNE(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagNodeText")]
  public static extern void delete_tagNodeText(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagPolylineItem")]
  public static extern void delete_tagPolylineItem(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagElementItem")]
  public static extern void delete_tagElementItem(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagIntersectItem")]
  public static extern void delete_tagIntersectItem(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagCoordinateItem")]
  public static extern void delete_tagCoordinateItem(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagVtcSectionItem")]
  public static extern void delete_tagVtcSectionItem(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagBrokenChainItem")]
  public static extern void delete_tagBrokenChainItem(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagRect")]
  public static extern void delete_tagRect(HandleRef jarg1);

  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagTriangleItem")]
  public static extern void delete_tagTriangleItem(HandleRef jarg1);

  /// <summary>
  /// Frees a native tagDatumPalne, the struct passed by handle to setDatumPalne.
  /// </summary>
  [DllImport("RoadLib", EntryPoint="CSharp_delete_tagDatumPalne")]
  public static extern void delete_tagDatumPalne(HandleRef jarg1);
}
