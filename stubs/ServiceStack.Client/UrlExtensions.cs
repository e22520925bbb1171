// Stands in for ServiceStack.Client's UrlExtensions (not served): builds a request DTO's URL from its [Route]s.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using ServiceStack.Text;

namespace ServiceStack
{
    public static class UrlExtensions
    {
        /// <summary>
        /// Takes the route for the verb whose path variables the DTO fills most fully, puts the values in
        /// the path ({Id*} keeps its slashes) and, for GET and DELETE, the other set members in the query.
        /// A DTO with no fitting route goes to /{format}/reply/{TypeName}.
        /// </summary>
        public static string ToUrl(this object requestDto, string httpMethod, string formatFallbackToPredefinedRoute = null)
        {
            var type = requestDto.GetType();
            var route = type.GetCustomAttributes<RouteAttribute>(true)
                .Where(r => r.Verbs == null || r.Verbs.Split(',').Any(v => v.Trim().Equals(httpMethod, StringComparison.OrdinalIgnoreCase)))
                .Select(r => new { r.Path, Vars = Regex.Matches(r.Path, @"\{(\w+)(\*?)\}").Cast<Match>().ToList() })
                .Where(r => r.Vars.All(v => ValueOf(requestDto, v.Groups[1].Value) != null))
                .OrderByDescending(r => r.Vars.Count)
                .FirstOrDefault();
            if (route == null)
                return "/" + (formatFallbackToPredefinedRoute ?? "json") + "/reply/" + type.Name;

            var url = Regex.Replace(route.Path, @"\{(\w+)(\*?)\}", m =>
            {
                var value = ValueOf(requestDto, m.Groups[1].Value).ToString();
                return m.Groups[2].Value == "*"
                    ? string.Join("/", value.Split('/').Select(Uri.EscapeDataString))
                    : Uri.EscapeDataString(value);
            });
            if (httpMethod != "GET" && httpMethod != "DELETE") return url;

            var inPath = route.Vars.Select(v => v.Groups[1].Value).ToList();
            var query = QueryMembers(type)
                .Where(p => !inPath.Contains(p.Name, StringComparer.OrdinalIgnoreCase))
                .Select(p => new { Name = p.GetCustomAttribute<DataMemberAttribute>()?.Name ?? p.Name, Value = p.GetValue(requestDto) })
                .Where(p => p.Value != null && !(p.Value.GetType().IsValueType && p.Value.Equals(Activator.CreateInstance(p.Value.GetType()))))
                .Select(p => p.Name + "=" + Uri.EscapeDataString(TypeSerializer.SerializeToString(p.Value)));
            var queryString = string.Join("&", query);
            return queryString.Length == 0 ? url : url + "?" + queryString;
        }

        static object ValueOf(object dto, string name) =>
            dto.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(dto);

        /// <summary>A [DataContract] DTO sends its [DataMember]s; any other, its public properties.</summary>
        static PropertyInfo[] QueryMembers(Type type)
        {
            var all = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
            return (type.GetCustomAttribute<DataContractAttribute>() != null
                ? all.Where(p => p.GetCustomAttribute<DataMemberAttribute>() != null)
                : all.Where(p => p.GetCustomAttribute<IgnoreDataMemberAttribute>() == null)).ToArray();
        }
    }
}
