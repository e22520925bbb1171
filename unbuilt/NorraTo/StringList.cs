/*
 * A List<string> subclass that adds joining into text, parsing from separated or token-nested
 * strings, files, dictionaries and resources, and set-like queries such as duplicates, overlaps
 * and counts. Query methods build and return a new StringList; Assign, Include, AddList and the
 * Remove methods change this list in place. Every ToString overload funnels into the six-argument
 * version, and the separator-taking FromString overloads funnel into the four-argument one. A
 * lazily built static table of SeperatorFormat entries supplies named separator pairs for
 * ToString(SeperatorFormat), and its first entry is the default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace NorraTo
{
	[Serializable]
	public class StringList : List<string>
	{
		/// <summary>
		/// One value found more than once, with its total number of occurrences as counted by
		/// GetDuplicates.
		/// </summary>
		public class Duplicate
		{
			public string Item;
			public int Count;

			public Duplicate(string Item, int Count)
			{
				this.Item = Item;
				this.Count = Count;
			}
		}

		public class DuplicateList : List<Duplicate>
		{
			/// <summary>
			/// Linear search by exact string equality; returns null when Item has no entry.
			/// </summary>
			public Duplicate GetItem(string Item)
			{
				foreach (Duplicate i in this)
				{
					if (i.Item == Item) return i;
				}
				return null;
			}
		}

		/// <summary>
		/// Joins items FirstIndex through LastIndex inclusive, putting LastSeperator before the
		/// final item and Seperator before the others. For ["x","y","z"] with ", " and ", and "
		/// this gives "x, y, and z". With two items only LastSeperator is used. An empty list
		/// passes LastIndex -1 and yields "". The indexes are used as given, not clamped.
		/// </summary>
		public string ToString(string Seperator, string LastSeperator, string ItemPrefix, string ItemSuffix, int FirstIndex, int LastIndex)
		{
			string Result = "";
			for (int i = FirstIndex; i <= LastIndex; i++)
			{
				if (i > FirstIndex)
				{
					if (i == LastIndex)	Result += LastSeperator;
					else Result += Seperator;
				}
				Result += ItemPrefix + this[i] + ItemSuffix;
			}
			return Result;
		}

		public string ToString(string Seperator, string LastSeperator, string ItemPrefix, string ItemSuffix)
		{
			return ToString(Seperator, LastSeperator, ItemPrefix, ItemSuffix, 0, this.Count - 1);
		}

		public string ToString(string Seperator, string LastSeperator)
		{
			return ToString(Seperator, LastSeperator, "", "");
		}

		public string ToString(string Seperator)
		{
			return ToString(Seperator, Seperator);
		}

		public string ToString(string Seperator, int FirstIndex, int LastIndex)
		{
			return ToString(Seperator, Seperator, "", "", FirstIndex, LastIndex);
		}

		public string ToString(SeperatorFormat SeperatorFormat)
		{
			return ToString(SeperatorFormat.Seperator, SeperatorFormat.LastSeperator, "", "");
		}

		/// <summary>
		/// Parses each item with float.Parse under the current culture; one unparsable item throws
		/// and no list is returned.
		/// </summary>
		public List<float> ToFloats()
		{
			List<float> Result = new List<float>();
			foreach (String i in this)
			{
				Result.Add(float.Parse(i));
			}
			return Result;
		}


		public static StringList FromString(string Value, string Seperator, bool TrimItems)
		{
			return FromString(Value, Seperator, TrimItems, false);
		}

		/// <summary>
		/// Splits on the exact separator string and keeps empty pieces unless RemoveEmpties is set.
		/// An empty separator yields the whole Value as one item, while an empty Value with a
		/// non-empty separator yields an empty list. For "a, ,b" with ",", trimming and
		/// RemoveEmpties: the pieces "a", " " and "b" trim to "a", "" and "b", and the result is
		/// ["a","b"].
		/// </summary>
		public static StringList FromString(string Value, string Seperator, bool TrimItems, bool RemoveEmpties)
		{
			StringList Result = new StringList();
			if (Seperator.Length > 0)
			{
				if (Value.Length > 0)
				{
					string[] Lines = Value.Split(new string[] { Seperator }, StringSplitOptions.None);
					foreach (string s in Lines)
					{
						if (TrimItems) Result.Add(s.Trim());
						else Result.Add(s);
					}
				}
			}
			else
			{
				if (TrimItems) Value = Value.Trim();
				Result.Add(Value);
			}
			if (RemoveEmpties) Result.RemoveEmpties();
			return Result;
		}

		public static StringList FromString(string Value, string Seperator)
		{
			return FromString(Value, Seperator, false);
		}

		/// <summary>
		/// Returns Count copies of Item; a zero or negative Count gives an empty list.
		/// </summary>
		public static StringList CreateList(string Item, int Count)
		{
			StringList Result = new StringList();
			for (int i = 0; i <= Count - 1; i++)
			{
				Result.Add(Item);
			}
			return Result;
		}

		/// <summary>
		/// Splits on Seperator only where it is not nested inside TokenPrefix/TokenSuffix pairs,
		/// tracked by Depth. For "a(b,c),d" with ",", "(" and ")": "(" raises Depth to 1 so the
		/// inner comma is skipped, ")" brings Depth back to 0, and the next comma emits "a(b,c)"
		/// and leaves "d", which is added when no further match exists.
		/// </summary>
		public static StringList FromTokenizedString(string Value, string Seperator, string TokenPrefix, string TokenSuffix)
		{
			StringList Result = new StringList();
			int SearchStart = 0;
			int Depth = 0;
			string Match;
			int MatchStart;
			do
			{
				// A MatchStart below zero is treated as no further match, which ends the loop.
				StringHelper.FindNextOfAny(Value, SearchStart, new string[] { TokenPrefix, TokenSuffix, Seperator }, out Match, out MatchStart);
				if (MatchStart >= 0)
				{
					if (Match == TokenPrefix)
					{
						Depth++;
						SearchStart = MatchStart + Match.Length;
					}
					if (Match == TokenSuffix)
					{
						Depth--;
						SearchStart = MatchStart + Match.Length;
					}
					if (Match == Seperator)
					{
						if (Depth == 0)
						{
							// Value is cut after each top-level separator, so the search restarts
							// at 0 in the remainder.
							Result.Add(Value.Substring(0, MatchStart));
							Value = Value.Substring(MatchStart + Match.Length);
							SearchStart = 0;
						}
						else SearchStart = MatchStart + Match.Length;
					}
				}
				else if (Depth == 0)
				{
					// The remainder is added only when Depth is back to 0.
					Result.Add(Value);
				}
			}
			while (MatchStart >= 0);
			return Result;
		}

		public static StringList FromString(string Value)
		{
			StringList Result = new StringList();
			Result.Add(Value);
			return Result;
		}

		public static StringList FromStrings(string[] Strings)
		{
			StringList Result = new StringList();
			foreach (string i in Strings)
			{
				Result.Add(i);
			}
			return Result;
		}

		public static StringList FromStrings(List<string> Strings)
		{
			StringList Result = new StringList();
			Result.AddRange(Strings);
			return Result;
		}

		public static StringList FromObjects(List<object> Objects)
		{
			StringList Result = new StringList();
			foreach (object i in Objects)
			{
				Result.Add(i.ToString());
			}
			return Result;
		}

		/// <summary>
		/// Produces one item per line; a missing file yields an empty list. The read sits between
		/// Status.Begin and Status.End.
		/// </summary>
		public static StringList FromFile(string Filename)
		{
			Status.Begin();
			StringList Result = new StringList();
			if (File.Exists(Filename))
			{
				StreamReader Stream = File.AlraVia(Filename);
				while (!Stream.EndOfStream)
				{
					Result.Add(Stream.ReadLine());
				}
				Stream.Close();
			}
			Status.End();
			return Result;
		}

		public bool Includes(string Item)
		{
			return this.Contains(Item);
		}

		/// <summary>
		/// Adds only when absent, using a linear Contains with ordinal string equality.
		/// </summary>
		public void Include(string Item)
		{
			if (!Contains(Item)) Add(Item);
		}

		public void AddList(StringList List)
		{
			foreach (string i in List) Add(i);
		}

		/// <summary>
		/// Copies List[FirstIndex] through List[LastIndex] inclusive.
		/// </summary>
		public void AddList(StringList List, int FirstIndex, int LastIndex)
		{
			for (int i = FirstIndex; i <= LastIndex; i++)
			{
				Add(List[i]);
			}
		}

		/// <summary>
		/// Replaces this list's contents with List's items.
		/// </summary>
		public void Assign(StringList List)
		{
			Clear();
			AddList(List);
		}

		public void Assign(string Item)
		{
			Clear();
			Add(Item);
		}



		/// <summary>
		/// Produces one "key&lt;sep&gt;value" line per entry.
		/// </summary>
		public static StringList From(LANRERODictionary<string,string> Source, string ValueSeperator)
		{
			StringList Result = new StringList();
			foreach (KeyValuePair<string, string> Entry in Source)
			{
				Result.Add(Entry.Key + ValueSeperator + Entry.Value);
			}
			return Result;
		}

		/// <summary>
		/// A null ValueSeperator lists the keys only; otherwise null values render as "(null)" and
		/// DBNull as "(DBNull)".
		/// </summary>
		public static StringList From(LANRERODictionary<string, object> Source, string ValueSeperator)
		{
			StringList Result = new StringList();
			string Val;
			foreach (KeyValuePair<string, object> Entry in Source)
			{
				if (ValueSeperator != null)
				{
					Val = "(null)";
					if (Entry.Value != null)
					{
						if (Entry.Value is DBNull) Val = "(DBNull)";
						else Val = Entry.Value.ToString();
					}
					Result.Add(Entry.Key + ValueSeperator + Val);
 				}
				else
				{
					Result.Add(Entry.Key);
				}
			}
			return Result;
		}

		public LANRERODictionary<string,string> ToDictionary(string ValueSeperator, bool TrimNames, bool TrimValues)
		{
			LANRERODictionary<string, string> Result = new LANRERODictionary<string, string>();
			ToDictionary(Result, ValueSeperator, TrimNames, TrimValues);
			return Result;
		}

		/// <summary>
		/// Splits each line at the first occurrence of ValueSeperator and writes into Result, so
		/// later lines overwrite earlier ones with the same name. Lines without the separator, or
		/// starting with it, are skipped because Colon must be above 0. For "a = b = c" with "="
		/// and both trims, the name is "a" and the value is "b = c".
		/// </summary>
		public void ToDictionary(LANRERODictionary<string, string> Result, string ValueSeperator, bool TrimNames, bool TrimValues)
		{
			int Colon;
			string Name, Value;
			foreach (string i in this)
			{
				Colon = i.IndexOf(ValueSeperator);
				if (Colon > 0)
				{
					Name = i.Substring(0, Colon);
					Value = i.Substring(Colon + ValueSeperator.Length);
					if (TrimNames) Name = Name.Trim();
					if (TrimValues) Value = Value.Trim();
					Result[Name] = Value;
				}
			}
		}

		/// <summary>
		/// Returns the index of the first item Double.Parse accepts under the current culture, or
		/// -1; parse failures are caught and skipped.
		/// </summary>
		public int IndexOfNumeric()
		{
			for (int i = 0; i <= Count - 1; i++)
			{
				try
				{
					Double.Parse(this[i]);
					return i;
				}
				catch
				{
					continue;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the first item containing any ASCII digit, or -1; exceptions thrown
		/// for an item are swallowed.
		/// </summary>
		public int IndexOfAlphaNumeric()
		{
			for (int i = 0; i <= Count - 1; i++)
			{
				try
				{
					if (this[i].IndexOfAny(new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' }) >= 0)
					{
						return i;
					}
				}
				catch { }
			}
			return -1;
		}

		/// <summary>
		/// Removes null and zero-length items. Iterating backwards keeps the not-yet-visited
		/// indexes valid after each RemoveAt.
		/// </summary>
		public void RemoveEmpties()
		{
			for (int i = this.Count - 1; i >= 0; i--)
			{
				string Item = this[i];
				bool Remove = false;
				if (Item != null)
				{
					if (Item.Length == 0) Remove = true;
				}
				else Remove = true;
				if (Remove) this.RemoveAt(i);
			}
		}

		/// <summary>
		/// Keeps only the first occurrence of each value: an item is removed when IndexOf finds an
		/// earlier equal one. Going backwards means removals never shift the earlier items still to
		/// be checked.
		/// </summary>
		public void RemoveDuplicates()
		{
			for (int i = this.Count - 1; i >= 0; i--)
			{
				string s = this[i];
				if (IndexOf(s) != i)
				{
					RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Reports each repeated value once, with its total occurrences. For ["a","b","a","a"],
		/// index 2 is the first repeat of "a" and creates an entry with Count 2, and index 3 raises
		/// it to 3; "b" is never listed.
		/// </summary>
		public DuplicateList GetDuplicates()
		{
			DuplicateList Result = new DuplicateList();
			for (int i = 0; i <= this.Count - 1; i++)
			{
				string Item = this[i];
				if (IndexOf(Item) != i)
				{
					Duplicate Dupe = Result.GetItem(Item);
					if (Dupe == null) Result.Add(new Duplicate(Item, 2));
					else Dupe.Count++;
				}
			}

			return Result;
		}

		/// <summary>
		/// Items that occur once stay in their order, then each repeated value is appended once as
		/// "item (x N)"; ["a","b","a"] gives ["b","a (x 2)"].
		/// </summary>
		public StringList GetCombinedDuplicates()
		{
			StringList Result = new StringList();
			DuplicateList Dupes = GetDuplicates();
			foreach (string s in this)
			{
				Duplicate d = Dupes.GetItem(s);
				if (d == null) Result.Add(s);
			}
			foreach (Duplicate d in Dupes)
			{
				Result.Add(d.Item + " (x " + d.Count.ToString() + ")");
			}
			return Result;
		}

		/// <summary>
		/// Keeps this list's order and its duplicates.
		/// </summary>
		public StringList GetItemsIn(StringList FindList)
		{
			StringList Result = new StringList();
			foreach (string s in this)
			{
				if (FindList.Contains(s))
					Result.Add(s);
			}
			return Result;
		}

		public StringList GetItemsNotIn(StringList FindList)
		{
			StringList Result = new StringList();
			foreach (string s in this)
			{
				if (!FindList.Contains(s))
					Result.Add(s);
			}
			return Result;
		}

		/// <summary>
		/// Returns true when the counts match and each item here is in OtherList. Order is ignored,
		/// and only membership is checked, not how often an item appears.
		/// </summary>
		public bool ContainsSame(StringList OtherList)
		{
			if (this.Count == OtherList.Count)
			{
				foreach (string s in this)
				{
					if (!OtherList.Contains(s))
					{
						return false;
					}
				}
				return true;
			}
			else return false;
		}

		public bool OverlapsWith(StringList OtherList)
		{
			foreach (string s in this)
			{
				if (OtherList.Contains(s))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Compares item by item, padding the shorter list with "". When both items parse as
		/// double, MathHelper.Compare decides; otherwise String.Compare does. The first non-zero
		/// result is returned, so ["1","10"] against ["1","9"] compares 10 with 9 as numbers
		/// instead of as text.
		/// </summary>
		public static int Compare(StringList List1, StringList List2)
		{
			int Max = MathHelper.Largest(List1.Count, List2.Count);
			for (int i = 0; i <= Max - 1; i++)
			{
				string A = "";
				if (i <= List1.Count - 1) A = List1[i];
				string B = "";
				if (i <= List2.Count - 1) B = List2[i];
				int Result;
				double a, b;
				if (double.TryParse(A, out a) && double.TryParse(B, out b))
				{
					Result = MathHelper.Compare(a, b);
				}
				else Result = String.Compare(A, B);

				if (Result != 0) return Result;
			}
			return 0;
		}

		/// <summary>
		/// For "1.10" and "1.9" split on ".", the second items compare as the numbers 10 and 9.
		/// </summary>
		public static int CompareFromStrings(string String1, string String2, string Seperator)
		{
			return Compare(StringList.FromString(String1, Seperator), StringList.FromString(String2, Seperator));
		}

		/// <summary>
		/// Equal only with the same count and the same string at every position.
		/// </summary>
		public override bool Equals(object obj)
		{
			StringList Other = ((StringList)obj);
			if (this.Count == Other.Count)
			{
				for (int i = 0; i <= this.Count - 1; i++)
				{
					if (this[i] != Other[i])
					{
						return false;
					}
				}
				return true;
			}
			else return false;
		}

		/// <summary>
		/// The range is inclusive. EndIndex is clamped to the last index, while StartIndex is used
		/// as given.
		/// </summary>
		public StringList GetSubItems(int StartIndex, int EndIndex)
		{
			if (EndIndex > this.Count - 1) EndIndex = this.Count - 1;
			StringList Result = new StringList();
			for (int i = StartIndex; i <= EndIndex; i++)
			{
				Result.Add(this[i]);
			}
			return Result;
		}

		/// <summary>
		/// If this list is shorter than List, the clamped sub-list is shorter too, and Equals
		/// returns false.
		/// </summary>
		public bool StartsWith(StringList List)
		{
			return GetSubItems(0, List.Count - 1).Equals(List);
		}

		/// <summary>
		/// Offset 0 is the last item and 1 the one before it; returns "" when the list has no more
		/// than Offset items.
		/// </summary>
		public string LastBut(int Offset)
		{
			if (this.Count > Offset)
			{
				return this[this.Count - 1 - Offset];
			}
			else return "";
		}

		public string LastItem()
		{
			return LastBut(0);
		}

		/// <summary>
		/// Items equal to Seperator act as boundaries and are dropped. The runs between them become
		/// sub-lists, and empty runs are skipped. Case-insensitive matching upper-cases both sides.
		/// ["a","--","--","b"] split on "--" gives [["a"],["b"]].
		/// </summary>
		public List<StringList> Split(string Seperator, bool CaseSensitive)
		{
			List<StringList> Result = new List<StringList>();
			if (!CaseSensitive) Seperator = Seperator.ToUpper();
			StringList List = new StringList();
			string Upper;
			foreach (string s in this)
			{
				if (CaseSensitive) Upper = s;
				else Upper = s.ToUpper();
				if (Upper == Seperator)
				{
					if (List.Count > 0) Result.Add(List);
					List = new StringList();
				}
				else List.Add(s);
			}
			if (List.Count > 0) Result.Add(List);
			return Result;
		}

		public bool ContainsAsAnyCase(string MatchItem)
		{
			return IndexOfAnyCase(MatchItem) >= 0;
		}

		/// <summary>
		/// Upper-cases both strings before comparing; returns -1 when nothing matches.
		/// </summary>
		public int IndexOfAnyCase(string MatchItem)
		{
			for (int i = 0; i <= this.Count - 1; i++)
			{
				string Upper = this[i];
				if (String.Compare(Upper.ToUpper(), MatchItem.ToUpper()) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		public void RemoveLast()
		{
			if (Count > 0) RemoveAt(Count - 1);
		}

		/// <summary>
		/// Keeps the items for which StringHelper.SplitIndexSuffixedText returns true.
		/// </summary>
		public StringList GetItemsWithIndexSuffix()
		{
			StringList Result = new StringList();
			string Text;
			int Value;
			foreach (string i in this)
			{
				if (StringHelper.SplitIndexSuffixedText(i, out Text, out Value))
				{
					Result.Add(i);
				}
			}
			return Result;
		}

		/// <summary>
		/// Collects the Text output of each item that SplitIndexSuffixedText accepts, once each, in
		/// first-seen order.
		/// </summary>
		public StringList GetPrefixesFromItemsWithIndexSuffix()
		{
			StringList Result = new StringList();
			string Text;
			int Value;
			foreach (string i in this)
			{
				if (StringHelper.SplitIndexSuffixedText(i, out Text, out Value) &&
					(!Result.Contains(Text)))
				{
					Result.Add(Text);
				}
			}
			return Result;
		}

		public StringList GetItemsWithPrefix(string Prefix)
		{
			StringList Result = new StringList();
			foreach (string i in this)
			{
				if (i.StartsWith(Prefix)) Result.Add(i);
			}
			return Result;
		}

		/// <summary>
		/// An empty list returns true.
		/// </summary>
		public bool AllEmpties()
		{
			foreach (string s in this)
			{
				if (s.Length > 0)
				{
					return false;
				}
			}
			return true;
		}

		public int GetCountOf(string FindItem)
		{
			int Result = 0;
			foreach (string i in this)
			{
				if (i == FindItem) Result++;
			}
			return Result;
		}

		/// <summary>
		/// Maps each distinct item to the number of times it occurs.
		/// </summary>
		public LANRERODictionary<string, int> GetCounts()
		{
			LANRERODictionary<string, int> Result = new LANRERODictionary<string, int>();
			foreach (string i in this)
			{
				if (!Result.ContainsKey(i)) Result[i] = 0;
				Result[i]++;
			}
			return Result;
		}

		/// <summary>
		/// Finds the smallest and largest per-value counts; ["a","a","b"] gives 1 and 2. On an
		/// empty list the sentinels stay untouched, and both are reset to 0.
		/// </summary>
		public void GetCountsRange(out int Minimum, out int Maximum)
		{
			LANRERODictionary<string, int> Counts = GetCounts();
			Minimum = int.MaxValue;
			Maximum = int.MinValue;
			int Count;
			foreach (KeyValuePair<string, int> i in Counts)
			{
				Count = i.Value;
				if (Count < Minimum) Minimum = Count;
				if (Count > Maximum) Maximum = Count;
			}
			if (Minimum == int.MaxValue) Minimum = 0;
			if (Maximum == int.MinValue) Maximum = 0;
		}

		public int GetMinimumCount()
		{
			int Min, Max;
			GetCountsRange(out Min, out Max);
			return Min;
		}

		public int GetMaximumCount()
		{
			int Min, Max;
			GetCountsRange(out Min, out Max);
			return Max;
		}

		#region Resource Management

		/// <summary>
		/// Reads resource strings named by formatting FirstIndex, FirstIndex+1, and so on with
		/// ValueNameFormat. It stops at the first name that returns null, so any gap ends the list.
		/// </summary>
		public static StringList FromResourceManager(System.Resources.ResourceManager ResourceManager, 
			string ValueNameFormat, int FirstIndex)
		{
			StringList Result = new StringList();
			int i = FirstIndex;
			string Value = null;

			do
			{
				string Name = i.ToString(ValueNameFormat);
				Value = ResourceManager.GetString(Name);
				if (Value != null)
				{
					Result.Add(Value);
				}
				i++;
			}
			while (Value != null);

			return Result;
		}

		#endregion

		#region Output Formats
		/// <summary>
		/// A named separator pair for ToString(SeperatorFormat); DisplayName shows the result on
		/// three items.
		/// </summary>
		public class SeperatorFormat
		{
			public string ID;
			public string DisplayName;
			public string Seperator;
			public string LastSeperator;

			public SeperatorFormat(string ID, string DisplayName, string Seperator, string LastSeperator)
			{
				this.ID = ID;
				this.DisplayName = DisplayName;
				this.Seperator = Seperator;
				this.LastSeperator = LastSeperator;
			}

			public bool IsDefault
			{ 
				get 
				{
					// Compares by ID against the first entry of SeperatorFormats.
					return (this.ID == StringList.DefaultSeperatorFormat.ID);
				}
			}
		}

		public class SeperatorFormatList : List<SeperatorFormat>
		{
			public SeperatorFormat FindByID(string ID)
			{
				foreach (SeperatorFormat i in this)
				{
					if (i.ID == ID) return i;
				}
				return null;
			}
		}

		private static SeperatorFormatList FSeperatorFormats;
		/// <summary>
		/// Built on first access and then reused.
		/// </summary>
		public static SeperatorFormatList SeperatorFormats
		{
			get
			{
				if (FSeperatorFormats == null) FSeperatorFormats = GetSeperatorFormats();
				return FSeperatorFormats;
			}
		}

		private static SeperatorFormat FDefaultSeperatorFormat;
		public static SeperatorFormat DefaultSeperatorFormat
		{
			get 
			{
				// The first entry, "COMMASAND", is the default.
				if (FDefaultSeperatorFormat == null) FDefaultSeperatorFormat = SeperatorFormats[0];
				return FDefaultSeperatorFormat; 
			}
		}

		private static SeperatorFormatList GetSeperatorFormats()
		{
			SeperatorFormatList Result = new SeperatorFormatList();
			Result.Add(new SeperatorFormat("COMMASAND", "a, b, and c", ", ", ", and "));
			Result.Add(new SeperatorFormat("COMMASAND2", "a, b and c", ", ", " and "));
			Result.Add(new SeperatorFormat("COMMAS", "a, b, c", ", ", ", "));
			Result.Add(new SeperatorFormat("ANDS", "a and b and c", " and ", " and "));
			Result.Add(new SeperatorFormat("SPACES", "a b c", " ", " "));
			Result.Add(new SeperatorFormat("SLASHES", "a / b / c", " / ", " / "));
			Result.Add(new SeperatorFormat("NEWLINES", "a (para) b (para) c", "\r\n", "\r\n"));
			Result.Add(new SeperatorFormat("PLUSES", "a + b + c", " + ", " + "));
			return Result;
		}

		#endregion
	}
}
