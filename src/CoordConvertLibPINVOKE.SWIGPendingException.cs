/*
 * Set stores an exception for the current thread. After its native call returns, a wrapper checks
 * Pending and throws whatever Retrieve hands back, as the strName setter of
 * CoordinateSystem_EllipsoidParameter does.
 */
using System;

internal partial class CoordConvertLibPINVOKE {

  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads, unlike the per-thread slot above, so Pending and Retrieve also check
    /// this thread's slot before acting on a non-zero count.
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

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus will be lost", e);
      pendingException = e;
      lock(typeof(CoordConvertLibPINVOKE)) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(CoordConvertLibPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }
}
