/*
 * Exposes a native object holding two XYZCoord values, Source and Objective, and reads or writes
 * them straight through CoordConvertLibPINVOKE, so nothing is cached on the managed side. The
 * public constructor allocates a native object and owns it. The internal constructor wraps an
 * existing pointer with whatever ownership the caller passes. Dispose, also run by the finalizer,
 * frees the object only when it is owned.
 */
using System;
using System.Runtime.InteropServices;

public class Calculate_SevenParameter : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Calculate_SevenParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Calculate_SevenParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Calculate_SevenParameter() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose, from the finalizer or
          // another caller, cannot free the same native object twice.
          swigCMemOwn = false;
          CoordConvertLibPINVOKE.delete_Calculate_SevenParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public XYZCoord Source { set {
      // A null value is passed as a zero pointer.
      CoordConvertLibPINVOKE.Calculate_SevenParameter_Source_set(swigCPtr, XYZCoord.getCPtr(value));
    }  get {
      // This wrapper does not own the memory, so disposing it frees nothing. It must not be used
      // after this object is disposed.
      IntPtr cPtr = CoordConvertLibPINVOKE.Calculate_SevenParameter_Source_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new XYZCoord(cPtr, false);
    } 
  }

  public XYZCoord Objective { set {
      CoordConvertLibPINVOKE.Calculate_SevenParameter_Objective_set(swigCPtr, XYZCoord.getCPtr(value));
    }  get {
      IntPtr cPtr = CoordConvertLibPINVOKE.Calculate_SevenParameter_Objective_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new XYZCoord(cPtr, false);
    } 
  }

  public Calculate_SevenParameter() : this(CoordConvertLibPINVOKE.new_Calculate_SevenParameter(), true) {
  }
}
