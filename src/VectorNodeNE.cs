/*
 * Wraps a native vector of tagNodeNE, held through a HandleRef, as a managed list: each operation
 * forwards the handle to a RoadLibPINVOKE entry point. After most native calls the wrapper checks
 * SWIGPendingException and rethrows any error the native side left pending. The ownership flag
 * decides whether Dispose, or the finalizer, deletes the native vector. Enumeration goes through a
 * nested enumerator that records the count at its start and stops once the count changes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class VectorNodeNE : IDisposable, IEnumerable, IEnumerable<tagNodeNE> {
  /// <summary>
  /// Handle to the native vector; Dispose sets it to zero, after which further calls pass a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; all public constructors set it, while
  /// the internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn false leaves deleting it to whoever passed it in.
  /// </summary>
  internal VectorNodeNE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(VectorNodeNE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorNodeNE() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this instance. The native delete happens only while the wrapper owns the
  /// vector and the handle is non-zero, and the owner flag is cleared first, so a second call, or
  /// the finalizer after an explicit Dispose, deletes nothing. SuppressFinalize then stops the
  /// finalizer from running.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_VectorNodeNE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds a new native vector, then adds each element in order; the foreach casts each item to
  /// tagNodeNE, so a collection holding any other type throws InvalidCastException partway through.
  /// </summary>
  public VectorNodeNE(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (tagNodeNE element in c) {
      this.Add(element);
    }
  }

  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public tagNodeNE this[int index]  {
    get {
      // Returns a wrapper that does not own its native element, so it is only good while that
      // element stays in this vector.
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // The int is compared with the uint size as a long, so for example -1 against a size of 0
      // throws here instead of wrapping around in the cast below.
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // Native size is unsigned and is cast to int.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(tagNodeNE[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(tagNodeNE[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// After all checks, copies count elements one at a time through getitemcopy, so every array
  /// entry owns its own native copy and stays usable after this vector changes or is disposed. For
  /// example, index 2 with count 3 on a vector of 4 fails because 2+3 exceeds 4.
  /// </summary>
  public void CopyTo(int index, tagNodeNE[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }
  
  IEnumerator<tagNodeNE> System.Collections.Generic.IEnumerable<tagNodeNE>.GetEnumerator() {
    return new VectorNodeNEEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new VectorNodeNEEnumerator(this);
  }

  /// <summary>
  /// foreach over a VectorNodeNE binds to this public method and gets the concrete enumerator type.
  /// </summary>
  public VectorNodeNEEnumerator GetEnumerator() {
    return new VectorNodeNEEnumerator(this);
  }

  /// <summary>
  /// Detects a changed collection only by a change in Count, so replacing an element through the
  /// indexer goes unnoticed.
  /// </summary>
  public sealed class VectorNodeNEEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<tagNodeNE> 
  , IDisposable {
    private VectorNodeNE collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public VectorNodeNEEnumerator(VectorNodeNE collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // Count at creation is the reference that MoveNext and Reset compare against.
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public tagNodeNE Current {
      get {
        // Checks run in this order: not started, past the end, then a null element left by a
        // MoveNext that returned false.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (tagNodeNE)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe IEnumerator.MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Moves on only while the next index exists and the count still equals the snapshot; with a
      // snapshot of 3, removing one element makes size 2 and MoveNext return false from then on.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // The element is fetched through the indexer, so it does not own its native memory.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before the check, so even a failing Reset leaves the enumerator at
      // its start.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Only resets position; the collection itself is not disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    RoadLibPINVOKE.VectorNodeNE_Clear(swigCPtr);
  }

  public void Add(tagNodeNE x) {
    // Passes the element's native handle; a null element becomes a zero handle through getCPtr.
    RoadLibPINVOKE.VectorNodeNE_Add(swigCPtr, tagNodeNE.getCPtr(x));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return RoadLibPINVOKE.VectorNodeNE_size(swigCPtr);
  }

  private uint capacity() {
    return RoadLibPINVOKE.VectorNodeNE_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    RoadLibPINVOKE.VectorNodeNE_reserve(swigCPtr, n);
  }

  public VectorNodeNE() : this(RoadLibPINVOKE.new_VectorNodeNE__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a new native vector from other's contents; this wrapper owns the result.
  /// </summary>
  public VectorNodeNE(VectorNodeNE other) : this(RoadLibPINVOKE.new_VectorNodeNE__SWIG_1(VectorNodeNE.getCPtr(other)), true) {
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorNodeNE(int capacity) : this(RoadLibPINVOKE.new_VectorNodeNE__SWIG_2(capacity), true) {
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private tagNodeNE getitemcopy(int index) {
    // Unlike getitem, the wrapper owns the returned element, so it is deleted separately from the
    // vector.
    tagNodeNE ret = new tagNodeNE(RoadLibPINVOKE.VectorNodeNE_getitemcopy(swigCPtr, index), true);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private tagNodeNE getitem(int index) {
    tagNodeNE ret = new tagNodeNE(RoadLibPINVOKE.VectorNodeNE_getitem(swigCPtr, index), false);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, tagNodeNE val) {
    RoadLibPINVOKE.VectorNodeNE_setitem(swigCPtr, index, tagNodeNE.getCPtr(val));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorNodeNE values) {
    RoadLibPINVOKE.VectorNodeNE_AddRange(swigCPtr, VectorNodeNE.getCPtr(values));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorNodeNE GetRange(int index, int count) {
    IntPtr cPtr = RoadLibPINVOKE.VectorNodeNE_GetRange(swigCPtr, index, count);
    // A zero native result gives null instead of a wrapper; otherwise the new vector is owned by
    // the wrapper returned.
    VectorNodeNE ret = (cPtr == IntPtr.Zero) ? null : new VectorNodeNE(cPtr, true);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, tagNodeNE x) {
    RoadLibPINVOKE.VectorNodeNE_Insert(swigCPtr, index, tagNodeNE.getCPtr(x));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorNodeNE values) {
    RoadLibPINVOKE.VectorNodeNE_InsertRange(swigCPtr, index, VectorNodeNE.getCPtr(values));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    RoadLibPINVOKE.VectorNodeNE_RemoveAt(swigCPtr, index);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    RoadLibPINVOKE.VectorNodeNE_RemoveRange(swigCPtr, index, count);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public static VectorNodeNE Repeat(tagNodeNE value, int count) {
    // Static: builds a new owned vector holding count copies of value, or returns null when the
    // native call returns a zero pointer.
    IntPtr cPtr = RoadLibPINVOKE.VectorNodeNE_Repeat(tagNodeNE.getCPtr(value), count);
    VectorNodeNE ret = (cPtr == IntPtr.Zero) ? null : new VectorNodeNE(cPtr, true);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    RoadLibPINVOKE.VectorNodeNE_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    RoadLibPINVOKE.VectorNodeNE_Reverse__SWIG_1(swigCPtr, index, count);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VectorNodeNE values) {
    // Overwrites the elements starting at index with those in values; range errors surface through
    // the pending-exception check.
    RoadLibPINVOKE.VectorNodeNE_SetRange(swigCPtr, index, VectorNodeNE.getCPtr(values));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }
}
