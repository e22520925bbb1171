/*
 * Models a person's name as Title, First, Middle and Last, built from field values or from one
 * space-separated string. From these parts it derives display strings, initials and lists of name
 * variants, including joint "Mr & Mrs" forms for couples. FullName and FullNameList feed token
 * dictionaries to StringHelper.ProcessTokensAndSubTokens, which fills templates using "[[...]]"
 * tokens. FullNameTemplateList holds a lazily built set of standard list/item template pairs and
 * can fill each of them for a list of names. The shared Titles list drives title detection during
 * parsing.
 */
using System;
using System.Collections.Generic;

namespace NorraTo
{
  public class PersonName
  {
    public class FullName
    {
      public string         Title  = "";
      public string         First  = "";
      public string        Middle  = "";
      public string          Last  = "";

      public FullName() { }

      public FullName(string Title, string First, string Middle, string Last)
      {
        this.Title  = Title;
        this.First  = First;
        this.Middle = Middle;
        this.Last   = Last;
      }

      public static FullName FromSingleName(string SingleName) { return FromSingleName<FullName>(SingleName); }

      /// <summary>
      /// ResultType needs a public parameterless constructor, because
      /// Activator.CreateInstance(Type) throws otherwise.
      /// </summary>
      public static ResultType FromSingleName<ResultType>(string SingleName) where ResultType : FullName
      {
        ResultType Result = (ResultType) Activator.CreateInstance(typeof(ResultType));
        StringList L = StringList.FromString(SingleName, " ");
        if (L.Count > 0)
        {
          // The first word counts as a title only if it is found in Titles ignoring case; the
          // stored title then takes the casing from Titles, so "dr" becomes "Dr".
          int N = PersonName.Titles.IndexOfAnyCase(L[0]);
          if (N >= 0)
          {
            Result.Title = PersonName.Titles[N];
            L.RemoveAt(0);
          }
          if (L.Count > 0)
          {
            // After the title is removed, one word is taken as Last, two as First and Last, and
            // three or more as First, the middle words and Last; "Dr John Paul Smith" gives First
            // "John", Middle "Paul" and Last "Smith".
            switch (L.Count)
            {
              case 1:
                Result.Last = L[0];
                break;
              case 2:
                Result.First = L[0];
                Result.Last = L[1];
                break;
              default:
                Result.First = L[0];
                Result.Middle = L.ToString(" ", 1, L.Count - 2);
                Result.Last = L.LastItem();
                break;
            }
          }               
        }
        return Result;
      }

      public string Summary
      {
        get
        {
          // The fields are joined with single spaces, so empty parts leave runs of spaces that are
          // collapsed and trimmed; with all four fields empty the result is "".
          return StringHelper.ReplaceAll(Title + " " + First + " " + Middle + " " + Last, "  ", " ").Trim();
        }
      }

      /// <summary>
      /// A name counts as empty when every part is empty, since Summary is then "".
      /// </summary>
      public bool IsEmpty()
      {
        return Summary.Length == 0;
      }

      public string GetFirstAndMiddle()
      {
        StringList L = new StringList();
        L.Add(First);
        L.Add(Middle);
        L.RemoveEmpties();
        return L.ToString(" ");
      }

      public string GetFirstMiddleAndLast()
      {
        StringList L = new StringList();
        L.Add(First);
        L.Add(Middle);
        L.Add(Last);
        L.RemoveEmpties();
        return L.ToString(" ");
      }

      public string GetTitleFirstMiddleAndLast()
      {
        return (Title + " " + GetFirstMiddleAndLast()).Trim();
      }

      public string FirstInitials
      {
        get
        {
          return GetNameInitials(First);
        }
      }

      public string FirstAndMiddleInitials
      {
        get
        {
          // Each word of Middle contributes its own initials, so a two-word middle name adds two
          // entries.
          StringList L = new StringList() ;
          L.Add(FirstInitials);
          StringList M = StringList.FromString(Middle, " ");
          foreach (string S in M)
            L.Add(GetNameInitials(S));
          L.RemoveEmpties();
          return L.ToString(" ");;
        }
      }

