/*
 * Binds managed code to the native PPKSloveLib library. One static extern per exported function
 * creates, deletes, reads and writes native records and vectors, and runs the solve call. When
 * this class is first used, two nested helpers register managed callbacks with the library, so
 * native code can return strings and raise errors that surface as .NET exceptions. A raised error
 * is held per thread in SWIGPendingException until it is retrieved, and each new error wraps any
 * error already held. Every object argument crosses as a HandleRef, which keeps its managed
 * wrapper alive until the call returns.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No access modifier is given, so the class is internal to its assembly. Everything in it is
/// static and reached by name.
/// </summary>
class PPKSloveLibPINVOKE {

  /// <summary>
  /// Holds one delegate per exception kind, and its static constructor hands all of them to the
  /// library. Native code later invokes the matching delegate with a message to record an exception
  /// of that type.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// These are the signatures native code calls back with. Both take a message, and the argument
    /// variant also takes the name of the offending parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields for the life of the process. Native code keeps only a
    /// function pointer, and if the garbage collector reclaimed a delegate, that pointer would be
    /// left dangling.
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
    /// These three also carry a parameter name and are registered through a separate entry point
    /// below.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The eleven delegates are passed by position, so their order must match the native parameter
    /// order exactly. Swapping two would, for example, make a divide-by-zero report arrive as an
    /// arithmetic exception.
    /// </summary>
    [DllImport("PPKSloveLib", EntryPoint="SWIGRegisterExceptionCallbacks_PPKSloveLib")]
    public static extern void SWIGRegisterExceptionCallbacks_PPKSloveLib(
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
    /// The managed name orders its words differently from the exported symbol. Only the EntryPoint
    /// string has to match the export, so the managed name can be changed freely but the string
    /// cannot.
    /// </summary>
    [DllImport("PPKSloveLib", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_PPKSloveLib")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_PPKSloveLib(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each of these setters first takes any exception this thread already holds and makes it the
    /// inner exception of the new one, so Set never finds the slot occupied. Example: an
    /// IOException already pending becomes the InnerException of a new ApplicationException, and
    /// the pending count goes from 1 to 0 and back to 1.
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
    /// <summary>
    /// The IOException type sits in System.IO, unlike the others, so it is named with its full
    /// namespace.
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
    /// Here the message and paramName go, in that order, to the three-argument ArgumentException
    /// constructor, which also accepts the earlier exception as inner.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// The ArgumentNullException constructor used here takes paramName first and has no
    /// inner-exception slot, so an earlier held exception survives only as text. Example: message
    /// "null" with a pending "disk full" becomes "null Inner Exception: disk full".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// This works the same way as the null case above: the prior exception's message is folded into
    /// the text, and the parameter name goes first.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before the helper's first use, and registers every delegate. Until it has run, a
    /// native error has no managed callback to report through.
    /// </summary>
    static SWIGExceptionHelper() {
      // This call loads PPKSloveLib. Because it runs during type initialisation, a missing library
      // shows up on first use of this class as a TypeInitializationException wrapping
      // DllNotFoundException, and every later use fails the same way.
      SWIGRegisterExceptionCallbacks_PPKSloveLib(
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

      SWIGRegisterExceptionCallbacksArgument_PPKSloveLib(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance in a static field forces the helper's static constructor, and so the
  /// callback registration, to run when this class is initialised, before its first native call.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one exception per thread that was raised from native code. A process-wide count
  /// of filled slots lets Pending and Retrieve skip the thread-local read when nothing is held
  /// anywhere.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during a native call on one
    /// thread is never seen by another. The initializer runs only on the first thread, and other
    /// threads start at null by default.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// This count is shared by all threads and changed only under a lock on the type object. It
    /// totals held exceptions across every thread.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when some thread holds an exception and this thread's own slot is filled. Example:
    /// thread A holds an error and the count is 1, yet on thread B Pending is false because B's
    /// slot is null.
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
    /// Stores e for the current thread. If the slot is still filled, an earlier exception was never
    /// retrieved; Set then throws at once with e as the inner exception, and the earlier one is
    /// dropped.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost", e);
      pendingException = e;
      // Only the shared count needs the lock, because the slot itself is per thread.
      lock(typeof(PPKSloveLibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's held exception and empties the slot, or null when none is held. The
    /// count drops by one only when something was actually taken.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(PPKSloveLibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Registers a callback through which native code turns a C string into a managed string. The
  /// marshaller does the conversion on the way in, so CreateString only returns what it receives.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field for the same reason as the exception delegates: the library holds the
    /// function pointer for as long as it runs.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("PPKSloveLib", EntryPoint="SWIGRegisterStringCallback_PPKSloveLib")]
    public static extern void SWIGRegisterStringCallback_PPKSloveLib(SWIGStringDelegate stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registration happens once, when the static field below first creates an instance.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_PPKSloveLib(stringDelegate);
    }
  }

  /// <summary>
  /// Like swigExceptionHelper, this field exists to trigger registration while this class
  /// initialises.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime run the static field
  /// initializers exactly when this class is first used, rather than at a time of its choosing.
  /// Both helpers therefore register their callbacks before any native call made through the class.
  /// </summary>
  static PPKSloveLibPINVOKE() {
  }


  /// <summary>
  /// Runs the solve in one call. The first handle is followed by two strings, a handle, six
  /// doubles, another handle, a string and three more handles, all matched to the native signature
  /// only by position. Strings cross with the default ANSI marshalling, so a path or name with
  /// characters outside that code page may not reach the library intact. The int result is returned
  /// exactly as the library produced it, with no check here.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_C_PPKSolve_GetPPKResult")]
  public static extern int C_PPKSolve_GetPPKResult(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4, double jarg5, double jarg6, double jarg7, double jarg8, double jarg9, double jarg10, HandleRef jarg11, string jarg12, HandleRef jarg13, HandleRef jarg14, HandleRef jarg15);

  /// <summary>
  /// A member whose type is a record comes back as a bare IntPtr with no ownership flag attached.
  /// Scalar members, by contrast, cross as values.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_ct_get")]
  public static extern IntPtr PPKResult_ct_get(HandleRef jarg1);

  /// <summary>
  /// A record-typed member is written by passing the source object's HandleRef. With the getCPtr
  /// pattern the wrappers use, a null wrapper arrives as a zero pointer.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_ct_set")]
  public static extern void PPKResult_ct_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each scalar getter or setter reads or writes one field of the native record through the
  /// handle. Each is its own native call with no batching, so reading the six base and rover
  /// coordinates costs six separate calls.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dBaseWGS84X_get")]
  public static extern double PPKResult_dBaseWGS84X_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dBaseWGS84X_set")]
  public static extern void PPKResult_dBaseWGS84X_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dBaseWGS84Y_get")]
  public static extern double PPKResult_dBaseWGS84Y_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dBaseWGS84Y_set")]
  public static extern void PPKResult_dBaseWGS84Y_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dBaseWGS84Z_get")]
  public static extern double PPKResult_dBaseWGS84Z_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dBaseWGS84Z_set")]
  public static extern void PPKResult_dBaseWGS84Z_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dPDOP_get")]
  public static extern double PPKResult_dPDOP_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dPDOP_set")]
  public static extern void PPKResult_dPDOP_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRatio_get")]
  public static extern double PPKResult_dRatio_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRatio_set")]
  public static extern void PPKResult_dRatio_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRoveWGS84X_get")]
  public static extern double PPKResult_dRoveWGS84X_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRoveWGS84X_set")]
  public static extern void PPKResult_dRoveWGS84X_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRoveWGS84Y_get")]
  public static extern double PPKResult_dRoveWGS84Y_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRoveWGS84Y_set")]
  public static extern void PPKResult_dRoveWGS84Y_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRoveWGS84Z_get")]
  public static extern double PPKResult_dRoveWGS84Z_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_dRoveWGS84Z_set")]
  public static extern void PPKResult_dRoveWGS84Z_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Integer fields cross as 32-bit ints, with no range check on this side.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_nState_get")]
  public static extern int PPKResult_nState_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_nState_set")]
  public static extern void PPKResult_nState_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_ns_get")]
  public static extern int PPKResult_ns_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PPKResult_ns_set")]
  public static extern void PPKResult_ns_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Every accessor takes the owning record's handle first, and a disposed wrapper sends a zero
  /// pointer in that position.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_dE_get")]
  public static extern double PostExtEvent_dE_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_dE_set")]
  public static extern void PostExtEvent_dE_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_dH_get")]
  public static extern double PostExtEvent_dH_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_dH_set")]
  public static extern void PostExtEvent_dH_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_dN_get")]
  public static extern double PostExtEvent_dN_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_dN_set")]
  public static extern void PostExtEvent_dN_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// String fields come back as managed strings that the marshaller builds from the native
  /// character pointer.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_szEventDscrp_get")]
  public static extern string PostExtEvent_szEventDscrp_get(HandleRef jarg1);

  /// <summary>
  /// The managed string is marshalled into a temporary ANSI buffer that lasts only for this call,
  /// so the native side must copy it if it is to keep it.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_szEventDscrp_set")]
  public static extern void PostExtEvent_szEventDscrp_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Time members are records themselves, so they cross as pointers in both directions, as ct does
  /// above.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_time_get")]
  public static extern IntPtr PostExtEvent_time_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_time_set")]
  public static extern void PostExtEvent_time_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_timeafter_get")]
  public static extern IntPtr PostExtEvent_timeafter_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostExtEvent_timeafter_set")]
  public static extern void PostExtEvent_timeafter_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// bool crosses with the default DllImport marshalling, a 4-byte value where zero means false.
  /// The native parameter must use a matching type.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_bEnd_get")]
  public static extern bool PostMarkPoint_bEnd_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_bEnd_set")]
  public static extern void PostMarkPoint_bEnd_set(HandleRef jarg1, bool jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dAntE_get")]
  public static extern double PostMarkPoint_dAntE_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dAntE_set")]
  public static extern void PostMarkPoint_dAntE_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dAntH_get")]
  public static extern double PostMarkPoint_dAntH_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dAntH_set")]
  public static extern void PostMarkPoint_dAntH_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dAntN_get")]
  public static extern double PostMarkPoint_dAntN_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dAntN_set")]
  public static extern void PostMarkPoint_dAntN_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dX_get")]
  public static extern double PostMarkPoint_dX_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dX_set")]
  public static extern void PostMarkPoint_dX_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dY_get")]
  public static extern double PostMarkPoint_dY_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dY_set")]
  public static extern void PostMarkPoint_dY_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dZ_get")]
  public static extern double PostMarkPoint_dZ_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_dZ_set")]
  public static extern void PostMarkPoint_dZ_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// This is a method rather than a field accessor: its only argument is the record's handle, and
  /// it returns nothing, so any effect is visible only by reading the fields afterwards.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_init")]
  public static extern void PostMarkPoint_init(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_nAntType_get")]
  public static extern int PostMarkPoint_nAntType_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_nAntType_set")]
  public static extern void PostMarkPoint_nAntType_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Marker number and antenna type are plain ints, passed unchecked in both directions.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_nMarkerNum_get")]
  public static extern int PostMarkPoint_nMarkerNum_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_nMarkerNum_set")]
  public static extern void PostMarkPoint_nMarkerNum_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_szAntSerialNum_get")]
  public static extern string PostMarkPoint_szAntSerialNum_get(HandleRef jarg1);

  /// <summary>
  /// The same temporary-buffer rule as the event description setter applies to both string fields
  /// of this record.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_szAntSerialNum_set")]
  public static extern void PostMarkPoint_szAntSerialNum_set(HandleRef jarg1, string jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_szMarkName_get")]
  public static extern string PostMarkPoint_szMarkName_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_szMarkName_set")]
  public static extern void PostMarkPoint_szMarkName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// timeStart and timeEnd are record-typed and cross as pointers, like the event times.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_timeEnd_get")]
  public static extern IntPtr PostMarkPoint_timeEnd_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_timeEnd_set")]
  public static extern void PostMarkPoint_timeEnd_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_timeStart_get")]
  public static extern IntPtr PostMarkPoint_timeStart_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_PostMarkPoint_timeStart_set")]
  public static extern void PostMarkPoint_timeStart_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The date and time parts are separate fields. Only second is a double, so fractional seconds
  /// live there and every other part is a whole number.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_day_get")]
  public static extern int S_CommonTime_day_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_day_set")]
  public static extern void S_CommonTime_day_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_hour_get")]
  public static extern int S_CommonTime_hour_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_hour_set")]
  public static extern void S_CommonTime_hour_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_minute_get")]
  public static extern int S_CommonTime_minute_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_minute_set")]
  public static extern void S_CommonTime_minute_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_month_get")]
  public static extern int S_CommonTime_month_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_month_set")]
  public static extern void S_CommonTime_month_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_second_get")]
  public static extern double S_CommonTime_second_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_second_set")]
  public static extern void S_CommonTime_second_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_year_get")]
  public static extern int S_CommonTime_year_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_CommonTime_year_set")]
  public static extern void S_CommonTime_year_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Configuration accessors, one getter and one setter per native field. No limit, ratio or
  /// interval is range-checked on this side.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_EleCutOff_get")]
  public static extern double S_RTKConfig_EleCutOff_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_EleCutOff_set")]
  public static extern void S_RTKConfig_EleCutOff_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// StartTime and EndTime cross as pointers to time records, not as values.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_EndTime_get")]
  public static extern IntPtr S_RTKConfig_EndTime_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_EndTime_set")]
  public static extern void S_RTKConfig_EndTime_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_EphType_get")]
  public static extern int S_RTKConfig_EphType_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_EphType_set")]
  public static extern void S_RTKConfig_EphType_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Exsats crosses as a pointer in both directions, so its contents can only be reached through a
  /// wrapper built on that pointer.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_Exsats_get")]
  public static extern IntPtr S_RTKConfig_Exsats_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_Exsats_set")]
  public static extern void S_RTKConfig_Exsats_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the configuration's handle and returns nothing, so any values it sets are seen only
  /// by reading the fields back afterwards.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_Initialize")]
  public static extern void S_RTKConfig_Initialize(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_IonModel_get")]
  public static extern int S_RTKConfig_IonModel_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_IonModel_set")]
  public static extern void S_RTKConfig_IonModel_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The GDOP, PDOP, time, ratio and RMS limits are independent doubles, each read and written by
  /// its own call.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitGDOP_get")]
  public static extern double S_RTKConfig_LimitGDOP_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitGDOP_set")]
  public static extern void S_RTKConfig_LimitGDOP_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitPDOP_get")]
  public static extern double S_RTKConfig_LimitPDOP_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitPDOP_set")]
  public static extern void S_RTKConfig_LimitPDOP_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitTime_get")]
  public static extern double S_RTKConfig_LimitTime_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitTime_set")]
  public static extern void S_RTKConfig_LimitTime_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitedRatio_get")]
  public static extern double S_RTKConfig_LimitedRatio_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitedRatio_set")]
  public static extern void S_RTKConfig_LimitedRatio_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitedRms_get")]
  public static extern double S_RTKConfig_LimitedRms_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_LimitedRms_set")]
  public static extern void S_RTKConfig_LimitedRms_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// SatelliteSystem is a record-typed member passed by pointer. Its four flags are reached through
  /// the S_SatelliteSystem accessors further down.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_SatelliteSystem_get")]
  public static extern IntPtr S_RTKConfig_SatelliteSystem_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_SatelliteSystem_set")]
  public static extern void S_RTKConfig_SatelliteSystem_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_StartTime_get")]
  public static extern IntPtr S_RTKConfig_StartTime_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_StartTime_set")]
  public static extern void S_RTKConfig_StartTime_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_TropModel_get")]
  public static extern int S_RTKConfig_TropModel_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_TropModel_set")]
  public static extern void S_RTKConfig_TropModel_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Uses the default 4-byte bool marshalling, like every other bool flag in this class.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_bUseBDSGEO_get")]
  public static extern bool S_RTKConfig_bUseBDSGEO_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_bUseBDSGEO_set")]
  public static extern void S_RTKConfig_bUseBDSGEO_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The input base coordinate is stored as three separate doubles, so setting a full coordinate
  /// takes three calls. A reader between them can see a mix of old and new components.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dInputBaseCoord_X_get")]
  public static extern double S_RTKConfig_dInputBaseCoord_X_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dInputBaseCoord_X_set")]
  public static extern void S_RTKConfig_dInputBaseCoord_X_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dInputBaseCoord_Y_get")]
  public static extern double S_RTKConfig_dInputBaseCoord_Y_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dInputBaseCoord_Y_set")]
  public static extern void S_RTKConfig_dInputBaseCoord_Y_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dInputBaseCoord_Z_get")]
  public static extern double S_RTKConfig_dInputBaseCoord_Z_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dInputBaseCoord_Z_set")]
  public static extern void S_RTKConfig_dInputBaseCoord_Z_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Pressure, humidity and temperature are separate doubles, with no unit conversion on this side.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dWeather_AirPressure_get")]
  public static extern double S_RTKConfig_dWeather_AirPressure_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dWeather_AirPressure_set")]
  public static extern void S_RTKConfig_dWeather_AirPressure_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dWeather_RelativeHumidity_get")]
  public static extern double S_RTKConfig_dWeather_RelativeHumidity_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dWeather_RelativeHumidity_set")]
  public static extern void S_RTKConfig_dWeather_RelativeHumidity_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dWeather_Temperature_get")]
  public static extern double S_RTKConfig_dWeather_Temperature_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_dWeather_Temperature_set")]
  public static extern void S_RTKConfig_dWeather_Temperature_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Each of the three ratios has its own pair of accessors.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_eratioL1_get")]
  public static extern double S_RTKConfig_eratioL1_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_eratioL1_set")]
  public static extern void S_RTKConfig_eratioL1_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_eratioL2_get")]
  public static extern double S_RTKConfig_eratioL2_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_eratioL2_set")]
  public static extern void S_RTKConfig_eratioL2_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_eratioL5_get")]
  public static extern double S_RTKConfig_eratioL5_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_eratioL5_set")]
  public static extern void S_RTKConfig_eratioL5_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// err0 through err4 are five independent doubles, each with its own pair of accessors.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err0_get")]
  public static extern double S_RTKConfig_err0_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err0_set")]
  public static extern void S_RTKConfig_err0_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err1_get")]
  public static extern double S_RTKConfig_err1_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err1_set")]
  public static extern void S_RTKConfig_err1_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err2_get")]
  public static extern double S_RTKConfig_err2_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err2_set")]
  public static extern void S_RTKConfig_err2_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err3_get")]
  public static extern double S_RTKConfig_err3_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err3_set")]
  public static extern void S_RTKConfig_err3_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err4_get")]
  public static extern double S_RTKConfig_err4_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_err4_set")]
  public static extern void S_RTKConfig_err4_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// interval is a double; maxout, mode and refpos below are ints. All of them pass through
  /// unchanged.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_interval_get")]
  public static extern double S_RTKConfig_interval_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_interval_set")]
  public static extern void S_RTKConfig_interval_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_maxout_get")]
  public static extern int S_RTKConfig_maxout_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_maxout_set")]
  public static extern void S_RTKConfig_maxout_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_mode_get")]
  public static extern int S_RTKConfig_mode_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_mode_set")]
  public static extern void S_RTKConfig_mode_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// These doubles are written and read one at a time, like the other configuration fields.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnAcch_get")]
  public static extern double S_RTKConfig_prnAcch_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnAcch_set")]
  public static extern void S_RTKConfig_prnAcch_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnAccv_get")]
  public static extern double S_RTKConfig_prnAccv_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnAccv_set")]
  public static extern void S_RTKConfig_prnAccv_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnBias_get")]
  public static extern double S_RTKConfig_prnBias_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnBias_set")]
  public static extern void S_RTKConfig_prnBias_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnIono_get")]
  public static extern double S_RTKConfig_prnIono_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnIono_set")]
  public static extern void S_RTKConfig_prnIono_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnTrop_get")]
  public static extern double S_RTKConfig_prnTrop_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_prnTrop_set")]
  public static extern void S_RTKConfig_prnTrop_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_refpos_get")]
  public static extern int S_RTKConfig_refpos_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_refpos_set")]
  public static extern void S_RTKConfig_refpos_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_sclkstab_get")]
  public static extern double S_RTKConfig_sclkstab_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_sclkstab_set")]
  public static extern void S_RTKConfig_sclkstab_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// solmode and soltype are plain ints. No enumeration is enforced on the managed side.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_solmode_get")]
  public static extern int S_RTKConfig_solmode_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_solmode_set")]
  public static extern void S_RTKConfig_solmode_set(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_soltype_get")]
  public static extern int S_RTKConfig_soltype_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_soltype_set")]
  public static extern void S_RTKConfig_soltype_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// stdBias, stdIono and stdTrop complete the set of standalone double fields.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_stdBias_get")]
  public static extern double S_RTKConfig_stdBias_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_stdBias_set")]
  public static extern void S_RTKConfig_stdBias_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_stdIono_get")]
  public static extern double S_RTKConfig_stdIono_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_stdIono_set")]
  public static extern void S_RTKConfig_stdIono_set(HandleRef jarg1, double jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_stdTrop_get")]
  public static extern double S_RTKConfig_stdTrop_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_RTKConfig_stdTrop_set")]
  public static extern void S_RTKConfig_stdTrop_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Four independent bool flags, each crossing as the default 4-byte value.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseBDS_get")]
  public static extern bool S_SatelliteSystem_bIsUseBDS_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseBDS_set")]
  public static extern void S_SatelliteSystem_bIsUseBDS_set(HandleRef jarg1, bool jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseGPS_get")]
  public static extern bool S_SatelliteSystem_bIsUseGPS_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseGPS_set")]
  public static extern void S_SatelliteSystem_bIsUseGPS_set(HandleRef jarg1, bool jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseGalileo_get")]
  public static extern bool S_SatelliteSystem_bIsUseGalileo_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseGalileo_set")]
  public static extern void S_SatelliteSystem_bIsUseGalileo_set(HandleRef jarg1, bool jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseGlonass_get")]
  public static extern bool S_SatelliteSystem_bIsUseGlonass_get(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_S_SatelliteSystem_bIsUseGlonass_set")]
  public static extern void S_SatelliteSystem_bIsUseGlonass_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Vector operations take the vector's handle first. Indexes and counts are int, while size and
  /// capacity come back as uint, so a caller comparing them must convert. Example: a size of 3 as
  /// uint pairs with int indexes 0, 1 and 2.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_Add")]
  public static extern void VectorPPKResult_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The second handle is another vector of the same type, whose elements are appended.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_AddRange")]
  public static extern void VectorPPKResult_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_Clear")]
  public static extern void VectorPPKResult_Clear(HandleRef jarg1);

  /// <summary>
  /// Returns a new native vector as a raw IntPtr. Whichever wrapper takes the pointer decides,
  /// through its ownership flag, whether it is ever deleted.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_GetRange")]
  public static extern IntPtr VectorPPKResult_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Insert takes an int index and an element handle; InsertRange takes an int index and a handle
  /// to another vector.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_Insert")]
  public static extern void VectorPPKResult_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_InsertRange")]
  public static extern void VectorPPKResult_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_RemoveAt")]
  public static extern void VectorPPKResult_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The two ints are an index and a count, in that order, as for GetRange and the ranged Reverse.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_RemoveRange")]
  public static extern void VectorPPKResult_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes one element handle and an int, and returns a new vector as a bare pointer, under the
  /// same ownership rule as GetRange.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_Repeat")]
  public static extern IntPtr VectorPPKResult_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes tell apart two overloads of one operation, because an
  /// exported C symbol cannot be overloaded. The second adds an index and a count.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_Reverse__SWIG_0")]
  public static extern void VectorPPKResult_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_Reverse__SWIG_1")]
  public static extern void VectorPPKResult_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// SetRange takes an int index and a handle to a source vector.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_SetRange")]
  public static extern void VectorPPKResult_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Capacity and size are both uint, so neither can report a negative value.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_capacity")]
  public static extern uint VectorPPKResult_capacity(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy share a signature and both return a raw element pointer. Which one is
  /// called decides what that pointer refers to natively.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_getitem")]
  public static extern IntPtr VectorPPKResult_getitem(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_getitemcopy")]
  public static extern IntPtr VectorPPKResult_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// reserve takes a uint, so a negative int from managed code must not be passed to it without a
  /// check.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_reserve")]
  public static extern void VectorPPKResult_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_setitem")]
  public static extern void VectorPPKResult_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPPKResult_size")]
  public static extern uint VectorPPKResult_size(HandleRef jarg1);

  /// <summary>
  /// The same operation set as VectorPPKResult, repeated for this element type because each vector
  /// is a distinct native type with its own exported functions.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_Add")]
  public static extern void VectorPostExtEvent_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_AddRange")]
  public static extern void VectorPostExtEvent_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_Clear")]
  public static extern void VectorPostExtEvent_Clear(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_GetRange")]
  public static extern IntPtr VectorPostExtEvent_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_Insert")]
  public static extern void VectorPostExtEvent_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_InsertRange")]
  public static extern void VectorPostExtEvent_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_RemoveAt")]
  public static extern void VectorPostExtEvent_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_RemoveRange")]
  public static extern void VectorPostExtEvent_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_Repeat")]
  public static extern IntPtr VectorPostExtEvent_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_Reverse__SWIG_0")]
  public static extern void VectorPostExtEvent_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_Reverse__SWIG_1")]
  public static extern void VectorPostExtEvent_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_SetRange")]
  public static extern void VectorPostExtEvent_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_capacity")]
  public static extern uint VectorPostExtEvent_capacity(HandleRef jarg1);

  /// <summary>
  /// The element comes back as an IntPtr, just as for VectorPPKResult.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_getitem")]
  public static extern IntPtr VectorPostExtEvent_getitem(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_getitemcopy")]
  public static extern IntPtr VectorPostExtEvent_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_reserve")]
  public static extern void VectorPostExtEvent_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_setitem")]
  public static extern void VectorPostExtEvent_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostExtEvent_size")]
  public static extern uint VectorPostExtEvent_size(HandleRef jarg1);

  /// <summary>
  /// The same operation set again for PostMarkPoint elements, with the same index, count and uint
  /// rules.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_Add")]
  public static extern void VectorPostMarkPoint_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_AddRange")]
  public static extern void VectorPostMarkPoint_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_Clear")]
  public static extern void VectorPostMarkPoint_Clear(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_GetRange")]
  public static extern IntPtr VectorPostMarkPoint_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_Insert")]
  public static extern void VectorPostMarkPoint_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_InsertRange")]
  public static extern void VectorPostMarkPoint_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_RemoveAt")]
  public static extern void VectorPostMarkPoint_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_RemoveRange")]
  public static extern void VectorPostMarkPoint_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_Repeat")]
  public static extern IntPtr VectorPostMarkPoint_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_Reverse__SWIG_0")]
  public static extern void VectorPostMarkPoint_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_Reverse__SWIG_1")]
  public static extern void VectorPostMarkPoint_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_SetRange")]
  public static extern void VectorPostMarkPoint_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_capacity")]
  public static extern uint VectorPostMarkPoint_capacity(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy again differ only by export name.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_getitem")]
  public static extern IntPtr VectorPostMarkPoint_getitem(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_getitemcopy")]
  public static extern IntPtr VectorPostMarkPoint_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_reserve")]
  public static extern void VectorPostMarkPoint_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_setitem")]
  public static extern void VectorPostMarkPoint_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorPostMarkPoint_size")]
  public static extern uint VectorPostMarkPoint_size(HandleRef jarg1);

  /// <summary>
  /// In the wrappers shown, Dispose reaches its delete function only while the ownership flag is
  /// set, and it clears that flag first, so each owned object is deleted once through its wrapper.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_C_PPKSolve")]
  public static extern void delete_C_PPKSolve(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_PPKResult")]
  public static extern void delete_PPKResult(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_PostExtEvent")]
  public static extern void delete_PostExtEvent(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_PostMarkPoint")]
  public static extern void delete_PostMarkPoint(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_S_CommonTime")]
  public static extern void delete_S_CommonTime(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_S_RTKConfig")]
  public static extern void delete_S_RTKConfig(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_S_SatelliteSystem")]
  public static extern void delete_S_SatelliteSystem(HandleRef jarg1);

  /// <summary>
  /// Vector delete functions follow the same rule. A vector obtained from GetRange or Repeat is
  /// released this way only if its wrapper was given ownership.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_VectorPPKResult")]
  public static extern void delete_VectorPPKResult(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_VectorPostExtEvent")]
  public static extern void delete_VectorPostExtEvent(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_VectorPostMarkPoint")]
  public static extern void delete_VectorPostMarkPoint(HandleRef jarg1);

  /// <summary>
  /// Constructors return a bare IntPtr, and the managed wrapper decides ownership. The public
  /// constructors of the wrappers shown pass true, so a new object is deleted on Dispose or
  /// finalisation.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_C_PPKSolve")]
  public static extern IntPtr new_C_PPKSolve();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_PPKResult")]
  public static extern IntPtr new_PPKResult();

  /// <summary>
  /// __SWIG_0 takes no arguments and __SWIG_1 takes an existing object's handle, giving two
  /// constructors under distinct export names.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_PostExtEvent__SWIG_0")]
  public static extern IntPtr new_PostExtEvent__SWIG_0();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_PostExtEvent__SWIG_1")]
  public static extern IntPtr new_PostExtEvent__SWIG_1(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_PostMarkPoint__SWIG_0")]
  public static extern IntPtr new_PostMarkPoint__SWIG_0();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_PostMarkPoint__SWIG_1")]
  public static extern IntPtr new_PostMarkPoint__SWIG_1(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_S_CommonTime__SWIG_0")]
  public static extern IntPtr new_S_CommonTime__SWIG_0();

  /// <summary>
  /// Takes five ints and a double, matching the five int fields and the single double field,
  /// second, of S_CommonTime. The argument order is fixed by the native signature.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_S_CommonTime__SWIG_1")]
  public static extern IntPtr new_S_CommonTime__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4, int jarg5, double jarg6);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_S_CommonTime__SWIG_2")]
  public static extern IntPtr new_S_CommonTime__SWIG_2(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_S_RTKConfig__SWIG_0")]
  public static extern IntPtr new_S_RTKConfig__SWIG_0();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_S_RTKConfig__SWIG_1")]
  public static extern IntPtr new_S_RTKConfig__SWIG_1(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_S_SatelliteSystem")]
  public static extern IntPtr new_S_SatelliteSystem();

  /// <summary>
  /// Each vector type has three constructors: no arguments, a handle to an existing vector, or a
  /// single int.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPPKResult__SWIG_0")]
  public static extern IntPtr new_VectorPPKResult__SWIG_0();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPPKResult__SWIG_1")]
  public static extern IntPtr new_VectorPPKResult__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The int argument passes through unchecked, so a negative value reaches the library as is.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPPKResult__SWIG_2")]
  public static extern IntPtr new_VectorPPKResult__SWIG_2(int jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPostExtEvent__SWIG_0")]
  public static extern IntPtr new_VectorPostExtEvent__SWIG_0();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPostExtEvent__SWIG_1")]
  public static extern IntPtr new_VectorPostExtEvent__SWIG_1(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPostExtEvent__SWIG_2")]
  public static extern IntPtr new_VectorPostExtEvent__SWIG_2(int jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPostMarkPoint__SWIG_0")]
  public static extern IntPtr new_VectorPostMarkPoint__SWIG_0();

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPostMarkPoint__SWIG_1")]
  public static extern IntPtr new_VectorPostMarkPoint__SWIG_1(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_new_VectorPostMarkPoint__SWIG_2")]
  public static extern IntPtr new_VectorPostMarkPoint__SWIG_2(int jarg1);

  /// <summary>
  /// VectorInt has a smaller set of operations: clear, append, size, read one item and delete. Its
  /// getitem returns the int by value, unlike the record vectors, whose getitem returns an IntPtr.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorInt_Clear")]
  public static extern void VectorInt_Clear(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorInt_Add")]
  public static extern void VectorInt_Add(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Size is a uint here as well, while getitem takes an int index.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorInt_size")]
  public static extern uint VectorInt_size(HandleRef jarg1);

  [DllImport("PPKSloveLib", EntryPoint="CSharp_VectorInt_getitem")]
  public static extern int VectorInt_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Deletes the native int vector. The caller has to hold ownership of that vector before calling
  /// this.
  /// </summary>
  [DllImport("PPKSloveLib", EntryPoint="CSharp_delete_VectorInt")]
  public static extern void delete_VectorInt(HandleRef jarg1);
}
