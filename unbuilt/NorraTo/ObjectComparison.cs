/*
 * Compares any two objects so that nulls sort first, objects of different types sort by type name,
 * and same-type objects sort by their own value or text.
 */
using System;

namespace NorraTo
{
  public class ObjectComparison
  {
    public static int CompareObjects(object Object1, object Object2)
    {
      // This is reference equality, so two boxed 5s are not equal here and reach the Int32
      // comparison below.
      if (Object1 == Object2)
        return 0;

      if (Object1 == null)
        return -1;

      if (Object2 == null)
        return 1;

      Type T1 = Object1.GetType();
      Type T2 = Object2.GetType();

      // An Int32 against a String compares "Int32" with "String", so the Int32 sorts first.
      if (T1 != T2)
        return T1.Name.CompareTo(T2.Name);

      if (Object1 is Int32)
        return ((Int32)Object1).CompareTo((Int32)Object2);

      if (Object1 is Single)
        return ((Single)Object1).CompareTo((Single)Object2);

      if (Object1 is String)
        return ((String)Object1).CompareTo((String)Object2);

      // Other comparable types use their own ordering; the rest compare by their ToString text.
      if (Object1 is IComparable)
        return ((IComparable)Object1).CompareTo(Object2);

      return Object1.ToString().CompareTo(Object2.ToString());
    }
  }
}
