using System;
using System.Linq;

namespace PriraTor.PluginUtils.Common
{
	public static class ArrayUtil
	{
		/// <summary>
		/// Null counts as length 0, so callers can loop without a null check.
		/// </summary>
		public static int Length<T>(T[] array)
		{
			return array?.Length ?? 0;
		}

		/// <summary>
		/// Combines two arrays into one return array
		/// </summary>
		public static T[] Combine<T>(T[] first_array, T[] second_array)
		{
			var output = new T[0];
			var first_length = Length(first_array);
			var second_length = Length(second_array);
			// Resizing an empty array gives the combined length, and null inputs add nothing.
			Array.Resize(ref output, first_length + second_length);
			for (var i = 0; i < first_length; i++)
			{
				output[i] = first_array[i];
			}
			for (var i = 0; i < second_length; i++)
			{
				output[first_length + i] = second_array[i];
			}
			return output;
		}

		/// <summary>
		/// Converts an array using the given converter
		/// </summary>
		/// <param name="input_array">The array to convert</param>
		/// <param name="converter">The converter to convert the array with</param>
		/// <typeparam name="T">The type of the input array</typeparam>
		/// <typeparam name="TOutput">The type of the output array</typeparam>
		/// <returns>An empty array if the input array is null or empty</returns>
		public static TOutput[] Convert<T, TOutput>(T[] input_array, Converter<T, TOutput> converter)
		{
			return Length(input_array) > 0 ? Array.ConvertAll(input_array, converter) : new TOutput[0];
		}

		public static bool Contains(string[] array, string value)
		{
			// Case insensitive
			return array != null && array.Contains(value, StringComparer.CurrentCultureIgnoreCase);
		}

		public static bool Contains<T>(T[] array, T value)
		{
			return array != null && array.Contains(value);
		}

		public static T[] Clone<T>(T[] array)
			where T : ICloneable
		{
			// Each item's Clone result is cast back to T, and a null array gives null.
			return array?.Select(item => item.Clone()).Cast<T>().ToArray();
		}

		/// <summary>
		/// Appends a new value to the end of the given array
		/// </summary>
		public static void Append<T>(ref T[] array, T new_value)
		{
			if (array == null)
			{
				array = new[] {new_value};
			}
			else
			{
				Array.Resize(ref array, array.Length + 1);
				// GetUpperBound(0) is the new last index after the resize.
				array[array.GetUpperBound(0)] = new_value;
			}
		}

		public static int IndexOf<T>(T[] array, T object_to_find)
		{
			if (array == null)
			{
				return -1;
			}

			return Array.IndexOf(array, object_to_find);
		}

		/// <summary>
		/// Deletes the array element at the given index
		/// </summary>
		public static void Delete<T>(ref T[] array, int index_to_delete)
		{
			// A null array becomes empty, not null, even though nothing was deleted.
			if (array == null)
			{
				array = new T[0];
				return;
			}

			// Elements after the index shift left first, and the resize then drops the duplicate
			// last slot. An out-of-range index leaves the length unchanged.
			for (var i = index_to_delete + 1; i < array.Length; i++)
			{
				array[i - 1] = array[i];
			}

			if (index_to_delete >= 0 && index_to_delete < array.Length)
			{
				Array.Resize(ref array, array.Length - 1);
			}
		}

		/// <summary>
		/// Removes the first instance of an object from the array
		/// </summary>
		public static void Delete<T>(ref T[] array, T object_to_find)
		{
			var position = IndexOf(array, object_to_find);
			if (position > -1)
			{
				Delete(ref array, position);
			}
		}

		/// <summary>
		/// Removes empty values from a string array
		/// </summary>
		public static string[] RemoveEmptyValues(string[] string_array)
		{
			return string_array == null ? new string[0] : string_array.Where(s => !string.IsNullOrEmpty(s)).ToArray();
		}

		/// <summary>
		/// Get gets a array of the items at the given indexes
		/// </summary>
		/// <param name="array">The source array</param>
		/// <param name="indexes">The indexes of items to get</param>
		public static T[] GetItemsAtIndexes<T>(T[] array, int[] indexes)
		{
			var output = new T[0];
			if (Length(array) > 0 && Length(indexes) > 0)
			{
				foreach (var index in indexes)
				{
					// Out-of-range indexes are skipped, so the result can be shorter than indexes.
					if (index > -1 && index < Length(array))
					{
						Append(ref output, array[index]);
					}
				}
			}

			return output;
		}

