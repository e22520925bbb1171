/*
 * Provides string extension and helper methods used across the program: trimming, padding and
 * wrapping text, number-to-words, key-name conversion and several token parsers. Three token
 * routines share one scanner. TokenStringToRegExPattern splits text into literal runs and names
 * enclosed by a prefix and suffix, and passes each piece to a callback. GetStringTokenValues and
 * GetStringTokenNames collect the names through those callbacks into static fields, so each public
 * call must reset its field before scanning and read it afterwards. PopulateTokens substitutes
 * flat tokens, while ProcessTokensAndSubTokens tracks nesting depth and evaluates function-style
 * tokens through StringFunctions, recursing into their parameters.
 */
using System;
using System.Linq;
using System.Windows.Forms;


using System.Text.RegularExpressions;

namespace NorraTo
{
	public static class StringHelper
	{

#region Constructors

        #region RegexReplaceTextCallback

            /// <summary>
            /// Transforms one piece of scanned text. TokenStringToRegExPattern calls one instance
            /// for token names and another for the literal text between them, and joins whatever
            /// these return.
            /// </summary>
            public delegate string RegexReplaceTextCallback(string Text);

        #endregion

#endregion



        
		#region static _NorraTo

            #region Repeat

                /// <summary>
                /// Concatenates Value Count times, so "ab" with 3 gives "ababab". A Count of zero
                /// or less skips the loop and returns an empty string.
                /// </summary>
                public static string Repeat(this string Value, int Count)
                {
                    string Result = "";
                    for (int i = 1; i <= Count; i++)
                    {
                        Result += Value;
                    }
                    return Result;
                }

            #endregion

            #region TokenStringToRegExPattern

                /// <summary>
                /// Walks TextWithTokens from left to right. Each literal run goes through
                /// OtherTextCallback and each name between TokenPrefix and TokenSuffix goes through
                /// TokenCallback, and the results are concatenated in order. Example with "{" and
                /// "}": "Hi {name}!" finds the prefix at 3, giving Other("Hi "). Pos becomes 4, the
                /// suffix is at 8, and the token is Substring(4, 4) = "name". Pos moves to 9, and
                /// the final search fails, giving Other("!").
                /// </summary>
                public static string TokenStringToRegExPattern(
					string TextWithTokens, 
					string TokenPrefix, string TokenSuffix, 
					RegexReplaceTextCallback TokenCallback, RegexReplaceTextCallback OtherTextCallback
				)
                {
                    string RegExPattern = "";
                    int Pos = 0;
                    int PrefixPos = -1;
                    do
                    {
                        PrefixPos = TextWithTokens.IndexOf(TokenPrefix, Pos);
                        if (PrefixPos > -1)
                        {
                            RegExPattern += OtherTextCallback(TextWithTokens.Substring(Pos, PrefixPos - Pos));
                            Pos = PrefixPos + TokenPrefix.Length;
                            int SuffixPos = TextWithTokens.IndexOf(TokenSuffix, Pos);
                            if (SuffixPos > -1)
                            {
                                Pos = SuffixPos + TokenSuffix.Length;
                                string TokenName = TextWithTokens.Substring(PrefixPos + TokenPrefix.Length, SuffixPos - PrefixPos - TokenPrefix.Length);

                                RegExPattern += TokenCallback(TokenName);
                            }
                            else
                            {
                                // A prefix with no closing suffix is treated as literal text from
                                // the prefix to the end. Pos is set to the end but PrefixPos stays
                                // positive, so the loop makes one more pass that passes an empty
                                // string to OtherTextCallback.
                                RegExPattern += OtherTextCallback(TextWithTokens.Substring(PrefixPos));
                                Pos = TextWithTokens.Length;
                            }
                        }
                        else
                        {
                            RegExPattern += OtherTextCallback(TextWithTokens.Substring(Pos));
                        }
                    }
                    while (PrefixPos > -1);
                    return RegExPattern;
                }

            #endregion

            #region GetStringTokenValues

                /// <summary>
                /// Holds token names collected by GetStringTokenValuesFoundTokenCallback during one
                /// GetStringTokenValues call. The callback signature carries no list, so the names
                /// travel through this static field, which the public method replaces before each
                /// scan.
                /// </summary>
                private static StringList GetStringTokenValuesTokenNames = null;

                /// <summary>
                /// Records the token name and turns it into a named capture group. The name must be
                /// a valid regex group name, or the Regex constructor in GetStringTokenValues
                /// throws.
                /// </summary>
                private static string GetStringTokenValuesFoundTokenCallback(string Text)
                {
                    GetStringTokenValuesTokenNames.Add(Text);
                    return "(?<" + Text + ">.*)";
                }