      private string GetNameInitials(string Name)
      {
        return StringHelper.GetInitials(Name);
      }

      /// <summary>
      /// Always builds the same 11 variants in a fixed order. With RemoveGarbage false, the count
      /// and positions are kept even when entries are empty, and GetNamesCombinations relies on
      /// that to line up the variants of different names by index.
      /// </summary>
      public StringList GetCombinations(bool RemoveGarbage)
      {
        StringList Result = new StringList();

        Result.Add(First);
        Result.Add(Last);
        Result.Add(Title + " " + Last);
        Result.Add(First + " " + Last);
        Result.Add(Title + " " + First + " " + Last);
        Result.Add(Title + " " + First + " " + Middle + " " + Last);
        Result.Add(First + " " + Middle + " " + Last);
        Result.Add(FirstInitials + " " + Last);
        Result.Add(FirstAndMiddleInitials + " " + Last);
        Result.Add(Title + " " + FirstInitials + " " + Last);
        Result.Add(Title + " " + FirstAndMiddleInitials + " " + Last);

        StringList Result2 = new StringList();

        foreach (string S in Result)
          Result2.Add(StringHelper.ReplaceAll(S, "  ", " ").Trim());

        if (RemoveGarbage)
        {
          Result2.RemoveEmpties();
          Result2.RemoveDuplicates();
        }
        return Result2;
      }

      public static StringList GetNamesCombinations(FullNameList FullNames)
      {
        StringList Result = new StringList();

        if (FullNames.Count == 2)
        {
          FullName F1 = FullNames[0];
          FullName F2 = FullNames[1];
          // The joint forms appear only for exactly two names, with the Mr first and the Mrs
          // second, matched case-sensitively and sharing the same Last; sorting with Compare puts
          // them in that order.
          if ((F1.Title == "Mr") && (F2.Title == "Mrs") && (F1.Last == F2.Last))
          {
            Result.Add("Mr & Mrs " + F1.Last);
            Result.Add("Mr & Mrs " + F1.FirstInitials + " " + F1.Last);
            Result.Add("Mr & Mrs " + F1.First + " " + F1.Last);
          }
        }

        List<StringList> L = new List<StringList>();
        foreach (FullName F in FullNames)
          L.Add(F.GetCombinations(false));

        if (L.Count > 0)
        {
          // Each pass takes the I-th variant of every name, so all lists must have the same
          // length; with two names, variant 3 of each is "Mr Smith" and "Mrs Smith", joined once
          // with " and " and once with " & " as the second separator.
          for (int I = 0; I <= L[0].Count - 1; I++)
          { 
            StringList M = new StringList();
            for (int J = 0; J <= L.Count - 1; J++)
              M.Add(L[J][I]);
            Result.Add(M.ToString(", ", " and "));
            Result.Add(M.ToString(", ", " & "));
          }
        }

        StringList Result2 = new StringList();

        foreach (string S in Result)
          Result2.Add(StringHelper.ReplaceAll(S, "  ", " ").Trim());

        Result2.RemoveEmpties();
        Result2.RemoveDuplicates();

        return Result2; 
      }

      /// <summary>
      /// Collects each name's cleaned variants, then the joint variants, and finally drops empties
      /// and duplicates across the whole set.
      /// </summary>
      public static StringList GetAllNamesCombinations(FullNameList FullNames)
      {
        StringList Result = new StringList();
        foreach (FullName FullName in FullNames)
          Result.AddRange(FullName.GetCombinations(true));
        Result.AddRange(PersonName.FullName.GetNamesCombinations(FullNames));
        Result.RemoveEmpties();
        Result.RemoveDuplicates();
        return Result;
      }

