// Stands in for System.Linq.Dynamic.DynamicQueryable's Where with a member finder: each member path of the clause
// (Name, Contact.Name) is resolved through the finder from the element type and written with the members' own names;
// the clause is then parsed and applied by System.Linq.Dynamic.Core.
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Core = System.Linq.Dynamic.Core;

namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        // String and character literals, then member paths.
        static readonly Regex Tokens = new Regex(@"""(?:[^""\\]|\\.)*""|'(?:[^'\\]|\\.)*'|(?<![\w.])[A-Za-z_]\w*(?:\s*\.\s*[A-Za-z_]\w*)*");

        public static IQueryable<T> Where<T>(this IQueryable<T> source, MemberFinder find_members, string predicate, params object[] values)
        {
            var clause = Tokens.Replace(predicate, token => token.Value[0] == '"' || token.Value[0] == '\'' ? token.Value : Resolve(typeof(T), token.Value, find_members));
            return Core.DynamicQueryableExtensions.Where(source, clause, values);
        }

        /// <summary>The path with each name the finder knows replaced by its member's name; the rest (keywords, methods) stays.</summary>
        static string Resolve(Type type, string path, MemberFinder find_members)
        {
            var names = path.Split('.').Select(name => name.Trim()).ToList();
            var result = new List<string>();
            foreach (var name in names)
            {
                var member = type == null ? null : find_members(type, MemberTypes.Property | MemberTypes.Field, BindingFlags.Public | BindingFlags.Instance, Type.FilterNameIgnoreCase, name).FirstOrDefault();
                result.Add(member?.Name ?? name);
                type = (member as PropertyInfo)?.PropertyType ?? (member as FieldInfo)?.FieldType;
                type = type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
            }
            return string.Join(".", result);
        }
    }
}
