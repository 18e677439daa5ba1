/*
 * Presents a native vector of PostMarkPoint items as a .NET list, forwarding every operation
 * through PPKSloveLibPINVOKE with the handle in swigCPtr and, for most calls, rethrowing any
 * exception left pending natively. Element reads through the indexer give wrappers that do not own
 * the native item, whereas CopyTo produces owning wrappers. The nested enumerator records Count
 * when created and ends once the live size differs. The ownership flag set at construction decides
 * whether Dispose deletes the native vector.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class VectorPostMarkPoint : IDisposable, IEnumerable, IEnumerable<PostMarkPoint> {
  // Pointer to the native C++ instance.
  private HandleRef swigCPtr;

  // Flag indicating if this instance should call the native delete method. 
  protected bool swigCMemOwn;

  /// <summary>
  /// Ownership true makes Dispose or the finalizer delete the native vector; GetRange and Repeat
  /// use true for what they receive.
  /// </summary>
  internal VectorPostMarkPoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null vector to a zero handle for native calls.
  /// </summary>
  internal static HandleRef getCPtr(VectorPostMarkPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorPostMarkPoint() {
      Dispose();
  }

  /// <summary>
  /// Deletes only a nonzero, owned handle, clears the flag before deleting, and zeroes the handle
  /// so a repeat call skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_VectorPostMarkPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Starts from an empty native vector and adds items in enumeration order; a null argument
    /// throws before any add, and an element of another type fails foreach's cast.
    /// </summary>
    public VectorPostMarkPoint(ICollection c) : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (PostMarkPoint element in c) {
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
    /// The getter yields a wrapper with ownership false, so disposing it leaves the native element
    /// alone. No index check happens here; getitem and setitem rethrow any pending native
    /// exception.
    /// </summary>
    public PostMarkPoint this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    /// <summary>
    /// Setting below the current size throws, e.g. Count 4 with Capacity = 2; larger values go to
    /// reserve. Reads cast the native unsigned capacity to int.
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
    /// Every read is a native size call cast from unsigned to int.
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
    /// Both short overloads copy all items from source index 0.
    /// </summary>
    public void CopyTo(PostMarkPoint[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PostMarkPoint[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validation finishes before any copy, so a rejected call writes nothing; e.g. index 1, count
    /// 3 and Count 3 give 1+3 &gt; 3 and throw. Each copied slot gets an owning wrapper from
    /// getitemcopy.
    /// </summary>
    public void CopyTo(int index, PostMarkPoint[] array, int arrayIndex, int count)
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

    System.Collections.Generic.IEnumerator<PostMarkPoint> System.Collections.Generic.IEnumerable<PostMarkPoint>.GetEnumerator() {
      return new VectorPostMarkPointEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorPostMarkPointEnumerator(this);
    }

    /// <summary>
    /// Returning the concrete enumerator lets foreach use it directly; both interface versions
    /// return the same type.
    /// </summary>
    public VectorPostMarkPointEnumerator GetEnumerator() {
      return new VectorPostMarkPointEnumerator(this);
    }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class VectorPostMarkPointEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<PostMarkPoint> {
    private VectorPostMarkPoint collectionRef;
    /// <summary>
    /// Starts at -1 and stays on the last valid position after MoveNext fails.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Set by each successful MoveNext and nulled otherwise; Current treats null as a modified
    /// collection.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Size recorded at creation, later compared with the live count.
    /// </summary>
    private int currentSize;

    public VectorPostMarkPointEnumerator(VectorPostMarkPoint collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public PostMarkPoint Current {
      // Checks not started, past the recorded end, then no current item. After the last of 3
      // items, a failing MoveNext keeps index 2 but nulls the object, so Current reports
      // "Collection modified."
      get {
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (PostMarkPoint)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
	return Current;
      }
    }

    /// <summary>
    /// Steps only while another item exists and the live count matches the recorded one; e.g.
    /// recorded 2, then a RemoveAt making 1, returns false without throwing. Fetching through the
    /// indexer gives non-owning wrappers.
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
    /// Position is reset before the size check, so a thrown exception still leaves the enumerator
    /// rewound.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Just rewinds; there is no native resource to release.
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
    PPKSloveLibPINVOKE.VectorPostMarkPoint_Clear(swigCPtr);
  }

  /// <summary>
  /// Only x's handle is passed; a null x becomes a zero handle, and any pending native exception is
  /// rethrown.
  /// </summary>
  public void Add(PostMarkPoint x) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_Add(swigCPtr, PostMarkPoint.getCPtr(x));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve back Count and Capacity with direct native calls.
  /// </summary>
  private uint size() {
    uint ret = PPKSloveLibPINVOKE.VectorPostMarkPoint_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = PPKSloveLibPINVOKE.VectorPostMarkPoint_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_reserve(swigCPtr, n);
  }

  public VectorPostMarkPoint() : this(PPKSloveLibPINVOKE.new_VectorPostMarkPoint__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds the vector from other's handle, and the new wrapper owns it.
  /// </summary>
  public VectorPostMarkPoint(VectorPostMarkPoint other) : this(PPKSloveLibPINVOKE.new_VectorPostMarkPoint__SWIG_1(VectorPostMarkPoint.getCPtr(other)), true) {
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorPostMarkPoint(int capacity) : this(PPKSloveLibPINVOKE.new_VectorPostMarkPoint__SWIG_2(capacity), true) {
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership true: disposing the result deletes its own native object; CopyTo relies on this.
  /// </summary>
  private PostMarkPoint getitemcopy(int index) {
    PostMarkPoint ret = new PostMarkPoint(PPKSloveLibPINVOKE.VectorPostMarkPoint_getitemcopy(swigCPtr, index), true);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false: the wrapper never deletes the native element; the indexer and enumerator use
  /// it.
  /// </summary>
  private PostMarkPoint getitem(int index) {
    PostMarkPoint ret = new PostMarkPoint(PPKSloveLibPINVOKE.VectorPostMarkPoint_getitem(swigCPtr, index), false);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PostMarkPoint val) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_setitem(swigCPtr, index, PostMarkPoint.getCPtr(val));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorPostMarkPoint values) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_AddRange(swigCPtr, VectorPostMarkPoint.getCPtr(values));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the caller owns the returned vector.
  /// </summary>
  public VectorPostMarkPoint GetRange(int index, int count) {
    IntPtr cPtr = PPKSloveLibPINVOKE.VectorPostMarkPoint_GetRange(swigCPtr, index, count);
    VectorPostMarkPoint ret = (cPtr == IntPtr.Zero) ? null : new VectorPostMarkPoint(cPtr, true);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is not checked here; any native error returns as the rethrown pending exception.
  /// </summary>
  public void Insert(int index, PostMarkPoint x) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_Insert(swigCPtr, index, PostMarkPoint.getCPtr(x));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorPostMarkPoint values) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_InsertRange(swigCPtr, index, VectorPostMarkPoint.getCPtr(values));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_RemoveAt(swigCPtr, index);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_RemoveRange(swigCPtr, index, count);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the native result as an owned vector, or returns null for a zero pointer.
  /// </summary>
  public static VectorPostMarkPoint Repeat(PostMarkPoint value, int count) {
    IntPtr cPtr = PPKSloveLibPINVOKE.VectorPostMarkPoint_Repeat(PostMarkPoint.getCPtr(value), count);
    VectorPostMarkPoint ret = (cPtr == IntPtr.Zero) ? null : new VectorPostMarkPoint(cPtr, true);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows, unlike the ranged overload.
  /// </summary>
  public void Reverse() {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_Reverse__SWIG_1(swigCPtr, index, count);
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values vector is passed by handle only; a null one becomes a zero handle.
  /// </summary>
  public void SetRange(int index, VectorPostMarkPoint values) {
    PPKSloveLibPINVOKE.VectorPostMarkPoint_SetRange(swigCPtr, index, VectorPostMarkPoint.getCPtr(values));
    if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
  }

}