      /// <summary>
      /// Both arguments must be FullName, or the casts throw. When one title is "Mr" and the other
      /// "Mrs", the Mr sorts first. Otherwise names sort by Summary, so two "Mr" names compare by
      /// their full text.
      /// </summary>
      public static int Compare(object Item1, object Item2)
      {
        FullName F1 = (FullName)Item1;
        FullName F2 = (FullName)Item2;
        StringList L = new StringList();
        L.Add(F1.Title);
        L.Add(F2.Title);
        if (L.Contains("Mr") && L.Contains("Mrs"))
        {
          if (F1.Title == "Mr")
            return -1;
          else if (F1.Title == "Mrs")
            return 1;
        }
        return F1.Summary.CompareTo(F2.Summary);
      }

      #region Comparison methods

      /// <summary>
      /// Matches only when all four parts are equal, with case taken into account.
      /// </summary>
      public override bool Equals(object obj)
      {
        if (obj is FullName)
        {
          FullName Other = (FullName) obj;
          return 
            (Other.Title == this.Title) && 
            (Other.First == this.First) && 
            (Other.Middle == this.Middle) && 
            (Other.Last == this.Last);
        }
        else
          return false;
      }

      #endregion

      #region Populate templates

      public static string FixTokenValue(string Value) 
      { 
        return Value.Replace("  ", " ").Trim();
      }

      /// <summary>
      /// These keys are the token names that an item template can use inside "[[" and "]]".
      /// </summary>
      public LANRERODictionary<string, string> GetTokenValues()
      {
        LANRERODictionary<string, string> Result = new LANRERODictionary<string, string>();
        Result["Title"] = Title;
        Result["First"] = First;
        Result["FirstInitials"] = StringHelper.GetInitials(First);
        Result["Middle"] = Middle;
        Result["MiddleInitials"] = StringHelper.GetInitials(Middle);
        Result["Last"] = Last;
        return Result;
      }

      private string GetPopulatedWithTokens_GetTokenValue(string Token)
      {
        // The dictionary is rebuilt for each token looked up. An unknown token such as "Nick"
        // comes out as "?Nick?", so it stays visible in the output.
        LANRERODictionary<string, string> TokenValues = GetTokenValues();
        if (TokenValues.ContainsKey(Token))
          return TokenValues[Token];
        else
          return "?" + Token + "?";
      }

      public string GetPopulatedWithTokens(string Template, StringList Errors)
      {
        // Tokens are delimited by "[[" and "]]", and sub-token arguments by "((", "))" and ";".
        // Problems are added to Errors.
        return StringHelper.ProcessTokensAndSubTokens(Template, "[[", "]]", GetPopulatedWithTokens_GetTokenValue, true, "((", "))", ";", Errors);
      }

      #endregion

    }

    public class FullNameList : List<FullName>
    {
      /// <summary>
      /// Sets how many numbered tokens, Item1 to Item9, are produced for a list; names past this
      /// count appear only in the Items token.
      /// </summary>
      public static int TokenSupportedNameCount = 9;

      #region Getters

      public FullNameList GetWithTitle(string Title)
      {
        FullNameList Result = new FullNameList();
        foreach (FullName FullName in this)
          if (FullName.Title.ToUpper() == Title.ToUpper())
            Result.Add(FullName);
        return Result;
      }

      public FullName GetSingleWithTitle(string Title)
      {
        FullNameList Items = GetWithTitle(Title);
        // Returns null both when no name has the title and when more than one does.
        return (Items.Count == 1) ? Items[0] : null;
      }

      public FullName GetMr()
      {
        return GetSingleWithTitle("Mr");
      }

      public FullName GetMrs()
      {
        return GetSingleWithTitle("Mrs");
      }

      #endregion

      public StringList GetItemsFromItemTemplate(string ItemTemplate, StringList Errors)
      {
        StringList Result = new StringList();
        foreach (FullName FullName in this)
          Result.Add(FullName.GetPopulatedWithTokens(ItemTemplate, Errors));
        return Result;
      }

