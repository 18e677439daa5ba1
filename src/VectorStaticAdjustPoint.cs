/*
 * Wraps a native vector of Static_AdjustPoint so that it can be filled with Add, read by index or
 * walked with foreach. The public constructor creates an empty native vector that this object owns
 * and deletes on Dispose; the internal one may wrap a pointer it does not own. The nested
 * enumerator reads elements through the indexer and asks Count again on every step to notice
 * changes.
 */
using System;
using System.Runtime.InteropServices;

public class VectorStaticAdjustPoint : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Static_AdjustPoint> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VectorStaticAdjustPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStaticAdjustPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStaticAdjustPoint() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          StaticSloveLibPINVOKE.delete_VectorStaticAdjustPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Static_AdjustPoint this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<Static_AdjustPoint> System.Collections.Generic.IEnumerable<Static_AdjustPoint>.GetEnumerator() {
    return new VectorStaticAdjustPointEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new VectorStaticAdjustPointEnumerator(this);
  }

  public VectorStaticAdjustPointEnumerator GetEnumerator() {
    return new VectorStaticAdjustPointEnumerator(this);
  }

  /// <summary>
  /// Keeps the element count seen at creation. An index of -1 means it is before the first element,
  /// and currentObject holds the element read by the last successful MoveNext.
  /// </summary>
  public sealed class VectorStaticAdjustPointEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Static_AdjustPoint> {
    private VectorStaticAdjustPoint collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public VectorStaticAdjustPointEnumerator(VectorStaticAdjustPoint collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public Static_AdjustPoint Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (Static_AdjustPoint)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Steps only while the next index is below the native count and that count still equals the
      // one taken at creation. For example, with 3 elements at creation and one Add during the
      // loop, the next call sees 4 and returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Rewinds first and then throws if the native count has changed since creation, so after a
      // change the enumerator cannot be reused.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    StaticSloveLibPINVOKE.VectorStaticAdjustPoint_Clear(swigCPtr);
  }

  public void Add(Static_AdjustPoint x) {
    // Passes the element's native pointer; a null element becomes a zero pointer through getCPtr.
    StaticSloveLibPINVOKE.VectorStaticAdjustPoint_Add(swigCPtr, Static_AdjustPoint.getCPtr(x));
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return StaticSloveLibPINVOKE.VectorStaticAdjustPoint_size(swigCPtr);
  }

  /// <summary>
  /// Starts with an empty native vector that this wrapper owns, so Dispose deletes it.
  /// </summary>
  public VectorStaticAdjustPoint() : this(StaticSloveLibPINVOKE.new_VectorStaticAdjustPoint__SWIG_0(), true) {
  }

  private Static_AdjustPoint getitem(int index) {
    // The element wrapper is non-owning; disposing it leaves the native element in place.
    Static_AdjustPoint ret = new Static_AdjustPoint(StaticSloveLibPINVOKE.VectorStaticAdjustPoint_getitem(swigCPtr, index), false);
    if (StaticSloveLibPINVOKE.SWIGPendingException.Pending) throw StaticSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
