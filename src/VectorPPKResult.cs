/*
 * Presents a native vector of PPKResult items as a .NET list. Every read, write, insert and
 * removal goes through PPKSloveLibPINVOKE against the handle in swigCPtr, and most of these calls
 * then rethrow any exception the native side left pending. The indexer hands out non-owning
 * element wrappers, while CopyTo fills arrays with owning ones. The nested enumerator snapshots
 * Count when created and stops when the size changes. Whether Dispose deletes the native vector
 * depends on the ownership flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class VectorPPKResult : IDisposable, IEnumerable, IEnumerable<PPKResult> {
  // Pointer to the native C++ instance.
  private HandleRef swigCPtr;

  // Flag indicating if this instance should call the native delete method. 
  protected bool swigCMemOwn;

  /// <summary>
  /// With ownership true, Dispose or the finalizer deletes the native vector; GetRange and Repeat
  /// wrap their results this way.
  /// </summary>
  internal VectorPPKResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector becomes a zero handle, so native calls can receive it.
  /// </summary>
  internal static HandleRef getCPtr(VectorPPKResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorPPKResult() {
      Dispose();
  }

  /// <summary>
  /// Deletes the native vector only when the handle is nonzero and owned, then zeroes the handle so
  /// later calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_VectorPPKResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Creates an empty native vector first, then adds items in enumeration order; a null
    /// collection throws before any add, and a non-PPKResult element fails the cast inside foreach.
    /// </summary>
    public VectorPPKResult(ICollection c) : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (PPKResult element in c) {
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

    /// <summary>
    /// The getter returns a wrapper with ownership false, so disposing it never deletes the native
    /// element. Indexes are not checked here; getitem and setitem rethrow any pending native
    /// exception.
    /// </summary>
    public PPKResult this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    /// <summary>
    /// The setter refuses a value below the current size, e.g. Count 5 with Capacity = 3 throws;
    /// otherwise it reserves that many slots. The getter casts the native unsigned capacity to int.
    /// </summary>
    public int Capacity {
      get {
	return (int)capacity();
      }
      set {
	if (value < size())
	  throw new ArgumentOutOfRangeException("Capacity");
	reserve((uint)value);
      }
    }

    /// <summary>
    /// Casts the native unsigned size to int on every read, so each access is a native call.
    /// </summary>
    public int Count {
      get {
	return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
	return false;
      }
    }

    /// <summary>
    /// Both short overloads copy the whole vector starting from source index 0.
    /// </summary>
    public void CopyTo(PPKResult[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PPKResult[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All checks run before anything is copied, so a failing call leaves the array untouched; e.g.
    /// Count 4, arrayIndex 2 and array length 5 give 2+4 &gt; 5 and throw. Each slot then receives
    /// an owning wrapper from getitemcopy.
    /// </summary>
    public void CopyTo(int index, PPKResult[] array, int arrayIndex, int count)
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

    System.Collections.Generic.IEnumerator<PPKResult> System.Collections.Generic.IEnumerable<PPKResult>.GetEnumerator() {
      return new VectorPPKResultEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorPPKResultEnumerator(this);
    }

    /// <summary>
    /// The public overload lets foreach bind to the concrete enumerator; both interface versions
    /// return the same type.
    /// </summary>
    public VectorPPKResultEnumerator GetEnumerator() {
      return new VectorPPKResultEnumerator(this);
    }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class VectorPPKResultEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<PPKResult> {
    private VectorPPKResult collectionRef;
    /// <summary>
    /// -1 before the first MoveNext; left at the last valid position when MoveNext fails.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the item fetched by the last successful MoveNext and is null otherwise, which Current
    /// reports as a modified collection.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at creation; MoveNext and Reset compare the live count against it.
    /// </summary>
    private int currentSize;

    public VectorPPKResultEnumerator(VectorPPKResult collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public PPKResult Current {
      // Checks run in order: not started, past the snapshot's end, then no current item. With 2
      // items, a third MoveNext fails, leaving the index at 1 with a null object, so Current
      // reports "Collection modified."
      get {
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (PPKResult)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
	return Current;
      }
    }

    /// <summary>
    /// Advances only while a next item exists and the live count still equals the snapshot; e.g.
    /// snapshot 3 and an Add making 4 returns false rather than throwing. Items come through the
    /// indexer, so they are non-owning wrappers.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	currentObject = collectionRef[currentIndex];
      }
      else {
	currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Rewinds first and checks the size afterwards, so the enumerator is already reset when the
    /// exception escapes.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only rewinds; the enumerator holds no native resource of its own.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// No pending-exception check follows this call.
  /// </summary>
  public void Clear() {
    PPKSloveLibPINVOKE.VectorPPKResult_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes only x's handle; a null x becomes a zero handle through getCPtr, and any pending native
  /// exception is rethrown.
  /// </summary>
  public void Add(PPKResult x) {
    PPKSloveLibPINVOKE.VectorPPKResult_Add(swigCPtr, PPKResult.getCPtr(x));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve are the private native primitives behind Count and Capacity.
  /// </summary>
  private uint size() {
    uint ret = PPKSloveLibPINVOKE.VectorPPKResult_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = PPKSloveLibPINVOKE.VectorPPKResult_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    PPKSloveLibPINVOKE.VectorPPKResult_reserve(swigCPtr, n);
  }

  public VectorPPKResult() : this(PPKSloveLibPINVOKE.new_VectorPPKResult__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds the new vector from other's handle, and this wrapper owns the result.
  /// </summary>
  public VectorPPKResult(VectorPPKResult other) : this(PPKSloveLibPINVOKE.new_VectorPPKResult__SWIG_1(VectorPPKResult.getCPtr(other)), true) {
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorPPKResult(int capacity) : this(PPKSloveLibPINVOKE.new_VectorPPKResult__SWIG_2(capacity), true) {
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership true: the returned wrapper deletes its own native object when disposed; CopyTo uses
  /// it.
  /// </summary>
  private PPKResult getitemcopy(int index) {
    PPKResult ret = new PPKResult(PPKSloveLibPINVOKE.VectorPPKResult_getitemcopy(swigCPtr, index), true);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false: the wrapper never deletes the native element; the indexer, and so
  /// enumeration, use it.
  /// </summary>
  private PPKResult getitem(int index) {
    PPKResult ret = new PPKResult(PPKSloveLibPINVOKE.VectorPPKResult_getitem(swigCPtr, index), false);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PPKResult val) {
    PPKSloveLibPINVOKE.VectorPPKResult_setitem(swigCPtr, index, PPKResult.getCPtr(val));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorPPKResult values) {
    PPKSloveLibPINVOKE.VectorPPKResult_AddRange(swigCPtr, VectorPPKResult.getCPtr(values));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; otherwise the caller owns the new
  /// vector.
  /// </summary>
  public VectorPPKResult GetRange(int index, int count) {
    IntPtr cPtr = PPKSloveLibPINVOKE.VectorPPKResult_GetRange(swigCPtr, index, count);
    VectorPPKResult ret = (cPtr == IntPtr.Zero) ? null : new VectorPPKResult(cPtr, true);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is passed unchecked; any native error comes back as the rethrown pending exception.
  /// </summary>
  public void Insert(int index, PPKResult x) {
    PPKSloveLibPINVOKE.VectorPPKResult_Insert(swigCPtr, index, PPKResult.getCPtr(x));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorPPKResult values) {
    PPKSloveLibPINVOKE.VectorPPKResult_InsertRange(swigCPtr, index, VectorPPKResult.getCPtr(values));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    PPKSloveLibPINVOKE.VectorPPKResult_RemoveAt(swigCPtr, index);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    PPKSloveLibPINVOKE.VectorPPKResult_RemoveRange(swigCPtr, index, count);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned vector from value's handle, or returns null for a zero pointer.
  /// </summary>
  public static VectorPPKResult Repeat(PPKResult value, int count) {
    IntPtr cPtr = PPKSloveLibPINVOKE.VectorPPKResult_Repeat(PPKResult.getCPtr(value), count);
    VectorPPKResult ret = (cPtr == IntPtr.Zero) ? null : new VectorPPKResult(cPtr, true);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the ranged overload, no pending-exception check follows this call.
  /// </summary>
  public void Reverse() {
    PPKSloveLibPINVOKE.VectorPPKResult_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    PPKSloveLibPINVOKE.VectorPPKResult_Reverse__SWIG_1(swigCPtr, index, count);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VectorPPKResult values) {
    PPKSloveLibPINVOKE.VectorPPKResult_SetRange(swigCPtr, index, VectorPPKResult.getCPtr(values));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

}