      public string GetItemFromItemTemplate(int Index, string ItemTemplate, StringList Errors)
      {
        // An index outside the list gives "", so ItemN tokens beyond Count are filled with empty
        // text.
        if ((Index >= 0) && (Index <= Count - 1))
        {
          FullName FullName = this[Index];
          return FullName.GetPopulatedWithTokens(ItemTemplate, Errors);
        }
        else
          return "";
      }

      public LANRERODictionary<string, string> GetTokenValues(string ItemTemplate, StringList Errors)
      {
        LANRERODictionary<string, string> Result = new LANRERODictionary<string, string>();

        // Items holds one filled item template per name, joined with CRLF.
        string Items = GetItemsFromItemTemplate(ItemTemplate, Errors).ToString("\r\n");
        Result["Items"] = Items;
        for (int I = 1; I <= TokenSupportedNameCount; I++)
          Result["Item" + I.ToString()] = GetItemFromItemTemplate(I - 1, ItemTemplate, Errors);

        FullName FullNameMr = GetMr();
        // A missing or ambiguous Mr or Mrs becomes an empty name, so the joint tokens still
        // resolve, with the missing parts left out. For Mr John and Mrs Jane Smith, the "Mr and
        // Mrs First Last" token gives "Mr and Mrs John Smith".
        if (FullNameMr == null)
          FullNameMr = new FullName();
        FullName FullNameMrs = GetMrs();
        if (FullNameMrs == null)
          FullNameMrs = new FullName();
        foreach (string And in new string[] { "&", "and" })
        {
          Result["Mr " + And + " Mrs Last"] = FullName.FixTokenValue(FullNameMr.Title + " " + And + " " + FullNameMrs.Title + " " + FullNameMr.Last);
          Result["Mr " + And + " Mrs FirstInitial Last"] = FullName.FixTokenValue(FullNameMr.Title + " " + And + " " + FullNameMrs.Title + " " + FullNameMr.FirstInitials + " " + FullNameMr.Last);
          Result["Mr " + And + " Mrs First Last"] = FullName.FixTokenValue(FullNameMr.Title + " " + And + " " + FullNameMrs.Title + " " + FullNameMr.First + " " + FullNameMr.Last);
        }

        return Result;
      }

      /// <summary>
      /// True only for a list of exactly two names with one Mr and one Mrs (titles matched ignoring
      /// case) whose Last values are equal with case taken into account.
      /// </summary>
      public bool IsOnlyMrAndMrs()
      {
        if (Count == 2)
        {
          FullName FullNameMr = GetSingleWithTitle("Mr");
          FullName FullNameMrs = GetSingleWithTitle("Mrs");
          if ((FullNameMr != null) && (FullNameMrs != null) && (FullNameMr.Last == FullNameMrs.Last))
            return true;
        }
        return false;
      }

      #region Populate templates

      /// <summary>
      /// Carries the item template into the token callback, whose signature takes only the token
      /// name, so it must be set before processing starts.
      /// </summary>
      private string GetPopulatedWithTokens_ItemTemplate = "";

      private string GetPopulatedWithTokens_GetTokenValue(string Token)
      {
        // The full set of list tokens is recomputed for every token. Errors from the nested item
        // templates go to a new StringList here and do not reach the caller's Errors.
        LANRERODictionary<string, string> TokenValues = GetTokenValues(GetPopulatedWithTokens_ItemTemplate, new StringList());
        if (TokenValues.ContainsKey(Token))
          return TokenValues[Token];
        else
          return "?" + Token + "?";
      }

      public string GetPopulatedWithTokens(string ListTemplate, string ItemTemplate, StringList Errors)
      {
        GetPopulatedWithTokens_ItemTemplate = ItemTemplate;
        return StringHelper.ProcessTokensAndSubTokens(ListTemplate, "[[", "]]", GetPopulatedWithTokens_GetTokenValue, true, "((", "))", ";", Errors);
      }

