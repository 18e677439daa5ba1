/*
 * Declares the managed side of the boundary with the native StaticSloveLib library. Every extern
 * forwards one call to one exported function, passing a native object pointer wrapped in a
 * HandleRef plus plain values, and hands back a value, a status code or a raw pointer. Before any
 * of them runs, two nested helpers give the library managed callbacks. One set turns a native
 * error report into a .NET exception held per thread in SWIGPendingException, and the other lets
 * the library build managed strings. Objects made by a new_ extern are read and written through
 * paired _get and _set externs and live until they are passed to the matching delete_ extern.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static and the class holds no instance state, so it only groups the externs and
/// the two callback helpers. Its static field initializers create one instance of each helper,
/// which is what starts callback registration. The explicit static constructor further down fixes
/// when those initializers run.
/// </summary>
class StaticSloveLibPINVOKE {

  /// <summary>
  /// Owns the managed handlers that native code calls to report an error. Each handler builds a
  /// .NET exception of a fixed type from the native message and stores it in SWIGPendingException;
  /// nothing is thrown here. Registration happens once, in the static constructor. The handlers
  /// then stay valid for the rest of the process because their delegates sit in static fields.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Shape of the callback for errors that carry only a message; the marshaller converts the
    /// native text into a managed string for the length of the call.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Shape of the callback for argument errors, which carry the offending parameter's name as a
    /// second string alongside the message.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each handler is held in a static field so its delegate stays reachable for as long as the
    /// process runs. The library keeps only the function pointer it gets at registration, and if
    /// the delegate behind it were collected, a later native error report would call into a thunk
    /// that no longer exists. Static field initializers run before the static constructor body, so
    /// all of these are non-null by the time they are registered.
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
    /// The three argument-error handlers use the two-string delegate and are registered through a
    /// separate entry point from the eleven one-string handlers above.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Hands the library eleven function pointers, converted from the delegates at this call. The
    /// library tells them apart only by position, so this parameter order, the argument order in
    /// the static constructor and the native expectation must agree. For example, putting
    /// arithmeticDelegate in the first slot would make native application errors surface as
    /// ArithmeticException. As with every extern here, the library is loaded and the entry point
    /// looked up on the first call, and a failure surfaces then as DllNotFoundException or
    /// EntryPointNotFoundException.
    /// </summary>
    [DllImport("StaticSloveLib", EntryPoint="SWIGRegisterExceptionCallbacks_StaticSloveLib")]
    public static extern void SWIGRegisterExceptionCallbacks_StaticSloveLib(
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
    /// The managed method name differs from the exported name in EntryPoint. Only the EntryPoint
    /// string is used to find the native function, so the C# name can change freely, while changing
    /// the string breaks binding on the first call.
    /// </summary>
    [DllImport("StaticSloveLib", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_StaticSloveLib")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_StaticSloveLib(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Every one-string handler takes the same two steps. It first calls Retrieve, which empties
    /// this thread's slot and returns whatever was already pending (or null), and uses that as the
    /// inner exception; then Set stores the new exception. Because the slot is empty by then, Set's
    /// overwrite guard never fires from these handlers, and several native reports in a row build a
    /// chain with the newest outermost. Example: an IO report followed by an arithmetic report
    /// leaves an ArithmeticException whose InnerException is the IOException.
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
      // IOException lives in System.IO, which is not imported, hence the full name; like the
      // others it keeps any earlier pending exception as its inner exception.
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      // This OutOfMemoryException is an ordinary object created with the native message, so it
      // records a native report rather than a failed managed allocation.
      SWIGPendingException.Set(new System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new System.SystemException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException has a constructor taking message, parameter name and inner exception
    /// together, so this handler keeps the same chaining as the one-string handlers.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that takes a parameter name and an inner exception
    /// together, so the earlier pending exception is folded into the message text instead of
    /// chained. Only that exception's Message survives. Its type, stack trace and own inner
    /// exceptions are lost once Retrieve has cleared the slot.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      // Example: a native message "value is null" with an earlier pending "cannot open file"
      // becomes "value is null Inner Exception: cannot open file"; with nothing pending, the
      // message is used unchanged.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // This constructor takes the parameter name first and the message second, the reverse of the
      // ArgumentException call above.
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      // Same folding as for ArgumentNullException, for the same reason:
      // ArgumentOutOfRangeException has no constructor taking parameter name, message and inner
      // exception.
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // Parameter name first, message second; the native side supplies no actual value, so the
      // exception's ActualValue stays null.
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before the first use of SWIGExceptionHelper and after the delegate fields above
    /// are initialized. Its two registration calls make native errors raised by any later extern
    /// call reach these handlers. If the library cannot be loaded, the exception thrown here
    /// becomes a TypeInitializationException. This type then stays unusable for the rest of the
    /// process, and so does the outer class, whose field initializer creates it.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_StaticSloveLib(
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

      // Argument callbacks are registered after the plain ones. The two calls are independent, so
      // if this second call fails, the first set is already registered natively even though type
      // initialization fails.
      SWIGRegisterExceptionCallbacksArgument_StaticSloveLib(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The instance holds nothing. Creating it forces SWIGExceptionHelper's static constructor to run
  /// while the outer class is being initialized, so the error callbacks are registered before the
  /// first extern call made through this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception produced by a native error report until managed code collects it. Pending
  /// and Retrieve are the only way out: code that has just made a native call can test Pending and
  /// throw the object Retrieve hands back. The slot is per thread while the counter is shared, so
  /// the counter cheaply answers whether any thread has one and the slot answers whether this
  /// thread does.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error reported during one thread's native
    /// call is never seen or cleared by another thread. The "= null" initializer runs only on the
    /// thread that initializes the class; every other thread starts from the default, which is also
    /// null, so the result is the same.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared across threads: it counts how many threads currently hold a pending exception. Set
    /// raises it by one, and Retrieve lowers it only when it actually clears a slot. While it is
    /// zero, Pending and Retrieve never read the thread-static slot.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is positive and this thread's own slot is filled. Example:
    /// thread A's call fails and the count becomes 1; thread B then asks and gets false, because
    /// its own slot is still null. Reading it clears nothing, so repeated reads give the same
    /// answer until Retrieve runs.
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
    /// Refuses to replace an exception this thread has not yet collected. If the slot is already
    /// filled, it throws an ApplicationException with the new exception as inner, leaving the old
    /// one in the slot and the count unchanged. The handlers in SWIGExceptionHelper always call
    /// Retrieve first, so from them this guard is never reached.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost", e);
      // The slot is written without a lock because only this thread ever touches it; only the
      // shared counter needs one.
      pendingException = e;
      // Locking on the class's Type object serialises updates from different threads, because ++
      // on a shared int is a read-modify-write that could otherwise lose an increment. Retrieve
      // takes the same lock for its decrement.
      lock(typeof(StaticSloveLibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Hands back this thread's pending exception and empties the slot, so each exception is
    /// returned once: a second call straight after returns null. It also returns null when nothing
    /// is pending on this thread, which is why the error handlers can pass its result straight in
    /// as an inner exception.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // When no thread has anything pending, the shared count is zero and the thread-static slot
      // is not read at all.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // Lowered under the same lock Set uses, and only after a slot was really cleared, so the
          // count keeps matching the number of filled slots.
          lock(typeof(StaticSloveLibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Gives the native library a managed callback for creating strings, registered once in the
  /// static constructor in the same way as the error handlers.
  /// </summary>
  protected class SWIGStringHelper {

    /// <summary>
    /// Takes the native text, already marshalled to a managed string, and returns a managed string
    /// that the marshaller converts back for the native caller.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field so the function pointer handed to the library stays valid for the
    /// life of the process; a collected delegate would leave the library calling a dangling
    /// pointer.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    /// <summary>
    /// Registers the string callback; like every extern here, it binds to the export named in
    /// EntryPoint on the first call.
    /// </summary>
    [DllImport("StaticSloveLib", EntryPoint="SWIGRegisterStringCallback_StaticSloveLib")]
    public static extern void SWIGRegisterStringCallback_StaticSloveLib(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged; all the work happens at the delegate boundary. The
    /// marshaller turns the incoming native string into a managed one. Because the return type is
    /// string, it then turns the result back into a native buffer allocated with CoTaskMemAlloc,
    /// which the native caller owns. The string-returning externs below free their result with
    /// CoTaskMemFree, so a buffer obtained from this callback is of the kind they can accept.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Runs once, before the first use of SWIGStringHelper and after stringDelegate is set, and
    /// registers it; a load failure here also makes the outer class's type initialization fail.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_StaticSloveLib(stringDelegate);
    }
  }

  /// <summary>
  /// Like swigExceptionHelper, this instance carries nothing; creating it forces the string
  /// callback to be registered while the outer class initializes.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// Empty, but its presence matters. A class with an explicit static constructor is not marked
  /// beforefieldinit, so the field initializers above run exactly when any static member is first
  /// used, including the first extern call. Without it, the runtime could run a static method
  /// before those initializers, and a native call could then happen before the callbacks were
  /// registered.
  /// </summary>
  static StaticSloveLibPINVOKE() {
  }


  /// <summary>
  /// In every _get and _set extern, jarg1 is the pointer to the native object whose field is read
  /// or written. HandleRef keeps the managed wrapper that owns the pointer reachable until the call
  /// returns, so a finalizer cannot release the object in the middle of the call. The double comes
  /// back by value, so later changes to the native field do not affect it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_dAntennaHeight_get")]
  public static extern double AntennaParameter_dAntennaHeight_get(HandleRef jarg1);

  /// <summary>
  /// Writes the value into the native field as given; nothing at this layer checks its range, so a
  /// negative or NaN height reaches the native object unchanged.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_dAntennaHeight_set")]
  public static extern void AntennaParameter_dAntennaHeight_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_dMeasureHeight_get")]
  public static extern double AntennaParameter_dMeasureHeight_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_dMeasureHeight_set")]
  public static extern void AntennaParameter_dMeasureHeight_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Mode fields cross as plain int. Any int, including values the native side does not recognise,
  /// passes this layer unchanged, and what each value means is defined only natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_nAllowMeasMode_get")]
  public static extern int AntennaParameter_nAllowMeasMode_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_nAllowMeasMode_set")]
  public static extern void AntennaParameter_nAllowMeasMode_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_nMeasureMode_get")]
  public static extern int AntennaParameter_nMeasureMode_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_AntennaParameter_nMeasureMode_set")]
  public static extern void AntennaParameter_nMeasureMode_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Four native object pointers go in. The bool result uses default marshalling, which reads a
  /// four-byte BOOL, so any non-zero native value becomes true. This declaration does not say which
  /// pointers are read and which are filled.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_GetData")]
  public static extern bool CAdjustCalculate_GetData(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// The adjustment calls report only success or failure; numeric results are read afterwards
  /// through the separate result getters on the same object, which return addresses rather than
  /// values.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_HAdjust")]
  public static extern bool CAdjustCalculate_HAdjust(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_Local2DNetAdjust")]
  public static extern bool CAdjustCalculate_Local2DNetAdjust(HandleRef jarg1);

  /// <summary>
  /// The extra bool is passed as a four-byte value under default marshalling, zero for false and
  /// non-zero for true.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_WGS84NetAdjust")]
  public static extern bool CAdjustCalculate_WGS84NetAdjust(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Returns a raw address, not a managed object; the caller has to wrap it before reading fields
  /// through the Static_Adjust2DResult externs. Nothing here says who frees it, so passing it to
  /// delete_Static_Adjust2DResult is right only if the native side has given up ownership.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_get2DResult")]
  public static extern IntPtr CAdjustCalculate_get2DResult(HandleRef jarg1);

  /// <summary>
  /// Same form as get2DResult: a raw address for the caller to wrap, with ownership decided
  /// natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_getFreeResult")]
  public static extern IntPtr CAdjustCalculate_getFreeResult(HandleRef jarg1);

  /// <summary>
  /// Same form again; the WGS84 result arrives as an address, never as copied values.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_getWGS84ConstResult")]
  public static extern IntPtr CAdjustCalculate_getWGS84ConstResult(HandleRef jarg1);

  /// <summary>
  /// Hands the calculator a listener pointer. HandleRef keeps the listener's wrapper alive only for
  /// the length of this call. If the native object keeps the pointer afterwards, the caller must
  /// keep that listener referenced and undeleted for as long as the calculator can call it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CAdjustCalculate_regCoordConvertListener")]
  public static extern void CAdjustCalculate_regCoordConvertListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns nothing, so anything the call produces reaches managed code only through the native
  /// objects passed as jarg2 to jarg6. All of them must be live objects of the kinds the native
  /// function expects.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetBroadEphVectors")]
  public static extern void CStaticSlove_GetBroadEphVectors(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// The string argument is marshalled to a temporary null-terminated native string with the
  /// default ANSI character set, since no CharSet is given, and that buffer is released when the
  /// call returns. The int result is a native status code whose values are defined only in the
  /// library; any other output can come back only through the object behind jarg3.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetFileHeadInfo")]
  public static extern int CStaticSlove_GetFileHeadInfo(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Six plain values are passed by value in a fixed order. The native side matches them by
  /// position alone, so swapping two of the int arguments still compiles but passes the wrong
  /// values.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetLeapSeconds")]
  public static extern int CStaticSlove_GetLeapSeconds(HandleRef jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, double jarg7);

  /// <summary>
  /// Two strings, each marshalled as a temporary ANSI buffer valid only during the call; the native
  /// side must copy anything it wants to keep.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetOFileSateInfo")]
  public static extern int CStaticSlove_GetOFileSateInfo(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// One string and five object pointers go in, and the int result is a native status code. Every
  /// HandleRef argument must refer to a live native object for the whole call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetSPPCoord")]
  public static extern int CStaticSlove_GetSPPCoord(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7);

  /// <summary>
  /// Like GetBroadEphVectors, a void call whose output can only come back through the objects
  /// passed in.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetSp3EphVectors")]
  public static extern void CStaticSlove_GetSp3EphVectors(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The widest call here: two strings, five object pointers, six doubles and two more pointers,
  /// sixteen arguments matched by position only. Reordering any two of the six doubles, for example
  /// jarg9 and jarg10, gives no compile error, only different native input. Keeping this order in
  /// step with the native export is the only check there is.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_GetStaticResult")]
  public static extern int CStaticSlove_GetStaticResult(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4, HandleRef jarg5, HandleRef jarg6, HandleRef jarg7, HandleRef jarg8, double jarg9, double jarg10, double jarg11, double jarg12, double jarg13, double jarg14, HandleRef jarg15, HandleRef jarg16);

  /// <summary>
  /// Registers a progress listener under the same lifetime rule as regCoordConvertListener. If the
  /// solver keeps the pointer after this call, the listener must stay referenced and undeleted
  /// while the solver may report to it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CStaticSlove_regProgressListener")]
  public static extern void CStaticSlove_regProgressListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Calls the conversion directly on the native listener object; jarg2 and jarg3 are further
  /// native objects passed by pointer, and both must be live for the call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CoordConvertListener_BLHtoxyh")]
  public static extern void CoordConvertListener_BLHtoxyh(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Hands the native listener two managed delegates so it can call back into managed code. The
  /// marshaller keeps a delegate argument alive only until this call returns, while the native side
  /// keeps the function pointers. Whoever passes them must therefore hold both delegates in fields
  /// for as long as the native listener exists, or a later callback would jump into a collected
  /// thunk.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CoordConvertListener_director_connect")]
  public static extern void CoordConvertListener_director_connect(HandleRef jarg1, CoordConvertListener.SwigDelegateCoordConvertListener_0 delegate0, CoordConvertListener.SwigDelegateCoordConvertListener_1 delegate1);

  /// <summary>
  /// The counterpart of BLHtoxyh, with the same two-pointer shape and the same rule that both
  /// objects be live.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_CoordConvertListener_xyhtoBLH")]
  public static extern void CoordConvertListener_xyhtoBLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Boolean fields cross as four-byte BOOL values in both directions under default marshalling, so
  /// any non-zero value the export returns reads as true.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_bIsCanDelete_get")]
  public static extern bool DeviceInfoAntenna_bIsCanDelete_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_bIsCanDelete_set")]
  public static extern void DeviceInfoAntenna_bIsCanDelete_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_bIsFixed_get")]
  public static extern bool DeviceInfoAntenna_bIsFixed_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_bIsFixed_set")]
  public static extern void DeviceInfoAntenna_bIsFixed_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The antenna heights and offsets below are plain doubles, copied in and out on each call;
  /// nothing here converts units or checks for NaN.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dAntHeight_get")]
  public static extern double DeviceInfoAntenna_dAntHeight_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dAntHeight_set")]
  public static extern void DeviceInfoAntenna_dAntHeight_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dH_get")]
  public static extern double DeviceInfoAntenna_dH_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dH_set")]
  public static extern void DeviceInfoAntenna_dH_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dHl1_get")]
  public static extern double DeviceInfoAntenna_dHl1_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dHl1_set")]
  public static extern void DeviceInfoAntenna_dHl1_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dHl2_get")]
  public static extern double DeviceInfoAntenna_dHl2_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dHl2_set")]
  public static extern void DeviceInfoAntenna_dHl2_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dHl5_get")]
  public static extern double DeviceInfoAntenna_dHl5_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dHl5_set")]
  public static extern void DeviceInfoAntenna_dHl5_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The four dPCO fields are separate doubles, each with its own native call, so updating all four
  /// takes four calls on the same jarg1 pointer.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL1E_get")]
  public static extern double DeviceInfoAntenna_dPCOL1E_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL1E_set")]
  public static extern void DeviceInfoAntenna_dPCOL1E_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL1N_get")]
  public static extern double DeviceInfoAntenna_dPCOL1N_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL1N_set")]
  public static extern void DeviceInfoAntenna_dPCOL1N_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL2E_get")]
  public static extern double DeviceInfoAntenna_dPCOL2E_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL2E_set")]
  public static extern void DeviceInfoAntenna_dPCOL2E_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL2N_get")]
  public static extern double DeviceInfoAntenna_dPCOL2N_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dPCOL2N_set")]
  public static extern void DeviceInfoAntenna_dPCOL2N_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dR_get")]
  public static extern double DeviceInfoAntenna_dR_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_dR_set")]
  public static extern void DeviceInfoAntenna_dR_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// String getters return a new managed string on each call. The marshaller frees the native
  /// buffer it receives with CoTaskMemFree, so the export must return memory allocated with
  /// CoTaskMemAlloc, the kind the CreateString callback produces. A native null pointer comes back
  /// as a null string.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_strAntennaType_get")]
  public static extern string DeviceInfoAntenna_strAntennaType_get(HandleRef jarg1);

  /// <summary>
  /// String setters pass a temporary ANSI copy that is freed when the call returns, so the native
  /// field must keep its own copy; a null string is passed as a null pointer.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_strAntennaType_set")]
  public static extern void DeviceInfoAntenna_strAntennaType_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_strManufacturer_get")]
  public static extern string DeviceInfoAntenna_strManufacturer_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_strManufacturer_set")]
  public static extern void DeviceInfoAntenna_strManufacturer_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_strSerialNumber_get")]
  public static extern string DeviceInfoAntenna_strSerialNumber_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_DeviceInfoAntenna_strSerialNumber_set")]
  public static extern void DeviceInfoAntenna_strSerialNumber_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// FourPar exposes four doubles, each behind its own get and set pair; what each one holds is
  /// defined by the native object.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_DX_get")]
  public static extern double FourPar_DX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_DX_set")]
  public static extern void FourPar_DX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_DY_get")]
  public static extern double FourPar_DY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_DY_set")]
  public static extern void FourPar_DY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_K_get")]
  public static extern double FourPar_K_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_K_set")]
  public static extern void FourPar_K_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_T_get")]
  public static extern double FourPar_T_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_FourPar_T_set")]
  public static extern void FourPar_T_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// HFixPar exposes eight doubles, A to F plus X0 and Y0, each crossing the boundary in its own
  /// call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_A_get")]
  public static extern double HFixPar_A_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_A_set")]
  public static extern void HFixPar_A_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_B_get")]
  public static extern double HFixPar_B_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_B_set")]
  public static extern void HFixPar_B_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_C_get")]
  public static extern double HFixPar_C_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_C_set")]
  public static extern void HFixPar_C_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_D_get")]
  public static extern double HFixPar_D_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_D_set")]
  public static extern void HFixPar_D_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_E_get")]
  public static extern double HFixPar_E_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_E_set")]
  public static extern void HFixPar_E_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_F_get")]
  public static extern double HFixPar_F_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_F_set")]
  public static extern void HFixPar_F_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_X0_get")]
  public static extern double HFixPar_X0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_X0_set")]
  public static extern void HFixPar_X0_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_Y0_get")]
  public static extern double HFixPar_Y0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_HFixPar_Y0_set")]
  public static extern void HFixPar_Y0_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Same shape and lifetime rule as CoordConvertListener_director_connect: the caller must keep
  /// both delegates reachable for as long as the native listener can call them.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_ProgressListener_director_connect")]
  public static extern void ProgressListener_director_connect(HandleRef jarg1, ProgressListener.SwigDelegateProgressListener_0 delegate0, ProgressListener.SwigDelegateProgressListener_1 delegate1);

  /// <summary>
  /// Calls the native listener's own isAbort; the result arrives as a four-byte BOOL.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_ProgressListener_isAbort")]
  public static extern bool ProgressListener_isAbort(HandleRef jarg1);

  /// <summary>
  /// Passes the progress value to the native implementation as a plain int; no range is enforced
  /// here.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_ProgressListener_onProgressChanged")]
  public static extern void ProgressListener_onProgressChanged(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the address of a nested native object rather than a copy of its fields, so reading it
  /// needs a wrapper around that address. Nothing here transfers ownership, so the address should
  /// not go to a delete_ extern unless the native side has given it up.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_antennaInfo_get")]
  public static extern IntPtr RinexStaticHeadInfo_antennaInfo_get(HandleRef jarg1);

  /// <summary>
  /// Takes a pointer to another native object instead of a value; HandleRef keeps the wrapper
  /// behind jarg2 alive for the call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_antennaInfo_set")]
  public static extern void RinexStaticHeadInfo_antennaInfo_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_antennaParam_get")]
  public static extern IntPtr RinexStaticHeadInfo_antennaParam_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_antennaParam_set")]
  public static extern void RinexStaticHeadInfo_antennaParam_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// dX, dY and dZ travel as three separate doubles, one native call each.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_dX_get")]
  public static extern double RinexStaticHeadInfo_dX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_dX_set")]
  public static extern void RinexStaticHeadInfo_dX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_dY_get")]
  public static extern double RinexStaticHeadInfo_dY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_dY_set")]
  public static extern void RinexStaticHeadInfo_dY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_dZ_get")]
  public static extern double RinexStaticHeadInfo_dZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_dZ_set")]
  public static extern void RinexStaticHeadInfo_dZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The leap-second count travels as a plain int, read and written as the native object holds it,
  /// with no check here.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_nLeapSeconds_get")]
  public static extern int RinexStaticHeadInfo_nLeapSeconds_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_nLeapSeconds_set")]
  public static extern void RinexStaticHeadInfo_nLeapSeconds_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_nRecState_get")]
  public static extern int RinexStaticHeadInfo_nRecState_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_nRecState_set")]
  public static extern void RinexStaticHeadInfo_nRecState_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Start and end times are exchanged as text. Nothing at this layer parses or validates them, so
  /// their format is whatever the native side writes or expects.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strEndDateTime_get")]
  public static extern string RinexStaticHeadInfo_strEndDateTime_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strEndDateTime_set")]
  public static extern void RinexStaticHeadInfo_strEndDateTime_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strPointName_get")]
  public static extern string RinexStaticHeadInfo_strPointName_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strPointName_set")]
  public static extern void RinexStaticHeadInfo_strPointName_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strRecType_get")]
  public static extern string RinexStaticHeadInfo_strRecType_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strRecType_set")]
  public static extern void RinexStaticHeadInfo_strRecType_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strRecVersion_get")]
  public static extern string RinexStaticHeadInfo_strRecVersion_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strRecVersion_set")]
  public static extern void RinexStaticHeadInfo_strRecVersion_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strStartDateTime_get")]
  public static extern string RinexStaticHeadInfo_strStartDateTime_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_RinexStaticHeadInfo_strStartDateTime_set")]
  public static extern void RinexStaticHeadInfo_strStartDateTime_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// SPPCoordInfo holds one flag, three coordinates and two time strings; the flag crosses as a
  /// four-byte BOOL.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_bIsStatic_get")]
  public static extern bool SPPCoordInfo_bIsStatic_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_bIsStatic_set")]
  public static extern void SPPCoordInfo_bIsStatic_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_dCoordX_get")]
  public static extern double SPPCoordInfo_dCoordX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_dCoordX_set")]
  public static extern void SPPCoordInfo_dCoordX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_dCoordY_get")]
  public static extern double SPPCoordInfo_dCoordY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_dCoordY_set")]
  public static extern void SPPCoordInfo_dCoordY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_dCoordZ_get")]
  public static extern double SPPCoordInfo_dCoordZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_dCoordZ_set")]
  public static extern void SPPCoordInfo_dCoordZ_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_strEndTime_get")]
  public static extern string SPPCoordInfo_strEndTime_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_strEndTime_set")]
  public static extern void SPPCoordInfo_strEndTime_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_strStartTime_get")]
  public static extern string SPPCoordInfo_strStartTime_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_SPPCoordInfo_strStartTime_set")]
  public static extern void SPPCoordInfo_strStartTime_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// StaticResult fields are plain doubles, ints and strings, each read or written in its own call,
  /// so copying one result in full takes one native call per field.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_DX_get")]
  public static extern double StaticResult_DX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_DX_set")]
  public static extern void StaticResult_DX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_DY_get")]
  public static extern double StaticResult_DY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_DY_set")]
  public static extern void StaticResult_DY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_DZ_get")]
  public static extern double StaticResult_DZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_DZ_set")]
  public static extern void StaticResult_DZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Six Q entries are declared: Q11, Q12, Q13, Q22, Q23 and Q33. No accessor exists for Q21, Q31
  /// or Q32, so only these six index pairs can be read or written.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q11_get")]
  public static extern double StaticResult_Q11_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q11_set")]
  public static extern void StaticResult_Q11_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q12_get")]
  public static extern double StaticResult_Q12_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q12_set")]
  public static extern void StaticResult_Q12_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q13_get")]
  public static extern double StaticResult_Q13_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q13_set")]
  public static extern void StaticResult_Q13_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q22_get")]
  public static extern double StaticResult_Q22_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q22_set")]
  public static extern void StaticResult_Q22_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q23_get")]
  public static extern double StaticResult_Q23_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q23_set")]
  public static extern void StaticResult_Q23_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q33_get")]
  public static extern double StaticResult_Q33_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Q33_set")]
  public static extern void StaticResult_Q33_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_RX_get")]
  public static extern double StaticResult_RX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_RX_set")]
  public static extern void StaticResult_RX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_RY_get")]
  public static extern double StaticResult_RY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_RY_set")]
  public static extern void StaticResult_RY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_RZ_get")]
  public static extern double StaticResult_RZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_RZ_set")]
  public static extern void StaticResult_RZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Ratio and Rms come back as doubles by value; no threshold is applied at this layer.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Ratio_get")]
  public static extern double StaticResult_Ratio_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Ratio_set")]
  public static extern void StaticResult_Ratio_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Rms_get")]
  public static extern double StaticResult_Rms_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_Rms_set")]
  public static extern void StaticResult_Rms_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_endTime_get")]
  public static extern string StaticResult_endTime_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_endTime_set")]
  public static extern void StaticResult_endTime_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// nError and state are plain ints whose meaning is defined natively; any int can be written
  /// back.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_nError_get")]
  public static extern int StaticResult_nError_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_nError_set")]
  public static extern void StaticResult_nError_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_state_get")]
  public static extern int StaticResult_state_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_state_set")]
  public static extern void StaticResult_state_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Base and rover point names are strings under the same buffer rules as the other string getters
  /// and setters.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_strBasePointName_get")]
  public static extern string StaticResult_strBasePointName_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_strBasePointName_set")]
  public static extern void StaticResult_strBasePointName_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_strRovePointName_get")]
  public static extern string StaticResult_strRovePointName_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_strRovePointName_set")]
  public static extern void StaticResult_strRovePointName_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_strTime_get")]
  public static extern string StaticResult_strTime_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_StaticResult_strTime_set")]
  public static extern void StaticResult_strTime_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Has no _get or _set suffix and no setter, so it is a native method rather than a stored field.
  /// Its value is produced by the native object on each call and cannot be written from here.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_AdjustedLineLength")]
  public static extern double Static_Adjust3DLine_AdjustedLineLength(HandleRef jarg1);

  /// <summary>
  /// Each coordinate difference of a 3D line has four related doubles: the value, an input STD, an
  /// adjusted value and an adjusted STD. All four are read and written separately.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_Adjusted_STD_get")]
  public static extern double Static_Adjust3DLine_DX_Adjusted_STD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_Adjusted_STD_set")]
  public static extern void Static_Adjust3DLine_DX_Adjusted_STD_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_Adjusted_get")]
  public static extern double Static_Adjust3DLine_DX_Adjusted_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_Adjusted_set")]
  public static extern void Static_Adjust3DLine_DX_Adjusted_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_Input_STD_get")]
  public static extern double Static_Adjust3DLine_DX_Input_STD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_Input_STD_set")]
  public static extern void Static_Adjust3DLine_DX_Input_STD_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_get")]
  public static extern double Static_Adjust3DLine_DX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DX_set")]
  public static extern void Static_Adjust3DLine_DX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_Adjusted_STD_get")]
  public static extern double Static_Adjust3DLine_DY_Adjusted_STD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_Adjusted_STD_set")]
  public static extern void Static_Adjust3DLine_DY_Adjusted_STD_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_Adjusted_get")]
  public static extern double Static_Adjust3DLine_DY_Adjusted_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_Adjusted_set")]
  public static extern void Static_Adjust3DLine_DY_Adjusted_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_Input_STD_get")]
  public static extern double Static_Adjust3DLine_DY_Input_STD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_Input_STD_set")]
  public static extern void Static_Adjust3DLine_DY_Input_STD_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_get")]
  public static extern double Static_Adjust3DLine_DY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DY_set")]
  public static extern void Static_Adjust3DLine_DY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_Adjusted_STD_get")]
  public static extern double Static_Adjust3DLine_DZ_Adjusted_STD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_Adjusted_STD_set")]
  public static extern void Static_Adjust3DLine_DZ_Adjusted_STD_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_Adjusted_get")]
  public static extern double Static_Adjust3DLine_DZ_Adjusted_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_Adjusted_set")]
  public static extern void Static_Adjust3DLine_DZ_Adjusted_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_Input_STD_get")]
  public static extern double Static_Adjust3DLine_DZ_Input_STD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_Input_STD_set")]
  public static extern void Static_Adjust3DLine_DZ_Input_STD_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_get")]
  public static extern double Static_Adjust3DLine_DZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_DZ_set")]
  public static extern void Static_Adjust3DLine_DZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Like AdjustedLineLength, a method with no setter; each call asks the native object for a fresh
  /// value.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_LineLength")]
  public static extern double Static_Adjust3DLine_LineLength(HandleRef jarg1);

  /// <summary>
  /// The nine QXYZ entries are addressed by a two-digit suffix from 00 to 22; reading all of them
  /// costs nine native calls on the same jarg1 pointer.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ00_get")]
  public static extern double Static_Adjust3DLine_QXYZ00_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ00_set")]
  public static extern void Static_Adjust3DLine_QXYZ00_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ01_get")]
  public static extern double Static_Adjust3DLine_QXYZ01_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ01_set")]
  public static extern void Static_Adjust3DLine_QXYZ01_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ02_get")]
  public static extern double Static_Adjust3DLine_QXYZ02_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ02_set")]
  public static extern void Static_Adjust3DLine_QXYZ02_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ10_get")]
  public static extern double Static_Adjust3DLine_QXYZ10_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ10_set")]
  public static extern void Static_Adjust3DLine_QXYZ10_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ11_get")]
  public static extern double Static_Adjust3DLine_QXYZ11_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ11_set")]
  public static extern void Static_Adjust3DLine_QXYZ11_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ12_get")]
  public static extern double Static_Adjust3DLine_QXYZ12_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ12_set")]
  public static extern void Static_Adjust3DLine_QXYZ12_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ20_get")]
  public static extern double Static_Adjust3DLine_QXYZ20_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ20_set")]
  public static extern void Static_Adjust3DLine_QXYZ20_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ21_get")]
  public static extern double Static_Adjust3DLine_QXYZ21_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ21_set")]
  public static extern void Static_Adjust3DLine_QXYZ21_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ22_get")]
  public static extern double Static_Adjust3DLine_QXYZ22_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_QXYZ22_set")]
  public static extern void Static_Adjust3DLine_QXYZ22_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// A method with no setter whose result is produced natively on each call. The spelling
  /// RalativeError is part of the EntryPoint string and must stay as it is for the call to bind.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_RalativeError")]
  public static extern double Static_Adjust3DLine_RalativeError(HandleRef jarg1);

  /// <summary>
  /// dVdX, dVdY and dVdZ are stored doubles with full get and set pairs, unlike the computed line
  /// values.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_dVdX_get")]
  public static extern double Static_Adjust3DLine_dVdX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_dVdX_set")]
  public static extern void Static_Adjust3DLine_dVdX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_dVdY_get")]
  public static extern double Static_Adjust3DLine_dVdY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_dVdY_set")]
  public static extern void Static_Adjust3DLine_dVdY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_dVdZ_get")]
  public static extern double Static_Adjust3DLine_dVdZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_dVdZ_set")]
  public static extern void Static_Adjust3DLine_dVdZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Start and end point names are strings; the entry points use stPoint and endPoint, and binding
  /// depends on that exact spelling.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_endPoint_get")]
  public static extern string Static_Adjust3DLine_endPoint_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_endPoint_set")]
  public static extern void Static_Adjust3DLine_endPoint_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_stPoint_get")]
  public static extern string Static_Adjust3DLine_stPoint_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust3DLine_stPoint_set")]
  public static extern void Static_Adjust3DLine_stPoint_set(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_FCB_get")]
  public static extern double Static_AdjustBaseResult_FCB_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_FCB_set")]
  public static extern void Static_AdjustBaseResult_FCB_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The eligibility flag crosses as a four-byte BOOL; FCB and the three X2 values are plain
  /// doubles, each with its own pair of calls.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_IsX2checkEligible_get")]
  public static extern bool Static_AdjustBaseResult_IsX2checkEligible_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_IsX2checkEligible_set")]
  public static extern void Static_AdjustBaseResult_IsX2checkEligible_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Returns the address of a native line collection instead of its elements; the
  /// VectorStaticAdjust3DLine size and getitem externs are the declared way to read such a
  /// collection element by element.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_Used3dLines_get")]
  public static extern IntPtr Static_AdjustBaseResult_Used3dLines_get(HandleRef jarg1);

  /// <summary>
  /// Takes a collection pointer whose wrapper must be alive for the call; what happens to the
  /// collection the object held before is decided natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_Used3dLines_set")]
  public static extern void Static_AdjustBaseResult_Used3dLines_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same form as Used3dLines_get, for points; the VectorStaticAdjustPoint size and getitem externs
  /// read such a collection.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_UsedPoints_get")]
  public static extern IntPtr Static_AdjustBaseResult_UsedPoints_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_UsedPoints_set")]
  public static extern void Static_AdjustBaseResult_UsedPoints_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_X2CheckLimit0_get")]
  public static extern double Static_AdjustBaseResult_X2CheckLimit0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_X2CheckLimit0_set")]
  public static extern void Static_AdjustBaseResult_X2CheckLimit0_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_X2CheckLimit1_get")]
  public static extern double Static_AdjustBaseResult_X2CheckLimit1_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_X2CheckLimit1_set")]
  public static extern void Static_AdjustBaseResult_X2CheckLimit1_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_X2CheckValue_get")]
  public static extern double Static_AdjustBaseResult_X2CheckValue_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustBaseResult_X2CheckValue_set")]
  public static extern void Static_AdjustBaseResult_X2CheckValue_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// PName is the point's name as a string, with the usual temporary-copy rule when it is set.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_PName_get")]
  public static extern string Static_AdjustPoint_PName_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_PName_set")]
  public static extern void Static_AdjustPoint_PName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Nine QNEh entries from 00 to 22, each a separate double with its own entry points.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh00_get")]
  public static extern double Static_AdjustPoint_QNEh00_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh00_set")]
  public static extern void Static_AdjustPoint_QNEh00_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh01_get")]
  public static extern double Static_AdjustPoint_QNEh01_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh01_set")]
  public static extern void Static_AdjustPoint_QNEh01_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh02_get")]
  public static extern double Static_AdjustPoint_QNEh02_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh02_set")]
  public static extern void Static_AdjustPoint_QNEh02_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh10_get")]
  public static extern double Static_AdjustPoint_QNEh10_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh10_set")]
  public static extern void Static_AdjustPoint_QNEh10_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh11_get")]
  public static extern double Static_AdjustPoint_QNEh11_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh11_set")]
  public static extern void Static_AdjustPoint_QNEh11_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh12_get")]
  public static extern double Static_AdjustPoint_QNEh12_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh12_set")]
  public static extern void Static_AdjustPoint_QNEh12_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh20_get")]
  public static extern double Static_AdjustPoint_QNEh20_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh20_set")]
  public static extern void Static_AdjustPoint_QNEh20_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh21_get")]
  public static extern double Static_AdjustPoint_QNEh21_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh21_set")]
  public static extern void Static_AdjustPoint_QNEh21_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh22_get")]
  public static extern double Static_AdjustPoint_QNEh22_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QNEh22_set")]
  public static extern void Static_AdjustPoint_QNEh22_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// A second nine-entry set with the same 00 to 22 suffixes, reached through its own QXYZ entry
  /// points.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ00_get")]
  public static extern double Static_AdjustPoint_QXYZ00_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ00_set")]
  public static extern void Static_AdjustPoint_QXYZ00_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ01_get")]
  public static extern double Static_AdjustPoint_QXYZ01_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ01_set")]
  public static extern void Static_AdjustPoint_QXYZ01_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ02_get")]
  public static extern double Static_AdjustPoint_QXYZ02_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ02_set")]
  public static extern void Static_AdjustPoint_QXYZ02_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ10_get")]
  public static extern double Static_AdjustPoint_QXYZ10_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ10_set")]
  public static extern void Static_AdjustPoint_QXYZ10_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ11_get")]
  public static extern double Static_AdjustPoint_QXYZ11_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ11_set")]
  public static extern void Static_AdjustPoint_QXYZ11_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ12_get")]
  public static extern double Static_AdjustPoint_QXYZ12_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ12_set")]
  public static extern void Static_AdjustPoint_QXYZ12_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ20_get")]
  public static extern double Static_AdjustPoint_QXYZ20_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ20_set")]
  public static extern void Static_AdjustPoint_QXYZ20_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ21_get")]
  public static extern double Static_AdjustPoint_QXYZ21_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ21_set")]
  public static extern void Static_AdjustPoint_QXYZ21_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ22_get")]
  public static extern double Static_AdjustPoint_QXYZ22_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_QXYZ22_set")]
  public static extern void Static_AdjustPoint_QXYZ22_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// RelatedCP comes back as a raw address of another native object, and its setter also takes a
  /// pointer, whose wrapper must be alive for the call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_RelatedCP_get")]
  public static extern IntPtr Static_AdjustPoint_RelatedCP_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_RelatedCP_set")]
  public static extern void Static_AdjustPoint_RelatedCP_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// bConnected is a four-byte BOOL in both directions.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_bConnected_get")]
  public static extern bool Static_AdjustPoint_bConnected_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_bConnected_set")]
  public static extern void Static_AdjustPoint_bConnected_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Adjusted local coordinates have their own entry points, separate from the dLocalPos ones
  /// below; the entry point names spell Ajusted, and binding depends on that spelling.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPosAjusted_E_get")]
  public static extern double Static_AdjustPoint_dLocalPosAjusted_E_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPosAjusted_E_set")]
  public static extern void Static_AdjustPoint_dLocalPosAjusted_E_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPosAjusted_N_get")]
  public static extern double Static_AdjustPoint_dLocalPosAjusted_N_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPosAjusted_N_set")]
  public static extern void Static_AdjustPoint_dLocalPosAjusted_N_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPosAjusted_h_get")]
  public static extern double Static_AdjustPoint_dLocalPosAjusted_h_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPosAjusted_h_set")]
  public static extern void Static_AdjustPoint_dLocalPosAjusted_h_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPos_E_get")]
  public static extern double Static_AdjustPoint_dLocalPos_E_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPos_E_set")]
  public static extern void Static_AdjustPoint_dLocalPos_E_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPos_N_get")]
  public static extern double Static_AdjustPoint_dLocalPos_N_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPos_N_set")]
  public static extern void Static_AdjustPoint_dLocalPos_N_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPos_h_get")]
  public static extern double Static_AdjustPoint_dLocalPos_h_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dLocalPos_h_set")]
  public static extern void Static_AdjustPoint_dLocalPos_h_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Adjusted and unadjusted WGS84 positions likewise have separate X, Y and Z entry points, so
  /// writing one set does not pass through the other at this layer.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84PosAjusted_X_get")]
  public static extern double Static_AdjustPoint_dWGS84PosAjusted_X_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84PosAjusted_X_set")]
  public static extern void Static_AdjustPoint_dWGS84PosAjusted_X_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84PosAjusted_Y_get")]
  public static extern double Static_AdjustPoint_dWGS84PosAjusted_Y_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84PosAjusted_Y_set")]
  public static extern void Static_AdjustPoint_dWGS84PosAjusted_Y_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84PosAjusted_Z_get")]
  public static extern double Static_AdjustPoint_dWGS84PosAjusted_Z_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84PosAjusted_Z_set")]
  public static extern void Static_AdjustPoint_dWGS84PosAjusted_Z_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84Pos_X_get")]
  public static extern double Static_AdjustPoint_dWGS84Pos_X_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84Pos_X_set")]
  public static extern void Static_AdjustPoint_dWGS84Pos_X_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84Pos_Y_get")]
  public static extern double Static_AdjustPoint_dWGS84Pos_Y_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84Pos_Y_set")]
  public static extern void Static_AdjustPoint_dWGS84Pos_Y_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84Pos_Z_get")]
  public static extern double Static_AdjustPoint_dWGS84Pos_Z_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_AdjustPoint_dWGS84Pos_Z_set")]
  public static extern void Static_AdjustPoint_dWGS84Pos_Z_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// ControlPoint carries a name, three control flags, a local position and a WGS84 position, each
  /// field behind its own pair of externs.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_PointName_get")]
  public static extern string Static_ControlPoint_PointName_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_PointName_set")]
  public static extern void Static_ControlPoint_PointName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The three control flags cross as four-byte BOOL values and are independent fields, so any
  /// combination of them can be written.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_bLocalControled_Height_get")]
  public static extern bool Static_ControlPoint_bLocalControled_Height_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_bLocalControled_Height_set")]
  public static extern void Static_ControlPoint_bLocalControled_Height_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_bLocalControled_Plane_get")]
  public static extern bool Static_ControlPoint_bLocalControled_Plane_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_bLocalControled_Plane_set")]
  public static extern void Static_ControlPoint_bLocalControled_Plane_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_bWGS84Controled_get")]
  public static extern bool Static_ControlPoint_bWGS84Controled_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_bWGS84Controled_set")]
  public static extern void Static_ControlPoint_bWGS84Controled_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dLocalPos_E_get")]
  public static extern double Static_ControlPoint_dLocalPos_E_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dLocalPos_E_set")]
  public static extern void Static_ControlPoint_dLocalPos_E_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dLocalPos_N_get")]
  public static extern double Static_ControlPoint_dLocalPos_N_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dLocalPos_N_set")]
  public static extern void Static_ControlPoint_dLocalPos_N_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dLocalPos_h_get")]
  public static extern double Static_ControlPoint_dLocalPos_h_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dLocalPos_h_set")]
  public static extern void Static_ControlPoint_dLocalPos_h_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Spatial WGS84 coordinates are plain doubles; X, Y and Z are each read or written in their own
  /// call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dWGS84SpaPos_X_get")]
  public static extern double Static_ControlPoint_dWGS84SpaPos_X_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dWGS84SpaPos_X_set")]
  public static extern void Static_ControlPoint_dWGS84SpaPos_X_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dWGS84SpaPos_Y_get")]
  public static extern double Static_ControlPoint_dWGS84SpaPos_Y_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dWGS84SpaPos_Y_set")]
  public static extern void Static_ControlPoint_dWGS84SpaPos_Y_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dWGS84SpaPos_Z_get")]
  public static extern double Static_ControlPoint_dWGS84SpaPos_Z_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ControlPoint_dWGS84SpaPos_Z_set")]
  public static extern void Static_ControlPoint_dWGS84SpaPos_Z_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Ephemeris_GPS is a flat record of doubles plus one int and one string. Every value that is not
  /// the PRN or the type, including GPSWeekNumber, IODC and SVHealth, crosses as a double, so code
  /// that needs an integer must convert it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cic_get")]
  public static extern double Static_Ephemeris_GPS_Cic_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cic_set")]
  public static extern void Static_Ephemeris_GPS_Cic_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cis_get")]
  public static extern double Static_Ephemeris_GPS_Cis_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cis_set")]
  public static extern void Static_Ephemeris_GPS_Cis_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_ClkBias_get")]
  public static extern double Static_Ephemeris_GPS_ClkBias_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_ClkBias_set")]
  public static extern void Static_Ephemeris_GPS_ClkBias_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_ClkDriftRate_get")]
  public static extern double Static_Ephemeris_GPS_ClkDriftRate_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_ClkDriftRate_set")]
  public static extern void Static_Ephemeris_GPS_ClkDriftRate_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_ClkDrift_get")]
  public static extern double Static_Ephemeris_GPS_ClkDrift_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_ClkDrift_set")]
  public static extern void Static_Ephemeris_GPS_ClkDrift_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_CodesOnL2Channel_get")]
  public static extern double Static_Ephemeris_GPS_CodesOnL2Channel_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_CodesOnL2Channel_set")]
  public static extern void Static_Ephemeris_GPS_CodesOnL2Channel_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Crc_get")]
  public static extern double Static_Ephemeris_GPS_Crc_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Crc_set")]
  public static extern void Static_Ephemeris_GPS_Crc_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Crs_get")]
  public static extern double Static_Ephemeris_GPS_Crs_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Crs_set")]
  public static extern void Static_Ephemeris_GPS_Crs_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cuc_get")]
  public static extern double Static_Ephemeris_GPS_Cuc_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cuc_set")]
  public static extern void Static_Ephemeris_GPS_Cuc_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cus_get")]
  public static extern double Static_Ephemeris_GPS_Cus_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Cus_set")]
  public static extern void Static_Ephemeris_GPS_Cus_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_DetlaN_get")]
  public static extern double Static_Ephemeris_GPS_DetlaN_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_DetlaN_set")]
  public static extern void Static_Ephemeris_GPS_DetlaN_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_FitInterval_get")]
  public static extern double Static_Ephemeris_GPS_FitInterval_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_FitInterval_set")]
  public static extern void Static_Ephemeris_GPS_FitInterval_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Typed as double; a caller that needs an integer must convert explicitly, and a plain cast
  /// truncates toward zero.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_GPSWeekNumber_get")]
  public static extern double Static_Ephemeris_GPS_GPSWeekNumber_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_GPSWeekNumber_set")]
  public static extern void Static_Ephemeris_GPS_GPSWeekNumber_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_IODC_get")]
  public static extern double Static_Ephemeris_GPS_IODC_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_IODC_set")]
  public static extern void Static_Ephemeris_GPS_IODC_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_IODE_get")]
  public static extern double Static_Ephemeris_GPS_IODE_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_IODE_set")]
  public static extern void Static_Ephemeris_GPS_IODE_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_L2PDataFlag_get")]
  public static extern double Static_Ephemeris_GPS_L2PDataFlag_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_L2PDataFlag_set")]
  public static extern void Static_Ephemeris_GPS_L2PDataFlag_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_M0_get")]
  public static extern double Static_Ephemeris_GPS_M0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_M0_set")]
  public static extern void Static_Ephemeris_GPS_M0_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// PRN is the only int among the GPS ephemeris fields.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_PRN_get")]
  public static extern int Static_Ephemeris_GPS_PRN_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_PRN_set")]
  public static extern void Static_Ephemeris_GPS_PRN_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_SVAccuracy_get")]
  public static extern double Static_Ephemeris_GPS_SVAccuracy_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_SVAccuracy_set")]
  public static extern void Static_Ephemeris_GPS_SVAccuracy_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_SVHealth_get")]
  public static extern double Static_Ephemeris_GPS_SVHealth_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_SVHealth_set")]
  public static extern void Static_Ephemeris_GPS_SVHealth_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Spare1_get")]
  public static extern double Static_Ephemeris_GPS_Spare1_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Spare1_set")]
  public static extern void Static_Ephemeris_GPS_Spare1_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Spare2_get")]
  public static extern double Static_Ephemeris_GPS_Spare2_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_Spare2_set")]
  public static extern void Static_Ephemeris_GPS_Spare2_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_SqrtA_get")]
  public static extern double Static_Ephemeris_GPS_SqrtA_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_SqrtA_set")]
  public static extern void Static_Ephemeris_GPS_SqrtA_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TGD_get")]
  public static extern double Static_Ephemeris_GPS_TGD_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TGD_set")]
  public static extern void Static_Ephemeris_GPS_TGD_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// TOC comes back as the address of a nested native object, and its setter takes a pointer, not a
  /// value.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TOC_get")]
  public static extern IntPtr Static_Ephemeris_GPS_TOC_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TOC_set")]
  public static extern void Static_Ephemeris_GPS_TOC_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// TOE, unlike TOC, is a plain double copied by value.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TOE_get")]
  public static extern double Static_Ephemeris_GPS_TOE_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TOE_set")]
  public static extern void Static_Ephemeris_GPS_TOE_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TransTimeOfMsg_get")]
  public static extern double Static_Ephemeris_GPS_TransTimeOfMsg_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_TransTimeOfMsg_set")]
  public static extern void Static_Ephemeris_GPS_TransTimeOfMsg_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// UTC is another nested object reached by address, with a pointer-taking setter.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_UTC_get")]
  public static extern IntPtr Static_Ephemeris_GPS_UTC_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_UTC_set")]
  public static extern void Static_Ephemeris_GPS_UTC_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Eight separate coefficient fields, dIonA0 to dIonA3 and dIonP0 to dIonP3, each read or written
  /// in its own call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA0_get")]
  public static extern double Static_Ephemeris_GPS_dIonA0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA0_set")]
  public static extern void Static_Ephemeris_GPS_dIonA0_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA1_get")]
  public static extern double Static_Ephemeris_GPS_dIonA1_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA1_set")]
  public static extern void Static_Ephemeris_GPS_dIonA1_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA2_get")]
  public static extern double Static_Ephemeris_GPS_dIonA2_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA2_set")]
  public static extern void Static_Ephemeris_GPS_dIonA2_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA3_get")]
  public static extern double Static_Ephemeris_GPS_dIonA3_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonA3_set")]
  public static extern void Static_Ephemeris_GPS_dIonA3_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP0_get")]
  public static extern double Static_Ephemeris_GPS_dIonP0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP0_set")]
  public static extern void Static_Ephemeris_GPS_dIonP0_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP1_get")]
  public static extern double Static_Ephemeris_GPS_dIonP1_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP1_set")]
  public static extern void Static_Ephemeris_GPS_dIonP1_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP2_get")]
  public static extern double Static_Ephemeris_GPS_dIonP2_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP2_set")]
  public static extern void Static_Ephemeris_GPS_dIonP2_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP3_get")]
  public static extern double Static_Ephemeris_GPS_dIonP3_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dIonP3_set")]
  public static extern void Static_Ephemeris_GPS_dIonP3_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dOmegaDot_get")]
  public static extern double Static_Ephemeris_GPS_dOmegaDot_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dOmegaDot_set")]
  public static extern void Static_Ephemeris_GPS_dOmegaDot_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dOmega_get")]
  public static extern double Static_Ephemeris_GPS_dOmega_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_dOmega_set")]
  public static extern void Static_Ephemeris_GPS_dOmega_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_e_get")]
  public static extern double Static_Ephemeris_GPS_e_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_e_set")]
  public static extern void Static_Ephemeris_GPS_e_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_i0_get")]
  public static extern double Static_Ephemeris_GPS_i0_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_i0_set")]
  public static extern void Static_Ephemeris_GPS_i0_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_iDot_get")]
  public static extern double Static_Ephemeris_GPS_iDot_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_iDot_set")]
  public static extern void Static_Ephemeris_GPS_iDot_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_omega_get")]
  public static extern double Static_Ephemeris_GPS_omega_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_omega_set")]
  public static extern void Static_Ephemeris_GPS_omega_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// type is a string field under the same buffer rules as the other string accessors.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_type_get")]
  public static extern string Static_Ephemeris_GPS_type_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_GPS_type_set")]
  public static extern void Static_Ephemeris_GPS_type_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Ephemeris_Glonass stores position, velocity and acceleration as separate doubles per axis,
  /// plus a clock bias, an int PRN, a nested UTC object and a type string.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_AccX_get")]
  public static extern double Static_Ephemeris_Glonass_AccX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_AccX_set")]
  public static extern void Static_Ephemeris_Glonass_AccX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_AccY_get")]
  public static extern double Static_Ephemeris_Glonass_AccY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_AccY_set")]
  public static extern void Static_Ephemeris_Glonass_AccY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_AccZ_get")]
  public static extern double Static_Ephemeris_Glonass_AccZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_AccZ_set")]
  public static extern void Static_Ephemeris_Glonass_AccZ_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_ClkBias_get")]
  public static extern double Static_Ephemeris_Glonass_ClkBias_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_ClkBias_set")]
  public static extern void Static_Ephemeris_Glonass_ClkBias_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// HealthStatus, MFT, NumofFre and OperationInfo are all typed double here, whatever their values
  /// mean natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_HealthStatus_get")]
  public static extern double Static_Ephemeris_Glonass_HealthStatus_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_HealthStatus_set")]
  public static extern void Static_Ephemeris_Glonass_HealthStatus_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_MFT_get")]
  public static extern double Static_Ephemeris_Glonass_MFT_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_MFT_set")]
  public static extern void Static_Ephemeris_Glonass_MFT_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_NumofFre_get")]
  public static extern double Static_Ephemeris_Glonass_NumofFre_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_NumofFre_set")]
  public static extern void Static_Ephemeris_Glonass_NumofFre_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_OperationInfo_get")]
  public static extern double Static_Ephemeris_Glonass_OperationInfo_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_OperationInfo_set")]
  public static extern void Static_Ephemeris_Glonass_OperationInfo_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PRN_get")]
  public static extern int Static_Ephemeris_Glonass_PRN_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PRN_set")]
  public static extern void Static_Ephemeris_Glonass_PRN_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PosX_get")]
  public static extern double Static_Ephemeris_Glonass_PosX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PosX_set")]
  public static extern void Static_Ephemeris_Glonass_PosX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PosY_get")]
  public static extern double Static_Ephemeris_Glonass_PosY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PosY_set")]
  public static extern void Static_Ephemeris_Glonass_PosY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PosZ_get")]
  public static extern double Static_Ephemeris_Glonass_PosZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_PosZ_set")]
  public static extern void Static_Ephemeris_Glonass_PosZ_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_RefFreBias_get")]
  public static extern double Static_Ephemeris_Glonass_RefFreBias_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_RefFreBias_set")]
  public static extern void Static_Ephemeris_Glonass_RefFreBias_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The Glonass UTC value is a nested object reached by address, with a pointer-taking setter.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_UTC_get")]
  public static extern IntPtr Static_Ephemeris_Glonass_UTC_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_UTC_set")]
  public static extern void Static_Ephemeris_Glonass_UTC_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_VX_get")]
  public static extern double Static_Ephemeris_Glonass_VX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_VX_set")]
  public static extern void Static_Ephemeris_Glonass_VX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_VY_get")]
  public static extern double Static_Ephemeris_Glonass_VY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_VY_set")]
  public static extern void Static_Ephemeris_Glonass_VY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_VZ_get")]
  public static extern double Static_Ephemeris_Glonass_VZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_VZ_set")]
  public static extern void Static_Ephemeris_Glonass_VZ_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_type_get")]
  public static extern string Static_Ephemeris_Glonass_type_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Glonass_type_set")]
  public static extern void Static_Ephemeris_Glonass_type_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Ephemeris_Sp3 holds a clock bias, an int PRN, a position, a nested UTC object reached by
  /// pointer and a type string.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_ClkBias_get")]
  public static extern double Static_Ephemeris_Sp3_ClkBias_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_ClkBias_set")]
  public static extern void Static_Ephemeris_Sp3_ClkBias_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PRN_get")]
  public static extern int Static_Ephemeris_Sp3_PRN_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PRN_set")]
  public static extern void Static_Ephemeris_Sp3_PRN_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PosX_get")]
  public static extern double Static_Ephemeris_Sp3_PosX_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PosX_set")]
  public static extern void Static_Ephemeris_Sp3_PosX_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PosY_get")]
  public static extern double Static_Ephemeris_Sp3_PosY_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PosY_set")]
  public static extern void Static_Ephemeris_Sp3_PosY_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PosZ_get")]
  public static extern double Static_Ephemeris_Sp3_PosZ_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_PosZ_set")]
  public static extern void Static_Ephemeris_Sp3_PosZ_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_UTC_get")]
  public static extern IntPtr Static_Ephemeris_Sp3_UTC_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_UTC_set")]
  public static extern void Static_Ephemeris_Sp3_UTC_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_type_get")]
  public static extern string Static_Ephemeris_Sp3_type_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Ephemeris_Sp3_type_set")]
  public static extern void Static_Ephemeris_Sp3_type_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Each delete_ extern releases the native object behind jarg1. It must run at most once per
  /// object, and only on a pointer from the matching new_ extern or one the native side has handed
  /// over. Once it returns the pointer is dangling, so no other extern may be called with it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_AntennaParameter")]
  public static extern void delete_AntennaParameter(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_CAdjustCalculate")]
  public static extern void delete_CAdjustCalculate(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_CStaticSlove")]
  public static extern void delete_CStaticSlove(HandleRef jarg1);

  /// <summary>
  /// If a calculator or solver still keeps this listener's pointer, releasing the listener first
  /// leaves them pointing at freed memory, so it must outlive the objects that may call it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_CoordConvertListener")]
  public static extern void delete_CoordConvertListener(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_DeviceInfoAntenna")]
  public static extern void delete_DeviceInfoAntenna(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_FourPar")]
  public static extern void delete_FourPar(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_HFixPar")]
  public static extern void delete_HFixPar(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_ProgressListener")]
  public static extern void delete_ProgressListener(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_RinexStaticHeadInfo")]
  public static extern void delete_RinexStaticHeadInfo(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_SPPCoordInfo")]
  public static extern void delete_SPPCoordInfo(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_StaticResult")]
  public static extern void delete_StaticResult(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_Adjust3DLine")]
  public static extern void delete_Static_Adjust3DLine(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_AdjustBaseResult")]
  public static extern void delete_Static_AdjustBaseResult(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_AdjustPoint")]
  public static extern void delete_Static_AdjustPoint(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_ControlPoint")]
  public static extern void delete_Static_ControlPoint(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_Ephemeris_GPS")]
  public static extern void delete_Static_Ephemeris_GPS(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_Ephemeris_Glonass")]
  public static extern void delete_Static_Ephemeris_Glonass(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_Ephemeris_Sp3")]
  public static extern void delete_Static_Ephemeris_Sp3(HandleRef jarg1);

  /// <summary>
  /// Each new_ extern creates a native object and returns its address. The caller then owns it and
  /// must pass it to the matching delete_ extern exactly once.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_AntennaParameter")]
  public static extern IntPtr new_AntennaParameter();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_CAdjustCalculate")]
  public static extern IntPtr new_CAdjustCalculate();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_CStaticSlove")]
  public static extern IntPtr new_CStaticSlove();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_CoordConvertListener")]
  public static extern IntPtr new_CoordConvertListener();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_DeviceInfoAntenna")]
  public static extern IntPtr new_DeviceInfoAntenna();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_FourPar")]
  public static extern IntPtr new_FourPar();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_HFixPar")]
  public static extern IntPtr new_HFixPar();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_ProgressListener")]
  public static extern IntPtr new_ProgressListener();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_RinexStaticHeadInfo")]
  public static extern IntPtr new_RinexStaticHeadInfo();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_SPPCoordInfo")]
  public static extern IntPtr new_SPPCoordInfo();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_StaticResult")]
  public static extern IntPtr new_StaticResult();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_Adjust3DLine")]
  public static extern IntPtr new_Static_Adjust3DLine();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_AdjustBaseResult")]
  public static extern IntPtr new_Static_AdjustBaseResult();

  /// <summary>
  /// Overloads of one native constructor are exported under numbered names, __SWIG_0 to __SWIG_4,
  /// because the native exports cannot share one name. They differ only in how many values follow
  /// the name, from none to three doubles.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_AdjustPoint__SWIG_0")]
  public static extern IntPtr new_Static_AdjustPoint__SWIG_0();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_AdjustPoint__SWIG_1")]
  public static extern IntPtr new_Static_AdjustPoint__SWIG_1(string jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_AdjustPoint__SWIG_2")]
  public static extern IntPtr new_Static_AdjustPoint__SWIG_2(string jarg1, double jarg2, double jarg3);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_AdjustPoint__SWIG_3")]
  public static extern IntPtr new_Static_AdjustPoint__SWIG_3(string jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_AdjustPoint__SWIG_4")]
  public static extern IntPtr new_Static_AdjustPoint__SWIG_4(string jarg1);

  /// <summary>
  /// Two constructors: an empty one, and one taking a name and three doubles. The name arrives as a
  /// temporary ANSI copy, so the native object must copy it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_ControlPoint__SWIG_0")]
  public static extern IntPtr new_Static_ControlPoint__SWIG_0();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_ControlPoint__SWIG_1")]
  public static extern IntPtr new_Static_ControlPoint__SWIG_1(string jarg1, double jarg2, double jarg3, double jarg4);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_Ephemeris_GPS")]
  public static extern IntPtr new_Static_Ephemeris_GPS();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_Ephemeris_Glonass")]
  public static extern IntPtr new_Static_Ephemeris_Glonass();

  /// <summary>
  /// Two constructors for Ephemeris_Sp3. The second takes an existing native object by pointer
  /// rather than plain values, and that object must be alive during the call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_Ephemeris_Sp3__SWIG_0")]
  public static extern IntPtr new_Static_Ephemeris_Sp3__SWIG_0();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_Ephemeris_Sp3__SWIG_1")]
  public static extern IntPtr new_Static_Ephemeris_Sp3__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// ProcessOption is created and released like the other types. Its accessors are declared set
  /// before get, which has no effect on how they bind.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_ProcessOption")]
  public static extern IntPtr new_Static_ProcessOption();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_ProcessOption")]
  public static extern void delete_Static_ProcessOption(HandleRef jarg1);

  /// <summary>
  /// SolveMode, EphType, TropModel and IonModel are plain ints; their valid values are defined
  /// natively, and nothing here rejects others.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_SolveMode_set")]
  public static extern void Static_ProcessOption_SolveMode_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_SolveMode_get")]
  public static extern int Static_ProcessOption_SolveMode_get(HandleRef jarg1);

  /// <summary>
  /// The cut-off value is a double passed as is; its unit is defined natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_EleCutOff_set")]
  public static extern void Static_ProcessOption_EleCutOff_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_EleCutOff_get")]
  public static extern double Static_ProcessOption_EleCutOff_get(HandleRef jarg1);

  /// <summary>
  /// interval and LeastEpoches are ints passed unchanged; zero or negative values are not rejected
  /// at this layer.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_interval_set")]
  public static extern void Static_ProcessOption_interval_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_interval_get")]
  public static extern int Static_ProcessOption_interval_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LeastEpoches_set")]
  public static extern void Static_ProcessOption_LeastEpoches_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LeastEpoches_get")]
  public static extern int Static_ProcessOption_LeastEpoches_get(HandleRef jarg1);

  /// <summary>
  /// LimitedRatio and LimitedRms are stored as given, with no check here that they are positive.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LimitedRatio_set")]
  public static extern void Static_ProcessOption_LimitedRatio_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LimitedRatio_get")]
  public static extern double Static_ProcessOption_LimitedRatio_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LimitedRms_set")]
  public static extern void Static_ProcessOption_LimitedRms_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LimitedRms_get")]
  public static extern double Static_ProcessOption_LimitedRms_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_EphType_set")]
  public static extern void Static_ProcessOption_EphType_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_EphType_get")]
  public static extern int Static_ProcessOption_EphType_get(HandleRef jarg1);

  /// <summary>
  /// There is no setter for SatelliteSystem. The call returns the address of the nested native
  /// object, and the system choice is changed by wrapping that address and calling the
  /// Static_SatelliteSystem setters on it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_SatelliteSystem_get")]
  public static extern IntPtr Static_ProcessOption_SatelliteSystem_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_TropModel_set")]
  public static extern void Static_ProcessOption_TropModel_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_TropModel_get")]
  public static extern int Static_ProcessOption_TropModel_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_IonModel_set")]
  public static extern void Static_ProcessOption_IonModel_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_IonModel_get")]
  public static extern int Static_ProcessOption_IonModel_get(HandleRef jarg1);

  /// <summary>
  /// LcModeDistance is a double stored as given.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LcModeDistance_set")]
  public static extern void Static_ProcessOption_LcModeDistance_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_LcModeDistance_get")]
  public static extern double Static_ProcessOption_LcModeDistance_get(HandleRef jarg1);

  /// <summary>
  /// One reference satellite per system, each a plain int; what a given number means, zero or
  /// negative ones included, is decided natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefGPSSat_set")]
  public static extern void Static_ProcessOption_RefGPSSat_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefGPSSat_get")]
  public static extern int Static_ProcessOption_RefGPSSat_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefGLOSat_set")]
  public static extern void Static_ProcessOption_RefGLOSat_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefGLOSat_get")]
  public static extern int Static_ProcessOption_RefGLOSat_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefCMPSat_set")]
  public static extern void Static_ProcessOption_RefCMPSat_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefCMPSat_get")]
  public static extern int Static_ProcessOption_RefCMPSat_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefGALSat_set")]
  public static extern void Static_ProcessOption_RefGALSat_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_RefGALSat_get")]
  public static extern int Static_ProcessOption_RefGALSat_get(HandleRef jarg1);

  /// <summary>
  /// PeriodTime is a double stored as given.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_PeriodTime_set")]
  public static extern void Static_ProcessOption_PeriodTime_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_PeriodTime_get")]
  public static extern double Static_ProcessOption_PeriodTime_get(HandleRef jarg1);

  /// <summary>
  /// Air pressure, temperature and relative humidity are three independent doubles, each passed as
  /// given in its own call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_dWeather_AirPressure_set")]
  public static extern void Static_ProcessOption_dWeather_AirPressure_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_dWeather_AirPressure_get")]
  public static extern double Static_ProcessOption_dWeather_AirPressure_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_dWeather_Temperature_set")]
  public static extern void Static_ProcessOption_dWeather_Temperature_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_dWeather_Temperature_get")]
  public static extern double Static_ProcessOption_dWeather_Temperature_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_dWeather_RelativeHumidity_set")]
  public static extern void Static_ProcessOption_dWeather_RelativeHumidity_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_ProcessOption_dWeather_RelativeHumidity_get")]
  public static extern double Static_ProcessOption_dWeather_RelativeHumidity_get(HandleRef jarg1);

  /// <summary>
  /// Static_SatelliteSystem has a delete_ extern but no new_ extern here. The address returned by
  /// ProcessOption_SatelliteSystem_get belongs here only if the native side has given up ownership
  /// of it.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_SatelliteSystem")]
  public static extern void delete_Static_SatelliteSystem(HandleRef jarg1);

  /// <summary>
  /// Four independent system flags, each a four-byte BOOL in both directions; this layer accepts
  /// all four being false.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseGPS_set")]
  public static extern void Static_SatelliteSystem_bIsUseGPS_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseGPS_get")]
  public static extern bool Static_SatelliteSystem_bIsUseGPS_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseGlonass_set")]
  public static extern void Static_SatelliteSystem_bIsUseGlonass_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseGlonass_get")]
  public static extern bool Static_SatelliteSystem_bIsUseGlonass_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseBDS_set")]
  public static extern void Static_SatelliteSystem_bIsUseBDS_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseBDS_get")]
  public static extern bool Static_SatelliteSystem_bIsUseBDS_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseGalileo_set")]
  public static extern void Static_SatelliteSystem_bIsUseGalileo_set(HandleRef jarg1, bool jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_SatelliteSystem_bIsUseGalileo_get")]
  public static extern bool Static_SatelliteSystem_bIsUseGalileo_get(HandleRef jarg1);

  /// <summary>
  /// NetAdjustConfig is created here and must be released with delete_Static_NetAdjustConfig.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_Static_NetAdjustConfig")]
  public static extern IntPtr new_Static_NetAdjustConfig();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_NetAdjustConfig")]
  public static extern void delete_Static_NetAdjustConfig(HandleRef jarg1);

  /// <summary>
  /// NumOfIteration, FreeAjustType and HeightFitMod are ints stored as given; their valid ranges
  /// are defined natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_NumOfIteration_set")]
  public static extern void Static_NetAdjustConfig_NumOfIteration_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_NumOfIteration_get")]
  public static extern int Static_NetAdjustConfig_NumOfIteration_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_FreeAjustType_set")]
  public static extern void Static_NetAdjustConfig_FreeAjustType_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_FreeAjustType_get")]
  public static extern int Static_NetAdjustConfig_FreeAjustType_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_HeightFitMod_set")]
  public static extern void Static_NetAdjustConfig_HeightFitMod_set(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_HeightFitMod_get")]
  public static extern int Static_NetAdjustConfig_HeightFitMod_get(HandleRef jarg1);

  /// <summary>
  /// SignificaceLevel and BSStdLoef are doubles, spelled as in the entry points, and binding
  /// depends on that spelling.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_SignificaceLevel_set")]
  public static extern void Static_NetAdjustConfig_SignificaceLevel_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_SignificaceLevel_get")]
  public static extern double Static_NetAdjustConfig_SignificaceLevel_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_BSStdLoef_set")]
  public static extern void Static_NetAdjustConfig_BSStdLoef_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_NetAdjustConfig_BSStdLoef_get")]
  public static extern double Static_NetAdjustConfig_BSStdLoef_get(HandleRef jarg1);

  /// <summary>
  /// Adjust2DResult has only a delete_ extern and getters here. Such objects reach managed code
  /// only as addresses, for example from CAdjustCalculate_get2DResult, and none of their fields can
  /// be written through this class.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_Adjust2DResult")]
  public static extern void delete_Static_Adjust2DResult(HandleRef jarg1);

  /// <summary>
  /// UsedPoints, Ajust2DLines and HPs come back as raw collection addresses with no setters, so
  /// these collections can only be read.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DResult_UsedPoints_get")]
  public static extern IntPtr Static_Adjust2DResult_UsedPoints_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DResult_Ajust2DLines_get")]
  public static extern IntPtr Static_Adjust2DResult_Ajust2DLines_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DResult_HPs_get")]
  public static extern IntPtr Static_Adjust2DResult_HPs_get(HandleRef jarg1);

  /// <summary>
  /// Adjust2DLine is read-only through this class: only getters and a delete_ extern are declared.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_Adjust2DLine")]
  public static extern void delete_Static_Adjust2DLine(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_stPoint_get")]
  public static extern string Static_Adjust2DLine_stPoint_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_endPoint_get")]
  public static extern string Static_Adjust2DLine_endPoint_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_Dx_get")]
  public static extern double Static_Adjust2DLine_Dx_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_Dy_get")]
  public static extern double Static_Adjust2DLine_Dy_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_dVdN_get")]
  public static extern double Static_Adjust2DLine_dVdN_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_dVdE_get")]
  public static extern double Static_Adjust2DLine_dVdE_get(HandleRef jarg1);

  /// <summary>
  /// Only QNE00 and QNE11 are declared, so these two are the only QNE entries of a 2D line that can
  /// be read.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_QNE00_get")]
  public static extern double Static_Adjust2DLine_QNE00_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_Static_Adjust2DLine_QNE11_get")]
  public static extern double Static_Adjust2DLine_QNE11_get(HandleRef jarg1);

  /// <summary>
  /// Static_GPSTime and zGPST have only delete_ externs here, so their fields cannot be reached
  /// through this class.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_Static_GPSTime")]
  public static extern void delete_Static_GPSTime(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_zGPST")]
  public static extern void delete_zGPST(HandleRef jarg1);

  /// <summary>
  /// tagCoordBLH has three doubles with full get and set pairs but no new_ extern here, so
  /// instances arrive as addresses obtained elsewhere.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_tagCoordBLH")]
  public static extern void delete_tagCoordBLH(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordBLH_dB_set")]
  public static extern void tagCoordBLH_dB_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordBLH_dB_get")]
  public static extern double tagCoordBLH_dB_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordBLH_dL_set")]
  public static extern void tagCoordBLH_dL_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordBLH_dL_get")]
  public static extern double tagCoordBLH_dL_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordBLH_dH_set")]
  public static extern void tagCoordBLH_dH_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordBLH_dH_get")]
  public static extern double tagCoordBLH_dH_get(HandleRef jarg1);

  /// <summary>
  /// tagCoordxyh has the same shape as tagCoordBLH: three doubles, full get and set pairs, and a
  /// delete_ extern without a matching new_.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_tagCoordxyh")]
  public static extern void delete_tagCoordxyh(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordxyh_dx_set")]
  public static extern void tagCoordxyh_dx_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordxyh_dx_get")]
  public static extern double tagCoordxyh_dx_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordxyh_dy_set")]
  public static extern void tagCoordxyh_dy_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordxyh_dy_get")]
  public static extern double tagCoordxyh_dy_get(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordxyh_dh_set")]
  public static extern void tagCoordxyh_dh_set(HandleRef jarg1, double jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_tagCoordxyh_dh_get")]
  public static extern double tagCoordxyh_dh_get(HandleRef jarg1);

  /// <summary>
  /// VectorString supports clear, add, size, contains, create and delete, but offers no element
  /// access by index.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorString_Clear")]
  public static extern void VectorString_Clear(HandleRef jarg1);

  /// <summary>
  /// Adds a temporary ANSI copy of the string, so the native collection must store its own copy.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorString_Add")]
  public static extern void VectorString_Add(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The size comes back as uint while the getitem externs of the other collections take int, so a
  /// loop needs an explicit conversion. A count above int.MaxValue could not be indexed that way.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorString_size")]
  public static extern uint VectorString_size(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_VectorString__SWIG_0")]
  public static extern IntPtr new_VectorString__SWIG_0();

  /// <summary>
  /// A membership test returning a four-byte BOOL; equality is decided by the native comparison.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorString_Contains")]
  public static extern bool VectorString_Contains(HandleRef jarg1, string jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorString")]
  public static extern void delete_VectorString(HandleRef jarg1);

  /// <summary>
  /// VectorStaticResult can be created, cleared, filled and deleted, but offers no size or element
  /// access here, so it can be written but not read back through this class.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticResult_Clear")]
  public static extern void VectorStaticResult_Clear(HandleRef jarg1);

  /// <summary>
  /// Adds the object behind jarg2. Whether the collection copies it or keeps the pointer is decided
  /// natively, so the element's wrapper must at least be alive for the call.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticResult_Add")]
  public static extern void VectorStaticResult_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_VectorStaticResult__SWIG_0")]
  public static extern IntPtr new_VectorStaticResult__SWIG_0();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStaticResult")]
  public static extern void delete_VectorStaticResult(HandleRef jarg1);

  /// <summary>
  /// VectorStaticAdjustPoint adds size and getitem to the usual clear, add, create and delete, so
  /// it can be read back element by element.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjustPoint_Clear")]
  public static extern void VectorStaticAdjustPoint_Clear(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjustPoint_Add")]
  public static extern void VectorStaticAdjustPoint_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjustPoint_size")]
  public static extern uint VectorStaticAdjustPoint_size(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_VectorStaticAdjustPoint__SWIG_0")]
  public static extern IntPtr new_VectorStaticAdjustPoint__SWIG_0();

  /// <summary>
  /// Returns the address of the element at index jarg2 as a raw pointer. Callers keep the index
  /// between 0 and the size minus 1, taken from VectorStaticAdjustPoint_size; a collection of size
  /// 3 allows indexes 0, 1 and 2.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjustPoint_getitem")]
  public static extern IntPtr VectorStaticAdjustPoint_getitem(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStaticAdjustPoint")]
  public static extern void delete_VectorStaticAdjustPoint(HandleRef jarg1);

  /// <summary>
  /// 3D line collections offer only size, getitem and delete, so they are read-only here; their
  /// addresses come from getters such as Static_AdjustBaseResult_Used3dLines_get.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjust3DLine_size")]
  public static extern uint VectorStaticAdjust3DLine_size(HandleRef jarg1);

  /// <summary>
  /// Same index rule as the point collection: stay between 0 and the size minus 1 reported for the
  /// same collection.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjust3DLine_getitem")]
  public static extern IntPtr VectorStaticAdjust3DLine_getitem(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStaticAdjust3DLine")]
  public static extern void delete_VectorStaticAdjust3DLine(HandleRef jarg1);

  /// <summary>
  /// 2D line collections follow the same read-only pattern as the 3D ones: size, getitem and
  /// delete.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjust2DLine_size")]
  public static extern uint VectorStaticAdjust2DLine_size(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStaticAdjust2DLine_getitem")]
  public static extern IntPtr VectorStaticAdjust2DLine_getitem(HandleRef jarg1, int jarg2);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStaticAdjust2DLine")]
  public static extern void delete_VectorStaticAdjust2DLine(HandleRef jarg1);

  /// <summary>
  /// The three ephemeris collections can only be created, cleared and deleted here; any contents
  /// are added natively.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStatic_Ephemeris_GPS_Clear")]
  public static extern void VectorStatic_Ephemeris_GPS_Clear(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_VectorStatic_Ephemeris_GPS__SWIG_0")]
  public static extern IntPtr new_VectorStatic_Ephemeris_GPS__SWIG_0();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStatic_Ephemeris_GPS")]
  public static extern void delete_VectorStatic_Ephemeris_GPS(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStatic_Ephemeris_Glonass_Clear")]
  public static extern void VectorStatic_Ephemeris_Glonass_Clear(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_VectorStatic_Ephemeris_Glonass__SWIG_0")]
  public static extern IntPtr new_VectorStatic_Ephemeris_Glonass__SWIG_0();

  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStatic_Ephemeris_Glonass")]
  public static extern void delete_VectorStatic_Ephemeris_Glonass(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_VectorStatic_Ephemeris_Sp3_Clear")]
  public static extern void VectorStatic_Ephemeris_Sp3_Clear(HandleRef jarg1);

  [DllImport("StaticSloveLib", EntryPoint="CSharp_new_VectorStatic_Ephemeris_Sp3__SWIG_0")]
  public static extern IntPtr new_VectorStatic_Ephemeris_Sp3__SWIG_0();

  /// <summary>
  /// Releases the Sp3 collection; like every delete_ extern, it runs once per collection, and the
  /// pointer is unusable afterwards.
  /// </summary>
  [DllImport("StaticSloveLib", EntryPoint="CSharp_delete_VectorStatic_Ephemeris_Sp3")]
  public static extern void delete_VectorStatic_Ephemeris_Sp3(HandleRef jarg1);
}