                /// <summary>
                /// Escapes the literal text so regex metacharacters such as "." or "(" in the
                /// template match themselves.
                /// </summary>
                private static string GetStringTokenValuesFoundOtherTextCallback(string Text)
                {
                    return System.Text.RegularExpressions.Regex.Escape(Text);
                }

                /// <summary>
                /// Reverses a template fill. The template becomes a regex with one greedy ".*"
                /// group per token, that regex is matched against TextWithValues, and each token
                /// name is mapped to its captured text. Example with "{a}-{b}": the pattern is
                /// "(?&lt;a&gt;.*)-(?&lt;b&gt;.*)". Matching "x-y-z" gives a = "x-y" and b = "z",
                /// because the first group takes as much as it can.
                /// </summary>
                public static LANRERODictionary<string, string> GetStringTokenValues(
					string TextWithTokens, 
					string TokenPrefix, string TokenSuffix, 
					string TextWithValues
				)
                {
                    LANRERODictionary<string, string> Result = new LANRERODictionary<string, string>();
                    GetStringTokenValuesTokenNames = new StringList();

                    string RegEx = TokenStringToRegExPattern(
										TextWithTokens, 
										TokenPrefix, 
										TokenSuffix,  
										GetStringTokenValuesFoundTokenCallback, 
										GetStringTokenValuesFoundOtherTextCallback
									);

                    Regex ValueRegEx = new System.Text.RegularExpressions.Regex(RegEx);
                    Match Matches = ValueRegEx.Match(TextWithValues);

                    foreach (string S in GetStringTokenValuesTokenNames)
                    {
                        // If the text does not match, the groups are unsuccessful and their Value
                        // is empty, so every name still gets an entry.
                        Result.Add(S, Matches.Groups[S].Value);
                    }
                    return Result;
                }

            #endregion 

            #region LimitLength        

                /// <summary>
                /// Cuts S to MaxLength characters starting at StartPos and appends LimitedSuffix
                /// only when characters are actually dropped from the end.
                /// </summary>
                public static string LimitLength(this string S, int StartPos, int MaxLength, string LimitedSuffix)
                {
                    // End is the index of the last character that would be kept. Example: "abcdef"
                    // with StartPos 0 and MaxLength 3 gives End 2, which is below 5, so the result
                    // is "abc" plus the suffix. For "abc", End 2 is not below 2, so the whole text
                    // returns with no suffix.
                    int End = StartPos + MaxLength - 1;
                    if (End < S.Length - 1)
                    {
                        return S.Substring(StartPos, MaxLength) + LimitedSuffix;
                    }
                    else
                    {
                        return S.Substring(StartPos);
                    }
                }

                public static string LimitLength(this string S, int StartPos, int MaxLength)
                {
                    return LimitLength(S, StartPos, MaxLength, "");
                }

                public static string LimitLength(this string S, int MaxLength)
                {
                    return LimitLength(S, 0, MaxLength);
                }

                public static string LimitLength(this string S, int MaxLength, string LimitedSuffix)
                {
                    return LimitLength(S, 0, MaxLength, LimitedSuffix);
                }

            #endregion      

            #region ToString

                /// <summary>
                /// Picks one of two caller-supplied strings by the bool. ToYesNo below uses it with
                /// "Yes" and "No".
                /// </summary>
                public static string ToString(this bool Value, string TrueResult, string FalseResult)
                {
                    if (Value)
                    {
                        return TrueResult;
                    }
                    else
                    {
                        return FalseResult;
                    }
                }

                public static string ToYesNo(this bool Value)
                {
                    return ToString(Value, "Yes", "No");
                }

            #endregion

            #region RemoveFromStart

                /// <summary>
                /// Removes at most one leading copy of Remove. An empty Remove always matches and
                /// Substring(0) returns the text unchanged.
                /// </summary>
                public static string RemoveFromStart(this string Value, string Remove)
                {
                    if (Value.StartsWith(Remove) == true)
                    {
                        return Value.Substring(Remove.Length);
                    }
                    return Value;
                }

            #endregion

            #region RemoveFromEnd

                /// <summary>
                /// Removes at most one trailing copy of Remove, cutting its length off the end.
                /// </summary>
                public static string RemoveFromEnd(this string Value, string Remove)
                {
                    if (Value.EndsWith(Remove) == true)
                    {
                        return Value.Substring(0, Value.Length - Remove.Length);
                    }
                    return Value;
                }

            #endregion

            #region EnsureStartsWith          