      #endregion

      public void RemoveDuplicates()
      {
        // The loop runs from the end so that removing an item does not shift the items still to be
        // visited. Each item is removed when an equal item appears earlier: [A, B, A] becomes [A,
        // B], keeping the first copy.
        for (int I = this.Count - 1; I >= 0; I--)
        {
          FullName ItemI = this[I];
          int CloneIndex = I;
          for (int J = 0; J <= this.Count - 1; J++)
            if (this[J].Equals(ItemI))
            {
              CloneIndex = J;
              break;
            }
          if (CloneIndex != I)
          {
            this.RemoveAt(I);
          }
        }
      }

    }

    public class FullNameTemplate
    {
      /// <summary>
      /// Combines both templates with " | ", and this text is the key used by FindByID and
      /// GetPopulatedTemplates.
      /// </summary>
      public string ID
      {
        get
        {
          return ListTemplate + " | " + ItemTemplate;
        }
      }

      public string ListTemplate = "";
      public string ItemTemplate = "";

      public FullNameTemplate(string ListTemplate, string ItemTemplate)
      {
        this.ListTemplate = ListTemplate;
        this.ItemTemplate = ItemTemplate;
      }

      public string GetPopulated(FullNameList FullNames, StringList Errors)
      {
        return FullNames.GetPopulatedWithTokens(ListTemplate, ItemTemplate, Errors);
      }
    }

    public class FullNameTemplateList : List<FullNameTemplate>
    {
      private static FullNameTemplateList FStandardTemplates;
      /// <summary>
      /// The standard list is built on first access and the same instance is returned afterwards.
      /// </summary>
      public static FullNameTemplateList StandardTemplates
      {
        get
        {
          if (FStandardTemplates == null)
            FStandardTemplates = GetStandardTemplates();
          return FStandardTemplates;
        }
      }

      public FullNameTemplate FindByID(string ID)
      {
        foreach (FullNameTemplate FullNameTemplate in this)
          if (FullNameTemplate.ID == ID)
            return FullNameTemplate;
        return null;
      }

      /// <summary>
      /// Builds 131 templates: 4 fixed texts with no tokens, then 2 joined-list tokens plus 9 ItemN
      /// tokens each paired with 11 item templates, giving 121, and finally 6 joint Mr/Mrs tokens.
      /// </summary>
      private static FullNameTemplateList GetStandardTemplates()
      {
        FullNameTemplateList Result = new FullNameTemplateList();

        Result.Add(new FullNameTemplate("", ""));
        Result.Add(new FullNameTemplate("Sir/Madam", ""));
        Result.Add(new FullNameTemplate("Sir", ""));
        Result.Add(new FullNameTemplate("Sirs", ""));

        StringList LTokens = new StringList();
        foreach (string And in new string[] { "&", "and" })
          LTokens.Add("[[ListToLine((" + "[[Items]]" + ";, ; " + And + " " + "))]]");
        for (int I = 1; I <= FullNameList.TokenSupportedNameCount; I++)
          LTokens.Add("[[" + "Item" + I.ToString() + "]]");

        foreach (string LToken in LTokens)
        {
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[Title]] [[First]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[First]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[Title]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[First]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[Title]] [[First]] [[Middle]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[First]] [[Middle]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[FirstInitials]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[FirstInitials]] [[MiddleInitials]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[Title]] [[FirstInitials]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
          Result.Add(new FullNameTemplate(LToken, "[[Replace((" + "[[Title]] [[FirstInitials]] [[MiddleInitials]] [[Last]]" + "; " + " " + "; " + "" + "))]]"));
        }

        foreach(string And in new string[] {"&", "and"}) 
        {
          Result.Add(new FullNameTemplate("[[" + "Mr " + And + " Mrs Last" + "]]", ""));
          Result.Add(new FullNameTemplate("[[" + "Mr " + And + " Mrs FirstInitial Last" + "]]", ""));
          Result.Add(new FullNameTemplate("[[" + "Mr " + And + " Mrs First Last" + "]]", ""));
        }

        return Result;
      }

