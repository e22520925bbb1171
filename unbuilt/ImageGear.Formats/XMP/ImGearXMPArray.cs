using System;
using System.Collections;
using System.Collections.Generic;

namespace ImageGear.Formats.XMP {
  /// <summary>
  /// Represents values codified as arrays of primitive types.
  /// </summary>
  /// <remarks>
  /// The sets of non-unique primitive objects, like owners or coordinates,
  /// are represented as arrays of primitive types in metadata.
  /// </remarks>
	public class ImGearXMPArray<T> : IList<T> where T : ImGearXMPValue, new()
  {
		/// <summary>
		/// Keeps the order in which items were added and allows duplicate items.
		/// </summary>
		private List<T> items;

		/// <summary>Initializes a new instance of the ImageGearXMPArray class.</summary>
    protected ImGearXMPArray()
		{
			items = new List<T>();
		}
    /// <summary>
    /// Initializes a new instance of the <see cref="ImGearXMPArray&lt;T&gt;"/> class
    /// from the specified <paramref name="values"/> array.
    /// </summary>
    /// <param name="values">The <c>string</c> values to assign - the array
    /// should contain string representation of type <typeparamref name="T"/>.</param>
		internal ImGearXMPArray(string[] values) {
			if(values == null) {
        // no value, we throw
				ImageGear.Core.ImGearException.ThrowError(
				  ImageGear.Core.ImGearErrorCodes.ArgumentValueIsNull);
      }
			// This constructor does not chain to the protected one, so the list is created here.
			if(items == null) {
			  items = new List<T>();
			}
			for(int i = 0; i < values.Length; i++) {
				T val = new T();
				val.SD(values[i]);
				items.Add(val);
			}
		}
		/// <summary>
		/// Gives one string per item, from each item's ToString, in list order.
		/// </summary>
		internal string[] ToStringArray() {
			string[] values = new string[items.Count];
			for(int i = 0; i < items.Count; i++) {
				values[i] = items[i].ToString();
			}
			return values;
		}
		/// <summary>
		/// Returns a string that represents the <see cref="ImGearXMPArray&lt;T&gt;"/>.
		/// </summary>
		public override string ToString()
		{
			// Returns the type name, not the items. Use ToStringArray to get the items.
			return base.ToString();
		}
		/// <summary>Determines the index of a specific item in the IList. </summary>
		/// <param name="item">The object to locate in the IList. </param>
		public int IndexOf(T item) {
			// The list methods below pass straight through to the inner List, including its
			// exceptions for a bad index and its use of Equals for matching.
			return items.IndexOf(item);
		}

		/// <summary>Inserts an item to the IList at the specified index. </summary>
		/// <param name="index">The zero-based index at which item should be inserted. </param>
		/// <param name="item">The object to insert into the IList. </param>
		public void Insert(int index, T item) {
			items.Insert(index, item);
		}

		/// <summary>Removes the IList item at the specified index. </summary>
		/// <param name="index">The zero-based index of the item to remove. </param>
		public void RemoveAt(int index) {
			items.RemoveAt(index);
		}

		/// <summary>Gets or sets the element at the specified index. </summary>
		public T this[int index] {
			get {
				return items[index];
			}
			set {
				items[index] = value;
			}
		}
		/// <summary>Adds an item to the ICollection. </summary>
		/// <param name="item">The object to add to the ICollection. </param>
		public void Add(T item) {
			items.Add(item);
		}

		/// <summary>Removes all items from the ICollection. </summary>
		public void Clear() {
			items.Clear();
		}

		/// <summary>Determines whether the ICollection contains a specific value.
		/// </summary>
		/// <param name="item">The object to locate in the ICollection. </param>
		public bool Contains(T item) {
			return items.Contains(item);
		}
		/// <summary>Copies the elements of the ICollection to an System.Array, starting
		/// at a particular System.Array index. </summary>
		/// <param name="array">The one-dimensional System.Array that is the destination
		/// of the elements copied from ICollection. The System.Array must have zero-based
		/// indexing. </param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.
		/// </param>
		public void CopyTo(T[] array, int arrayIndex) {
			items.CopyTo(array, arrayIndex);
		}

		/// <summary>Gets the number of elements contained in the ICollection. </summary>
		public int Count {
			get {
				return items.Count;
			}
		}

		/// <summary>Gets a value indicating whether the ICollection is read-only. </summary>
		public bool IsReadOnly {
			get {
        // The array can always be changed.
        return false;
			}
		}
		/// <summary>Removes the first occurrence of a specific object from the ICollection.
		/// </summary>
		/// <param name="item">The object to remove from the ICollection. </param>
		public bool Remove(T item) {
			return items.Remove(item);
		}
		/// <summary>Returns an enumerator that iterates through the collection.
		/// </summary>
		public IEnumerator<T> GetEnumerator() {
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return items.GetEnumerator();
		}
	}
}
