/*
 * Carries a raw native float pointer as an opaque handle. It has no members to read the data and
 * no Dispose, so it never frees what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_float {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored, and the pointer is stored whatever its value.
  /// </summary>
  internal SWIGTYPE_p_float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_float() {
    // This constructor leaves the handle at zero.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