      /// <summary>
      /// Fills every template for the same names, keyed by template ID, and discards their errors.
      /// </summary>
      public LANRERODictionary<string, string> GetPopulatedTemplates(FullNameList Names)
      {
        LANRERODictionary<string, string> Result = new LANRERODictionary<string,string>();
        foreach (FullNameTemplate FullNameTemplate in this)
          Result[FullNameTemplate.ID] = FullNameTemplate.GetPopulated(Names, new StringList());
        return Result;
      }

      /// <summary>
      /// Uses ten sample names, one more than TokenSupportedNameCount. The tenth name therefore
      /// appears only in the Items-based templates. Exactly one Mr and one Mrs are included, so the
      /// joint tokens are filled.
      /// </summary>
      public LANRERODictionary<string, string> GetExamples()
      {
        FullNameList NameExamples = new FullNameList();

        NameExamples.Add(new FullName("Mr", "John", "Edward", "Smith"));
        NameExamples.Add(new FullName("Mrs", "Jane", "Anne", "Smith"));

        NameExamples.Add(new FullName("Miss", "Sarah", "Mary", "Smith"));
        NameExamples.Add(new FullName("Miss", "Louise", "Tina", "Smith"));
        NameExamples.Add(new FullName("Miss", "Anne", "Angela", "Smith"));

        NameExamples.Add(new FullName("Master", "Mark", "Scott", "Smith"));
        NameExamples.Add(new FullName("Master", "Paul", "Ryan", "Smith"));
        NameExamples.Add(new FullName("Master", "Ryan", "David", "Smith"));
        NameExamples.Add(new FullName("Master", "David", "Mark", "Smith"));
        NameExamples.Add(new FullName("Master", "Scott", "Paul", "Smith"));

        return GetPopulatedTemplates(NameExamples);
      }

      public LANRERODictionary<string, string> GetNumericExamples()
      {
        FullNameList NameExamples = new FullNameList();

        // Produces names such as "Mr First 1 Middle 1 Last 1". Name 2 is the Mrs and the rest are
        // Miss, so each numbered part can be traced in the output.
        for (int I = 1; I <= FullNameList.TokenSupportedNameCount; I++)
        {
          string N = I.ToString();
          string Title = "Miss";
          if (I == 1) 
            Title = "Mr";
          if (I == 2)
            Title = "Mrs";
          NameExamples.Add(new FullName(Title, "First " + N, "Middle " + N, "Last " + N));
        }

        return GetPopulatedTemplates(NameExamples);
      }

      public string GetPopulated(string FullNameTemplateID, FullNameList FullNames, StringList Errors)
      {
        FullNameTemplate FullNameTemplate = FindByID(FullNameTemplateID);
        // An unknown template ID gives "" and adds nothing to Errors.
        return (FullNameTemplate  != null) ? FullNameTemplate.GetPopulated(FullNames, Errors) : "";
      }
    }

    private static StringList FTitles;
    /// <summary>
    /// Built once on first access. It includes an empty title as its first entry, followed by the
    /// 11 named titles.
    /// </summary>
    public static StringList Titles 
    { 
      get 
      { 
        if (FTitles == null)
          FTitles = GetTitles(true); 
        return FTitles;
      } 
    }

    private static StringList GetTitles(bool IncludeEmpty)
    {
      StringList Result = new StringList();
      if (IncludeEmpty)
        Result.Add("");
      Result.Add("Mr");
      Result.Add("Mrs");
      Result.Add("Miss");
      Result.Add("Master");
      Result.Add("Ms");
      Result.Add("Dr");
      Result.Add("Prof");
      Result.Add("Sir");
      Result.Add("Lord");
      Result.Add("Lady");
      Result.Add("Rev");
      return Result;
    }

  }
}
