/*
 * Declares the managed side of the boundary to the native GnssParseLib library. Each static extern
 * method forwards to one exported entry point, which is named in its EntryPoint string. Native
 * objects are passed in as HandleRef, and new ones come back as raw IntPtr. When this class is
 * first touched, two helper instances are created, and their static constructors hand managed
 * callbacks to the library: one set turns native error reports into .NET exceptions, the other
 * lets native code build managed strings. Native errors are not thrown across the boundary. They
 * are parked per thread in SWIGPendingException, for callers to check with Pending and rethrow
 * from Retrieve. Accessors come in get/set pairs per native field, and every new_ entry point has
 * a matching delete_.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// All members are static, and the type object itself is the lock that guards the shared
/// pending-exception counter.
/// </summary>
class GnssParseLibPINVOKE {

  /// <summary>
  /// Owns the native-to-managed error path. Each SetPending method builds one .NET exception type
  /// from a native message and parks it. The static constructor hands those methods to the library,
  /// in the fixed order the two registration functions declare.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// The library calls back through this signature, and the message arrives as a string
    /// marshalled from native text.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Used for the three argument-style exceptions, which also carry the name of the parameter at
    /// fault.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate is kept in a static field so it stays reachable for the life of the process.
    /// Native code holds only a function pointer to it, and if the garbage collector reclaimed the
    /// delegate, that pointer would be left dangling.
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
    /// The argument callbacks are registered through a separate function because they take two
    /// strings instead of one.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The parameter order here is the contract with the native registration function. Swapping two
    /// entries would make the library's overflow report, for example, surface as a divide-by-zero
    /// exception.
    /// </summary>
    [DllImport("GnssParseLib", EntryPoint="SWIGRegisterExceptionCallbacks_GnssParseLib")]
    public static extern void SWIGRegisterExceptionCallbacks_GnssParseLib(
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
    /// The managed method name differs from the exported one, with Callbacks and Argument in the
    /// other order. Binding goes by the EntryPoint string, so only that has to match the library.
    /// </summary>
    [DllImport("GnssParseLib", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_GnssParseLib")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_GnssParseLib(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Every SetPending method first retrieves any exception already parked on this thread and
    /// nests it as the inner exception. This chains a second native error within the same call
    /// instead of making Set throw. Example: an I/O error followed by a system error leaves a
    /// SystemException whose InnerException is the IOException, and the counter goes 1, then 0,
    /// then 1 again.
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
    /// ArgumentException has a constructor that takes message, paramName and an inner exception, so
    /// the earlier pending exception nests as in the single-string callbacks.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that takes an inner exception here. The earlier
    /// exception is still retrieved, which clears the slot so Set will not throw, but only its
    /// Message survives, appended as text. Note that the constructor takes paramName first and
    /// message second.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same text-appending as the null case, since ArgumentOutOfRangeException is also built from
    /// paramName then message, with no inner exception.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before the first use of this type, which is the swigExceptionHelper field
    /// initializer below. Registration has to be done before any native call that might report an
    /// error.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_GnssParseLib(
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

      // The second registration hands over the three two-string callbacks. It passes the static
      // delegate fields, so the objects native code points to are the ones kept alive.
      SWIGRegisterExceptionCallbacksArgument_GnssParseLib(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance forces the helper's static constructor to run while GnssParseLibPINVOKE
  /// is being initialised. The instance itself carries no state.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Per-thread mailbox for an exception raised by native code during a call, to be read back on
  /// the managed side once the call has returned.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during one thread's native
    /// call is never picked up by another thread. The null initializer runs only once, but every
    /// other thread's slot also starts at the default, null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Not thread-static: this counts pending exceptions across all threads. A zero value lets
    /// Pending and Retrieve skip the thread-local read on the usual no-error path. It is only
    /// changed under the type lock.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot is filled. A
    /// nonzero count caused by another thread alone still gives false.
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
    /// Refuses to overwrite. If this thread already holds an unretrieved exception, it throws an
    /// ApplicationException with the new exception as inner, and the older one stays in the slot.
    /// The SetPending callbacks avoid this by calling Retrieve first.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost", e);
      pendingException = e;
      // The counter is raised after the slot is filled, under the lock, because other threads may
      // change the same counter at the same time.
      lock(typeof(GnssParseLibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and clears it, or returns null if there is none. Two
    /// calls in a row give the exception, then null. The counter is lowered only when an exception
    /// is actually taken, so it stays in step with the increments in Set.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // The slot is emptied before the counter is lowered, so a later Set on this thread finds
          // it clear.
          pendingException = null;
          lock(typeof(GnssParseLibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Lets native code turn a C string into a managed string. The marshaller converts the native
  /// text on the way in, and CreateString returns it unchanged as the callback's result.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Held in a static field for the same reason as the exception delegates: native code keeps a
    /// pointer to it.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("GnssParseLib", EntryPoint="SWIGRegisterStringCallback_GnssParseLib")]
    public static extern void SWIGRegisterStringCallback_GnssParseLib(SWIGStringDelegate stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the string callback once; it is triggered by the swigStringHelper field
    /// initializer below.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_GnssParseLib(stringDelegate);
    }
  }

  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// An explicit static constructor, even an empty one, keeps the type from being marked
  /// beforefieldinit. The two helper field initializers therefore run exactly when this class is
  /// first used, so the callbacks are registered before any entry point below runs.
  /// </summary>
  static GnssParseLibPINVOKE() {
  }


  /// <summary>
  /// From here on, native objects are passed as HandleRef: the pointer native code sees, plus a
  /// managed wrapper that the runtime keeps from being collected until the call returns. This call
  /// returns the library's text as a managed string.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_GetGnssDataGGA")]
  public static extern string CDataParseManage_GetGnssDataGGA(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_Initialize")]
  public static extern void CDataParseManage_Initialize(HandleRef jarg1);

  /// <summary>
  /// A bool without MarshalAs uses the default 4-byte BOOL marshalling, so the native return value
  /// has to be int-sized for the result to read correctly. The same applies to the bool argument of
  /// OnRtkRespondBack__SWIG_0.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_ProcessParse")]
  public static extern bool CDataParseManage_ProcessParse(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// Takes the manager handle first and the listener handle second. HandleRef keeps the listener's
  /// wrapper alive only for the duration of this call, so keeping it alive afterwards is up to
  /// whatever holds it.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_RegGnssOutputListener")]
  public static extern void CDataParseManage_RegGnssOutputListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The managed name and the EntryPoint both keep the spelling SetParseTpye, and the lookup has to
  /// match the exported name character for character.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_SetParseTpye")]
  public static extern void CDataParseManage_SetParseTpye(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Unregistering takes only the manager handle, while registering also takes the listener.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_UnRegGnssOutputListener")]
  public static extern void CDataParseManage_UnRegGnssOutputListener(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_CDataParseManage_setArithmeticType")]
  public static extern void CDataParseManage_setArithmeticType(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Field accessors follow one pattern: Type_field_get reads a value from the native struct behind
  /// the handle, and Type_field_set writes one. Values cross by value with no conversion, so the C#
  /// type (int, float or double) must match the native field.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_day_get")]
  public static extern int GnssDataTime_day_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_day_set")]
  public static extern void GnssDataTime_day_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_hour_get")]
  public static extern int GnssDataTime_hour_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_hour_set")]
  public static extern void GnssDataTime_hour_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_millisecond_get")]
  public static extern int GnssDataTime_millisecond_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_millisecond_set")]
  public static extern void GnssDataTime_millisecond_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_minute_get")]
  public static extern int GnssDataTime_minute_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_minute_set")]
  public static extern void GnssDataTime_minute_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_month_get")]
  public static extern int GnssDataTime_month_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_month_set")]
  public static extern void GnssDataTime_month_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_second_get")]
  public static extern int GnssDataTime_second_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_second_set")]
  public static extern void GnssDataTime_second_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_year_get")]
  public static extern int GnssDataTime_year_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssDataTime_year_set")]
  public static extern void GnssDataTime_year_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// GnssLocationData mixes widths: latitude, longitude and altitude are double, while most other
  /// fields are float or int. Declaring the wrong one would misread the value.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_ageOfDiff_get")]
  public static extern int GnssLocationData_ageOfDiff_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_ageOfDiff_set")]
  public static extern void GnssLocationData_ageOfDiff_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_altitude_get")]
  public static extern double GnssLocationData_altitude_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_altitude_set")]
  public static extern void GnssLocationData_altitude_set(HandleRef jarg1, double jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_azimuth_get")]
  public static extern float GnssLocationData_azimuth_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_azimuth_set")]
  public static extern void GnssLocationData_azimuth_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The nested time record comes back as a bare IntPtr, not a wrapped object, so the caller
  /// decides how to wrap it.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_datatime_get")]
  public static extern IntPtr GnssLocationData_datatime_get(HandleRef jarg1);

  /// <summary>
  /// The setter takes the time record as a handle, like the other object arguments.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_datatime_set")]
  public static extern void GnssLocationData_datatime_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_erms_get")]
  public static extern float GnssLocationData_erms_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_erms_set")]
  public static extern void GnssLocationData_erms_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_hdop_get")]
  public static extern float GnssLocationData_hdop_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_hdop_set")]
  public static extern void GnssLocationData_hdop_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_hrms_get")]
  public static extern float GnssLocationData_hrms_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_hrms_set")]
  public static extern void GnssLocationData_hrms_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_latitude_get")]
  public static extern double GnssLocationData_latitude_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_latitude_set")]
  public static extern void GnssLocationData_latitude_set(HandleRef jarg1, double jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_longitude_get")]
  public static extern double GnssLocationData_longitude_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_longitude_set")]
  public static extern void GnssLocationData_longitude_set(HandleRef jarg1, double jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_nBaseId_get")]
  public static extern int GnssLocationData_nBaseId_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_nBaseId_set")]
  public static extern void GnssLocationData_nBaseId_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_nrms_get")]
  public static extern float GnssLocationData_nrms_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_nrms_set")]
  public static extern void GnssLocationData_nrms_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_pdop_get")]
  public static extern float GnssLocationData_pdop_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_pdop_set")]
  public static extern void GnssLocationData_pdop_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_solutionType_get")]
  public static extern int GnssLocationData_solutionType_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_solutionType_set")]
  public static extern void GnssLocationData_solutionType_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_undulation_get")]
  public static extern float GnssLocationData_undulation_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_undulation_set")]
  public static extern void GnssLocationData_undulation_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_vdop_get")]
  public static extern float GnssLocationData_vdop_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_vdop_set")]
  public static extern void GnssLocationData_vdop_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_velocity_get")]
  public static extern float GnssLocationData_velocity_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_velocity_set")]
  public static extern void GnssLocationData_velocity_set(HandleRef jarg1, float jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_vrms_get")]
  public static extern float GnssLocationData_vrms_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssLocationData_vrms_set")]
  public static extern void GnssLocationData_vrms_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// These entry points call the listener's own native handlers directly, with the data record
  /// passed as a second handle.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_OnGnssLocationCallBack")]
  public static extern void GnssOutputListener_OnGnssLocationCallBack(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_OnGnssPoseSensorCallBack")]
  public static extern void GnssOutputListener_OnGnssPoseSensorCallBack(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_OnGnssRefStationCallBack")]
  public static extern void GnssOutputListener_OnGnssRefStationCallBack(HandleRef jarg1, HandleRef jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_OnGnssSateInfoBack")]
  public static extern void GnssOutputListener_OnGnssSateInfoBack(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Two native overloads of OnRtkRespondBack are exported under the __SWIG_0 and __SWIG_1
  /// suffixes, because C entry points cannot share a name. One takes a bool, two ints and a string;
  /// the other takes only a string.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_OnRtkRespondBack__SWIG_0")]
  public static extern void GnssOutputListener_OnRtkRespondBack__SWIG_0(HandleRef jarg1, bool jarg2, int jarg3, int jarg4, string jarg5);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_OnRtkRespondBack__SWIG_1")]
  public static extern void GnssOutputListener_OnRtkRespondBack__SWIG_1(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Connects six managed delegates to the native listener object so native code can call into
  /// managed handlers. Like the static delegates above, they must stay reachable for as long as the
  /// native listener can invoke them.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssOutputListener_director_connect")]
  public static extern void GnssOutputListener_director_connect(HandleRef jarg1, GnssOutputListener.SwigDelegateGnssOutputListener_0 delegate0, GnssOutputListener.SwigDelegateGnssOutputListener_1 delegate1, GnssOutputListener.SwigDelegateGnssOutputListener_2 delegate2, GnssOutputListener.SwigDelegateGnssOutputListener_3 delegate3, GnssOutputListener.SwigDelegateGnssOutputListener_4 delegate4, GnssOutputListener.SwigDelegateGnssOutputListener_5 delegate5);

  /// <summary>
  /// Each delete_ frees the native object behind the handle. It must run exactly once per pointer
  /// from the matching new_: a second call would free the same memory again, and skipping it leaves
  /// the object allocated.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_CDataParseManage")]
  public static extern void delete_CDataParseManage(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_GnssDataTime")]
  public static extern void delete_GnssDataTime(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_GnssLocationData")]
  public static extern void delete_GnssLocationData(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_GnssOutputListener")]
  public static extern void delete_GnssOutputListener(HandleRef jarg1);

  /// <summary>
  /// Constructors return the new native object as a raw IntPtr. The caller wraps it and becomes
  /// responsible for the matching delete_.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_new_CDataParseManage")]
  public static extern IntPtr new_CDataParseManage();

  [DllImport("GnssParseLib", EntryPoint="CSharp_new_GnssDataTime")]
  public static extern IntPtr new_GnssDataTime();

  [DllImport("GnssParseLib", EntryPoint="CSharp_new_GnssLocationData")]
  public static extern IntPtr new_GnssLocationData();

  [DllImport("GnssParseLib", EntryPoint="CSharp_new_GnssOutputListener")]
  public static extern IntPtr new_GnssOutputListener();

  /// <summary>
  /// GnssRefStationData has its own new_ and delete_ pair. Its field entries list the setter before
  /// the getter but otherwise follow the same pattern.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_new_GnssRefStationData")]
  public static extern IntPtr new_GnssRefStationData();

  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_GnssRefStationData")]
  public static extern void delete_GnssRefStationData(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_id_set")]
  public static extern void GnssRefStationData_id_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_id_get")]
  public static extern int GnssRefStationData_id_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_diffType_set")]
  public static extern void GnssRefStationData_diffType_set(HandleRef jarg1, int jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_diffType_get")]
  public static extern int GnssRefStationData_diffType_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_latitude_set")]
  public static extern void GnssRefStationData_latitude_set(HandleRef jarg1, double jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_latitude_get")]
  public static extern double GnssRefStationData_latitude_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_longitude_set")]
  public static extern void GnssRefStationData_longitude_set(HandleRef jarg1, double jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_longitude_get")]
  public static extern double GnssRefStationData_longitude_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_altitude_set")]
  public static extern void GnssRefStationData_altitude_set(HandleRef jarg1, double jarg2);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssRefStationData_altitude_get")]
  public static extern double GnssRefStationData_altitude_get(HandleRef jarg1);

  /// <summary>
  /// GnssPoseSensorData has a constructor and a destructor, but only getters, so managed code can
  /// read its fields but has no entry point to write them.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_new_GnssPoseSensorData")]
  public static extern IntPtr new_GnssPoseSensorData();

  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_GnssPoseSensorData")]
  public static extern void delete_GnssPoseSensorData(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dPitch_get")]
  public static extern double GnssPoseSensorData_dPitch_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dRoll_get")]
  public static extern double GnssPoseSensorData_dRoll_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dYaw_get")]
  public static extern double GnssPoseSensorData_dYaw_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dRot_get")]
  public static extern double GnssPoseSensorData_dRot_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dGyro_x_get")]
  public static extern double GnssPoseSensorData_dGyro_x_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dGyro_y_get")]
  public static extern double GnssPoseSensorData_dGyro_y_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dGyro_z_get")]
  public static extern double GnssPoseSensorData_dGyro_z_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dMag_x_get")]
  public static extern double GnssPoseSensorData_dMag_x_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dMag_y_get")]
  public static extern double GnssPoseSensorData_dMag_y_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dMag_z_get")]
  public static extern double GnssPoseSensorData_dMag_z_get(HandleRef jarg1);

  /// <summary>
  /// Each _2 field has its own entry point and is read independently of dYaw and dMag_x, dMag_y,
  /// dMag_z.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dYaw_2_get")]
  public static extern double GnssPoseSensorData_dYaw_2_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dMag_x_2_get")]
  public static extern double GnssPoseSensorData_dMag_x_2_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dMag_y_2_get")]
  public static extern double GnssPoseSensorData_dMag_y_2_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dMag_z_2_get")]
  public static extern double GnssPoseSensorData_dMag_z_2_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dCorrect_x_get")]
  public static extern double GnssPoseSensorData_dCorrect_x_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dCorrect_y_get")]
  public static extern double GnssPoseSensorData_dCorrect_y_get(HandleRef jarg1);

  [DllImport("GnssParseLib", EntryPoint="CSharp_GnssPoseSensorData_dCorrect_h_get")]
  public static extern double GnssPoseSensorData_dCorrect_h_get(HandleRef jarg1);

  /// <summary>
  /// Only the destructor is declared for GnssSateInfoList in this class, with no new_ entry point
  /// or field accessor for it.
  /// </summary>
  [DllImport("GnssParseLib", EntryPoint="CSharp_delete_GnssSateInfoList")]
  public static extern void delete_GnssSateInfoList(HandleRef jarg1);
}
