/*
 * Copies an object graph by reflection. DeepClone starts Clone with a dictionary keyed by object
 * identity that maps each original to its copy, so an object reached twice is copied once and a
 * cycle ends. Clone returns shared kinds as they are, copies arrays element by element, and
 * shallow-copies other objects before cloning their non-primitive fields.
 */
using System.Reflection;

namespace PriraTor.Configuration;

/// <summary>
/// Copies a configuration object and everything it holds (lists, dictionaries, nested objects), so
/// the copy can be changed without changing the original.
/// </summary>
internal static class ObjectCloner
{
    /// <summary>
    /// MemberwiseClone is protected, so it is fetched once by reflection to shallow-copy any type.
    /// </summary>
    private static readonly MethodInfo MemberwiseCloneMethod =
        typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

    public static T DeepClone<T>(T source) => (T)Clone(source, new Dictionary<object, object>(ReferenceComparer.Instance));

    private static object Clone(object source, Dictionary<object, object> copies)
    {
        if (source == null)
            return null;

        var type = source.GetType();
        // These kinds come back uncopied and stay shared between source and copy.
        if (type.IsPrimitive || type.IsEnum || source is string || source is Type || source is Delegate || source is IEqualityComparer<string> || source is System.Collections.IComparer)
            return source;

        if (!type.IsValueType && copies.TryGetValue(source, out var existing))
            return existing;

        if (source is Array array)
        {
            var array_copy = (Array)array.Clone();
            // Registered before elements are cloned, so an element leading back to this array gets
            // the copy.
            copies[source] = array_copy;
            if (!type.GetElementType().IsPrimitive)
            {
                for (var i = 0; i < array.Length; i++)
                    array_copy.SetValue(Clone(array.GetValue(i), copies), i);
            }
            return array_copy;
        }

        var copy = MemberwiseCloneMethod.Invoke(source, null);
        // Recorded before the fields recurse, so a cycle back here resolves to this copy.
        if (!type.IsValueType)
            copies[source] = copy;

        // DeclaredOnly lists one type at a time, so the loop climbs base types to reach inherited
        // private fields.
        for (var t = type; t != null && t != typeof(object); t = t.BaseType)
        {
            foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                var field_type = field.FieldType;
                if (field_type.IsPrimitive || field_type.IsEnum || field_type == typeof(string))
                    continue;
                field.SetValue(copy, Clone(field.GetValue(source), copies));
            }
        }
        return copy;
    }

    private sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new();

        public new bool Equals(object x, object y) => ReferenceEquals(x, y);

        /// <summary>
        /// The identity hash keys objects by reference even when their types override GetHashCode.
        /// </summary>
        public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
    }
}
