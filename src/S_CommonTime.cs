/*
 * Wraps a native time record so managed code can read and write its year, month, day, hour, minute
 * and fractional second. Each property access calls straight into the native object through
 * PPKSloveLibPINVOKE, and no value is cached on the managed side. The wrapper holds the native
 * pointer and an ownership flag. Only owning wrappers delete the native record when they are
 * disposed or finalized.
 */
using System;

public class S_CommonTime : IDisposable {
    /// <summary>
    /// Native address paired with this wrapper, which keeps the wrapper reachable for the whole of
    /// each native call that receives it.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must free the native record. The public constructors pass true,
    /// while the StartTime and EndTime getters of S_RTKConfig pass false.
    /// </summary>
    protected bool swigCMemOwn;

    internal S_CommonTime(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so a null argument reaches the native call as a zero
    /// pointer instead of throwing here.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(S_CommonTime obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~S_CommonTime() {
        Dispose();
    }

    /// <summary>
    /// The handle is zeroed after the first run, so later calls, including the finalizer's, skip
    /// the delete. The flag is cleared before delete, so the same pointer is never freed twice.
    /// </summary>
    public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_S_CommonTime(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Reading twice can return different values if native code changed the record in between,
    /// because nothing is held here.
    /// </summary>
    public int year {
        get {
            return PPKSloveLibPINVOKE.S_CommonTime_year_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_CommonTime_year_set(swigCPtr, value);
        }
    }

    public int month {
        get {
            return PPKSloveLibPINVOKE.S_CommonTime_month_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_CommonTime_month_set(swigCPtr, value);
        }
    }

    public int day {
        get {
            return PPKSloveLibPINVOKE.S_CommonTime_day_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_CommonTime_day_set(swigCPtr, value);
        }
    }

    public int hour {
        get {
            return PPKSloveLibPINVOKE.S_CommonTime_hour_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_CommonTime_hour_set(swigCPtr, value);
        }
    }

    public int minute {
        get {
            return PPKSloveLibPINVOKE.S_CommonTime_minute_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_CommonTime_minute_set(swigCPtr, value);
        }
    }

    public double second {
        get {
            return PPKSloveLibPINVOKE.S_CommonTime_second_get(swigCPtr);
        }
        set {
            PPKSloveLibPINVOKE.S_CommonTime_second_set(swigCPtr, value);
        }
    }

    public S_CommonTime() : this(PPKSloveLibPINVOKE.new_S_CommonTime__SWIG_0(), true) {
    }

    public S_CommonTime(int yy, int mm, int dd, int hh, int m0, double sec) : this(PPKSloveLibPINVOKE.new_S_CommonTime__SWIG_1(yy, mm, dd, hh, m0, sec), true) {
    }

    /// <summary>
    /// Builds an owned native copy of ct. If the native side recorded an error, it is thrown after
    /// this wrapper has already taken the returned pointer.
    /// </summary>
    public S_CommonTime(S_CommonTime ct) : this(PPKSloveLibPINVOKE.new_S_CommonTime__SWIG_2(S_CommonTime.getCPtr(ct)), true) {
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }
}