                /// <summary>
                /// Adds Prefix only when it is missing, so calling this repeatedly never stacks the
                /// prefix.
                /// </summary>
                public static string EnsureStartsWith(this string Value, string Prefix)
                {
                    if (Value.StartsWith(Prefix) == false)
                    {
                        return Prefix + Value;
                    }
                    return Value;
                }

            #endregion

            #region EnsureEndsWith       

                public static string EnsureEndsWith(this string Value, string Suffix)
                {
                    if (Value.EndsWith(Suffix) == false)
                    {
                        return Value + Suffix;
                    }
                    return Value;    
                }

            #endregion

            #region Contains

                /// <summary>
                /// Character test used by IndexOfOther, ReplaceAllOtherChars and
                /// SplitIndexSuffixedText to treat a string as a set of characters.
                /// </summary>
                public static bool Contains(this string Value, char Char)
                {
                    return Value.IndexOf(Char)>=0;
                }

            #endregion

            #region AtoZ

                public static string AtoZ
                {
                    get
                    {
                        return "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    }
                }

            #endregion

            #region IndexOfOther

                public static int IndexOfOther(this string Value, string Chars)
                {
                    return IndexOfOther(Value, Chars, 0, true);
                }

                public static int IndexOfOther(this string Value, string Chars, bool CaseSensitive)
                {
                    return IndexOfOther(Value, Chars, 0, CaseSensitive);
                }

                /// <summary>
                /// Returns the index of the first character from StartIndex on that is not in
                /// Chars, or -1 if all remaining characters are in the set. Example: "  x" with
                /// Chars " " returns 2. For a case-insensitive search both strings are upper-cased
                /// first, so "a" in Chars also skips "A".
                /// </summary>
                public static int IndexOfOther(this string Value, string Chars, int StartIndex, bool CaseSensitive)
                {
                    if (CaseSensitive == false)
                    {
                        Value = Value.ToUpper();
                        Chars = Chars.ToUpper();
                    }
                    for (int i=StartIndex; i<=Value.Length-1; i++)
                    {
                        if (Contains(Chars, Value[i]) == false)
                        {
                            return i;
                        }
                    }
                    return -1;
                }

            #endregion

            #region ToHTML

                /// <summary>
                /// Escapes angle brackets and converts line breaks and double spaces into their
                /// HTML forms.
                /// </summary>
                public static string ToHTML(this string Value)
                {
                    string Result = Value;

                    // Brackets are escaped before any "<br/>" is inserted, so the added tags are
                    // not escaped themselves.
                    Result = Result.Replace("<", "&lt;");
                    Result = Result.Replace(">", "&gt;");
                    // "\r\n" is replaced before "\n" so that a Windows line break gives a single
                    // "<br/>" and no stray "\r" is left behind.
                    Result = Result.Replace("\r\n", "<br/>");
                    Result = Result.Replace("\n", "<br/>");
                    // Only pairs of spaces are converted. Three spaces become "&nbsp;&nbsp; ".
                    Result = Result.Replace("  ", "&nbsp;&nbsp;");

                    return Result;
                }

            #endregion 
                         
            #region ReplaceAllChars

                /// <summary>
                /// Replaces every occurrence of each character in CharsToReplace, one character at
                /// a time in set order. Text inserted by ReplaceWith can therefore be rewritten
                /// again if it contains a character that comes later in the set.
                /// </summary>
                public static string ReplaceAllChars(this string Value, string CharsToReplace, string ReplaceWith)
                {
                    string Result = Value;
                    for (int i=0; i<=CharsToReplace.Length-1; i++)
                    {
                        Result=Result.Replace(CharsToReplace.Substring(i,1),ReplaceWith);
                    }
                    return Result;   
                }

            #endregion 

            #region ReplaceAllOtherChars

                /// <summary>
                /// Replaces each character not listed in CharsToNotReplace. It first gathers those
                /// characters from Value, duplicates included, then hands them to ReplaceAllChars.
                /// Example: "a-b" keeping "ab" with "_" gives "a_b".
                /// </summary>
                public static string ReplaceAllOtherChars(this string Value, string CharsToNotReplace, string ReplaceWith)
                {
                    string CharsToReplace= "";
                    for (int i=0; i<=Value.Length-1; i++)
                    {
                        char C = Value[i];
                        if (Contains(CharsToNotReplace, C) == false)
                        {
                            CharsToReplace += C;
                        }
                    }
                    return ReplaceAllChars(Value, CharsToReplace, ReplaceWith);   
                }

            #endregion

            #region InsertTextAroundOccurances
				
				/// <summary>
				/// Wraps every occurrence of FindText in Prefix and Suffix, searching ordinally
				/// with or without case. Example: "abcab" with "ab", "[" and "]" gives "[ab]c[ab]".
				/// The first match is at 0 and LastPos becomes 2; the next is at 3, after "c", and
				/// LastPos becomes 5. The loop then stops because 5 is past the last index.
				/// </summary>
				public static string InsertTextAroundOccurances(
										this string Text, 
										string FindText, 
										string Prefix, string Suffix,
										bool CaseSensitive
									)
				{
					string Result="";
					StringComparison ComparisonType = (CaseSensitive?StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
					int LastPos=0;
					do
					{
						int Pos = Text.IndexOf(FindText, LastPos, ComparisonType);
						// An empty FindText would match at every position without advancing, so it
						// is routed to the branch that copies the rest of the text and ends the
						// loop.
						if (Pos >= 0 && FindText.Length > 0)
						{
							Result += Text.Substring(LastPos, Pos-LastPos);

							// The match is copied from Text rather than FindText, so a
							// case-insensitive search keeps the text's own casing inside the
							// wrapper.
							string Found = Text.Substring(Pos, FindText.Length);
							Result += Prefix + Found + Suffix;

							LastPos = Pos+FindText.Length;
						}
						else
						{
							Result += Text.Substring(LastPos);
							LastPos=Text.Length;
						}
					}
					while (LastPos<=Text.Length-1);

					return Result;
				}

			#endregion

			#region ReplaceAll         

				/// <summary>
				/// Replaces repeatedly until no occurrence remains, so runs shrink fully. For
				/// example, "    " with "  " replaced by " " collapses to one space.
				/// </summary>
				public static string ReplaceAll(this string Text, string Replace, string ReplaceWith)
				{
					// If ReplaceWith contains Replace, the repeat loop could never finish, so the
					// text is returned unchanged. An empty Replace is contained in every string,
					// so it also returns unchanged.
					while (ReplaceWith.Contains(Replace))
					{
						return Text;
					}
					while (Text.Contains(Replace))
					{
						Text = Text.Replace(Replace, ReplaceWith);
					}
					return Text;
				}

			#endregion

		#endregion

		#region static _OthersCore

			#region Conversions

				#region ToBool

					/// <summary>
					/// Returns true only for "true", "yes" and "y" in any case, or exactly "1".
					/// Null, surrounding spaces or any other text give false.
					/// </summary>
					public static bool ToBool(this string Value)
					{
                        if (null!=Value)
						{
                            if (Value.ToUpper()=="TRUE")
							{
								return true;
							}
                            if (Value.ToUpper()=="YES")
							{
								return true;
							}
                            if (Value.ToUpper()=="Y")
							{
								return true;
							}
                            if (Value == "1")
							{
								return true;
							}
						}
						return false;
					}

				#endregion

				#region ToZeroedNumber

					/// <summary>
					/// Pads the number with leading zeros to TotalLength. For negatives the minus
					/// sign counts toward the length, so -5 with 4 gives "-005".
					/// </summary>
					public static string ToZeroedNumber(this int Number, int TotalLength)
					{
						if (Number >= 0)
						{
							return Number.ToString().PadLeft(TotalLength, '0');
						}
						else
						{
							return "-"+Math.Abs(Number).ToString().PadLeft(TotalLength-1, '0');
						}
					}

					/// <summary>
					/// The cast truncates toward zero before padding, so 3.9 is formatted as 3.
					/// </summary>
					public static string ToZeroedNumber(this double Number, int TotalLength)
					{
						return ToZeroedNumber((int)Number, TotalLength);
					}

				#endregion

			#endregion

			#region ToAsciCodes

                /// <summary>
                /// Lists each character's code in brackets, optionally preceded by the character
                /// itself, so "A" gives "A[65]". The cast to byte keeps only the low eight bits of
                /// each character code.
                /// </summary>
                public static string ToAsciCodes(this string Text, bool IncludeChars)
				{
					string Result="";
					foreach (char C in Text)
					{
						if (IncludeChars == true)
						{
							Result += C;
						}
						Result += "["+((byte)C).ToString()+"]";
					}
					return Result;
				}

			#endregion 


            #region GetStringTokenNames

                /// <summary>
                /// Collects names for GetStringTokenNames through its callback, in the same way as
                /// GetStringTokenValuesTokenNames.
                /// </summary>
                private static StringList GetStringTokenNamesNames = null;

                private static string GetStringTokenNamesTokenCallback(string Text)
                {
                    GetStringTokenNamesNames.Add(Text);
                    return Text;
                }

                private static string GetStringTokenNamesOtherTextCallback(string Text)
                {
                    return Text;
                }

                /// <summary>
                /// Runs the shared scanner only for its callbacks and discards the returned text.
                /// The result holds one Add per token occurrence, in the order the tokens appear.
                /// </summary>
                public static StringList GetStringTokenNames(this string TextWithTokens, string TokenPrefix, string TokenSuffix)
                {
                    GetStringTokenNamesNames = new StringList();
                    TokenStringToRegExPattern(TextWithTokens, TokenPrefix, TokenSuffix, GetStringTokenNamesTokenCallback, GetStringTokenNamesOtherTextCallback);
                    return GetStringTokenNamesNames;
                }
                        
            #endregion

            #region PopulateTokens

                public delegate string GetTokenValueCallback(string TokenName);

                /// <summary>
                /// Replaces each flat token with the callback's value; a prefix inside a token is
                /// not treated as nesting. Example with "[" and "]": "Hi [n]!" copies "Hi ",
                /// appends OnGetTokenValue("n"), then copies "!".
                /// </summary>
                public static string PopulateTokens(string TextWithTokens, string TokenPrefix, string TokenSuffix, GetTokenValueCallback OnGetTokenValue)
                {
                    string Result="";
                    bool Finished=false;
                    int LastTokenSuffixPos=0;
                    do
                    {
                        int TokenPrefixPos = TextWithTokens.IndexOf(TokenPrefix, LastTokenSuffixPos);
                        if (TokenPrefixPos >= 0)
                        {
                            int TokenSuffixPos = TextWithTokens.IndexOf(TokenSuffix, TokenPrefixPos+TokenPrefix.Length);
                            if (TokenSuffixPos >= 0)
                            {
                                string TokenName = TextWithTokens.Substring(TokenPrefixPos+TokenPrefix.Length, TokenSuffixPos-TokenPrefixPos-TokenPrefix.Length);

                                Result += TextWithTokens.Substring(LastTokenSuffixPos, TokenPrefixPos-LastTokenSuffixPos);
                                string TokenValue = OnGetTokenValue(TokenName);    
                                Result += TokenValue;
                                LastTokenSuffixPos = TokenSuffixPos + TokenSuffix.Length;
                            }
                            else
                            {
                                // A prefix with no matching suffix ends scanning, and everything
                                // from the last consumed suffix is copied unchanged, the unclosed
                                // prefix included.
                                Finished=true;
                            }
                        }
                        else
                        {
                            Finished=true;
                        }

                        if (Finished == true)
                        {
                            Result += TextWithTokens.Substring(LastTokenSuffixPos);
                        }
                    } 
                    while (Finished ==false);
                    return Result;
                }
        
            #endregion
        #endregion

		#region static _OtherControls

			#region KeysToNames

				/// <summary>
				/// Converts keys to display names using the enum names, except that ShiftKey and
				/// ControlKey are shortened to "Shift" and "Ctrl".
				/// </summary>
				public static StringList KeysToNames(this Keys[] Keys)
				{
					StringList Result = new StringList();
					foreach (Keys K in Keys)
					{
						string S = K.ToString();
						
						if (K == System.Windows.Forms.Keys.ShiftKey)
						{
							S = "Shift";
						} 

						if (K == System.Windows.Forms.Keys.ControlKey)
						{
							S = "Ctrl";
						}

						Result.Add(S);
					}
					return Result;
				}

			#endregion

		#endregion

		#region static _ExtensionsCore

			#region Before/After

                /// <summary>
                /// Returns the text before the first occurrence of FindValue, or an empty string
                /// when it is absent.
                /// </summary>
                public static string Before(this string Value, string FindValue)
                {
                    int i = Value.IndexOf(FindValue);
                    if (i > -1)
                    {
						return Value.Substring(0, i);
                    }
					else
					{
						return "";
					}
                }

                public static string After(this string Value, string FindValue)
                {
                    return After(Value, FindValue, "");
                }
                /// <summary>
                /// Returns the text after the first occurrence of FindValue, or DefaultValue when
                /// it is absent.
                /// </summary>
                public static string After(this string Value, string FindValue, string DefaultValue)
                {
                    int i = Value.IndexOf(FindValue);
                    if (i > -1)
                    {
                        return Value.Substring(i + FindValue.Length);
                    }
                    return DefaultValue;
                }

            #endregion

            #region ToUpperFirstOnly

                public static string ToUpperFirstOnly(this string Text)
                {
                    return ToUpperFirstOnly(Text, false);
                }

                /// <summary>
                /// Upper-cases only the first character. The rest is lowered only on request, so
                /// "hELLO" gives "HELLO" by default and "Hello" when forced. An empty string
                /// returns empty.
                /// </summary>
                public static string ToUpperFirstOnly(this string Text, bool ForceRestToLowerCase)
                {
                    if (Text.Length > 0)
                    {
                        string Rest = Text.Substring(1);
                        if (ForceRestToLowerCase)
                        {
                            Rest = Rest.ToLower();
                        }

                        return Text.Substring(0, 1).ToUpper() + Rest;
                    }
                    return "";
                }

            #endregion

            #region ToSingularPlural

                /// <summary>
                /// Only exactly 1 takes the singular form; zero and negative numbers take the
                /// plural.
                /// </summary>
                public static string ToSingularPlural(this int Number, string Singular, string Plural)
                {
                    if (Number == 1)
                    {
                        return Singular;
                    }
                    else
                    {
                        return Plural;
                    }
                }

                /// <summary>
                /// The cast truncates, so 1.5 counts as 1 and takes the singular form.
                /// </summary>
                public static string ToSingularPlural(this decimal Number, string Singular, string Plural)
                {
                    return ToSingularPlural((int)Number, Singular, Plural);
                }

            #endregion

		#endregion

        #region FindNextOfAny

        /// <summary>
        /// Reports the earliest position of any item at or after StartIndex, or null and -1 when
        /// none occur. The comparison is strict, so on a tie the item listed first wins.
        /// </summary>
        public static void FindNextOfAny(string Text, int StartIndex, string[] FindItems, out string Found, out int Index)
        {
            Found = null;
            Index = -1;
            foreach (string item in FindItems)
            {
                int i = Text.IndexOf(item, StartIndex);
                if (i >= 0)
                {
                    if ((i < Index) || (Index == -1))
                    {
                        Found = item;
                        Index = i;
                    }
                }
            }
        }

        #endregion
                

        #region ProcessTokensAndSubTokens

        public delegate string GetTokenValue(string Token);

        /// <summary>
        /// Evaluates one token's inner text. If functions are allowed and the text has the form
        /// name(params) with a known lower-cased name, the function runs on the parameters.
        /// Anything else, including an unknown name, is passed whole to GetTokenValue.
        /// </summary>
        static string ProcessTokens_GetSubValue(string Token, GetTokenValue GetTokenValue, bool AllowStandardFunctions, string ParameterPrefix, string ParameterSuffix, string ParameterSeparator, string TokenPrefix, string TokenSuffix, StringList Errors)
        {
            if (AllowStandardFunctions)
            {
                if (Token.EndsWith(ParameterSuffix))
                {
                    int ParameterPrefixPos = Token.IndexOf(ParameterPrefix);
                    if (ParameterPrefixPos >= 0)
                    {
                        string FunctionName = Token.Substring(0, ParameterPrefixPos).ToLower();
                        if (StringFunctions.Function.Functions.ContainsKey(FunctionName))
                        {
                            StringFunctions.Function Function = StringFunctions.Function.Functions[FunctionName];
                            // Takes the text between the first ParameterPrefix and the trailing
                            // ParameterSuffix. Example: "upper(name)" has the prefix at 5, so this
                            // is Substring(6, 11 - 5 - 1 - 1) = "name".
                            string ParametersText = Token.Substring(ParameterPrefixPos + ParameterPrefix.Length, Token.Length - ParameterPrefixPos - ParameterPrefix.Length - ParameterSuffix.Length);
                            StringList Parameters = StringList.FromTokenizedString(ParametersText, ParameterSeparator, TokenPrefix, TokenSuffix);
                            StringList ParameterValues = new StringList();
                            foreach (string Parameter in Parameters)
                            {
                                // Each parameter is run back through token processing, so a
                                // parameter that is itself a token is resolved before the function
                                // receives it. This is the only place where nested tokens are
                                // expanded.
                                ParameterValues.Add(ProcessTokensAndSubTokens(Parameter, TokenPrefix, TokenSuffix, GetTokenValue, AllowStandardFunctions, ParameterPrefix, ParameterSuffix, ParameterSeparator, Errors));
                            }

                            string Error;
                            // A wrong parameter count records the error and yields an empty string
                            // instead of evaluating the function.
                            if (Function.CheckParameterCount(ParameterValues.Count, ParameterPrefix, ParameterSuffix, ParameterSeparator, out Error))
                            {
                                return Function.Evaluate(ParameterValues, Errors);
                            }
                            else
                            {
                                Errors.Add(Error);
                                return "";
                            }
                        }
                    }
                }
            }

            return GetTokenValue(Token);
        }

        public static string ProcessTokensAndSubTokens(string Text, string TokenPrefix, string TokenSuffix, GetTokenValue GetTokenValue, bool AllowStandardFunctions, StringList Errors)
        {
            return ProcessTokensAndSubTokens(Text, TokenPrefix, TokenSuffix, GetTokenValue, AllowStandardFunctions, "(", ")", ",", Errors);
        }
        /// <summary>
        /// Replaces each outermost token with its evaluated value. Matching prefixes and suffixes
        /// are counted so that a token may contain nested tokens. Text outside tokens is copied as
        /// is.
        /// </summary>
        public static string ProcessTokensAndSubTokens(string Text, string TokenPrefix, string TokenSuffix, GetTokenValue GetTokenValue, bool AllowStandardFunctions, string ParameterPrefix, string ParameterSuffix, string ParameterSeparator, StringList Errors)
        {
            string Result = "";

            // Find Token
            // Find closing

            int PrefixPos;
            int Pos=0;
            do
            {
                PrefixPos = Text.IndexOf(TokenPrefix, Pos);
                if (PrefixPos >= 0)
                {
                    // Count is the nesting depth. It starts at 1 for the opening prefix, rises
                    // with each inner prefix, falls with each suffix, and becomes -1 when neither
                    // marker is found.
                    int Count=1;
                    int ScanPos = PrefixPos + TokenPrefix.Length;
                    string Found;
                    int Index;
                    do
                    {
                        // Need to find the next count for either ((token and ))token
                        FindNextOfAny(Text, ScanPos, new string[] { TokenPrefix, TokenSuffix }, out Found, out Index);
                        if (Found == TokenPrefix)
                        {
                            Count++;
                        }
                        if (Found == TokenSuffix)
                        {
                            Count--;
                        }
                        if (Found == null)
                        {
                            Count = -1;
                        }
                        if (Found != null)
                        {
                            ScanPos = Index + Found.Length;
                        }
                    }
                    while (Count > 0);

                    // Example with "{{" and "}}" on "a{{x{{y}}z}}b": the outer prefix is at 1 and
                    // scanning starts at 3. An inner prefix at 4 raises Count to 2, a suffix at 7
                    // lowers it to 1, and a suffix at 10 lowers it to 0, so Index is 10.
                    if (Count == 0)
                    {
                        // found a token
                        Result += Text.Substring(Pos, PrefixPos - Pos);
                        
                        int TokenStartPos = PrefixPos + TokenPrefix.Length;
                        // Continuing the example, the token is Substring(3, 7) = "x{{y}}z", passed
                        // whole to ProcessTokens_GetSubValue.
                        string Token = Text.Substring(TokenStartPos, Index - TokenStartPos);

                        string Value = ProcessTokens_GetSubValue(Token, GetTokenValue, AllowStandardFunctions, ParameterPrefix, ParameterSuffix, ParameterSeparator, TokenPrefix, TokenSuffix, Errors);
                        Result += Value;

                        
                        // Continuing the example, Pos becomes 3 + 7 + 2 = 12, so scanning resumes
                        // at "b".
                        Pos = TokenStartPos + Token.Length + TokenSuffix.Length;
                    }
                    else
                    {
                        // Could not find a closing token so return as is
                        Result += Text.Substring(PrefixPos);
                        PrefixPos = -1;
                    }                  
                }
                else
                {
                    // no more tokens
                    Result += Text.Substring(Pos);
                }
            }
            while (PrefixPos >= 0);
            return Result;
        }

        #endregion

		#region SplitIndexSuffixedText

		/// <summary>
		/// Splits a trailing run of digits off the text. "Item12" gives Prefix "Item" and Index 12
		/// and returns true. Text with no trailing digits, text made only of digits, or null
		/// returns false with Prefix "" and Index 0.
		/// </summary>
		public static bool SplitIndexSuffixedText(this string Text, out string Prefix, out int Index)
		{
			Prefix = "";
			Index = 0;
			if (string.IsNullOrEmpty( Text) == false)
			{
				string S = "";
				int i = Text.Length - 1;
				// Scans backwards, prepending each digit to S, until it reaches the first
				// non-digit.
				while (i >= 0)
				{
					char C = Text[i];
					if (("0123456789").Contains(C) == true)
					{
						S = C + S;
						i--;
					}
					else
					{
						if (S.Length > 0)
						{
							Prefix = Text.Substring(0, i + 1);
							// A digit run too large for an int makes int.Parse throw an
							// OverflowException.
							Index = int.Parse(S);
							return true;
						}
						return false;
					}
				}
			}
			return false;
		}

		#endregion

		#region NumberToWords

		/// <summary>
		/// Builds the words by recursion over millions, thousands and hundreds, then adds the last
		/// two digits. Example: 1234 gives "One Thousand ", then "Two Hundred ", then "And " and
		/// "Thirty-Four". There is no billions word, so values from 1,000,000,000 up are read as
		/// thousands of millions.
		/// </summary>
		public static string NumberToWords(this int number)
		{
			if (number == 0)
				return "Zero";

			if (number < 0)
				return "Minus " + NumberToWords(Math.Abs(number));
			string words = "";

			if ((number / 1000000) > 0)
			{
				words += NumberToWords(number / 1000000) + " Million ";
				number %= 1000000;
			}
			if ((number / 1000) > 0)
			{
				words += NumberToWords(number / 1000) + " Thousand ";
				number %= 1000;
			}
			if ((number / 100) > 0)
			{
				words += NumberToWords(number / 100) + " Hundred ";
				number %= 100;
			}
			if (number > 0)
			{
				// "And" goes before the final tens and units only when a larger part has already
				// been written, so 34 alone reads "Thirty-Four".
				if (words != "")
					words += "And ";

                string[] unitsMap = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
                string[] tensMap = { "Zero", "Ten", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

				if (number < 20)
					words += unitsMap[number];
				else
				{
					words += tensMap[number / 10];
					if ((number % 10) > 0)
						words += "-" + unitsMap[number % 10];
				}
			}
			return words.Trim();
		}

		/// <summary>
		/// Spells the whole part and then the fractional part. The suffix strings are appended
		/// directly with no added spaces, so callers include any spacing inside them.
		/// </summary>
		public static string NumberToWords(this decimal Number, 
				string WholeSingularSuffix, string WholePluralSuffix,
				string DecimalPrefix,
				string DecimalSingularSuffix, string DecimalPluralSuffix,
				bool DecimalAsWholeNumber
			)
		{
			// The cast truncates toward zero and the fraction is taken as an absolute value. For
			// -2.5, Whole is -2 (read with "Minus" and the plural suffix) and Decimal is 0.5.
			int Whole = (int)Number;
			decimal Decimal = Math.Abs(Number - Whole);

			string Text = NumberToWords(Whole) + ToSingularPlural(Whole, WholeSingularSuffix, WholePluralSuffix);
			if (Decimal > 0)
			{
				Text += DecimalPrefix;
                // Substring(2) drops the leading "0." of the fraction. Example: 12.75 gives Whole
                // 12 and s "75". With DecimalAsWholeNumber this reads "Seventy-Five", otherwise
                // "Seven Five". As a whole number a single digit counts as tens, so .5 reads
                // "Fifty" and .05 "Five".
                string s = ((float)Decimal).ToString().Substring(2);
				int Dec = int.Parse(DecimalAsWholeNumber ? s.PadRight(2, '0') : s);
				if (DecimalAsWholeNumber == true)
				{
					Text += NumberToWords(Dec);
				}
				else
				{
					StringList SL = new StringList();
                    foreach (char c in s)
                    {
                        SL.Add(NumberToWords(int.Parse("" + c)));
                    }

					Text += SL.ToString(" ");
				}
				// Dec picks the fraction's suffix. As a whole number 0.75 gives 75 and takes the
				// plural; in digit mode .01 gives 1 and takes the singular.
				Text += ToSingularPlural(Dec, DecimalSingularSuffix, DecimalPluralSuffix);
			}
			return Text;
		}

		#endregion

		#region GetInitials

		/// <summary>
		/// Turns hyphens into spaces, collapses repeated spaces, trims, and takes the first
		/// character of each word. Example: "Anne-Marie Smith" gives "A M S".
		/// </summary>
		public static string GetInitials(this string Text)
		{
			StringList Result = new StringList();
			StringList Names = StringList.FromString(ReplaceAll(ReplaceAll(Text,"-"," "),"  "," ").Trim(), " ");
			foreach (string Name in Names)
			{
				Result.Add( Name.Substring(0,1) );
			}
			return Result.ToString(" ");
		}
		
		#endregion

		/// <summary>
		/// Inserts InsertText before the first occurrence of FindText, or returns Text unchanged
		/// when it is absent. A case-insensitive search compares upper-cased copies, and the index
		/// found is then used on the original text.
		/// </summary>
		public static string InsertBefore(
								this string Text,
								string FindText,
								bool CaseSensitive,
								string InsertText
							)
		{
			int Pos;
			if (CaseSensitive)
			{
				Pos = Text.IndexOf(FindText);
			}
			else
			{
				Pos = Text.ToUpper().IndexOf(FindText.ToUpper());
			}
			if (Pos >= 0)
			{
				return Text.Insert(Pos, InsertText);
			}
			else
			{
				return Text;
			}
		}

        /// <summary>
        /// Appends Text unless Value already contains it anywhere, not only at the end.
        /// </summary>
        public static string AppendIfNotContains(this string Value, string Text)
        {
            if (!Value.Contains(Text))
            {
                return Value + Text;
            }
            return Value;
        }
    }
}
