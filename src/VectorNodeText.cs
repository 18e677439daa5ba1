/*
 * Wraps a native vector of tagNodeText behind a HandleRef and presents it as a managed list,
 * forwarding each operation to a RoadLibPINVOKE entry point. Errors raised on the native side are
 * left pending and rethrown by the check that follows most calls. Whether Dispose or the finalizer
 * deletes the native vector depends on the ownership flag set at construction. Enumeration uses a
 * nested enumerator that remembers the count it started with and stops when that count changes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class VectorNodeText : IDisposable, IEnumerable, IEnumerable<tagNodeText> {
  /// <summary>
  /// Native vector handle; reset to zero by Dispose, after which any call passes a null pointer to
  /// the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper is responsible for deleting the native vector; every public constructor
  /// passes true.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; with cMemoryOwn false this wrapper never deletes it.
  /// </summary>
  internal VectorNodeText(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle so the native function sees a null pointer instead of a
  /// managed exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(VectorNodeText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorNodeText() {
    Dispose();
  }

  /// <summary>
  /// Locked on this instance; clears the ownership flag before calling the native delete and then
  /// zeroes the handle, so repeated calls, or the finalizer after an explicit Dispose, delete
  /// nothing more. SuppressFinalize keeps the finalizer from running again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          RoadLibPINVOKE.delete_VectorNodeText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Starts from an empty native vector and appends items in order; because foreach casts each item
  /// to tagNodeText, an item of another type throws InvalidCastException after the earlier ones
  /// were added.
  /// </summary>
  public VectorNodeText(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (tagNodeText element in c) {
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

  public tagNodeText this[int index]  {
    get {
      // The returned wrapper does not own its native element and is only good while that element
      // remains in this vector.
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
      // value is widened to long for the comparison with the uint size, so a negative value such
      // as -5 throws here before reaching the uint cast.
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // Casts the unsigned native size to int.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(tagNodeText[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(tagNodeText[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates every argument before copying anything, then copies element by element through
  /// getitemcopy, so each array entry owns an independent native copy. For example, arrayIndex 1
  /// with count 4 into an array of length 4 fails because 1+4 exceeds 4.
  /// </summary>
  public void CopyTo(int index, tagNodeText[] array, int arrayIndex, int count)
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
  
  IEnumerator<tagNodeText> System.Collections.Generic.IEnumerable<tagNodeText>.GetEnumerator() {
    return new VectorNodeTextEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new VectorNodeTextEnumerator(this);
  }

  /// <summary>
  /// foreach over a VectorNodeText uses this public method and gets the concrete enumerator type.
  /// </summary>
  public VectorNodeTextEnumerator GetEnumerator() {
    return new VectorNodeTextEnumerator(this);
  }

  /// <summary>
  /// Notices modification only as a change in Count; setting an element through the indexer keeps
  /// the count and is not detected.
  /// </summary>
  public sealed class VectorNodeTextEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<tagNodeText> 
  , IDisposable {
    private VectorNodeText collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public VectorNodeTextEnumerator(VectorNodeText collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // Count at creation; MoveNext and Reset compare the live count with this value.
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public tagNodeText Current {
      get {
        // The order of checks decides the message: not started, past the end, then a null element
        // left by a MoveNext that returned false.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (tagNodeText)currentObject;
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
      // Advances only while another index exists and the live count equals the snapshot; with a
      // snapshot of 2, adding an element makes size 3 and every later MoveNext return false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Fetched through the indexer, so the current element does not own its native memory.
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
      // Position is cleared before this check, so the enumerator is back at its start even when
      // Reset throws.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Resets the position only; the collection is left as it is.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    RoadLibPINVOKE.VectorNodeText_Clear(swigCPtr);
  }

  public void Add(tagNodeText x) {
    // Sends the element's native handle; a null element is passed as a zero handle through
    // getCPtr.
    RoadLibPINVOKE.VectorNodeText_Add(swigCPtr, tagNodeText.getCPtr(x));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return RoadLibPINVOKE.VectorNodeText_size(swigCPtr);
  }

  private uint capacity() {
    return RoadLibPINVOKE.VectorNodeText_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    RoadLibPINVOKE.VectorNodeText_reserve(swigCPtr, n);
  }

  public VectorNodeText() : this(RoadLibPINVOKE.new_VectorNodeText__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a new native vector from other's contents, owned by this wrapper.
  /// </summary>
  public VectorNodeText(VectorNodeText other) : this(RoadLibPINVOKE.new_VectorNodeText__SWIG_1(VectorNodeText.getCPtr(other)), true) {
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorNodeText(int capacity) : this(RoadLibPINVOKE.new_VectorNodeText__SWIG_2(capacity), true) {
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private tagNodeText getitemcopy(int index) {
    // Unlike getitem, marks the returned wrapper as owner, so the element is deleted on its own
    // and outlives changes to the vector.
    tagNodeText ret = new tagNodeText(RoadLibPINVOKE.VectorNodeText_getitemcopy(swigCPtr, index), true);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private tagNodeText getitem(int index) {
    tagNodeText ret = new tagNodeText(RoadLibPINVOKE.VectorNodeText_getitem(swigCPtr, index), false);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, tagNodeText val) {
    RoadLibPINVOKE.VectorNodeText_setitem(swigCPtr, index, tagNodeText.getCPtr(val));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorNodeText values) {
    RoadLibPINVOKE.VectorNodeText_AddRange(swigCPtr, VectorNodeText.getCPtr(values));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorNodeText GetRange(int index, int count) {
    IntPtr cPtr = RoadLibPINVOKE.VectorNodeText_GetRange(swigCPtr, index, count);
    // Returns null when the native call yields a zero pointer; otherwise the returned vector owns
    // its native memory.
    VectorNodeText ret = (cPtr == IntPtr.Zero) ? null : new VectorNodeText(cPtr, true);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, tagNodeText x) {
    RoadLibPINVOKE.VectorNodeText_Insert(swigCPtr, index, tagNodeText.getCPtr(x));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorNodeText values) {
    RoadLibPINVOKE.VectorNodeText_InsertRange(swigCPtr, index, VectorNodeText.getCPtr(values));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    RoadLibPINVOKE.VectorNodeText_RemoveAt(swigCPtr, index);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    RoadLibPINVOKE.VectorNodeText_RemoveRange(swigCPtr, index, count);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public static VectorNodeText Repeat(tagNodeText value, int count) {
    // Static: builds a new owned vector with count copies of value, or returns null when the
    // native call returns a zero pointer.
    IntPtr cPtr = RoadLibPINVOKE.VectorNodeText_Repeat(tagNodeText.getCPtr(value), count);
    VectorNodeText ret = (cPtr == IntPtr.Zero) ? null : new VectorNodeText(cPtr, true);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    RoadLibPINVOKE.VectorNodeText_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    RoadLibPINVOKE.VectorNodeText_Reverse__SWIG_1(swigCPtr, index, count);
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VectorNodeText values) {
    // Overwrites elements starting at index with the contents of values; range errors come back
    // through the pending-exception check.
    RoadLibPINVOKE.VectorNodeText_SetRange(swigCPtr, index, VectorNodeText.getCPtr(values));
    if (RoadLibPINVOKE.SWIGPendingException.Pending) throw RoadLibPINVOKE.SWIGPendingException.Retrieve();
  }
}
