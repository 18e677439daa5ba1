/*
 * Declares the managed entry points into the native library "CoordConvertLib". Each static extern
 * binds to one native export named by its EntryPoint string, so wrapper code can create, read,
 * write, run and release native coordinate, parameter, converter and calculator objects. Objects
 * cross the boundary only as addresses: constructors return an IntPtr, and every later call takes
 * a HandleRef holding that address and its wrapper. Two nested helpers give delegates to the
 * native side from their static constructors. One lets native errors become pending .NET
 * exceptions, and the other lets native code obtain managed strings. The static fields
 * swigExceptionHelper and swigStringHelper create one instance of each helper, so both
 * registrations run during this class's static initialization.
 */
using System;
using System.Runtime.InteropServices;

internal partial class CoordConvertLibPINVOKE {

  /// <summary>
  /// Turns native error reports into .NET exceptions. Its static constructor hands fourteen
  /// delegates to the native library in two registration calls: eleven take only a message and
  /// three also take a parameter name. When native code calls one of them, the handler builds one
  /// specific exception type and stores it through SWIGPendingException.Set. Nothing in this class
  /// throws the exception it builds.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Callback shape for the eleven message-only error kinds. Native code calls it through a
    /// function pointer, and the runtime turns the incoming native string into a managed string
    /// before the handler body runs, using default string marshalling because no MarshalAs is
    /// given.
    /// </summary>
    public delegate void SWIGExceptionDelegate(string message);
    /// <summary>
    /// Callback shape for the three argument error kinds. It carries the message plus the name of
    /// the offending parameter as a second string, and both are marshalled the same way as the
    /// single message above.
    /// </summary>
    public delegate void SWIGExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate lives in a static field because the native library holds only a raw function
    /// pointer, which the garbage collector does not track. Without a live managed reference the
    /// delegate and its thunk could be collected, and a later callback from native code would jump
    /// into freed code. Static fields keep them reachable for the life of the application domain.
    /// </summary>
    static SWIGExceptionDelegate applicationDelegate = new SWIGExceptionDelegate(SetPendingApplicationException);
    static SWIGExceptionDelegate arithmeticDelegate = new SWIGExceptionDelegate(SetPendingArithmeticException);
    /// <summary>
    /// The field names only label intent. The native side learns which callback handles which error
    /// kind solely from the argument position in the registration call made in the static
    /// constructor.
    /// </summary>
    static SWIGExceptionDelegate divideByZeroDelegate = new SWIGExceptionDelegate(SetPendingDivideByZeroException);
    static SWIGExceptionDelegate indexOutOfRangeDelegate = new SWIGExceptionDelegate(SetPendingIndexOutOfRangeException);
    static SWIGExceptionDelegate invalidCastDelegate = new SWIGExceptionDelegate(SetPendingInvalidCastException);
    static SWIGExceptionDelegate invalidOperationDelegate = new SWIGExceptionDelegate(SetPendingInvalidOperationException);
    static SWIGExceptionDelegate ioDelegate = new SWIGExceptionDelegate(SetPendingIOException);
    static SWIGExceptionDelegate nullReferenceDelegate = new SWIGExceptionDelegate(SetPendingNullReferenceException);
    /// <summary>
    /// Like the other handlers, the out-of-memory handler allocates a fresh exception object in
    /// managed code. The native side supplies nothing but the message text.
    /// </summary>
    static SWIGExceptionDelegate outOfMemoryDelegate = new SWIGExceptionDelegate(SetPendingOutOfMemoryException);
    static SWIGExceptionDelegate overflowDelegate = new SWIGExceptionDelegate(SetPendingOverflowException);
    /// <summary>
    /// Fills the last slot of the first registration call, whose parameter is named
    /// systemExceptionDelegate. The different name has no effect because the binding is positional.
    /// </summary>
    static SWIGExceptionDelegate systemDelegate = new SWIGExceptionDelegate(SetPendingSystemException);

