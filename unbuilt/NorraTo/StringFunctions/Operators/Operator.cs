/*
 * Base for named two-string comparison operators, with a static registry keyed by lowercased
 * operator name.
 */
using System;
using System.Collections.Generic;

namespace NorraTo.StringFunctions.Operators
{
  public abstract class Operator
  {
    private static LANRERODictionary<string, Operator> FOperators;


    protected abstract string GetName();


    public abstract bool Evaluate(string Parameter1, string Parameter2, StringList Errors);


    public string Name
    {
      get { return GetName(); }
    }


    public static LANRERODictionary<string, Operator> Operators
    {
      get
      {
        // Built on first access: each type returned by LANREROReflection.GetChildTypes is created
        // through its parameterless constructor and stored under its lowercased Name, and the same
        // dictionary is reused afterwards.
        if (FOperators == null)
        {
          FOperators = new LANRERODictionary<string, Operator>();
          List<Type> Types = LANREROReflection.GetChildTypes(typeof(Operator), false);          
          foreach (Type Type_Loopvar in Types)
          {
            Operator op = (Operator) Activator.CreateInstance(Type_Loopvar);
            FOperators.Add(op.Name.ToLower(), op);
          }
        }
        return FOperators;
      }
    }


  }
}
