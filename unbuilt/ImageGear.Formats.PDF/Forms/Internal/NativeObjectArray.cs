/*
 * Presents a read-write list of wrapper objects whose real storage sits behind native calls that
 * subclasses supply through the abstract Native methods. objectCache keeps one wrapper per native
 * key, so repeated indexing returns the same instance. Each change made through Add, Remove,
 * RemoveAt or RegisterObject bumps version. NativeObjectArrayEnumerator captures version and
 * checks it to stop enumeration over a changed list. Exceptions from the native side are passed to
 * m_parent.AR instead of escaping directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ImageGear.Formats.PDF.Internal;

namespace ImageGear.Formats.PDF.Forms.Internal
{
  public abstract class NativeObjectArray<T, TParentType> : IList<T>
    where T : ImGearPDFObject
    where TParentType : ImGearPDFObject
  {
    protected readonly TParentType m_parent;
    protected int version = 0;
    /// <summary>
    /// Maps a native key to its wrapper. The indexer fills it lazily, and so do Add and
    /// RegisterObject; Remove and RemoveAt prune it.
    /// </summary>
    private readonly Dictionary<IntPtr, T> objectCache = new Dictionary<IntPtr, T>();

    abstract internal void NativeAdd(IntPtr handle);
    abstract internal IntPtr GetNativeHandle(int index);
    abstract internal int NativeIndexOf(IntPtr handle);
    abstract internal int NativeCount();
    abstract internal T CreateObject(IntPtr handle);
    abstract internal void NativeRemove(IntPtr handle);
    abstract internal void NativeRemoveAt(int index);

    internal NativeObjectArray(TParentType parent)
    {
      this.m_parent = parent;
    }

    public int Count
    {
      get
      {
        // If NativeCount throws, the exception goes to m_parent.AR, and if that returns, Count
        // reports 0.
        try
        {
          int num = NativeCount();
          return num;
        }
        catch (Exception ex)
        {
          m_parent.AR(ex);
        }
        return 0;
      }
    }
    public virtual bool IsReadOnly
    {
      get
      {
        return false;
      }
    }
    public T this[int index]
    {
      get
      {
        try
        {
          // If the key is zero, or if an exception occurs and m_parent.AR returns, the getter ends
          // in ArgumentOutOfRangeException instead of returning a null element.
          IntPtr value = GetNativeHandle(index);
          if (value != IntPtr.Zero)
          {
            // Each key is wrapped once; later reads of the same key return the cached wrapper.
            if (!objectCache.ContainsKey(value))
            {
              objectCache[value] = CreateObject(value);
            }
            return objectCache[value];
          }
        }
        catch (Exception ex)
        {
          m_parent.AR(ex);
        }
        throw new ArgumentOutOfRangeException("index");
      }
      set => throw new NotSupportedException();
    }
    /// <summary>
    /// Creates and caches a wrapper for a key without calling NativeAdd, replacing any wrapper
    /// already cached under that key.
    /// </summary>
    internal T RegisterObject(IntPtr handle)
    {
      IncrementVersion();
      T t = CreateObject(handle);
      objectCache[handle] = t;
      return t;
    }
    internal virtual void IncrementVersion()
    {
      version++;
    }
    internal int GetVersion()
    {
      return version;
    }
    public IEnumerator<T> GetEnumerator()
    {
      return new NativeObjectArrayEnumerator<T, TParentType>(this);
    }
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    public virtual int IndexOf(T item)
    {
      int result;
      try
      {
        // A null item gives -1 without any native call, and a native failure also gives -1.
        result = item != null ? NativeIndexOf(item.S) : -1;
      }
      catch (Exception ex)
      {
        result = -1;
        m_parent.AR(ex);
      }
      return result;
    }
    public virtual void Insert(int index, T item)
    {
      throw new NotSupportedException();
    }
    public virtual void RemoveAt(int index)
    {
      try
      {
        IncrementVersion();
        // The key is read before NativeRemoveAt so that the cache entry for the element at index
        // is dropped while the element still exists.
        objectCache.Remove(GetNativeHandle(index));
        NativeRemoveAt(index);
      }
      catch (Exception ex)
      {
        m_parent.AR(ex);
      }
    }
    public virtual void Clear()
    {
      try
      {
        // The count is taken once, then index 0 is removed that many times, so shifting indices
        // cannot skip elements; for example, Count 3 gives three RemoveAt(0) calls.
        for (int num = Count; num-- > 0;)
        {
          RemoveAt(0);
        }
      }
      catch (Exception ex)
      {
        m_parent.AR(ex);
      }
    }
    public virtual bool Contains(T item)
    {
      return IndexOf(item) >= 0;
    }
    public virtual void CopyTo(T[] array, int arrayIndex)
    {
      if (array == null)
      {
        throw new ArgumentNullException("array");
      }
      if (arrayIndex < 0)
      {
        throw new ArgumentOutOfRangeException("arrayIndex");
      }
      int num = Count;
      // Example: 3 elements fit into a 5-slot array at arrayIndex 2, but at arrayIndex 3 this
      // throws.
      if (arrayIndex + num > array.Length)
      {
        throw new ArgumentException("Not enough elements after arrayIndex in the destination array.");
      }
      for (int i = 0; i < num; i++)
      {
        array[arrayIndex] = this[i];
        arrayIndex++;
      }
    }
    public virtual bool Remove(T item)
    {
      try
      {
        if (item == null)
        {
          return false;
        }
        IncrementVersion();
        bool flag = objectCache.Remove(item.S);
        NativeRemove(item.S);
      }
      catch (Exception ex)
      {
        m_parent.AR(ex);
      }
      return true;
    }
    void ICollection<T>.Add(T item)
    {
      Add(item);
    }
    public virtual void Add(T item)
    {
      if (item == null)
      {
        throw new ArgumentNullException("item", "Cannot add a null object to the native object array.");
      }
      try
      {
        // The wrapper is cached before NativeAdd, so the indexer later hands back this same
        // instance for its key.
        IncrementVersion();
        objectCache[item.S] = item;
        NativeAdd(item.S);
      }
      catch (Exception ex)
      {
        m_parent.AR(ex);
      }
    }
  }
}