    /// <summary>
    /// The three argument-style delegates are registered through a separate native export because
    /// their callback signature has the extra parameter-name string.
    /// </summary>
    static SWIGExceptionArgumentDelegate argumentDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentException);
    static SWIGExceptionArgumentDelegate argumentNullDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentNullException);
    static SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate = new SWIGExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Registers the eleven message-only callbacks. Each delegate is marshalled as an unmanaged
    /// function pointer, using the default calling convention because none is given. The native
    /// side receives them in the order of the parameters below, so reordering this list, or the
    /// arguments at the call site, would map native error kinds to the wrong exception types.
    /// </summary>
    [DllImport("CoordConvertLib", EntryPoint="SWIGRegisterExceptionCallbacks_CoordConvertLib")]
    public static extern void SWIGRegisterExceptionCallbacks_CoordConvertLib(
      SWIGExceptionDelegate applicationDelegate,
      SWIGExceptionDelegate arithmeticDelegate,
      SWIGExceptionDelegate divideByZeroDelegate, 
      SWIGExceptionDelegate indexOutOfRangeDelegate, 
      SWIGExceptionDelegate invalidCastDelegate,
      SWIGExceptionDelegate invalidOperationDelegate,
      SWIGExceptionDelegate ioDelegate,
      SWIGExceptionDelegate nullReferenceDelegate,
      SWIGExceptionDelegate outOfMemoryDelegate, 
      SWIGExceptionDelegate overflowDelegate, 
      SWIGExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The C# method name here differs from the export named in EntryPoint. The runtime looks up
    /// only the EntryPoint string, so that string must match the native symbol exactly, while the
    /// C# name can be anything callers use.
    /// </summary>
    [DllImport("CoordConvertLib", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_CoordConvertLib")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_CoordConvertLib(
      SWIGExceptionArgumentDelegate argumentDelegate,
      SWIGExceptionArgumentDelegate argumentNullDelegate,
      SWIGExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each handler chains instead of overwriting: whatever SWIGPendingException.Retrieve returns
    /// becomes the InnerException of the new exception. For example, suppose Retrieve yields an
    /// IOException "read" and the native side then reports "bad state". The stored exception is an
    /// ApplicationException "bad state" with that IOException inside. If Retrieve yields null, the
    /// new exception simply has no inner exception.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same message-plus-inner pattern with ArithmeticException. Among these eleven message-only
    /// handlers, only the exception type changes.
    /// </summary>
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// This DivideByZeroException comes from a native report, not from a managed division. Its
    /// stack trace is filled in only where it is eventually thrown, not in this handler.
    /// </summary>
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Only text travels from the native side. No index value or bound is recorded on the
    /// IndexOutOfRangeException built here.
    /// </summary>
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// InvalidCastException is built the same way, from the native message and whatever Retrieve
    /// returns as its inner exception.
    /// </summary>
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// InvalidOperationException follows the same construction; the pending chain, if any, is kept
    /// as its InnerException.
    /// </summary>
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Fully qualified as System.IO.IOException because only the System namespace is imported at
    /// the top of this file.
    /// </summary>
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// The NullReferenceException is built and stored, not raised by a real null dereference, so
    /// the runtime's own null checks play no part in it.
    /// </summary>
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// A new OutOfMemoryException object is allocated here from the native message, chained to the
    /// pending exception like the others.
    /// </summary>
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// OverflowException uses the same message-plus-inner construction.
    /// </summary>
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// SystemException is registered in the last position of the first registration call and is
    /// built like the other ten.
    /// </summary>
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new System.SystemException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException takes the message, then paramName, then the inner exception. The pending
    /// exception is therefore chained exactly as in the message-only handlers.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that takes a parameter name, a message and an inner
    /// exception together. The earlier pending exception is therefore folded into the message text
    /// instead of being chained as InnerException.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      // Example: the message "value missing" with a pending exception whose Message is "read
      // failed" becomes "value missing Inner Exception: read failed". With nothing pending, the
      // message stays as it was passed.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // Argument order is paramName first, then message, which is the reverse of the
      // ArgumentException call above. Swapping them would put the text into ParamName.
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Uses the same folding as the null-argument handler, since ArgumentOutOfRangeException also
    /// lacks a constructor taking paramName, message and inner exception. No actual value is
    /// recorded on the exception.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      // The suffix " Inner Exception: " plus the pending exception's Message is added only when
      // Retrieve returned a non-null exception.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // paramName comes first again, followed by the possibly extended message.
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per application domain, before the first instance is created or any static member
    /// is used, and registers every callback with the native library. If the library or either
    /// export cannot be found, the exception escapes this constructor and the runtime wraps it in
    /// TypeInitializationException. After that the type stays unusable for the life of the
    /// application domain.
    /// </summary>
    static SWIGExceptionHelper() {
      // First registration: the eleven message-only delegates, in exactly the order the extern
      // declares its parameters.
      SWIGRegisterExceptionCallbacks_CoordConvertLib(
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

      // Second registration, for the argument-style delegates. It runs only if the first call
      // returned normally.
      SWIGRegisterExceptionCallbacksArgument_CoordConvertLib(
        argumentDelegate, 
        argumentNullDelegate, 
        argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The helper instance holds no state of its own. Constructing it makes the runtime run
  /// SWIGExceptionHelper's static constructor first, so callback registration happens while this
  /// class's static fields are initialized.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Lets native code obtain managed strings. Its static constructor registers CreateString with
  /// the native library, which can then call it with a C string and receive the marshalled result.
  /// </summary>
  public class SWIGStringHelper {

    /// <summary>
    /// Callback type that both takes and returns a string. All conversion work is done by the
    /// interop marshaller, once on the way in and once on the way out.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field for the same reason as the exception delegates: the native side keeps
    /// only the function pointer, so the managed delegate must stay reachable.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    /// <summary>
    /// The export through which the delegate is handed over. It is called only from the static
    /// constructor below.
    /// </summary>
    [DllImport("CoordConvertLib", EntryPoint="SWIGRegisterStringCallback_CoordConvertLib")]
    public static extern void SWIGRegisterStringCallback_CoordConvertLib(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged. By the time the body runs, the runtime has already copied
    /// the native characters into a managed string, and on return the runtime marshals that string
    /// back to the native caller.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registration happens here, on first use of the type. A missing export surfaces as
    /// TypeInitializationException, as it does for the exception helper.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_CoordConvertLib(stringDelegate);
    }
  }

  /// <summary>
  /// Same trigger as swigExceptionHelper: constructing the instance runs the string helper's static
  /// constructor during this class's static initialization.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// Reads a double from the native library on every call, and nothing is cached on the managed
  /// side. The library name "CoordConvertLib" is resolved by the runtime's platform probing rules,
  /// for example with .dll appended on Windows, and is loaded once on first use.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_PI_get")]
  public static extern double PI_get();

  /// <summary>
  /// Accessors for the three doubles of a native xyhCoord. The HandleRef carries the object's
  /// address and keeps its managed wrapper reachable until the call returns, so the garbage
  /// collector cannot reclaim that wrapper mid-call. Nothing on the managed side checks for an
  /// IntPtr.Zero address.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_dx_set")]
  public static extern void xyhCoord_dx_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The getter returns a 64-bit double by value. Later changes to the native field do not affect a
  /// value already read.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_dx_get")]
  public static extern double xyhCoord_dx_get(HandleRef jarg1);

  /// <summary>
  /// dy follows the same get/set pattern. The value is passed by value, with no range check on this
  /// side.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_dy_set")]
  public static extern void xyhCoord_dy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_dy_get")]
  public static extern double xyhCoord_dy_get(HandleRef jarg1);

  /// <summary>
  /// dh completes the three fields. Every _set export here has a _get partner with the same field
  /// name in its EntryPoint.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_dh_set")]
  public static extern void xyhCoord_dh_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_dh_get")]
  public static extern double xyhCoord_dh_get(HandleRef jarg1);

  /// <summary>
  /// Four constructor exports take three, two, one and no doubles. Each is a distinct native
  /// symbol, so what an omitted trailing value becomes is decided on the native side. Each returns
  /// the new object's raw address as an IntPtr, which nothing on the managed side tracks until a
  /// wrapper stores it.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_xyhCoord__SWIG_0")]
  public static extern IntPtr new_xyhCoord__SWIG_0(double jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Two-argument variant. C# overload resolution on the wrapper side is what selects which of
  /// these exports is called.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_xyhCoord__SWIG_1")]
  public static extern IntPtr new_xyhCoord__SWIG_1(double jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_xyhCoord__SWIG_2")]
  public static extern IntPtr new_xyhCoord__SWIG_2(double jarg1);

  /// <summary>
  /// No-argument variant. The suffixes _SWIG_0 to _SWIG_3 are fixed in the EntryPoint strings and
  /// have to stay matched to the native symbols one by one.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_xyhCoord__SWIG_3")]
  public static extern IntPtr new_xyhCoord__SWIG_3();

  /// <summary>
  /// Takes only the object handle and returns nothing, so any effect it has is on the native object
  /// itself.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_Initialize")]
  public static extern void xyhCoord_Initialize(HandleRef jarg1);

  /// <summary>
  /// With no MarshalAs attribute, the runtime treats the native return value as a char* buffer. It
  /// copies the buffer into a new managed string and then releases it with CoTaskMemFree.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_GetString")]
  public static extern string xyhCoord_GetString(HandleRef jarg1);

  /// <summary>
  /// The input string goes out as a narrow char* under the default CharSet, which is the ANSI code
  /// page on Windows, and is valid only for the duration of the call. The bool result uses the
  /// default four-byte marshalling, so any nonzero native value reads as true.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_xyhCoord_Decode")]
  public static extern bool xyhCoord_Decode(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Releases the object behind the handle. HandleRef is passed by value, so this call cannot clear
  /// the caller's stored address, and the wrapper has to stop using it afterwards.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_xyhCoord")]
  public static extern void delete_xyhCoord(HandleRef jarg1);

  /// <summary>
  /// BLHCoord mirrors xyhCoord: three double fields with get/set exports, four constructors,
  /// Initialize, GetString, Decode and delete. Values pass through in whatever units the native
  /// side uses, and no conversion happens in this layer.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_dLatitude_set")]
  public static extern void BLHCoord_dLatitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_dLatitude_get")]
  public static extern double BLHCoord_dLatitude_get(HandleRef jarg1);

  /// <summary>
  /// Longitude setter and getter are a separate export pair from latitude; each value crosses by
  /// value as a double.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_dLongitude_set")]
  public static extern void BLHCoord_dLongitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_dLongitude_get")]
  public static extern double BLHCoord_dLongitude_get(HandleRef jarg1);

  /// <summary>
  /// Altitude completes the three BLHCoord fields with the same marshalling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_dAltitude_set")]
  public static extern void BLHCoord_dAltitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_dAltitude_get")]
  public static extern double BLHCoord_dAltitude_get(HandleRef jarg1);

  /// <summary>
  /// Constructors taking three, two, one or zero doubles. Which field each argument lands in is
  /// decided natively.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_BLHCoord__SWIG_0")]
  public static extern IntPtr new_BLHCoord__SWIG_0(double jarg1, double jarg2, double jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_BLHCoord__SWIG_1")]
  public static extern IntPtr new_BLHCoord__SWIG_1(double jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_BLHCoord__SWIG_2")]
  public static extern IntPtr new_BLHCoord__SWIG_2(double jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_BLHCoord__SWIG_3")]
  public static extern IntPtr new_BLHCoord__SWIG_3();

  /// <summary>
  /// Initialize for BLHCoord. Like every Initialize export in this file, it takes only the handle.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_Initialize")]
  public static extern void BLHCoord_Initialize(HandleRef jarg1);

  /// <summary>
  /// String result, marshalled by the same rules as xyhCoord_GetString.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_GetString")]
  public static extern string BLHCoord_GetString(HandleRef jarg1);

  /// <summary>
  /// Parses text into the object on the native side. The bool result is the only status that comes
  /// back.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_BLHCoord_Decode")]
  public static extern bool BLHCoord_Decode(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Frees a BLHCoord. HandleRef carries only an address, so the export has no way to tell which
  /// type the address actually belongs to.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_BLHCoord")]
  public static extern void delete_BLHCoord(HandleRef jarg1);

  /// <summary>
  /// XYZCoord uses upper-case field names dX, dY, dZ. EntryPoint matching is case-sensitive, so
  /// these are different symbols from the lower-case xyhCoord fields.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_dX_set")]
  public static extern void XYZCoord_dX_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_dX_get")]
  public static extern double XYZCoord_dX_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_dY_set")]
  public static extern void XYZCoord_dY_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_dY_get")]
  public static extern double XYZCoord_dY_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_dZ_set")]
  public static extern void XYZCoord_dZ_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_dZ_get")]
  public static extern double XYZCoord_dZ_get(HandleRef jarg1);

  /// <summary>
  /// Same four-constructor scheme as the other coordinate types, each returning a fresh raw
  /// address.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_XYZCoord__SWIG_0")]
  public static extern IntPtr new_XYZCoord__SWIG_0(double jarg1, double jarg2, double jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_XYZCoord__SWIG_1")]
  public static extern IntPtr new_XYZCoord__SWIG_1(double jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_XYZCoord__SWIG_2")]
  public static extern IntPtr new_XYZCoord__SWIG_2(double jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_XYZCoord__SWIG_3")]
  public static extern IntPtr new_XYZCoord__SWIG_3();

  /// <summary>
  /// Initialize, GetString, Decode and delete complete the per-type set for XYZCoord.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_Initialize")]
  public static extern void XYZCoord_Initialize(HandleRef jarg1);

  /// <summary>
  /// GetString and Decode both handle text. Nothing in this file relates the text format of one
  /// coordinate type to another.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_GetString")]
  public static extern string XYZCoord_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_XYZCoord_Decode")]
  public static extern bool XYZCoord_Decode(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Release export for XYZCoord, with the same caveat that the passed HandleRef keeps its address
  /// after the call.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_XYZCoord")]
  public static extern void delete_XYZCoord(HandleRef jarg1);

  /// <summary>
  /// String setter for the ellipsoid name. The runtime builds a temporary narrow copy of the string
  /// for the call and frees it afterwards, so the pointer the native side receives is valid only
  /// until the call returns.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_strName_set")]
  public static extern void CoordinateSystem_EllipsoidParameter_strName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns a new managed string on each call. Changing that string does not change the native
  /// name.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_strName_get")]
  public static extern string CoordinateSystem_EllipsoidParameter_strName_get(HandleRef jarg1);

  /// <summary>
  /// da and df are plain doubles passed by value, and nothing on the managed side checks their
  /// range.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_da_set")]
  public static extern void CoordinateSystem_EllipsoidParameter_da_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_da_get")]
  public static extern double CoordinateSystem_EllipsoidParameter_da_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_df_set")]
  public static extern void CoordinateSystem_EllipsoidParameter_df_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_df_get")]
  public static extern double CoordinateSystem_EllipsoidParameter_df_get(HandleRef jarg1);

  /// <summary>
  /// EllipsoidParameter has a single parameterless constructor export, unlike the coordinate types
  /// with their four variants.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_EllipsoidParameter")]
  public static extern IntPtr new_CoordinateSystem_EllipsoidParameter();

  /// <summary>
  /// Initialize takes only the handle, as for the coordinate types.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_Initialize")]
  public static extern void CoordinateSystem_EllipsoidParameter_Initialize(HandleRef jarg1);

  /// <summary>
  /// Text form of the ellipsoid parameters, returned through default string-return marshalling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_GetString")]
  public static extern string CoordinateSystem_EllipsoidParameter_GetString(HandleRef jarg1);

  /// <summary>
  /// Decode returns a bool as its only success indicator. This declaration raises no exception on a
  /// false result.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_EllipsoidParameter_Decode")]
  public static extern bool CoordinateSystem_EllipsoidParameter_Decode(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Releases an EllipsoidParameter. The same pattern of new, Initialize, GetString, Decode and
  /// delete repeats for most CoordinateSystem parameter types below.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_EllipsoidParameter")]
  public static extern void delete_CoordinateSystem_EllipsoidParameter(HandleRef jarg1);

  /// <summary>
  /// nType crosses as a 32-bit int, matching C# int. Any enumeration meaning it carries lives on
  /// the native side.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_nType_set")]
  public static extern void CoordinateSystem_ProjectParameter_nType_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_nType_get")]
  public static extern int CoordinateSystem_ProjectParameter_nType_get(HandleRef jarg1);

  /// <summary>
  /// bSouth uses the runtime's default bool marshalling: a four-byte value in which zero means
  /// false.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_bSouth_set")]
  public static extern void CoordinateSystem_ProjectParameter_bSouth_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_bSouth_get")]
  public static extern bool CoordinateSystem_ProjectParameter_bSouth_get(HandleRef jarg1);

  /// <summary>
  /// Each following double field of ProjectParameter has its own get/set export pair. A value set
  /// through one _set export is read back only through the matching _get.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dCentralMeridian_set")]
  public static extern void CoordinateSystem_ProjectParameter_dCentralMeridian_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dCentralMeridian_get")]
  public static extern double CoordinateSystem_ProjectParameter_dCentralMeridian_get(HandleRef jarg1);

  /// <summary>
  /// dTx and dTy are separate doubles with their own exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dTx_set")]
  public static extern void CoordinateSystem_ProjectParameter_dTx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dTx_get")]
  public static extern double CoordinateSystem_ProjectParameter_dTx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dTy_set")]
  public static extern void CoordinateSystem_ProjectParameter_dTy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dTy_get")]
  public static extern double CoordinateSystem_ProjectParameter_dTy_get(HandleRef jarg1);

  /// <summary>
  /// dTK is a single double accessor pair, passed by value like the rest.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dTK_set")]
  public static extern void CoordinateSystem_ProjectParameter_dTK_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dTK_get")]
  public static extern double CoordinateSystem_ProjectParameter_dTK_get(HandleRef jarg1);

  /// <summary>
  /// dProjectionHeight passes through unchanged.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dProjectionHeight_set")]
  public static extern void CoordinateSystem_ProjectParameter_dProjectionHeight_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dProjectionHeight_get")]
  public static extern double CoordinateSystem_ProjectParameter_dProjectionHeight_get(HandleRef jarg1);

  /// <summary>
  /// The reference latitude and the two parallels that follow are independent doubles. Nothing here
  /// enforces any order between them.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dReferenceLatitude_set")]
  public static extern void CoordinateSystem_ProjectParameter_dReferenceLatitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dReferenceLatitude_get")]
  public static extern double CoordinateSystem_ProjectParameter_dReferenceLatitude_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dParallel1_set")]
  public static extern void CoordinateSystem_ProjectParameter_dParallel1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dParallel1_get")]
  public static extern double CoordinateSystem_ProjectParameter_dParallel1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dParallel2_set")]
  public static extern void CoordinateSystem_ProjectParameter_dParallel2_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dParallel2_get")]
  public static extern double CoordinateSystem_ProjectParameter_dParallel2_get(HandleRef jarg1);

  /// <summary>
  /// Azimuth and grid angle pass through unchanged. This layer does no degree or radian conversion.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dAzimuth_set")]
  public static extern void CoordinateSystem_ProjectParameter_dAzimuth_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dAzimuth_get")]
  public static extern double CoordinateSystem_ProjectParameter_dAzimuth_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dGridAngle_set")]
  public static extern void CoordinateSystem_ProjectParameter_dGridAngle_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_dGridAngle_get")]
  public static extern double CoordinateSystem_ProjectParameter_dGridAngle_get(HandleRef jarg1);

  /// <summary>
  /// ProjectParameter has one parameterless constructor export.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_ProjectParameter")]
  public static extern IntPtr new_CoordinateSystem_ProjectParameter();

  /// <summary>
  /// Initialize, GetString, Decode and delete for ProjectParameter follow the per-type pattern
  /// described above.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_Initialize")]
  public static extern void CoordinateSystem_ProjectParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_GetString")]
  public static extern string CoordinateSystem_ProjectParameter_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ProjectParameter_Decode")]
  public static extern bool CoordinateSystem_ProjectParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_ProjectParameter")]
  public static extern void delete_CoordinateSystem_ProjectParameter(HandleRef jarg1);

  /// <summary>
  /// SevenParameter starts with a use flag and an int mode, followed by ten doubles, each with its
  /// own get/set exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_bUse_set")]
  public static extern void CoordinateSystem_SevenParameter_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_bUse_get")]
  public static extern bool CoordinateSystem_SevenParameter_bUse_get(HandleRef jarg1);

  /// <summary>
  /// nMode crosses as a 32-bit int. Its allowed values are defined natively.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_nMode_set")]
  public static extern void CoordinateSystem_SevenParameter_nMode_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_nMode_get")]
  public static extern int CoordinateSystem_SevenParameter_nMode_get(HandleRef jarg1);

  /// <summary>
  /// ddX, ddY, ddZ and dRX, dRY, dRZ are six distinct fields. The doubled d in ddX is part of the
  /// native name and must stay in the EntryPoint.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_ddX_set")]
  public static extern void CoordinateSystem_SevenParameter_ddX_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_ddX_get")]
  public static extern double CoordinateSystem_SevenParameter_ddX_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_ddY_set")]
  public static extern void CoordinateSystem_SevenParameter_ddY_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_ddY_get")]
  public static extern double CoordinateSystem_SevenParameter_ddY_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_ddZ_set")]
  public static extern void CoordinateSystem_SevenParameter_ddZ_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_ddZ_get")]
  public static extern double CoordinateSystem_SevenParameter_ddZ_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dRX_set")]
  public static extern void CoordinateSystem_SevenParameter_dRX_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dRX_get")]
  public static extern double CoordinateSystem_SevenParameter_dRX_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dRY_set")]
  public static extern void CoordinateSystem_SevenParameter_dRY_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dRY_get")]
  public static extern double CoordinateSystem_SevenParameter_dRY_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dRZ_set")]
  public static extern void CoordinateSystem_SevenParameter_dRZ_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dRZ_get")]
  public static extern double CoordinateSystem_SevenParameter_dRZ_get(HandleRef jarg1);

  /// <summary>
  /// dK is a single double, with no scale conversion in this layer.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dK_set")]
  public static extern void CoordinateSystem_SevenParameter_dK_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dK_get")]
  public static extern double CoordinateSystem_SevenParameter_dK_get(HandleRef jarg1);

  /// <summary>
  /// dX0, dY0 and dZ0 are the last doubles of SevenParameter.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dX0_set")]
  public static extern void CoordinateSystem_SevenParameter_dX0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dX0_get")]
  public static extern double CoordinateSystem_SevenParameter_dX0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dY0_set")]
  public static extern void CoordinateSystem_SevenParameter_dY0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dY0_get")]
  public static extern double CoordinateSystem_SevenParameter_dY0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dZ0_set")]
  public static extern void CoordinateSystem_SevenParameter_dZ0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_dZ0_get")]
  public static extern double CoordinateSystem_SevenParameter_dZ0_get(HandleRef jarg1);

  /// <summary>
  /// Parameterless constructor. The new native object starts in whatever state its native
  /// constructor gives it.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_SevenParameter")]
  public static extern IntPtr new_CoordinateSystem_SevenParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_Initialize")]
  public static extern void CoordinateSystem_SevenParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_GetString")]
  public static extern string CoordinateSystem_SevenParameter_GetString(HandleRef jarg1);

  /// <summary>
  /// Decode for SevenParameter returns only a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParameter_Decode")]
  public static extern bool CoordinateSystem_SevenParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_SevenParameter")]
  public static extern void delete_CoordinateSystem_SevenParameter(HandleRef jarg1);

  /// <summary>
  /// FourParameter has a use flag and six doubles: dCx, dCy, dCa, dCk, dOrgx and dOrgy.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_bUse_set")]
  public static extern void CoordinateSystem_FourParameter_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_bUse_get")]
  public static extern bool CoordinateSystem_FourParameter_bUse_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCx_set")]
  public static extern void CoordinateSystem_FourParameter_dCx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCx_get")]
  public static extern double CoordinateSystem_FourParameter_dCx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCy_set")]
  public static extern void CoordinateSystem_FourParameter_dCy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCy_get")]
  public static extern double CoordinateSystem_FourParameter_dCy_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCa_set")]
  public static extern void CoordinateSystem_FourParameter_dCa_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCa_get")]
  public static extern double CoordinateSystem_FourParameter_dCa_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCk_set")]
  public static extern void CoordinateSystem_FourParameter_dCk_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dCk_get")]
  public static extern double CoordinateSystem_FourParameter_dCk_get(HandleRef jarg1);

  /// <summary>
  /// dOrgx and dOrgy also appear in VerticalBalancingParameter. The two are separate native fields
  /// reached through different exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dOrgx_set")]
  public static extern void CoordinateSystem_FourParameter_dOrgx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dOrgx_get")]
  public static extern double CoordinateSystem_FourParameter_dOrgx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dOrgy_set")]
  public static extern void CoordinateSystem_FourParameter_dOrgy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_dOrgy_get")]
  public static extern double CoordinateSystem_FourParameter_dOrgy_get(HandleRef jarg1);

  /// <summary>
  /// Parameterless constructor, returning a raw address.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_FourParameter")]
  public static extern IntPtr new_CoordinateSystem_FourParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_Initialize")]
  public static extern void CoordinateSystem_FourParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_GetString")]
  public static extern string CoordinateSystem_FourParameter_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParameter_Decode")]
  public static extern bool CoordinateSystem_FourParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_FourParameter")]
  public static extern void delete_CoordinateSystem_FourParameter(HandleRef jarg1);

  /// <summary>
  /// HeightFittingParameter has a use flag, six coefficients a0 to a5 and two doubles x0 and y0,
  /// each with its own export pair.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_bUse_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_bUse_get")]
  public static extern bool CoordinateSystem_HeightFittingParameter_bUse_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a0_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_a0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a0_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_a0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a1_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_a1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a1_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_a1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a2_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_a2_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a2_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_a2_get(HandleRef jarg1);

  /// <summary>
  /// a3 through a5 follow exactly the same double get/set marshalling as a0 to a2.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a3_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_a3_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a3_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_a3_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a4_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_a4_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a4_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_a4_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a5_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_a5_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_a5_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_a5_get(HandleRef jarg1);

  /// <summary>
  /// x0 and y0 are plain doubles and carry no link to any other type here.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_x0_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_x0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_x0_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_x0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_y0_set")]
  public static extern void CoordinateSystem_HeightFittingParameter_y0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_y0_get")]
  public static extern double CoordinateSystem_HeightFittingParameter_y0_get(HandleRef jarg1);

  /// <summary>
  /// Constructor, followed by Initialize, GetString, Decode and delete for HeightFittingParameter.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_HeightFittingParameter")]
  public static extern IntPtr new_CoordinateSystem_HeightFittingParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_Initialize")]
  public static extern void CoordinateSystem_HeightFittingParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_GetString")]
  public static extern string CoordinateSystem_HeightFittingParameter_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_HeightFittingParameter_Decode")]
  public static extern bool CoordinateSystem_HeightFittingParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_HeightFittingParameter")]
  public static extern void delete_CoordinateSystem_HeightFittingParameter(HandleRef jarg1);

  /// <summary>
  /// CorrectParameter has a use flag and three doubles: ddx, ddy and ddh. These are lower-case,
  /// unlike SevenParameter's ddX.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_bUse_set")]
  public static extern void CoordinateSystem_CorrectParameter_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_bUse_get")]
  public static extern bool CoordinateSystem_CorrectParameter_bUse_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_ddx_set")]
  public static extern void CoordinateSystem_CorrectParameter_ddx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_ddx_get")]
  public static extern double CoordinateSystem_CorrectParameter_ddx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_ddy_set")]
  public static extern void CoordinateSystem_CorrectParameter_ddy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_ddy_get")]
  public static extern double CoordinateSystem_CorrectParameter_ddy_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_ddh_set")]
  public static extern void CoordinateSystem_CorrectParameter_ddh_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_ddh_get")]
  public static extern double CoordinateSystem_CorrectParameter_ddh_get(HandleRef jarg1);

  /// <summary>
  /// Parameterless constructor for CorrectParameter.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_CorrectParameter")]
  public static extern IntPtr new_CoordinateSystem_CorrectParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_Initialize")]
  public static extern void CoordinateSystem_CorrectParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_GetString")]
  public static extern string CoordinateSystem_CorrectParameter_GetString(HandleRef jarg1);

  /// <summary>
  /// Bool-returning Decode, as for the other parameter types.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_CorrectParameter_Decode")]
  public static extern bool CoordinateSystem_CorrectParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_CorrectParameter")]
  public static extern void delete_CoordinateSystem_CorrectParameter(HandleRef jarg1);

  /// <summary>
  /// VerticalBalancingParameter has a use flag, an int mode and five doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_bUse_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_bUse_get")]
  public static extern bool CoordinateSystem_VerticalBalancingParameter_bUse_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_nMode_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_nMode_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_nMode_get")]
  public static extern int CoordinateSystem_VerticalBalancingParameter_nMode_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dOrgx_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_dOrgx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dOrgx_get")]
  public static extern double CoordinateSystem_VerticalBalancingParameter_dOrgx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dOrgy_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_dOrgy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dOrgy_get")]
  public static extern double CoordinateSystem_VerticalBalancingParameter_dOrgy_get(HandleRef jarg1);

  /// <summary>
  /// ddH uses an upper-case H. EntryPoint matching is exact, so case matters.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_ddH_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_ddH_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_ddH_get")]
  public static extern double CoordinateSystem_VerticalBalancingParameter_ddH_get(HandleRef jarg1);

  /// <summary>
  /// North and east slope values pass through unchanged as doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dNorthSlope_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_dNorthSlope_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dNorthSlope_get")]
  public static extern double CoordinateSystem_VerticalBalancingParameter_dNorthSlope_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dEastSlope_set")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_dEastSlope_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_dEastSlope_get")]
  public static extern double CoordinateSystem_VerticalBalancingParameter_dEastSlope_get(HandleRef jarg1);

  /// <summary>
  /// Constructor, Initialize, GetString, Decode and delete follow for this type.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_VerticalBalancingParameter")]
  public static extern IntPtr new_CoordinateSystem_VerticalBalancingParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_Initialize")]
  public static extern void CoordinateSystem_VerticalBalancingParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_GetString")]
  public static extern string CoordinateSystem_VerticalBalancingParameter_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_VerticalBalancingParameter_Decode")]
  public static extern bool CoordinateSystem_VerticalBalancingParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_VerticalBalancingParameter")]
  public static extern void delete_CoordinateSystem_VerticalBalancingParameter(HandleRef jarg1);

  /// <summary>
  /// RTCM1023_GridPar has six double fields and three nested grid members. Unlike the
  /// CoordinateSystem parameter types, it has no Initialize, GetString or Decode export.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dOriginLatitude_set")]
  public static extern void RTCM1023_GridPar_dOriginLatitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dOriginLatitude_get")]
  public static extern double RTCM1023_GridPar_dOriginLatitude_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dOriginLongitude_set")]
  public static extern void RTCM1023_GridPar_dOriginLongitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dOriginLongitude_get")]
  public static extern double RTCM1023_GridPar_dOriginLongitude_get(HandleRef jarg1);

  /// <summary>
  /// The two spacing fields are ordinary doubles with separate exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dSpacingLatitude_set")]
  public static extern void RTCM1023_GridPar_dSpacingLatitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dSpacingLatitude_get")]
  public static extern double RTCM1023_GridPar_dSpacingLatitude_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dSpacingLongitude_set")]
  public static extern void RTCM1023_GridPar_dSpacingLongitude_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dSpacingLongitude_get")]
  public static extern double RTCM1023_GridPar_dSpacingLongitude_get(HandleRef jarg1);

  /// <summary>
  /// The three mean offsets follow the same double get/set pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dMeanLatitudeOffset_set")]
  public static extern void RTCM1023_GridPar_dMeanLatitudeOffset_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dMeanLatitudeOffset_get")]
  public static extern double RTCM1023_GridPar_dMeanLatitudeOffset_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dMeanLongitudeOffset_set")]
  public static extern void RTCM1023_GridPar_dMeanLongitudeOffset_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dMeanLongitudeOffset_get")]
  public static extern double RTCM1023_GridPar_dMeanLongitudeOffset_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dMeanHeightOffset_set")]
  public static extern void RTCM1023_GridPar_dMeanHeightOffset_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_dMeanHeightOffset_get")]
  public static extern double RTCM1023_GridPar_dMeanHeightOffset_get(HandleRef jarg1);

  /// <summary>
  /// Grid setters take a second HandleRef for the source object. What gets copied is decided
  /// natively, but the call keeps the source wrapper reachable until it returns.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_GridNorths_set")]
  public static extern void RTCM1023_GridPar_GridNorths_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Grid getters return a bare IntPtr, which does not keep the parent GridPar wrapper reachable.
  /// Nothing here keeps that memory alive once the parent is released.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_GridNorths_get")]
  public static extern IntPtr RTCM1023_GridPar_GridNorths_get(HandleRef jarg1);

  /// <summary>
  /// GridEasts follows the same handle-in, IntPtr-out pattern as GridNorths.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_GridEasts_set")]
  public static extern void RTCM1023_GridPar_GridEasts_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_GridEasts_get")]
  public static extern IntPtr RTCM1023_GridPar_GridEasts_get(HandleRef jarg1);

  /// <summary>
  /// GridHeights follows the same pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_GridHeights_set")]
  public static extern void RTCM1023_GridPar_GridHeights_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_RTCM1023_GridPar_GridHeights_get")]
  public static extern IntPtr RTCM1023_GridPar_GridHeights_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete are the only lifecycle exports for RTCM1023_GridPar.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_RTCM1023_GridPar")]
  public static extern IntPtr new_RTCM1023_GridPar();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_RTCM1023_GridPar")]
  public static extern void delete_RTCM1023_GridPar(HandleRef jarg1);

  /// <summary>
  /// GeoidPar has a use flag, an int mode, a file name string and three offsets.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_bUse_set")]
  public static extern void CoordinateSystem_GeoidPar_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_bUse_get")]
  public static extern bool CoordinateSystem_GeoidPar_bUse_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_nGeoidMode_set")]
  public static extern void CoordinateSystem_GeoidPar_nGeoidMode_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_nGeoidMode_get")]
  public static extern int CoordinateSystem_GeoidPar_nGeoidMode_get(HandleRef jarg1);

  /// <summary>
  /// The file name goes out as a narrow char* copy that is valid only during the call. No path
  /// checking happens here.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_szGeoidFile_set")]
  public static extern void CoordinateSystem_GeoidPar_szGeoidFile_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns the stored name as a fresh managed string.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_szGeoidFile_get")]
  public static extern string CoordinateSystem_GeoidPar_szGeoidFile_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_dLatitudeOffset_set")]
  public static extern void CoordinateSystem_GeoidPar_dLatitudeOffset_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_dLatitudeOffset_get")]
  public static extern double CoordinateSystem_GeoidPar_dLatitudeOffset_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_dLongitudeOffset_set")]
  public static extern void CoordinateSystem_GeoidPar_dLongitudeOffset_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_dLongitudeOffset_get")]
  public static extern double CoordinateSystem_GeoidPar_dLongitudeOffset_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_dHeightOffset_set")]
  public static extern void CoordinateSystem_GeoidPar_dHeightOffset_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_dHeightOffset_get")]
  public static extern double CoordinateSystem_GeoidPar_dHeightOffset_get(HandleRef jarg1);

  /// <summary>
  /// Constructor, followed by the usual Initialize, GetString, Decode and delete.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_GeoidPar")]
  public static extern IntPtr new_CoordinateSystem_GeoidPar();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_Initialize")]
  public static extern void CoordinateSystem_GeoidPar_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_GetString")]
  public static extern string CoordinateSystem_GeoidPar_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GeoidPar_Decode")]
  public static extern bool CoordinateSystem_GeoidPar_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_GeoidPar")]
  public static extern void delete_CoordinateSystem_GeoidPar(HandleRef jarg1);

  /// <summary>
  /// GridPar holds only a use flag and a file name.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_bUse_set")]
  public static extern void CoordinateSystem_GridPar_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_bUse_get")]
  public static extern bool CoordinateSystem_GridPar_bUse_get(HandleRef jarg1);

  /// <summary>
  /// The grid file name is marshalled like the geoid file name: a temporary narrow copy for the
  /// call.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_szGridFile_set")]
  public static extern void CoordinateSystem_GridPar_szGridFile_set(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_szGridFile_get")]
  public static extern string CoordinateSystem_GridPar_szGridFile_get(HandleRef jarg1);

  /// <summary>
  /// Lifecycle and text exports for GridPar.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_GridPar")]
  public static extern IntPtr new_CoordinateSystem_GridPar();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_Initialize")]
  public static extern void CoordinateSystem_GridPar_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_GetString")]
  public static extern string CoordinateSystem_GridPar_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_GridPar_Decode")]
  public static extern bool CoordinateSystem_GridPar_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_GridPar")]
  public static extern void delete_CoordinateSystem_GridPar(HandleRef jarg1);

  /// <summary>
  /// ITRFParameter has a use flag, an int type, a double dSrcEph, a velocity flag and three
  /// velocity doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_bUse_set")]
  public static extern void CoordinateSystem_ITRFParameter_bUse_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_bUse_get")]
  public static extern bool CoordinateSystem_ITRFParameter_bUse_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_nType_set")]
  public static extern void CoordinateSystem_ITRFParameter_nType_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_nType_get")]
  public static extern int CoordinateSystem_ITRFParameter_nType_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dSrcEph_set")]
  public static extern void CoordinateSystem_ITRFParameter_dSrcEph_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dSrcEph_get")]
  public static extern double CoordinateSystem_ITRFParameter_dSrcEph_get(HandleRef jarg1);

  /// <summary>
  /// bInputVelocity is a separate flag from bUse, and both cross with default bool marshalling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_bInputVelocity_set")]
  public static extern void CoordinateSystem_ITRFParameter_bInputVelocity_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_bInputVelocity_get")]
  public static extern bool CoordinateSystem_ITRFParameter_bInputVelocity_get(HandleRef jarg1);

  /// <summary>
  /// The three velocity components are independent doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dVelocityX_set")]
  public static extern void CoordinateSystem_ITRFParameter_dVelocityX_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dVelocityX_get")]
  public static extern double CoordinateSystem_ITRFParameter_dVelocityX_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dVelocityY_set")]
  public static extern void CoordinateSystem_ITRFParameter_dVelocityY_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dVelocityY_get")]
  public static extern double CoordinateSystem_ITRFParameter_dVelocityY_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dVelocityZ_set")]
  public static extern void CoordinateSystem_ITRFParameter_dVelocityZ_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_dVelocityZ_get")]
  public static extern double CoordinateSystem_ITRFParameter_dVelocityZ_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and per-type exports for ITRFParameter.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_ITRFParameter")]
  public static extern IntPtr new_CoordinateSystem_ITRFParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_Initialize")]
  public static extern void CoordinateSystem_ITRFParameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_GetString")]
  public static extern string CoordinateSystem_ITRFParameter_GetString(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ITRFParameter_Decode")]
  public static extern bool CoordinateSystem_ITRFParameter_Decode(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_ITRFParameter")]
  public static extern void delete_CoordinateSystem_ITRFParameter(HandleRef jarg1);

  /// <summary>
  /// Parameter bundles a name with ten nested parameter objects: ITRF, ellipsoid, projection,
  /// seven, four, vertical, height fitting, correction, geoid and grid. Each is reached through its
  /// own set/get pair.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_strName_set")]
  public static extern void CoordinateSystem_Parameter_strName_set(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_strName_get")]
  public static extern string CoordinateSystem_Parameter_strName_get(HandleRef jarg1);

  /// <summary>
  /// Nested setters take the child object's HandleRef, so both the parent and child wrappers stay
  /// reachable for the length of the call.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_ITRFPar_set")]
  public static extern void CoordinateSystem_Parameter_ITRFPar_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Nested getters return a raw IntPtr. That address holds no reference to the parent wrapper, so
  /// its use depends on the parent object still existing natively.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_ITRFPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_ITRFPar_get(HandleRef jarg1);

  /// <summary>
  /// The ellipsoid member follows the same handle-in, IntPtr-out pattern as the other nested
  /// members.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_EllipsoidPar_set")]
  public static extern void CoordinateSystem_Parameter_EllipsoidPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_EllipsoidPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_EllipsoidPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_ProjectPar_set")]
  public static extern void CoordinateSystem_Parameter_ProjectPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_ProjectPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_ProjectPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_SevenPar_set")]
  public static extern void CoordinateSystem_Parameter_SevenPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_SevenPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_SevenPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_FourPar_set")]
  public static extern void CoordinateSystem_Parameter_FourPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_FourPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_FourPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_VerPar_set")]
  public static extern void CoordinateSystem_Parameter_VerPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_VerPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_VerPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_HeightFittingPar_set")]
  public static extern void CoordinateSystem_Parameter_HeightFittingPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_HeightFittingPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_HeightFittingPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_CorrectPar_set")]
  public static extern void CoordinateSystem_Parameter_CorrectPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_CorrectPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_CorrectPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_GeoidPar_set")]
  public static extern void CoordinateSystem_Parameter_GeoidPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_GeoidPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_GeoidPar_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_GridPar_set")]
  public static extern void CoordinateSystem_Parameter_GridPar_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_GridPar_get")]
  public static extern IntPtr CoordinateSystem_Parameter_GridPar_get(HandleRef jarg1);

  /// <summary>
  /// Parameter has a constructor, Initialize and delete, but no GetString or Decode export.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_Parameter")]
  public static extern IntPtr new_CoordinateSystem_Parameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_Parameter_Initialize")]
  public static extern void CoordinateSystem_Parameter_Initialize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_Parameter")]
  public static extern void delete_CoordinateSystem_Parameter(HandleRef jarg1);

  /// <summary>
  /// FourParaPoint holds four doubles, x, y, x1 and y1, each with a get/set pair. It has no
  /// Initialize export.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_x_set")]
  public static extern void CoordinateSystem_FourParaPoint_x_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_x_get")]
  public static extern double CoordinateSystem_FourParaPoint_x_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_y_set")]
  public static extern void CoordinateSystem_FourParaPoint_y_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_y_get")]
  public static extern double CoordinateSystem_FourParaPoint_y_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_x1_set")]
  public static extern void CoordinateSystem_FourParaPoint_x1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_x1_get")]
  public static extern double CoordinateSystem_FourParaPoint_x1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_y1_set")]
  public static extern void CoordinateSystem_FourParaPoint_y1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_FourParaPoint_y1_get")]
  public static extern double CoordinateSystem_FourParaPoint_y1_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete are its only lifecycle exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_FourParaPoint")]
  public static extern IntPtr new_CoordinateSystem_FourParaPoint();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_FourParaPoint")]
  public static extern void delete_CoordinateSystem_FourParaPoint(HandleRef jarg1);

  /// <summary>
  /// SevenParaPoint holds six doubles: x, y, z and x1, y1, z1.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_x_set")]
  public static extern void CoordinateSystem_SevenParaPoint_x_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_x_get")]
  public static extern double CoordinateSystem_SevenParaPoint_x_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_y_set")]
  public static extern void CoordinateSystem_SevenParaPoint_y_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_y_get")]
  public static extern double CoordinateSystem_SevenParaPoint_y_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_z_set")]
  public static extern void CoordinateSystem_SevenParaPoint_z_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_z_get")]
  public static extern double CoordinateSystem_SevenParaPoint_z_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_x1_set")]
  public static extern void CoordinateSystem_SevenParaPoint_x1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_x1_get")]
  public static extern double CoordinateSystem_SevenParaPoint_x1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_y1_set")]
  public static extern void CoordinateSystem_SevenParaPoint_y1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_y1_get")]
  public static extern double CoordinateSystem_SevenParaPoint_y1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_z1_set")]
  public static extern void CoordinateSystem_SevenParaPoint_z1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_SevenParaPoint_z1_get")]
  public static extern double CoordinateSystem_SevenParaPoint_z1_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for SevenParaPoint.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_SevenParaPoint")]
  public static extern IntPtr new_CoordinateSystem_SevenParaPoint();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_SevenParaPoint")]
  public static extern void delete_CoordinateSystem_SevenParaPoint(HandleRef jarg1);

  /// <summary>
  /// ConvertCalculateParameter holds three int modes and two doubles, dLimitH and dLimitV.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nConvertMode_set")]
  public static extern void CoordinateSystem_ConvertCalculateParameter_nConvertMode_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nConvertMode_get")]
  public static extern int CoordinateSystem_ConvertCalculateParameter_nConvertMode_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nHeightFittingMode_set")]
  public static extern void CoordinateSystem_ConvertCalculateParameter_nHeightFittingMode_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nHeightFittingMode_get")]
  public static extern int CoordinateSystem_ConvertCalculateParameter_nHeightFittingMode_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nMode_SevenPar_set")]
  public static extern void CoordinateSystem_ConvertCalculateParameter_nMode_SevenPar_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nMode_SevenPar_get")]
  public static extern int CoordinateSystem_ConvertCalculateParameter_nMode_SevenPar_get(HandleRef jarg1);

  /// <summary>
  /// The two limit values are plain doubles, with no sign or range check here.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_dLimitH_set")]
  public static extern void CoordinateSystem_ConvertCalculateParameter_dLimitH_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_dLimitH_get")]
  public static extern double CoordinateSystem_ConvertCalculateParameter_dLimitH_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_dLimitV_set")]
  public static extern void CoordinateSystem_ConvertCalculateParameter_dLimitV_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_dLimitV_get")]
  public static extern double CoordinateSystem_ConvertCalculateParameter_dLimitV_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nMode_FourPar_set")]
  public static extern void CoordinateSystem_ConvertCalculateParameter_nMode_FourPar_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CoordinateSystem_ConvertCalculateParameter_nMode_FourPar_get")]
  public static extern int CoordinateSystem_ConvertCalculateParameter_nMode_FourPar_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ConvertCalculateParameter.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CoordinateSystem_ConvertCalculateParameter")]
  public static extern IntPtr new_CoordinateSystem_ConvertCalculateParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CoordinateSystem_ConvertCalculateParameter")]
  public static extern void delete_CoordinateSystem_ConvertCalculateParameter(HandleRef jarg1);

  /// <summary>
  /// CCoordinateSystem is built by a parameterless constructor export and released by
  /// delete_CCoordinateSystem.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CCoordinateSystem")]
  public static extern IntPtr new_CCoordinateSystem();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CCoordinateSystem")]
  public static extern void delete_CCoordinateSystem(HandleRef jarg1);

  /// <summary>
  /// Two Initialize overloads map to separate exports: one takes only the handle, the other also
  /// takes a second object handle.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Initialize__SWIG_0")]
  public static extern void CCoordinateSystem_Initialize__SWIG_0(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Initialize__SWIG_1")]
  public static extern void CCoordinateSystem_Initialize__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Stores a file name through a string setter. Read and Save without a string argument take
  /// nothing but the handle, so any path they use must come from native state.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_SetFileName")]
  public static extern void CCoordinateSystem_SetFileName(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetFileName")]
  public static extern string CCoordinateSystem_GetFileName(HandleRef jarg1);

  /// <summary>
  /// Read returns only a bool status.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Read")]
  public static extern bool CCoordinateSystem_Read(HandleRef jarg1);

  /// <summary>
  /// Read_SP and Read_EP are distinct exports with the same managed signature, so the compiler
  /// cannot catch a call to the wrong one.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Read_SP")]
  public static extern bool CCoordinateSystem_Read_SP(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Read_EP")]
  public static extern bool CCoordinateSystem_Read_EP(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Save and its _SP and _EP variants mirror the Read trio, each returning bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Save")]
  public static extern bool CCoordinateSystem_Save(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Save_SP")]
  public static extern bool CCoordinateSystem_Save_SP(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_Save_EP")]
  public static extern bool CCoordinateSystem_Save_EP(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns the address of the system's parameter object as an IntPtr. The set counterpart takes a
  /// Parameter handle.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetCoordinateSystemPar")]
  public static extern IntPtr CCoordinateSystem_GetCoordinateSystemPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_SetCoordinateSystemPar")]
  public static extern void CCoordinateSystem_SetCoordinateSystemPar(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The password string is marshalled like any other string argument: a temporary narrow copy for
  /// the duration of the call.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_SetPassword")]
  public static extern void CCoordinateSystem_SetPassword(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The getter returns a managed copy of the native string.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetPassword")]
  public static extern string CCoordinateSystem_GetPassword(HandleRef jarg1);

  /// <summary>
  /// A separate _Advance set/get pair, with the same string marshalling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_SetPassword_Advance")]
  public static extern void CCoordinateSystem_SetPassword_Advance(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetPassword_Advance")]
  public static extern string CCoordinateSystem_GetPassword_Advance(HandleRef jarg1);

  /// <summary>
  /// Flag setter and query. The setter passes the default four-byte bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_SetEncrypt")]
  public static extern void CCoordinateSystem_SetEncrypt(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_IsEncrypt")]
  public static extern bool CCoordinateSystem_IsEncrypt(HandleRef jarg1);

  /// <summary>
  /// Takes three ints in one call. They are read back through three separate int getters below.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_SetLimitDate")]
  public static extern void CCoordinateSystem_SetLimitDate(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetLimitYear")]
  public static extern int CCoordinateSystem_GetLimitYear(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetLimitMonth")]
  public static extern int CCoordinateSystem_GetLimitMonth(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_GetLimitDay")]
  public static extern int CCoordinateSystem_GetLimitDay(HandleRef jarg1);

  /// <summary>
  /// Lower-case get and set for the device limit. The EntryPoint spelling, including case, must
  /// match the native export.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_getLimitDevice")]
  public static extern string CCoordinateSystem_getLimitDevice(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateSystem_setLimitDevice")]
  public static extern void CCoordinateSystem_setLimitDevice(HandleRef jarg1, string jarg2);

  /// <summary>
  /// CCoordinateConvert has its own constructor and delete exports. Parameter objects are attached
  /// through Set calls that take handles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CCoordinateConvert")]
  public static extern IntPtr new_CCoordinateConvert();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CCoordinateConvert")]
  public static extern void delete_CCoordinateConvert(HandleRef jarg1);

  /// <summary>
  /// Takes only the handle and receives no inputs from managed code.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_InitializeParameter")]
  public static extern void CCoordinateConvert_InitializeParameter(HandleRef jarg1);

  /// <summary>
  /// Attaches a coordinate system object by handle. The HandleRef keeps that wrapper reachable only
  /// for this call, not afterwards.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetCoordinateSystem")]
  public static extern void CCoordinateConvert_SetCoordinateSystem(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The native export is spelled SetSouceEllipsoid, and the EntryPoint needs exactly that spelling
  /// to bind, whatever the C# name.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetSouceEllipsoid")]
  public static extern void CCoordinateConvert_SetSouceEllipsoid(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Getters for attached parameters return raw addresses, not new owning objects.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetSouceEllipsoid")]
  public static extern IntPtr CCoordinateConvert_GetSouceEllipsoid(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetDestinationEllipsoid")]
  public static extern void CCoordinateConvert_SetDestinationEllipsoid(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetDestinationEllipsoid")]
  public static extern IntPtr CCoordinateConvert_GetDestinationEllipsoid(HandleRef jarg1);

  /// <summary>
  /// Projection, four, seven, vertical, height fitting, correction, geoid and grid parameters each
  /// have a set export that takes a handle and a get export that returns an IntPtr.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetProjection")]
  public static extern void CCoordinateConvert_SetProjection(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetProjection")]
  public static extern IntPtr CCoordinateConvert_GetProjection(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetFourParameter")]
  public static extern void CCoordinateConvert_SetFourParameter(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetFourParameter")]
  public static extern IntPtr CCoordinateConvert_GetFourParameter(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetSevenParameter")]
  public static extern void CCoordinateConvert_SetSevenParameter(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetSevenParameter")]
  public static extern IntPtr CCoordinateConvert_GetSevenParameter(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetVerticalBalancingPar")]
  public static extern void CCoordinateConvert_SetVerticalBalancingPar(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetVerticalBalancingPar")]
  public static extern IntPtr CCoordinateConvert_GetVerticalBalancingPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetHeightFittingPar")]
  public static extern void CCoordinateConvert_SetHeightFittingPar(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetHeightFittingPar")]
  public static extern IntPtr CCoordinateConvert_GetHeightFittingPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetCorrectPar")]
  public static extern void CCoordinateConvert_SetCorrectPar(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetCorrectPar")]
  public static extern IntPtr CCoordinateConvert_GetCorrectPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetGeoidPar")]
  public static extern void CCoordinateConvert_SetGeoidPar(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetGeoidPar")]
  public static extern IntPtr CCoordinateConvert_GetGeoidPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_SetGridPar")]
  public static extern void CCoordinateConvert_SetGridPar(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_GetGridPar")]
  public static extern IntPtr CCoordinateConvert_GetGridPar(HandleRef jarg1);

  /// <summary>
  /// Conversion exports take the converter plus two coordinate handles and return nothing, so
  /// results can come back only through the native objects behind those handles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLHToxyh")]
  public static extern void CCoordinateConvert_BLHToxyh(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The reverse-named export has the same shape, a converter and two coordinate handles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyhToBLH")]
  public static extern void CCoordinateConvert_xyhToBLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// BLHToBLH and BLHToBLH_2 are separate native functions with identical managed signatures.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLHToBLH")]
  public static extern void CCoordinateConvert_BLHToBLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLHToBLH_2")]
  public static extern void CCoordinateConvert_BLHToBLH_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// XYZToXYZ and XYZToXYZ_2 likewise differ only by export name.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_XYZToXYZ")]
  public static extern void CCoordinateConvert_XYZToXYZ(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_XYZToXYZ_2")]
  public static extern void CCoordinateConvert_XYZToXYZ_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// BLH2xyh is a different export from BLHToxyh. The similar names do not make them aliases.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLH2xyh")]
  public static extern void CCoordinateConvert_BLH2xyh(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2BLH")]
  public static extern void CCoordinateConvert_xyh2BLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The remaining cross-type conversions, BLH, XYZ and xyh in various directions, share the same
  /// three-handle, void shape.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLHToXYZ")]
  public static extern void CCoordinateConvert_BLHToXYZ(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_XYZToxyh")]
  public static extern void CCoordinateConvert_XYZToxyh(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_XYZToBLH")]
  public static extern void CCoordinateConvert_XYZToBLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLH2XYZ")]
  public static extern void CCoordinateConvert_BLH2XYZ(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_XYZ2BLH")]
  public static extern void CCoordinateConvert_XYZ2BLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The _2 variants are further distinct exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_BLH2XYZ_2")]
  public static extern void CCoordinateConvert_BLH2XYZ_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_XYZ2BLH_2")]
  public static extern void CCoordinateConvert_XYZ2BLH_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Each xyh2xyh variant has a Back counterpart with the same signature. The pairing exists by
  /// name only; nothing here checks that one undoes the other.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh")]
  public static extern void CCoordinateConvert_xyh2xyh(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyhBack")]
  public static extern void CCoordinateConvert_xyh2xyhBack(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The four-parameter, correction, height fitting and vertical balancing variants each form such
  /// a pair.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByFourPar")]
  public static extern void CCoordinateConvert_xyh2xyh_ByFourPar(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByFourParBack")]
  public static extern void CCoordinateConvert_xyh2xyh_ByFourParBack(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByCorrectPar")]
  public static extern void CCoordinateConvert_xyh2xyh_ByCorrectPar(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByCorrectParBack")]
  public static extern void CCoordinateConvert_xyh2xyh_ByCorrectParBack(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByHeightFittingPar")]
  public static extern void CCoordinateConvert_xyh2xyh_ByHeightFittingPar(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByHeightFittingParBack")]
  public static extern void CCoordinateConvert_xyh2xyh_ByHeightFittingParBack(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByVerticalBalancingPar")]
  public static extern void CCoordinateConvert_xyh2xyh_ByVerticalBalancingPar(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateConvert_xyh2xyh_ByVerticalBalancingParBack")]
  public static extern void CCoordinateConvert_xyh2xyh_ByVerticalBalancingParBack(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// FOURPARA has a use flag and six doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_bUseFour_set")]
  public static extern void FOURPARA_bUseFour_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_bUseFour_get")]
  public static extern bool FOURPARA_bUseFour_get(HandleRef jarg1);

  /// <summary>
  /// Scale and Ro are plain doubles passed by value.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_Scale_set")]
  public static extern void FOURPARA_Scale_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_Scale_get")]
  public static extern double FOURPARA_Scale_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_Ro_set")]
  public static extern void FOURPARA_Ro_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_Ro_get")]
  public static extern double FOURPARA_Ro_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_X0_set")]
  public static extern void FOURPARA_X0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_X0_get")]
  public static extern double FOURPARA_X0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_Y0_set")]
  public static extern void FOURPARA_Y0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_Y0_get")]
  public static extern double FOURPARA_Y0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_XN_set")]
  public static extern void FOURPARA_XN_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_XN_get")]
  public static extern double FOURPARA_XN_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_YE_set")]
  public static extern void FOURPARA_YE_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FOURPARA_YE_get")]
  public static extern double FOURPARA_YE_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for FOURPARA.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_FOURPARA")]
  public static extern IntPtr new_FOURPARA();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_FOURPARA")]
  public static extern void delete_FOURPARA(HandleRef jarg1);

  /// <summary>
  /// SEVENPARA has a use flag and seven doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_bUseSeven_set")]
  public static extern void SEVENPARA_bUseSeven_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_bUseSeven_get")]
  public static extern bool SEVENPARA_bUseSeven_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_X0_set")]
  public static extern void SEVENPARA_X0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_X0_get")]
  public static extern double SEVENPARA_X0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_Y0_set")]
  public static extern void SEVENPARA_Y0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_Y0_get")]
  public static extern double SEVENPARA_Y0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_Z0_set")]
  public static extern void SEVENPARA_Z0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_Z0_get")]
  public static extern double SEVENPARA_Z0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_RX_set")]
  public static extern void SEVENPARA_RX_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_RX_get")]
  public static extern double SEVENPARA_RX_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_RY_set")]
  public static extern void SEVENPARA_RY_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_RY_get")]
  public static extern double SEVENPARA_RY_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_RZ_set")]
  public static extern void SEVENPARA_RZ_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_RZ_get")]
  public static extern double SEVENPARA_RZ_get(HandleRef jarg1);

  /// <summary>
  /// Scale is the last double of SEVENPARA.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_Scale_set")]
  public static extern void SEVENPARA_Scale_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_SEVENPARA_Scale_get")]
  public static extern double SEVENPARA_Scale_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for SEVENPARA.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_SEVENPARA")]
  public static extern IntPtr new_SEVENPARA();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_SEVENPARA")]
  public static extern void delete_SEVENPARA(HandleRef jarg1);

  /// <summary>
  /// NIHE has a use flag, coefficients a0 to a5 and four doubles: b0, l0, x0 and y0.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_bUseNihe_set")]
  public static extern void NIHE_bUseNihe_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_bUseNihe_get")]
  public static extern bool NIHE_bUseNihe_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a0_set")]
  public static extern void NIHE_a0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a0_get")]
  public static extern double NIHE_a0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a1_set")]
  public static extern void NIHE_a1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a1_get")]
  public static extern double NIHE_a1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a2_set")]
  public static extern void NIHE_a2_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a2_get")]
  public static extern double NIHE_a2_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a3_set")]
  public static extern void NIHE_a3_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a3_get")]
  public static extern double NIHE_a3_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a4_set")]
  public static extern void NIHE_a4_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a4_get")]
  public static extern double NIHE_a4_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a5_set")]
  public static extern void NIHE_a5_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_a5_get")]
  public static extern double NIHE_a5_get(HandleRef jarg1);

  /// <summary>
  /// b0 and l0 are ordinary double fields with their own exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_b0_set")]
  public static extern void NIHE_b0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_b0_get")]
  public static extern double NIHE_b0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_l0_set")]
  public static extern void NIHE_l0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_l0_get")]
  public static extern double NIHE_l0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_x0_set")]
  public static extern void NIHE_x0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_x0_get")]
  public static extern double NIHE_x0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_y0_set")]
  public static extern void NIHE_y0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_NIHE_y0_get")]
  public static extern double NIHE_y0_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for NIHE.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_NIHE")]
  public static extern IntPtr new_NIHE();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_NIHE")]
  public static extern void delete_NIHE(HandleRef jarg1);

  /// <summary>
  /// ConvertNihe holds six doubles: b, l, h0, h1, x and y.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_b_set")]
  public static extern void ConvertNihe_b_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_b_get")]
  public static extern double ConvertNihe_b_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_l_set")]
  public static extern void ConvertNihe_l_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_l_get")]
  public static extern double ConvertNihe_l_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_h0_set")]
  public static extern void ConvertNihe_h0_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_h0_get")]
  public static extern double ConvertNihe_h0_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_h1_set")]
  public static extern void ConvertNihe_h1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_h1_get")]
  public static extern double ConvertNihe_h1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_x_set")]
  public static extern void ConvertNihe_x_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_x_get")]
  public static extern double ConvertNihe_x_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_y_set")]
  public static extern void ConvertNihe_y_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertNihe_y_get")]
  public static extern double ConvertNihe_y_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ConvertNihe.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_ConvertNihe")]
  public static extern IntPtr new_ConvertNihe();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_ConvertNihe")]
  public static extern void delete_ConvertNihe(HandleRef jarg1);

  /// <summary>
  /// FourParCalData holds four nested members, each set by handle and read back as an IntPtr.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_OrgCor_set")]
  public static extern void FourParCalData_OrgCor_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_OrgCor_get")]
  public static extern IntPtr FourParCalData_OrgCor_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_DesCor_set")]
  public static extern void FourParCalData_DesCor_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_DesCor_get")]
  public static extern IntPtr FourParCalData_DesCor_get(HandleRef jarg1);

  /// <summary>
  /// The _P members follow the same handle-in, IntPtr-out pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_OrgCor_P_set")]
  public static extern void FourParCalData_OrgCor_P_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_OrgCor_P_get")]
  public static extern IntPtr FourParCalData_OrgCor_P_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_DesCor_P_set")]
  public static extern void FourParCalData_DesCor_P_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_FourParCalData_DesCor_P_get")]
  public static extern IntPtr FourParCalData_DesCor_P_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for FourParCalData.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_FourParCalData")]
  public static extern IntPtr new_FourParCalData();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_FourParCalData")]
  public static extern void delete_FourParCalData(HandleRef jarg1);

  /// <summary>
  /// ConvertSeven holds six doubles, x, y, z and x1, y1, z1. It has the same shape as
  /// SevenParaPoint but is a separate native type with its own exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_x_set")]
  public static extern void ConvertSeven_x_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_x_get")]
  public static extern double ConvertSeven_x_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_y_set")]
  public static extern void ConvertSeven_y_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_y_get")]
  public static extern double ConvertSeven_y_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_z_set")]
  public static extern void ConvertSeven_z_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_z_get")]
  public static extern double ConvertSeven_z_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_x1_set")]
  public static extern void ConvertSeven_x1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_x1_get")]
  public static extern double ConvertSeven_x1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_y1_set")]
  public static extern void ConvertSeven_y1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_y1_get")]
  public static extern double ConvertSeven_y1_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_z1_set")]
  public static extern void ConvertSeven_z1_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ConvertSeven_z1_get")]
  public static extern double ConvertSeven_z1_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ConvertSeven.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_ConvertSeven")]
  public static extern IntPtr new_ConvertSeven();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_ConvertSeven")]
  public static extern void delete_ConvertSeven(HandleRef jarg1);

  /// <summary>
  /// ControlCoordinateLibraryData holds two name strings, known and source coordinates, two
  /// residuals, two use flags and a fitted height.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_strKnownName_set")]
  public static extern void ControlCoordinateLibraryData_strKnownName_set(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_strKnownName_get")]
  public static extern string ControlCoordinateLibraryData_strKnownName_get(HandleRef jarg1);

  /// <summary>
  /// dKnownx, dKnowny and dKnownh are plain doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dKnownx_set")]
  public static extern void ControlCoordinateLibraryData_dKnownx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dKnownx_get")]
  public static extern double ControlCoordinateLibraryData_dKnownx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dKnowny_set")]
  public static extern void ControlCoordinateLibraryData_dKnowny_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dKnowny_get")]
  public static extern double ControlCoordinateLibraryData_dKnowny_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dKnownh_set")]
  public static extern void ControlCoordinateLibraryData_dKnownh_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dKnownh_get")]
  public static extern double ControlCoordinateLibraryData_dKnownh_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_strSourceName_set")]
  public static extern void ControlCoordinateLibraryData_strSourceName_set(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_strSourceName_get")]
  public static extern string ControlCoordinateLibraryData_strSourceName_get(HandleRef jarg1);

  /// <summary>
  /// nSourceType is a 32-bit int whose meaning is defined natively.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_nSourceType_set")]
  public static extern void ControlCoordinateLibraryData_nSourceType_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_nSourceType_get")]
  public static extern int ControlCoordinateLibraryData_nSourceType_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dSourceB_set")]
  public static extern void ControlCoordinateLibraryData_dSourceB_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dSourceB_get")]
  public static extern double ControlCoordinateLibraryData_dSourceB_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dSourceL_set")]
  public static extern void ControlCoordinateLibraryData_dSourceL_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dSourceL_get")]
  public static extern double ControlCoordinateLibraryData_dSourceL_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dSourceH_set")]
  public static extern void ControlCoordinateLibraryData_dSourceH_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dSourceH_get")]
  public static extern double ControlCoordinateLibraryData_dSourceH_get(HandleRef jarg1);

  /// <summary>
  /// The residual fields are doubles readable and writable from managed code.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dResidualPlane_set")]
  public static extern void ControlCoordinateLibraryData_dResidualPlane_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dResidualPlane_get")]
  public static extern double ControlCoordinateLibraryData_dResidualPlane_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dResidualHeight_set")]
  public static extern void ControlCoordinateLibraryData_dResidualHeight_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dResidualHeight_get")]
  public static extern double ControlCoordinateLibraryData_dResidualHeight_get(HandleRef jarg1);

  /// <summary>
  /// bUsePlane and bUseHeight are independent flags, each using default bool marshalling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_bUsePlane_set")]
  public static extern void ControlCoordinateLibraryData_bUsePlane_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_bUsePlane_get")]
  public static extern bool ControlCoordinateLibraryData_bUsePlane_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_bUseHeight_set")]
  public static extern void ControlCoordinateLibraryData_bUseHeight_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_bUseHeight_get")]
  public static extern bool ControlCoordinateLibraryData_bUseHeight_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dHeightByFitting_set")]
  public static extern void ControlCoordinateLibraryData_dHeightByFitting_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ControlCoordinateLibraryData_dHeightByFitting_get")]
  public static extern double ControlCoordinateLibraryData_dHeightByFitting_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ControlCoordinateLibraryData.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_ControlCoordinateLibraryData")]
  public static extern IntPtr new_ControlCoordinateLibraryData();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_ControlCoordinateLibraryData")]
  public static extern void delete_ControlCoordinateLibraryData(HandleRef jarg1);

  /// <summary>
  /// CCoordinateCalculate is created and released through its own exports.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CCoordinateCalculate")]
  public static extern IntPtr new_CCoordinateCalculate();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CCoordinateCalculate")]
  public static extern void delete_CCoordinateCalculate(HandleRef jarg1);

  /// <summary>
  /// Takes a coordinate system handle, which stays reachable only for the call.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SetCoordinateSystem")]
  public static extern void CCoordinateCalculate_SetCoordinateSystem(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The mode crosses as a 32-bit int.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_HeightFittingParameter_SetMode")]
  public static extern void CCoordinateCalculate_HeightFittingParameter_SetMode(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the raw address of a coordinate system object.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_GetCalculateCoordinateSystem")]
  public static extern IntPtr CCoordinateCalculate_GetCalculateCoordinateSystem(HandleRef jarg1);

  /// <summary>
  /// The native name is spelled Calculate_SevernPar, and the EntryPoint keeps that spelling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_Calculate_SevernPar")]
  public static extern bool CCoordinateCalculate_Calculate_SevernPar(HandleRef jarg1);

  /// <summary>
  /// The two Calculate_HAndVPar overloads map to separate exports, one with an extra bool argument
  /// and one without.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_Calculate_HAndVPar__SWIG_0")]
  public static extern bool CCoordinateCalculate_Calculate_HAndVPar__SWIG_0(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_Calculate_HAndVPar__SWIG_1")]
  public static extern bool CCoordinateCalculate_Calculate_HAndVPar__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Each calculation returns only a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_Calculate_CorrectPar")]
  public static extern bool CCoordinateCalculate_Calculate_CorrectPar(HandleRef jarg1);

  /// <summary>
  /// Takes a second handle besides the calculator.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_Calculate_AnotherCorrectPar")]
  public static extern bool CCoordinateCalculate_Calculate_AnotherCorrectPar(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The precision, origin-mode and default-mode calculations take only the handle, so they work on
  /// state already in the native object.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_Calculate_Precision")]
  public static extern bool CCoordinateCalculate_Calculate_Precision(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_FourParameter_Calculate_OriginMode")]
  public static extern bool CCoordinateCalculate_FourParameter_Calculate_OriginMode(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_FourParameter_Calculate_DefaultMode")]
  public static extern bool CCoordinateCalculate_FourParameter_Calculate_DefaultMode(HandleRef jarg1);

  /// <summary>
  /// Control-point list operations: RemoveAll, GetSize, GetAt, SetAt, Add and RemoveAt. Indices are
  /// 32-bit ints, the bool results are the only status, and no range check happens on the managed
  /// side.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_ControlCoordinateLibrary_RemoveAll")]
  public static extern void CCoordinateCalculate_ControlCoordinateLibrary_RemoveAll(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_ControlCoordinateLibrary_GetSize")]
  public static extern int CCoordinateCalculate_ControlCoordinateLibrary_GetSize(HandleRef jarg1);

  /// <summary>
  /// GetAt passes an index and a second handle and returns a bool. Any value it produces can reach
  /// managed code only through the native object behind that second handle.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_ControlCoordinateLibrary_GetAt")]
  public static extern bool CCoordinateCalculate_ControlCoordinateLibrary_GetAt(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_ControlCoordinateLibrary_SetAt")]
  public static extern bool CCoordinateCalculate_ControlCoordinateLibrary_SetAt(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Add takes the element's handle. The list size afterwards is read through GetSize.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_ControlCoordinateLibrary_Add")]
  public static extern bool CCoordinateCalculate_ControlCoordinateLibrary_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_ControlCoordinateLibrary_RemoveAt")]
  public static extern bool CCoordinateCalculate_ControlCoordinateLibrary_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Attaches a ConvertCalculateParameter object by handle.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SetConvertCalculatePar")]
  public static extern void CCoordinateCalculate_SetConvertCalculatePar(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a bool and takes no inputs beyond the handle.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_checkHeightCalculate")]
  public static extern bool CCoordinateCalculate_checkHeightCalculate(HandleRef jarg1);

  /// <summary>
  /// Calculate_SevenParameter has two nested members, Source and Objective, set by handle and read
  /// as an IntPtr.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_Calculate_SevenParameter_Source_set")]
  public static extern void Calculate_SevenParameter_Source_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_Calculate_SevenParameter_Source_get")]
  public static extern IntPtr Calculate_SevenParameter_Source_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_Calculate_SevenParameter_Objective_set")]
  public static extern void Calculate_SevenParameter_Objective_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_Calculate_SevenParameter_Objective_get")]
  public static extern IntPtr Calculate_SevenParameter_Objective_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for Calculate_SevenParameter.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_Calculate_SevenParameter")]
  public static extern IntPtr new_Calculate_SevenParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_Calculate_SevenParameter")]
  public static extern void delete_Calculate_SevenParameter(HandleRef jarg1);

  /// <summary>
  /// CCoordinateCalculate_SevenParameter has its own list (Clear, Add, GetSize, GetAt), a Calculate
  /// step, and parameter get and set.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CCoordinateCalculate_SevenParameter")]
  public static extern IntPtr new_CCoordinateCalculate_SevenParameter();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CCoordinateCalculate_SevenParameter")]
  public static extern void delete_CCoordinateCalculate_SevenParameter(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_Clear")]
  public static extern void CCoordinateCalculate_SevenParameter_Clear(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_Add")]
  public static extern void CCoordinateCalculate_SevenParameter_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_GetSize")]
  public static extern int CCoordinateCalculate_SevenParameter_GetSize(HandleRef jarg1);

  /// <summary>
  /// Unlike CCoordinateCalculate's GetAt, this one returns the element's address as an IntPtr
  /// instead of filling an object passed in.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_GetAt")]
  public static extern IntPtr CCoordinateCalculate_SevenParameter_GetAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Calculate takes only the handle, so it works on state already held by the native object.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_Calculate")]
  public static extern bool CCoordinateCalculate_SevenParameter_Calculate(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_SetParameter")]
  public static extern void CCoordinateCalculate_SevenParameter_SetParameter(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_GetParameter")]
  public static extern IntPtr CCoordinateCalculate_SevenParameter_GetParameter(HandleRef jarg1);

  /// <summary>
  /// CalculateCoordinate and its _Back variant take one input handle and return an IntPtr result.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_CalculateCoordinate")]
  public static extern IntPtr CCoordinateCalculate_SevenParameter_CalculateCoordinate(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CCoordinateCalculate_SevenParameter_CalculateCoordinate_Back")]
  public static extern IntPtr CCoordinateCalculate_SevenParameter_CalculateCoordinate_Back(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// TiltPoint_State holds five doubles and an int state.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dRadius_set")]
  public static extern void TiltPoint_State_dRadius_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dRadius_get")]
  public static extern double TiltPoint_State_dRadius_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dRMS_set")]
  public static extern void TiltPoint_State_dRMS_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dRMS_get")]
  public static extern double TiltPoint_State_dRMS_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dHDOP_set")]
  public static extern void TiltPoint_State_dHDOP_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dHDOP_get")]
  public static extern double TiltPoint_State_dHDOP_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dVDOP_set")]
  public static extern void TiltPoint_State_dVDOP_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dVDOP_get")]
  public static extern double TiltPoint_State_dVDOP_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dDiffRadius_set")]
  public static extern void TiltPoint_State_dDiffRadius_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_dDiffRadius_get")]
  public static extern double TiltPoint_State_dDiffRadius_get(HandleRef jarg1);

  /// <summary>
  /// nState crosses as a 32-bit int.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_nState_set")]
  public static extern void TiltPoint_State_nState_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_State_nState_get")]
  public static extern int TiltPoint_State_nState_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_TiltPoint_State")]
  public static extern IntPtr new_TiltPoint_State();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_TiltPoint_State")]
  public static extern void delete_TiltPoint_State(HandleRef jarg1);

  /// <summary>
  /// TiltPoint_Sensor holds a name string and two nested coordinates, xyh and BLH.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_Sensor_strName_set")]
  public static extern void TiltPoint_Sensor_strName_set(HandleRef jarg1, string jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_Sensor_strName_get")]
  public static extern string TiltPoint_Sensor_strName_get(HandleRef jarg1);

  /// <summary>
  /// The nested xyh and BLH members use handle-in, IntPtr-out accessors.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_Sensor_xyh_set")]
  public static extern void TiltPoint_Sensor_xyh_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_Sensor_xyh_get")]
  public static extern IntPtr TiltPoint_Sensor_xyh_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_Sensor_BLH_set")]
  public static extern void TiltPoint_Sensor_BLH_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_TiltPoint_Sensor_BLH_get")]
  public static extern IntPtr TiltPoint_Sensor_BLH_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_TiltPoint_Sensor")]
  public static extern IntPtr new_TiltPoint_Sensor();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_TiltPoint_Sensor")]
  public static extern void delete_TiltPoint_Sensor(HandleRef jarg1);

  /// <summary>
  /// CTiltPosition_Geometry has a constructor and delete, a conformity test, antenna height, a
  /// point list and a calculation.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CTiltPosition_Geometry")]
  public static extern IntPtr new_CTiltPosition_Geometry();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CTiltPosition_Geometry")]
  public static extern void delete_CTiltPosition_Geometry(HandleRef jarg1);

  /// <summary>
  /// IsConform takes a second handle and a double and returns a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_IsConform")]
  public static extern bool CTiltPosition_Geometry_IsConform(HandleRef jarg1, HandleRef jarg2, double jarg3);

  /// <summary>
  /// Antenna height set and get use plain doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_SetAntennaHeight")]
  public static extern void CTiltPosition_Geometry_SetAntennaHeight(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_GetAntennaHeight")]
  public static extern double CTiltPosition_Geometry_GetAntennaHeight(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_Clear")]
  public static extern void CTiltPosition_Geometry_Clear(HandleRef jarg1);

  /// <summary>
  /// getSize returns an int count. GetPoint takes an index and returns the element's address.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_getSize")]
  public static extern int CTiltPosition_Geometry_getSize(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_GetPoint")]
  public static extern IntPtr CTiltPosition_Geometry_GetPoint(HandleRef jarg1, int jarg2);

  /// <summary>
  /// AddPoint takes a point handle and returns a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_AddPoint")]
  public static extern bool CTiltPosition_Geometry_AddPoint(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes two handles besides the geometry object and returns a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CTiltPosition_Geometry_HouseCornerCalculate")]
  public static extern bool CTiltPosition_Geometry_HouseCornerCalculate(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// ITRFPara holds six doubles, Tx, Ty, Tz, Rx, Ry and Rz, plus Eph and D.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Tx_set")]
  public static extern void ITRFPara_Tx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Tx_get")]
  public static extern double ITRFPara_Tx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Ty_set")]
  public static extern void ITRFPara_Ty_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Ty_get")]
  public static extern double ITRFPara_Ty_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Tz_set")]
  public static extern void ITRFPara_Tz_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Tz_get")]
  public static extern double ITRFPara_Tz_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Rx_set")]
  public static extern void ITRFPara_Rx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Rx_get")]
  public static extern double ITRFPara_Rx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Ry_set")]
  public static extern void ITRFPara_Ry_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Ry_get")]
  public static extern double ITRFPara_Ry_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Rz_set")]
  public static extern void ITRFPara_Rz_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Rz_get")]
  public static extern double ITRFPara_Rz_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Eph_set")]
  public static extern void ITRFPara_Eph_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_Eph_get")]
  public static extern double ITRFPara_Eph_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_D_set")]
  public static extern void ITRFPara_D_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFPara_D_get")]
  public static extern double ITRFPara_D_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ITRFPara.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_ITRFPara")]
  public static extern IntPtr new_ITRFPara();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_ITRFPara")]
  public static extern void delete_ITRFPara(HandleRef jarg1);

  /// <summary>
  /// ITRFCoordPara holds nine doubles: X, Y, Z, Vx, Vy, Vz, B, L and H.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_X_set")]
  public static extern void ITRFCoordPara_X_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_X_get")]
  public static extern double ITRFCoordPara_X_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Y_set")]
  public static extern void ITRFCoordPara_Y_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Y_get")]
  public static extern double ITRFCoordPara_Y_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Z_set")]
  public static extern void ITRFCoordPara_Z_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Z_get")]
  public static extern double ITRFCoordPara_Z_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Vx_set")]
  public static extern void ITRFCoordPara_Vx_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Vx_get")]
  public static extern double ITRFCoordPara_Vx_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Vy_set")]
  public static extern void ITRFCoordPara_Vy_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Vy_get")]
  public static extern double ITRFCoordPara_Vy_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Vz_set")]
  public static extern void ITRFCoordPara_Vz_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_Vz_get")]
  public static extern double ITRFCoordPara_Vz_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_B_set")]
  public static extern void ITRFCoordPara_B_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_B_get")]
  public static extern double ITRFCoordPara_B_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_L_set")]
  public static extern void ITRFCoordPara_L_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_L_get")]
  public static extern double ITRFCoordPara_L_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_H_set")]
  public static extern void ITRFCoordPara_H_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCoordPara_H_get")]
  public static extern double ITRFCoordPara_H_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ITRFCoordPara.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_ITRFCoordPara")]
  public static extern IntPtr new_ITRFCoordPara();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_ITRFCoordPara")]
  public static extern void delete_ITRFCoordPara(HandleRef jarg1);

  /// <summary>
  /// ITRFCalInData holds an int type, three int date parts, a double dConertEph, B, L and H, a
  /// velocity flag and three velocity doubles.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nITRFType_set")]
  public static extern void ITRFCalInData_nITRFType_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nITRFType_get")]
  public static extern int ITRFCalInData_nITRFType_get(HandleRef jarg1);

  /// <summary>
  /// nYear, nMonth and nDay are separate int fields. Nothing here checks that together they form a
  /// valid calendar day.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nYear_set")]
  public static extern void ITRFCalInData_nYear_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nYear_get")]
  public static extern int ITRFCalInData_nYear_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nMonth_set")]
  public static extern void ITRFCalInData_nMonth_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nMonth_get")]
  public static extern int ITRFCalInData_nMonth_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nDay_set")]
  public static extern void ITRFCalInData_nDay_set(HandleRef jarg1, int jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_nDay_get")]
  public static extern int ITRFCalInData_nDay_get(HandleRef jarg1);

  /// <summary>
  /// The native field is spelled dConertEph, and the EntryPoint keeps that spelling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dConertEph_set")]
  public static extern void ITRFCalInData_dConertEph_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dConertEph_get")]
  public static extern double ITRFCalInData_dConertEph_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dB_set")]
  public static extern void ITRFCalInData_dB_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dB_get")]
  public static extern double ITRFCalInData_dB_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dL_set")]
  public static extern void ITRFCalInData_dL_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dL_get")]
  public static extern double ITRFCalInData_dL_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dH_set")]
  public static extern void ITRFCalInData_dH_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dH_get")]
  public static extern double ITRFCalInData_dH_get(HandleRef jarg1);

  /// <summary>
  /// The velocity flag uses default bool marshalling.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_bInputVelocity_set")]
  public static extern void ITRFCalInData_bInputVelocity_set(HandleRef jarg1, bool jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_bInputVelocity_get")]
  public static extern bool ITRFCalInData_bInputVelocity_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dXVelocity_set")]
  public static extern void ITRFCalInData_dXVelocity_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dXVelocity_get")]
  public static extern double ITRFCalInData_dXVelocity_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dYVelocity_set")]
  public static extern void ITRFCalInData_dYVelocity_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dYVelocity_get")]
  public static extern double ITRFCalInData_dYVelocity_get(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dZVelocity_set")]
  public static extern void ITRFCalInData_dZVelocity_set(HandleRef jarg1, double jarg2);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_ITRFCalInData_dZVelocity_get")]
  public static extern double ITRFCalInData_dZVelocity_get(HandleRef jarg1);

  /// <summary>
  /// Constructor and delete for ITRFCalInData.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_ITRFCalInData")]
  public static extern IntPtr new_ITRFCalInData();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_ITRFCalInData")]
  public static extern void delete_ITRFCalInData(HandleRef jarg1);

  /// <summary>
  /// CITRFCalculate has a constructor and delete, a conversion export and a test export.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CITRFCalculate")]
  public static extern IntPtr new_CITRFCalculate();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CITRFCalculate")]
  public static extern void delete_CITRFCalculate(HandleRef jarg1);

  /// <summary>
  /// CalITRFConvert takes an input handle and returns an IntPtr result.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CITRFCalculate_CalITRFConvert")]
  public static extern IntPtr CITRFCalculate_CalITRFConvert(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// TestCal takes only the handle and returns nothing.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CITRFCalculate_TestCal")]
  public static extern void CITRFCalculate_TestCal(HandleRef jarg1);

  /// <summary>
  /// CRtcm31Convert provides message processing, coordinate conversion and, for each parameter
  /// kind, a get, a set with a flag, and isUseInput and isValid queries.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_new_CRtcm31Convert")]
  public static extern IntPtr new_CRtcm31Convert();

  [DllImport("CoordConvertLib", EntryPoint="CSharp_delete_CRtcm31Convert")]
  public static extern void delete_CRtcm31Convert(HandleRef jarg1);

  /// <summary>
  /// ProcessRTK and Process each take a string and an int. The string is converted with the default
  /// narrow encoding, so on Windows characters outside the ANSI code page do not reach the native
  /// side unchanged.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_ProcessRTK")]
  public static extern bool CRtcm31Convert_ProcessRTK(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_Process")]
  public static extern bool CRtcm31Convert_Process(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// setPassword takes a string like any other string argument.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setPassword")]
  public static extern void CRtcm31Convert_setPassword(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Unlike CCoordinateConvert's void conversions, these return a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_BLHToxyh")]
  public static extern bool CRtcm31Convert_BLHToxyh(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_xyhToBLH")]
  public static extern bool CRtcm31Convert_xyhToBLH(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The ellipsoid getters return raw addresses.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getSouceEllipsoid")]
  public static extern IntPtr CRtcm31Convert_getSouceEllipsoid(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getDestinationEllipsoid")]
  public static extern IntPtr CRtcm31Convert_getDestinationEllipsoid(HandleRef jarg1);

  /// <summary>
  /// Each set call here takes a bool plus an object handle. Each parameter kind also has matching
  /// isUseInput and isValid queries that return bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setDestEllipsoid")]
  public static extern void CRtcm31Convert_setDestEllipsoid(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputDestEllipsoid")]
  public static extern bool CRtcm31Convert_isUseInputDestEllipsoid(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidEllipsoid")]
  public static extern bool CRtcm31Convert_isValidEllipsoid(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getProjectionPar")]
  public static extern IntPtr CRtcm31Convert_getProjectionPar(HandleRef jarg1);

  /// <summary>
  /// Note the asymmetry in names: getProjectionPar but setProjectPar. The EntryPoint strings carry
  /// the exact native names.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setProjectPar")]
  public static extern void CRtcm31Convert_setProjectPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputProjectPar")]
  public static extern bool CRtcm31Convert_isUseInputProjectPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidProjectPar")]
  public static extern bool CRtcm31Convert_isValidProjectPar(HandleRef jarg1);

  /// <summary>
  /// The seven-parameter get, set, isUseInput and isValid exports follow the same four-call
  /// pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getSevenPar")]
  public static extern IntPtr CRtcm31Convert_getSevenPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setSevenPar")]
  public static extern void CRtcm31Convert_setSevenPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputSevenPar")]
  public static extern bool CRtcm31Convert_isUseInputSevenPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidSevenPar")]
  public static extern bool CRtcm31Convert_isValidSevenPar(HandleRef jarg1);

  /// <summary>
  /// The four-parameter group follows the same pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getFourPar")]
  public static extern IntPtr CRtcm31Convert_getFourPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setFourPar")]
  public static extern void CRtcm31Convert_setFourPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputFourPar")]
  public static extern bool CRtcm31Convert_isUseInputFourPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidFourPar")]
  public static extern bool CRtcm31Convert_isValidFourPar(HandleRef jarg1);

  /// <summary>
  /// The vertical balancing group follows the same pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getVerticalBalancingPar")]
  public static extern IntPtr CRtcm31Convert_getVerticalBalancingPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setVerticalBalancingPar")]
  public static extern void CRtcm31Convert_setVerticalBalancingPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputVerticalBalancingPar")]
  public static extern bool CRtcm31Convert_isUseInputVerticalBalancingPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidVerticalBalancingPar")]
  public static extern bool CRtcm31Convert_isValidVerticalBalancingPar(HandleRef jarg1);

  /// <summary>
  /// The height fitting group follows the same pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getHeightFittingPar")]
  public static extern IntPtr CRtcm31Convert_getHeightFittingPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setHeightFittingPar")]
  public static extern void CRtcm31Convert_setHeightFittingPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputHeightFittingPar")]
  public static extern bool CRtcm31Convert_isUseInputHeightFittingPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidHeightFittingPar")]
  public static extern bool CRtcm31Convert_isValidHeightFittingPar(HandleRef jarg1);

  /// <summary>
  /// The correction group follows the same pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getCorrectPar")]
  public static extern IntPtr CRtcm31Convert_getCorrectPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setCorrectPar")]
  public static extern void CRtcm31Convert_setCorrectPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputCorrectPar")]
  public static extern bool CRtcm31Convert_isUseInputCorrectPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidCorrectPar")]
  public static extern bool CRtcm31Convert_isValidCorrectPar(HandleRef jarg1);

  /// <summary>
  /// The geoid group follows the same pattern.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getGeoidPar")]
  public static extern IntPtr CRtcm31Convert_getGeoidPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_setGeoidPar")]
  public static extern void CRtcm31Convert_setGeoidPar(HandleRef jarg1, bool jarg2, HandleRef jarg3);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isUseInputGeoidPar")]
  public static extern bool CRtcm31Convert_isUseInputGeoidPar(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidGeoidPar")]
  public static extern bool CRtcm31Convert_isValidGeoidPar(HandleRef jarg1);

  /// <summary>
  /// getCoordOffset takes two doubles and an output handle and returns a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getCoordOffset")]
  public static extern bool CRtcm31Convert_getCoordOffset(HandleRef jarg1, double jarg2, double jarg3, HandleRef jarg4);

  /// <summary>
  /// getRtcmGrid returns the address of a grid object as an IntPtr.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_getRtcmGrid")]
  public static extern IntPtr CRtcm31Convert_getRtcmGrid(HandleRef jarg1);

  /// <summary>
  /// Eight isValidRtcm queries, one per message number in the export names, each returning a bool.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1021")]
  public static extern bool CRtcm31Convert_isValidRtcm1021(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1022")]
  public static extern bool CRtcm31Convert_isValidRtcm1022(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1023")]
  public static extern bool CRtcm31Convert_isValidRtcm1023(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1024")]
  public static extern bool CRtcm31Convert_isValidRtcm1024(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1025")]
  public static extern bool CRtcm31Convert_isValidRtcm1025(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1026")]
  public static extern bool CRtcm31Convert_isValidRtcm1026(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm1027")]
  public static extern bool CRtcm31Convert_isValidRtcm1027(HandleRef jarg1);

  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isValidRtcm4068")]
  public static extern bool CRtcm31Convert_isValidRtcm4068(HandleRef jarg1);

  /// <summary>
  /// isPasswordError returns a bool and no other detail.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_isPasswordError")]
  public static extern bool CRtcm31Convert_isPasswordError(HandleRef jarg1);

  /// <summary>
  /// clear takes only the handle and returns nothing.
  /// </summary>
  [DllImport("CoordConvertLib", EntryPoint="CSharp_CRtcm31Convert_clear")]
  public static extern void CRtcm31Convert_clear(HandleRef jarg1);
}
