/*
 * Static helpers for one-dimensional arrays, most of which treat a null array as empty instead of
 * throwing, plus a quote-aware string splitter. Operations that change the length take the array
 * by ref and replace the caller's reference, because Array.Resize allocates a new array and copies
 * into it. GetItemsAtIndexes and GetIndexesOfItems build their results through Append in the same
 * way.
 */
using System;
using System.Security.Cryptography;
using System.Linq;
using System.Collections.Generic;

namespace PriraTor.PluginUtils.Common
{
    public static class ArrayUtil
    {
        /// <summary>
        /// Type safe array length
        /// </summary>
        /// <typeparam name="T">Array item type</typeparam>
        /// <param name="array">array object</param>
        /// <returns>0 if null else array length</returns>
        public static int Length<T>(T[] array)
        {
            return array == null ? 0 : array.Length;
        }

        public static T[] Combine<T>(T[] first_array, T[] second_array)
        {
            // Starts empty and is resized to the combined length; null inputs count as length 0,
            // so Combine([1,2], null) returns [1,2] and two nulls give an empty array.
            T[] result = new T[0];

            int first_length = Length(first_array);
            int second_length = Length(second_array);

            Array.Resize(ref result, first_length + second_length);

            for (int i = 0; i < first_length; i++)
                result[i] = first_array[i];

            for (int i = 0; i < second_length; i++)
                result[first_length + i] = second_array[i];

            return result;
        }

        public static TOutput[] Convert<T, TOutput>(T[] input_array, Converter<T, TOutput> converter)
        {
            // Null or empty input returns a new empty array instead of null.
            if (Length(input_array) > 0)
            {
                return Array.ConvertAll(input_array, converter);
            }
            else
            {
                return new TOutput[0];
            }
        }

        /// <summary>
        /// Compares using the current culture and ignoring case, so {"Abc"} contains "aBC"; the
        /// generic overload below uses default equality instead.
        /// </summary>
        public static bool Contains(string[] array, string value)
        {
            if (array == null)
                return false;
            else
                return array.Contains(value, StringComparer.CurrentCultureIgnoreCase);
        }

        public static bool Contains<T>(T[] array, T value)
        {
            if (array == null)
                return false;
            else
                return array.Contains(value);
        }

        public static T[] Clone<T>(T[] array)
            where T : System.ICloneable
        {
            // Each element is cloned through ICloneable and cast back to T, so the result holds
            // whatever each Clone returns; a null array stays null.
            if (array == null)
            {
                return null;
            }
            return array.Select(item => (T)item.Clone()).ToArray();
        }

        public static void Append<T>(ref T[] array, T new_value)
        {
            // A null array becomes a one-element array; otherwise each call grows the array by one
            // and writes the value at the new last index.
            if (array == null)
            {
                array = new T[] { new_value };
            }
            else
            {
                Array.Resize(ref array, array.Length + 1);
                array[array.GetUpperBound(0)] = new_value;
            }
        }

        public static int IndexOf<T>(T[] array, T object_to_find)
        {
            if (array == null)
                return -1;
            else
                return Array.IndexOf(array, object_to_find);
        }

        public static void Delete<T>(ref T[] array, int index_to_delete)
        {
            if (array == null)
            {
                array = new T[0];
                return;
            }

            // Elements after the index move down one place and then the last slot is dropped; the
            // resize happens only when the index lies inside the array.
            for (int i = (index_to_delete + 1); i < array.Length; i++)
                array[i - 1] = array[i];

            if (index_to_delete >= 0 && index_to_delete < array.Length)
                Array.Resize(ref array, array.Length - 1);
        }

        public static void Delete<T>(ref T[] array, T object_to_find)
        {
            // Removes only the first match found by IndexOf; a missing value leaves the array
            // unchanged.
            int index = IndexOf(array, object_to_find);
            if (index > -1)
                Delete(ref array, index);
        }

        public static string[] RemoveEmptyValues(string[] string_array)
        {
            if (string_array == null)
                return new string[0];
            else
                return string_array.Where(s => !string.IsNullOrEmpty(s)).ToArray();
        }

        public static T[] GetItemsAtIndexes<T>(T[] array, int[] indexes)
        {
            T[] ret = new T[0];
            if (Length(array) > 0 && Length(indexes) > 0)
            {
                // The result follows the order of indexes, repeats items for repeated indexes and
                // skips out-of-range ones; for example, array [a,b,c] with indexes [2,5,0,2] gives
                // [c,a,c].
                foreach (int index in indexes)
                {
                    if ((index > -1) && (index < Length(array)))
                    {
                        Append(ref ret, array[index]);
                    }
                }
            }

            return ret;
        }