		/// <summary>
		/// Returns an array containing the indexes in the array of the given items
		/// </summary>
		/// <param name="array">The source array</param>
		/// <param name="items">The items to get the indexes of</param>
		public static int[] GetIndexesOfItems<T>(T[] array, T[] items)
		{
			var output = new int[0];
			if (Length(array) > 0 && Length(items) > 0)
			{
				foreach (var item in items)
				{
					// Items not found are skipped, and duplicate items map to the same first
					// index.
					var index = IndexOf(array, item);
					if (index > -1)
					{
						Append(ref output, index);
					}
				}
			}

			return output;
		}

		public static string[] SplitExtended(string input_string, string delimiter, bool remove_quotes = true,
			int limit = -1, StringComparison comparison = StringComparison.CurrentCultureIgnoreCase)
		{
			var items = new System.Collections.Generic.List<System.Collections.Generic.List<string>>(256);
			items.Add(new System.Collections.Generic.List<string>(256)); // Add an initial item

			var last_quote_found = false;
			var quote_found = false;

			// A limit of 0 returns one empty string. A limit above zero caps the number of parts,
			// with the rest of the input kept in the last part.
			if (limit != 0)
			{
				var j = 0;
				for (var i = 0; i < input_string.Length; i++)
				{
					var split = input_string.Substring(i, Math.Min(delimiter.Length, input_string.Length - i));
					var current_char = split.Substring(0, 1);
					if (string.Compare(split, delimiter, comparison) == 0)
					{
						quote_found = false;

						// A delimiter seen just after an odd quote stays in the current part, so
						// delimiters inside quotes do not split.
						if (last_quote_found || (limit > -1 && j + 1 >= limit))
						{
							if (j < items.Count)
							{
								items[j].Add(split);
							}
						}
						else
						{
							j++;
							items.Add(new System.Collections.Generic.List<string>(256));
							if (limit > -1 && j + 1 >= limit)
							{
								if (j < items.Count)
								{
									// The remainder starts just past the whole delimiter, and the
									// loop is ended by setting i past the input.
									items[j].Add(input_string.Substring(i + delimiter.Length));
								}

								i = input_string.Length;
							}
						}

						if (delimiter.Length > 1)
						{
							i += delimiter.Length - 1;
						}
					}
					else if (current_char[0] == '"')
					{
						if ((quote_found && remove_quotes) || !remove_quotes)
						{
							if (j < items.Count)
							{
								items[j].Add(current_char);
							}
						}

						// Pairs of quotes toggle the state, so a doubled quote inside a quoted
						// part keeps a single quote when remove_quotes is set.
						quote_found = last_quote_found;
						last_quote_found = !last_quote_found;
					}
					else
					{
						quote_found = false;
						if (j < items.Count)
						{
							items[j].Add(current_char);
						}
					}
				}
			}

			return items.Select(l => string.Join("", l.ToArray())).ToArray();
		}

		/// <summary>
		/// Sort an array
		/// </summary>
		/// <param name="string_array">The array to sort</param>
		/// <param name="sort_ascending">Sort direction: Ascending if true, Descending if false</param>
		public static T[] Sort<T>(ref T[] string_array, bool sort_ascending=true)
		{
			// Sorts in place; the returned array is the same instance as the argument, not a copy.
			var output = string_array;
			Array.Sort(output);

			if (!sort_ascending)
			{
				Array.Reverse(output);
			}

			return output;
		}

		/// <summary>
		/// Takes an array and returns a new array with each item trimmed
		/// </summary>
		/// <param name="string_array">The array to trim</param>
		/// <returns>An empty array is returned if the input array is null or empty</returns>
		public static string[] Trim(string[] string_array)
		{
			// Throws on a null element, since each item is trimmed directly.
			return string_array == null ? new string[0] : string_array.Select(s => s.Trim()).ToArray();
		}
	}
}
