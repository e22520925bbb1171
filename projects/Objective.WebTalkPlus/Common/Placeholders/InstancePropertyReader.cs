/*
 * Walks a dot-separated property path by reflection, one segment per step.
 */
using System.Reflection;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders
{
    /// <summary>Reads a property path such as "name" or "parent.name" (names ignoring case) from an object.</summary>
    internal class InstancePropertyReader
    {
        private readonly string[] _path;

        public InstancePropertyReader(string property_path)
        {
            // Splitting once here lets each ReadValue reuse the segments; a null path throws.
            _path = property_path.Split('.');
        }

        public object ReadValue(object instance)
        {
            // For "parent.name" this reads Parent, then Name of that result; a null midway yields
            // null, and an unknown name throws.
            foreach (var name in _path)
            {
                if (instance == null)
                    return null;
                var property = instance.GetType().GetProperty(name.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                    ?? throw new ArgumentException($"No property '{name}' on {instance.GetType().Name}");
                instance = property.GetValue(instance);
            }
            return instance;
        }
    }
}