        public static int[] GetIndexesOfItems<T>(T[] array, T[] items)
        {
            int[] ret = new int[0];

            if (Length(array) > 0 && Length(items) > 0)
            {
                // Each found item adds the index of its first occurrence, so duplicates in items
                // repeat that index and missing items are skipped; for example, array [x,y,x] with
                // items [x,z,x] gives [0,0].
                foreach (T item in items)
                {
                    int idx = IndexOf(array, item);
                    if (idx > -1)
                    {
                        Append(ref ret, idx);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Splits on a delimiter compared with the given StringComparison, treating text inside
        /// double quotes as part of one field. A non-negative limit caps the number of fields and
        /// keeps the rest of the string in the last one. With limit 0 the scan is skipped and one
        /// empty string is returned; otherwise a null input throws when its Length is read.
        /// </summary>
        public static string[] SplitExtended(string input_string, string delimiter, bool remove_quotes = true, int limit = -1, StringComparison comparison = StringComparison.CurrentCultureIgnoreCase)
        {
            // Track an array of character arrays
            const int charBufferSize = 256;
            const int charArraysSize = 256;

            // Holds one list per field, each containing single characters or kept delimiters,
            // joined into a string at the end; the first field exists from the start, so input
            // with no delimiter yields one element.
            var charArrays = new List<List<string>>(charArraysSize);
            charArrays.Add(new List<string>(charBufferSize)); //add first item to start

            string substring, firstChar;
            bool precededDel = false, inQuotes = false;

            if (limit != 0)
            {
                for (int i = 0, col = 0; i < input_string.Length; i++)
                {
                    substring = input_string.Substring(i, System.Math.Min(delimiter.Length, input_string.Length - i));
                    firstChar = substring.Substring(0, 1);

                    if (string.Compare(substring, delimiter, comparison) == 0)
                    {
                        //reset precededDel to false
                        precededDel = false;

                        // A delimiter inside quotes, or one found after the field cap is reached,
                        // is kept as text instead of starting a new field.
                        if (inQuotes || (limit > -1 && col + 1 >= limit)) //if in quotes or reached the limit, don't process delimiter
                        {
                            if (col < charArrays.Count) //this should always be true
                            {
                                charArrays[col].Add(substring); //keeping the delimiter
                            }
                        }
                        else
                        {
                            col++; //move to the next column
                            charArrays.Add(new List<string>(charBufferSize)); //create a new character buffer

                            // Example with limit 2 and input a,b,c: the first comma moves to field
                            // 1, this check then copies the rest "b,c" into it and ends the loop,
                            // giving ["a", "b,c"].
                            if (limit > -1 && col + 1 >= limit)
                            {
                                if (col < charArrays.Count) //this should always be true
                                {
                                    charArrays[col].Add(input_string.Substring(i + delimiter.Length)); //add to last column
                                    i = input_string.Length; //break out of the loop
                                }
                            }
                        }

                        //Added for multi char strings
                        //if delimiter is multchar, increase i by delimiter.length - 1
                        if (delimiter.Length > 1)
                        {
                            // Skips the rest of a multi-character delimiter so its later
                            // characters are not scanned again; the loop's own increment covers
                            // the first character.
                            i += delimiter.Length - 1;
                        }
                    }
                    else if (firstChar[0] == '"')
                    {
                        // A quote is dropped unless remove_quotes is false or the previous
                        // character was a quote that closed a quoted run. Example with
                        // remove_quotes true: "x""y" gives x"y, because the outer quotes are
                        // dropped and only the second quote of the doubled pair is kept.
                        if (
                            precededDel && remove_quotes || !remove_quotes // Take off the first quote character
                        )
                        {
                            if (col < charArrays.Count) //this should always be true
                            {
                                charArrays[col].Add(firstChar); //add quote character
                            }
                        }

                        // Track single quotes inside multiple quotes
                        precededDel = inQuotes;
                        // two preceding quotes in a row means we're inside actual quotes, "" is a quote
                        inQuotes = !inQuotes;
                    }
                    else
                    {
                        // Any ordinary character clears precededDel, so a quote that follows it is
                        // not taken as an escaped quote.
                        precededDel = false;
                        if (col < charArrays.Count) //this should always be true
                        {
                            charArrays[col].Add(firstChar); //add normal character
                        }
                    }
                }
            }

            return charArrays.Select(l => string.Join("", l.ToArray())).ToArray(); //return the array of char arrays as array of strings
        }

        public static T[] Sort<T>(ref T[] string_array, bool sort_ascending = true)
        {
            var ret_array = string_array;
            // Sorts the caller's array in place with the default comparer and returns that same
            // array, reversed for descending order; a null array makes Array.Sort throw.
            Array.Sort(ret_array);

            if (sort_ascending == false)
                Array.Reverse(ret_array);

            return ret_array;
        }

        public static string[] Trim(string[] string_array)
        {
            if (string_array == null)
                return new string[0];
            else
                return string_array.Select(s => s.Trim()).ToArray();
        }
    }
}
