/*
 * Keeps a set of characters an OCR worker may recognize, as a 256-slot flag table indexed through
 * CharacterToIndex, together with a language that narrows which flagged characters Contains
 * accepts. Sets start from a preset class or a copy and are edited with Add and Remove. Any edit
 * that flips a flag marks the set dirty and drops its class to Custom. SaveToNative pushes the set
 * to a native handle, sending a numeric class code when the flags match a preset or a character
 * string otherwise, then a language code; LoadFromNative reads both back and clears the dirty
 * mark.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using ErrorHandling;
namespace Drarivan.SmartZoneOCRSdk
{
	/// <summary>
	/// Equality is decided by the flag table alone; language and the dirty mark take no part.
	/// </summary>
	public class CharacterSet
	{
        /// <summary>
        /// Named presets that ApplyCharacterClass can fill in. Custom means the flags match no
        /// preset, or no check has been made yet.
        /// </summary>
        internal enum CharacterClass
		{
			Custom,
			LowerCaseAlpha,
			UpperCaseAlpha,
			Digits,
			Punctuation,
			CurrencySymbols,
			ArithmeticSymbols,
			AllAlphas,
			AlphaNumeric,
			Currency,
			Arithmetic,
			AllCharacters,
			PhoneNumber
		}
        private const string LowerCaseCharacters = "abcdefghijklmnopqrstuvwxyzàáâãäåæçèéêëìíîïñòóôõöøùúûüß";
        private const string UpperCaseCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖØÙÚÛÜ";
        private const string DigitCharacters = "0123456789";
        private const string PunctuationCharacters = "!\"#%&\'()*,-./:;?@[\\]_{|}¡¿«»„";
        private const string CurrencySymbolCharacters = "$¢£¥€";
        private const string CurrencyExtraCharacters = ",.\'-=";
        private const string ArithmeticSymbolCharacters = "+<=>";
        private const string ArithmeticExtraCharacters = "%()*,-./";
        private const string PhoneNumberExtraCharacters = "()+-./ETXetx";
        private const int TableSize = 256;
        private const string BaseCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz!\"#%&\'()*,-./:;?@[\\]_{|}$¢£¥€+<=>";
        private const string DanishCharacters = "«»„ÅÆØåæø";
        private const string DutchCharacters = "ÀÁÂÄÇÈÉÊËÌÍÎÏÑÒÓÖÙÚÛÜàáâäçèéêëìíîïñòóöùúü";
        private const string FinnishCharacters = "«»ÅÄÖåäö";
        private const string FrenchCharacters = "«»ÀÂÇÈÉÊËÎÏÔÙÛÜàâçèéêëîïôùûü";
        private const string GermanCharacters = "«»„ÄÖÜäöüß";
        private const string ItalianCharacters = "«»ÀÈÉÌÒÙàèéìòù";
        private const string NorwegianCharacters = "«»ÅÆØåæø";
        private const string PortugueseCharacters = "ÀÁÂÇÈÉÊÍÒÓÔÕÚÜàáâçèéêíòóôõúü";
        private const string SpanishCharacters = "«»¡¿ÁÉÍÑÓÚÜáéíñóúü";
        private const string SwedishCharacters = "«»ÅÄÖåäö";
		/// <summary>
		/// Cached preset of the current flags. Every flag change resets it to Custom, and
		/// IsKnownCharacterSet may later upgrade it again.
		/// </summary>
		private CharacterSet.CharacterClass currentClass;
		/// <summary>
		/// Set whenever the flags or the language change; SaveToNative skips the native calls while
		/// this is false unless forced.
		/// </summary>
		private bool isDirty;
		/// <summary>
		/// One entry per table slot from CharacterToIndex; slots that map no character stay false.
		/// </summary>
		private bool[] characterFlags;
		private Language language;
        /// <summary>
        /// Starts with every character class enabled and the broadest language. The set is marked
        /// dirty so the first SaveToNative sends it.
        /// </summary>
        public CharacterSet()
		{
			this.isDirty = true;
			this.characterFlags = new bool[256];
			this.ApplyCharacterClass(CharacterSet.CharacterClass.AllCharacters);
			this.language = Language.WesternEuropean;
		}
        /// <summary>
        /// Copies the flags into a new array, so later edits to either set do not affect the other.
        /// The copy is marked dirty even if the source was already saved.
        /// </summary>
        public CharacterSet(CharacterSet cs)
		{
			this.isDirty = true;
			this.characterFlags = new bool[256];
			Array.Copy(cs.characterFlags, this.characterFlags, 256);
			this.currentClass = cs.currentClass;
			this.language = cs.language;
		}
        /// <summary>
        /// Used by the preset properties. isDirty ends up true here because AddCharacters flips at
        /// least one flag.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal CharacterSet(CharacterSet.CharacterClass characterClass)
		{
			this.characterFlags = new bool[256];
			this.ApplyCharacterClass(characterClass);
			this.language = Language.WesternEuropean;
		}
		/// <summary>
		/// Changing the language marks the set dirty even when the value is the same.
		/// </summary>
		public Language Language
		{
			get
			{
				return this.language;
			}
			set
			{
				this.isDirty = true;
				this.language = value;
			}
		}
        /// <summary>
        /// Clears the table and fills it from one or more resource strings. AddCharacters sets
        /// currentClass to Custom as it goes, so the class is assigned only after all strings are
        /// added.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal void ApplyCharacterClass(CharacterSet.CharacterClass characterClass)
		{
			Array.Clear(this.characterFlags, 0, 256);
			CharacterSet.CharacterClass c = characterClass;
			switch (c)
			{
			case CharacterSet.CharacterClass.LowerCaseAlpha:
				this.AddCharacters(ResourceStrings.GetString(1545));
				break;
			case CharacterSet.CharacterClass.UpperCaseAlpha:
				this.AddCharacters(ResourceStrings.GetString(1654));
				break;
			case CharacterSet.CharacterClass.Digits:
				this.AddCharacters(ResourceStrings.GetString(1761));
				break;
			case CharacterSet.CharacterClass.Punctuation:
				this.AddCharacters(ResourceStrings.GetString(1782));
				break;
			case CharacterSet.CharacterClass.CurrencySymbols:
				this.AddCharacters(ResourceStrings.GetString(1841));
				break;
			case CharacterSet.CharacterClass.ArithmeticSymbols:
				this.AddCharacters(ResourceStrings.GetString(1852));
				break;
			case CharacterSet.CharacterClass.AllAlphas:
				this.AddCharacters(ResourceStrings.GetString(1545));
				this.AddCharacters(ResourceStrings.GetString(1654));
				break;
			case CharacterSet.CharacterClass.AlphaNumeric:
				this.AddCharacters(ResourceStrings.GetString(1545));
				this.AddCharacters(ResourceStrings.GetString(1654));
				this.AddCharacters(ResourceStrings.GetString(1761));
				break;
			case CharacterSet.CharacterClass.Currency:
				this.AddCharacters(ResourceStrings.GetString(1761));
				this.AddCharacters(ResourceStrings.GetString(1841));
				this.AddCharacters(ResourceStrings.GetString(1861));
				break;
			case CharacterSet.CharacterClass.Arithmetic:
				this.AddCharacters(ResourceStrings.GetString(1761));
				this.AddCharacters(ResourceStrings.GetString(1852));
				this.AddCharacters(ResourceStrings.GetString(1872));
				break;
			case CharacterSet.CharacterClass.AllCharacters:
				this.AddCharacters(ResourceStrings.GetString(1545));
				this.AddCharacters(ResourceStrings.GetString(1654));
				this.AddCharacters(ResourceStrings.GetString(1761));
				this.AddCharacters(ResourceStrings.GetString(1782));
				this.AddCharacters(ResourceStrings.GetString(1841));
				this.AddCharacters(ResourceStrings.GetString(1852));
				break;
			case CharacterSet.CharacterClass.PhoneNumber:
				this.AddCharacters(ResourceStrings.GetString(1761));
				this.AddCharacters(ResourceStrings.GetString(1889));
				break;
			// For Custom or any unlisted value the table is left empty and currentClass keeps its
			// old value.
			default:
				return;
			}
			// Must come last, because each AddCharacters call above has just reset the class to
			// Custom.
			this.currentClass = characterClass;
		}
		/// <summary>
		/// A getter with a side effect: a Custom set is compared against each preset in turn, and
		/// the first one with equal flags becomes currentClass. Each comparison builds a fresh
		/// preset instance, so one call can create up to twelve sets.
		/// </summary>
		public bool IsKnownCharacterSet
		{
			get
			{
				if (this.currentClass == CharacterSet.CharacterClass.Custom)
				{
					// The checks run in a fixed order and the first equal preset wins. Only the
					// flags are compared; language is ignored.
					if (CharacterSet.LowerCase.Equals(this))
					{
						this.currentClass = CharacterSet.CharacterClass.LowerCaseAlpha;
					}
					else
					{
						if (CharacterSet.UpperCase.Equals(this))
						{
							this.currentClass = CharacterSet.CharacterClass.UpperCaseAlpha;
						}
						else
						{
							if (CharacterSet.Digits.Equals(this))
							{
								this.currentClass = CharacterSet.CharacterClass.Digits;
							}
							else
							{
								if (CharacterSet.Punctuation.Equals(this))
								{
									this.currentClass = CharacterSet.CharacterClass.Punctuation;
								}
								else
								{
									if (CharacterSet.CurrencySymbols.Equals(this))
									{
										this.currentClass = CharacterSet.CharacterClass.CurrencySymbols;
									}
									else
									{
										if (CharacterSet.ArithmeticSymbols.Equals(this))
										{
											this.currentClass = CharacterSet.CharacterClass.ArithmeticSymbols;
										}
										else
										{
											if (CharacterSet.AllAlphas.Equals(this))
											{
												this.currentClass = CharacterSet.CharacterClass.AllAlphas;
											}
											else
											{
												if (CharacterSet.AlphaNumeric.Equals(this))
												{
													this.currentClass = CharacterSet.CharacterClass.AlphaNumeric;
												}
												else
												{
													if (CharacterSet.Currency.Equals(this))
													{
														this.currentClass = CharacterSet.CharacterClass.Currency;
													}
													else
													{
														if (CharacterSet.Arithmetic.Equals(this))
														{
															this.currentClass = CharacterSet.CharacterClass.Arithmetic;
														}
														else
														{
															if (CharacterSet.AllCharacters.Equals(this))
															{
																this.currentClass = CharacterSet.CharacterClass.AllCharacters;
															}
															else
															{
																if (CharacterSet.PhoneNumber.Equals(this))
																{
																	this.currentClass = CharacterSet.CharacterClass.PhoneNumber;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Still true on a set that was already tagged with a class, without comparing
				// again.
				return this.currentClass != CharacterSet.CharacterClass.Custom;
			}
		}
		/// <summary>
		/// Each preset getter returns a new instance, so callers may edit the result without
		/// changing later results.
		/// </summary>
		public static CharacterSet LowerCase
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.LowerCaseAlpha);
			}
		}
		public static CharacterSet UpperCase
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.UpperCaseAlpha);
			}
		}
		public static CharacterSet Digits
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.Digits);
			}
		}
		public static CharacterSet Punctuation
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.Punctuation);
			}
		}
		public static CharacterSet CurrencySymbols
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.CurrencySymbols);
			}
		}
		public static CharacterSet ArithmeticSymbols
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.ArithmeticSymbols);
			}
		}
		public static CharacterSet AllAlphas
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.AllAlphas);
			}
		}
		public static CharacterSet AlphaNumeric
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.AlphaNumeric);
			}
		}
		public static CharacterSet Currency
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.Currency);
			}
		}
		public static CharacterSet Arithmetic
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.Arithmetic);
			}
		}
		public static CharacterSet PhoneNumber
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.PhoneNumber);
			}
		}
		public static CharacterSet AllCharacters
		{
			get
			{
				return new CharacterSet(CharacterSet.CharacterClass.AllCharacters);
			}
		}
        /// <summary>
        /// Returns false for null or for any object that is not a CharacterSet. Otherwise it
        /// compares all 256 flags one by one.
        /// </summary>
        public override bool Equals(object obj)
		{
			if (obj != null)
			{
				CharacterSet characterSet = obj as CharacterSet;
				if (characterSet != null)
				{
					for (int i = 0; i < this.characterFlags.Length; i++)
					{
						if (this.characterFlags[i] != characterSet.characterFlags[i])
						{
							return false;
						}
					}
					return true;
				}
			}
			return false;
		}
        /// <summary>
        /// Every instance hashes to the same value. Sets with equal flags always get equal hashes,
        /// which matches Equals.
        /// </summary>
        public override int GetHashCode()
		{
			return base.GetType().GetHashCode();
		}
        /// <summary>
        /// A character passes only if it maps to a slot, its flag is set, and it is allowed for the
        /// language. The check for language runs only after the flag check succeeds.
        /// </summary>
        public virtual bool Contains(char character)
		{
			int num = this.CharacterToIndex(character);
			if (num < 0)
			{
				return false;
			}
			if (((bool)this.characterFlags.GetValue(num)).Equals(true))
			{
				// Characters found in this shared resource string are accepted whatever the
				// language.
				if (ResourceStrings.GetString(1914).Contains(character.ToString()))
				{
					return true;
				}
				switch (this.language)
				{
				case Language.Danish:
					if (ResourceStrings.GetString(2106).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.Dutch:
					if (ResourceStrings.GetString(2125).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.Finnish:
					if (ResourceStrings.GetString(2208).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.French:
					if (ResourceStrings.GetString(2225).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.German:
					if (ResourceStrings.GetString(2282).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.Italian:
					if (ResourceStrings.GetString(2303).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.Norwegian:
					if (ResourceStrings.GetString(2332).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.Portuguese:
					if (ResourceStrings.GetString(2349).Contains(character.ToString()))
					{
						return true;
					}
					break;
				case Language.Spanish:
					if (ResourceStrings.GetString(2406).Contains(character.ToString()))
					{
						return true;
					}
					break;
				// Swedish looks up the same resource string as Finnish.
				case Language.Swedish:
					if (ResourceStrings.GetString(2208).Contains(character.ToString()))
					{
						return true;
					}
					break;
				// WesternEuropean accepts any flagged character. English has no case here, so
				// under English only characters from the shared string pass.
				case Language.WesternEuropean:
					return true;
				}
			}
			// Reached for unmappable characters, clear flags, and flagged characters that the
			// language does not allow.
			return false;
		}
        public virtual void Add(string characters)
		{
			this.AddCharacters(characters);
		}
        /// <summary>
        /// Union: sets each flag that is set in inSet. The set is marked dirty and its class is
        /// reset only when at least one flag actually changes.
        /// </summary>
        public virtual void Add(CharacterSet inSet)
		{
			for (int i = 0; i < inSet.characterFlags.Length; i++)
			{
				if (((bool)inSet.characterFlags.GetValue(i)).Equals(true))
				{
					if (((bool)this.characterFlags.GetValue(i)).Equals(false))
					{
						this.characterFlags.SetValue(true, i);
						this.isDirty = true;
						this.currentClass = CharacterSet.CharacterClass.Custom;
					}
				}
			}
		}
        /// <summary>
        /// Characters with no table slot are skipped silently. Removing a character that is already
        /// absent changes nothing and does not mark the set dirty.
        /// </summary>
        public virtual void Remove(string characters)
		{
			for (int i = 0; i < characters.Length; i++)
			{
				int num = this.CharacterToIndex(characters[i]);
				if (num >= 0)
				{
					if (((bool)this.characterFlags.GetValue(num)).Equals(true))
					{
						this.characterFlags.SetValue(false, num);
						this.isDirty = true;
						this.currentClass = CharacterSet.CharacterClass.Custom;
					}
				}
			}
		}
        /// <summary>
        /// Difference: clears each flag that is set in both sets. inSet itself is not changed.
        /// </summary>
        public virtual void Remove(CharacterSet inSet)
		{
			for (int i = 0; i < inSet.characterFlags.Length; i++)
			{
				if (((bool)inSet.characterFlags.GetValue(i)).Equals(true))
				{
					if (((bool)this.characterFlags.GetValue(i)).Equals(true))
					{
						this.characterFlags.SetValue(false, i);
						this.isDirty = true;
						this.currentClass = CharacterSet.CharacterClass.Custom;
					}
				}
			}
		}
        /// <summary>
        /// Shared by Add and ApplyCharacterClass. Characters without a slot are skipped, and
        /// duplicates in the input set their flag only once.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal void AddCharacters(string characters)
		{
			for (int i = 0; i < characters.Length; i++)
			{
				int num = this.CharacterToIndex(characters[i]);
				if (num >= 0)
				{
					if (((bool)this.characterFlags.GetValue(num)).Equals(false))
					{
						this.characterFlags.SetValue(true, num);
						this.isDirty = true;
						this.currentClass = CharacterSet.CharacterClass.Custom;
					}
				}
			}
		}
        /// <summary>
        /// Walks the slots in ascending order and maps each set one back to a character. For
        /// example, a set flag at slot 132 appends U+20AC. The result therefore lists characters in
        /// slot order, not insertion order.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal string BuildCharacterString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < 256; i++)
			{
				if (((bool)this.characterFlags.GetValue(i)).Equals(true))
				{
					char c = this.IndexToCharacter(i);
					// Slot 0 converts to '\0', which is never appended to the string.
					if (c != '\0')
					{
						stringBuilder.Append(c);
					}
				}
			}
			return stringBuilder.ToString();
		}
        /// <summary>
        /// Sends nothing when the set is clean and force is false. Otherwise it sends the
        /// characters first and the language second, and clears the dirty mark only after both
        /// native calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal void SaveToNative(IntPtr handle, bool force)
		{
			if (force || this.isDirty)
			{
				int num = 0;
				if (!this.IsKnownCharacterSet)
				{
					num = WorkerNative.WorkerSetCharacterSetString(handle, this.BuildCharacterString());
				}
				else
				{
					int classCode;
					// A known preset goes over as its numeric code, for example AlphaNumeric as 7;
					// a code of 0 falls back to the string form.
					if ((classCode = this.ClassCode) == 0)
					{
						num = WorkerNative.WorkerSetCharacterSetString(handle, this.BuildCharacterString());
					}
					else
					{
						num = WorkerNative.WorkerSetCharacterSetLong(handle, classCode);
					}
				}
				// A nonzero native status is passed to ErrorMapper.HandleError before the language
				// is sent.
				if (num != 0)
				{
					ErrorMapper.HandleError(num);
				}
				// Language codes are English 0 through Swedish 10, and WesternEuropean 255. Any
				// other Language value is sent as 0.
				int num2 = 0;
				switch (this.language)
				{
				case Language.English:
					num2 = 0;
					break;
				case Language.Danish:
					num2 = 1;
					break;
				case Language.Dutch:
					num2 = 2;
					break;
				case Language.Finnish:
					num2 = 3;
					break;
				case Language.French:
					num2 = 4;
					break;
				case Language.German:
					num2 = 5;
					break;
				case Language.Italian:
					num2 = 6;
					break;
				case Language.Norwegian:
					num2 = 7;
					break;
				case Language.Portuguese:
					num2 = 8;
					break;
				case Language.Spanish:
					num2 = 9;
					break;
				case Language.Swedish:
					num2 = 10;
					break;
				case Language.WesternEuropean:
					num2 = 255;
					break;
				}
				num = WorkerNative.WorkerSetCharacterSetLanguage(handle, num2);
				if (num != 0)
				{
					ErrorMapper.HandleError(num);
				}
				// Cleared last, so the dirty mark stays set if an earlier step throws.
				this.isDirty = false;
			}
		}
        /// <summary>
        /// Reads the native state into this object: first whether the set is a preset, then its
        /// flags, then its language. The dirty mark is cleared at the end.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal void LoadFromNative(IntPtr handle)
		{
			this.currentClass = CharacterSet.CharacterClass.Custom;
			int num = 0;
			bool flag;
			// flag reports whether the native side holds a preset. Only in that case is the type
			// code fetched and mapped through ClassFromCode.
			if ((num = WorkerNative.WorkerCharacterSetIsKnown(handle, out flag)) != 0)
			{
				ErrorMapper.HandleError(num);
			}
			if (flag)
			{
				int num2;
				if ((num = WorkerNative.WorkerGetCharacterSetType(handle, out num2)) != 0)
				{
					ErrorMapper.HandleError(num);
				}
				this.currentClass = this.ClassFromCode(num2);
			}
			// An unknown or unrecognized code leaves the class as Custom. The table is then
			// rebuilt by asking the native side about each of the 256 slots, one character at a
			// time.
			if (this.currentClass == CharacterSet.CharacterClass.Custom)
			{
				Array.Clear(this.characterFlags, 0, 256);
				// Each slot is converted with IndexToCharacter, so slots 128 and 132 are probed as
				// U+201E and U+20AC.
				for (int i = 0; i < 256; i++)
				{
					char c = this.IndexToCharacter(i);
					string text = c.ToString();
					bool flag2;
					num = WorkerNative.WorkerCharacterSetIsContained(handle, text, out flag2);
					if (num != 0)
					{
						ErrorMapper.HandleError(num);
					}
					if (flag2)
					{
						this.characterFlags.SetValue(true, i);
					}
				}
			}
			else
			{
				// A known preset rebuilds its flags locally instead of probing each character.
				this.ApplyCharacterClass(this.currentClass);
			}
			int num3;
			num = WorkerNative.WorkerGetCharacterSetLanguage(handle, out num3);
			if (num != 0)
			{
				ErrorMapper.HandleError(num);
			}
			// Inverse of the codes in SaveToNative. An unlisted code leaves the current language
			// unchanged.
			int num4 = num3;
			switch (num4)
			{
			case 0:
				this.language = Language.English;
				break;
			case 1:
				this.language = Language.Danish;
				break;
			case 2:
				this.language = Language.Dutch;
				break;
			case 3:
				this.language = Language.Finnish;
				break;
			case 4:
				this.language = Language.French;
				break;
			case 5:
				this.language = Language.German;
				break;
			case 6:
				this.language = Language.Italian;
				break;
			case 7:
				this.language = Language.Norwegian;
				break;
			case 8:
				this.language = Language.Portuguese;
				break;
			case 9:
				this.language = Language.Spanish;
				break;
			case 10:
				this.language = Language.Swedish;
				break;
			case 255:
				this.language = Language.WesternEuropean;
				break;
			}
			// Also clears the mark that ApplyCharacterClass or the probe loop may have set, so the
			// object counts as in sync with the handle.
			this.isDirty = false;
		}
        /// <summary>
        /// Numeric code for the native side. The single classes use 1, 2, 4, 8, 16 and 32, and some
        /// combined classes are ORs of them: AllAlphas 3 = 1|2 and AlphaNumeric 7 = 1|2|4. Custom
        /// gives 0.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal int ClassCode
		{
			get
			{
				int result = 0;
				switch (this.currentClass)
				{
				case CharacterSet.CharacterClass.LowerCaseAlpha:
					result = 1;
					break;
				case CharacterSet.CharacterClass.UpperCaseAlpha:
					result = 2;
					break;
				case CharacterSet.CharacterClass.Digits:
					result = 4;
					break;
				case CharacterSet.CharacterClass.Punctuation:
					result = 8;
					break;
				case CharacterSet.CharacterClass.CurrencySymbols:
					result = 16;
					break;
				case CharacterSet.CharacterClass.ArithmeticSymbols:
					result = 32;
					break;
				case CharacterSet.CharacterClass.AllAlphas:
					result = 3;
					break;
				case CharacterSet.CharacterClass.AlphaNumeric:
					result = 7;
					break;
				case CharacterSet.CharacterClass.Currency:
					result = 272;
					break;
				case CharacterSet.CharacterClass.Arithmetic:
					result = 288;
					break;
				case CharacterSet.CharacterClass.AllCharacters:
					result = 255;
					break;
				case CharacterSet.CharacterClass.PhoneNumber:
					result = 321;
					break;
				default:
					result = 0;
					break;
				}
				return result;
			}
		}
        /// <summary>
        /// Inverse of ClassCode. Any value that ClassCode never produces maps to Custom.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private CharacterSet.CharacterClass ClassFromCode(long code)
		{
			switch (code)
			{
			case 1L:
				return CharacterSet.CharacterClass.LowerCaseAlpha;
			case 2L:
				return CharacterSet.CharacterClass.UpperCaseAlpha;
			case 3L:
				return CharacterSet.CharacterClass.AllAlphas;
			case 4L:
				return CharacterSet.CharacterClass.Digits;
			case 7L:
				return CharacterSet.CharacterClass.AlphaNumeric;
			case 8L:
				return CharacterSet.CharacterClass.Punctuation;
			case 16L:
				return CharacterSet.CharacterClass.CurrencySymbols;
			case 32L:
				return CharacterSet.CharacterClass.ArithmeticSymbols;
			case 255L:
				return CharacterSet.CharacterClass.AllCharacters;
			case 272L:
				return CharacterSet.CharacterClass.Currency;
			case 288L:
				return CharacterSet.CharacterClass.Arithmetic;
			case 321L:
				return CharacterSet.CharacterClass.PhoneNumber;
			default:
				return CharacterSet.CharacterClass.Custom;
			}
		}
        /// <summary>
        /// Maps a character to its table slot, or to -1 when the table has no slot for it. Most
        /// characters use their own code point; three code points above 255 are folded into lower
        /// slots.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private int CharacterToIndex(char character)
		{
			int num = Convert.ToInt32(character);
			// U+2019 (8217) goes to slot 34, U+20AC (8364) to 132 and U+201E (8222) to 128; every
			// other code point of 256 or more is rejected. Because IndexToCharacter(34) returns
			// '"', a U+2019 reads back as '"'.
			if (num >= 256)
			{
				if (num == 8217)
				{
					num = 34;
				}
				else
				{
					if (num == 8364)
					{
						num = 132;
					}
					else
					{
						if (num == 8222)
						{
							num = 128;
						}
						else
						{
							num = -1;
						}
					}
				}
			}
			else
			{
				// Space and control characters (0–32) have no slot.
				if (num <= 32)
				{
					return -1;
				}
				// Code points 33–125 are accepted, except 94 and 96.
				if (num <= 125)
				{
					if (num == 94)
					{
						return -1;
					}
					if (num == 96)
					{
						return -1;
					}
				}
				else
				{
					// Code points from 191 to 255 are accepted unless they appear in this resource
					// string.
					if (num >= 191)
					{
						string text = ResourceStrings.GetString(2458);
						if (text.IndexOf(character) >= 0)
						{
							return -1;
						}
					}
					else
					{
						// Code points from 126 to 190 are accepted only if they appear in this
						// resource string.
						string text2 = ResourceStrings.GetString(2443);
						if (text2.IndexOf(character) < 0)
						{
							return -1;
						}
					}
				}
			}
			return num;
		}
        /// <summary>
        /// Reverses the 128 and 132 foldings so that those slots become U+201E and U+20AC; every
        /// other index converts directly to that code point.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private char IndexToCharacter(int index)
		{
			if (index == 128)
			{
				index = 8222;
			}
			else
			{
				if (index == 132)
				{
					index = 8364;
				}
			}
			return Convert.ToChar(index);
		}
	}
}
