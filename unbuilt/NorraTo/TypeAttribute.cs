/*
 * A class attribute that carries singular and plural display names for a type, with static lookups
 * that read it through LANREROReflection.GetTypeAttribute and fall back to the type name wrapped
 * in angle brackets when the attribute is absent.
 */
using System;

namespace NorraTo
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TypeAttribute : Attribute
    {
		public string SingularName = "";
        public string PluralName = "";

        public TypeAttribute(string SingularName, string PluralName)
            : base()
        {
			this.SingularName = SingularName;
			this.PluralName = PluralName;
        }

		public static string GetSingularName(Type Type)
		{
			TypeAttribute ta = LANREROReflection.GetTypeAttribute<TypeAttribute>(Type, true);
			if (ta != null)
				return ta.SingularName;
			else
				return "<" + Type.Name + ">";
		}

		public static string GetPluralName(Type Type)
		{
			TypeAttribute ta = LANREROReflection.GetTypeAttribute<TypeAttribute>(Type, true);
			if (ta != null)
				return ta.PluralName;
			else
				return "<" + Type.Name + ">";
		}
    }
}
