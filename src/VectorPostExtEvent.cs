/*
 * Presents a native vector of PostExtEvent items as a managed list with indexing, ranges,
 * insertion, removal and enumeration. Every operation is forwarded to the native vector through
 * PPKSloveLibPINVOKE. Calls that can fail on the native side check the pending-exception flag
 * afterwards and rethrow the recorded error. The indexer returns non-owning views of items, while
 * CopyTo returns owned copies. The nested enumerator reads through the indexer and stops once it
 * sees that Count differs from the value captured at its start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class VectorPostExtEvent : IDisposable, IEnumerable, IEnumerable<PostExtEvent> {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Vectors created by the public constructors, GetRange or Repeat own their native memory, and
    /// Dispose frees it only then.
    /// </summary>
    protected bool swigCMemOwn;

    internal VectorPostExtEvent(global::System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(VectorPostExtEvent obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~VectorPostExtEvent() {
        Dispose();
    }

    public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PPKSloveLibPINVOKE.delete_VectorPostExtEvent(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
    /// <summary>
    /// Starts from an empty native vector and adds items one at a time. A non-PostExtEvent element
    /// throws InvalidCastException from the foreach cast, and items added before it stay in the
    /// vector.
    /// </summary>
    public VectorPostExtEvent(ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PostExtEvent element in c) {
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
    /// Reads return a wrapper with ownership false over the native slot, so the wrapper reflects
    /// later writes to that slot. Writes replace the item at index in the native vector.
    /// </summary>
    public PostExtEvent this[int index] {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The native size and capacity are unsigned, and they are cast to int here.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // Shrinking below the current size is rejected. For example, with Count 10, setting
        // Capacity to 4 throws, while setting it to 20 reserves room for 20.
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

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
    /// Both short overloads copy the whole vector, starting at element 0.
    /// </summary>
    public void CopyTo(PostExtEvent[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PostExtEvent[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates every argument before copying anything, so a failed check leaves array untouched.
    /// </summary>
    public void CopyTo(int index, PostExtEvent[] array, int arrayIndex, int count)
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
      // For example, with Count 5, index 3 and count 3, the sum is 6 and exceeds 5, so the call
      // throws. The same rule applies to arrayIndex plus count against array.Length.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Uses getitemcopy, so each array slot gets an owning copy that stays valid apart from this
      // vector.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    IEnumerator<PostExtEvent> IEnumerable<PostExtEvent>.GetEnumerator() {
      return new VectorPostExtEventEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new VectorPostExtEventEnumerator(this);
    }

    /// <summary>
    /// foreach binds to this public method, so it uses the concrete enumerator type instead of the
    /// interface.
    /// </summary>
    public VectorPostExtEventEnumerator GetEnumerator() {
      return new VectorPostExtEventEnumerator(this);
    }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class VectorPostExtEventEnumerator : IEnumerator, IEnumerator<PostExtEvent>, IDisposable {
    /// <summary>
    /// Vector being walked. The enumerator reads it through its indexer.
    /// </summary>
    private VectorPostExtEvent collectionRef;
    /// <summary>
    /// Starts at -1, meaning no element has been read yet.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element from the last successful MoveNext. It is set to null when a move fails or
    /// on Reset, which makes Current throw.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction. A later Count that differs from it stops the enumeration.
    /// </summary>
    private int currentSize;

    public VectorPostExtEventEnumerator(VectorPostExtEvent collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public PostExtEvent Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After a failed MoveNext, currentIndex stays at the last valid index, so the null check
        // below is the one that throws.
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (PostExtEvent)currentObject;
      }
    }
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe iterator MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Moves only while items remain and the size still equals the captured size. For example,
      // with a captured size of 3, adding an item makes size 4, so the move fails even with items
      // left.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Goes through the indexer, so Current is a non-owning view of the native slot and not a
        // copy.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // Type-unsafe IEnumerator.Reset
    public void Reset() {
      // Clears the position before checking the size, so a throwing Reset still leaves the
      // enumerator unstarted.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Frees nothing native. It only resets the position, because the enumerator owns none of the
    /// memory it reads.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

    public void Clear() {
      PPKSloveLibPINVOKE.VectorPostExtEvent_Clear(swigCPtr);
    }

    /// <summary>
    /// The native side receives x's pointer, or a zero pointer for null, and any error it records
    /// is thrown here.
    /// </summary>
    public void Add(PostExtEvent x) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_Add(swigCPtr, PostExtEvent.getCPtr(x));
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      return PPKSloveLibPINVOKE.VectorPostExtEvent_size(swigCPtr);
    }

    private uint capacity() {
      return PPKSloveLibPINVOKE.VectorPostExtEvent_capacity(swigCPtr);
    }

    private void reserve(uint n) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_reserve(swigCPtr, n);
    }

    public VectorPostExtEvent() : this(PPKSloveLibPINVOKE.new_VectorPostExtEvent__SWIG_0(), true) {
    }

    public VectorPostExtEvent(VectorPostExtEvent other) : this(PPKSloveLibPINVOKE.new_VectorPostExtEvent__SWIG_1(VectorPostExtEvent.getCPtr(other)), true) {
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public VectorPostExtEvent(int capacity) : this(PPKSloveLibPINVOKE.new_VectorPostExtEvent__SWIG_2(capacity), true) {
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The returned wrapper owns its native object, so disposing it frees that copy and leaves the
    /// vector unchanged.
    /// </summary>
    private PostExtEvent getitemcopy(int index) {
      PostExtEvent ret = new PostExtEvent(PPKSloveLibPINVOKE.VectorPostExtEvent_getitemcopy(swigCPtr, index), true);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Ownership false: the wrapper points into the vector's own storage and does not free it.
    /// </summary>
    private PostExtEvent getitem(int index) {
      PostExtEvent ret = new PostExtEvent(PPKSloveLibPINVOKE.VectorPostExtEvent_getitem(swigCPtr, index), false);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, PostExtEvent val) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_setitem(swigCPtr, index, PostExtEvent.getCPtr(val));
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Appends the items of values after the existing ones, with the copying done on the native
    /// side.
    /// </summary>
    public void AddRange(VectorPostExtEvent values) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_AddRange(swigCPtr, VectorPostExtEvent.getCPtr(values));
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new owning vector, or null when the native call yields a zero pointer. Range
    /// errors surface through the pending-exception check.
    /// </summary>
    public VectorPostExtEvent GetRange(int index, int count) {
      global::System.IntPtr cPtr = PPKSloveLibPINVOKE.VectorPostExtEvent_GetRange(swigCPtr, index, count);
      VectorPostExtEvent ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorPostExtEvent(cPtr, true);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, PostExtEvent x) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_Insert(swigCPtr, index, PostExtEvent.getCPtr(x));
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, VectorPostExtEvent values) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_InsertRange(swigCPtr, index, VectorPostExtEvent.getCPtr(values));
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_RemoveAt(swigCPtr, index);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_RemoveRange(swigCPtr, index, count);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owning vector of count items from value, entirely on the native side.
    /// </summary>
    public static VectorPostExtEvent Repeat(PostExtEvent value, int count) {
      global::System.IntPtr cPtr = PPKSloveLibPINVOKE.VectorPostExtEvent_Repeat(PostExtEvent.getCPtr(value), count);
      VectorPostExtEvent ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorPostExtEvent(cPtr, true);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      PPKSloveLibPINVOKE.VectorPostExtEvent_Reverse__SWIG_0(swigCPtr);
    }

    /// <summary>
    /// Reverses only the count items that start at index. Invalid ranges are reported through the
    /// pending-exception check.
    /// </summary>
    public void Reverse(int index, int count) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_Reverse__SWIG_1(swigCPtr, index, count);
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overwrites items starting at index with the contents of values. Range errors are rethrown
    /// here.
    /// </summary>
    public void SetRange(int index, VectorPostExtEvent values) {
      PPKSloveLibPINVOKE.VectorPostExtEvent_SetRange(swigCPtr, index, VectorPostExtEvent.getCPtr(values));
      if (PPKSloveLibPINVOKE.SWIGPendingException.Pending) throw PPKSloveLibPINVOKE.SWIGPendingException.Retrieve();
    }
}
