using System.Collections.Generic;

namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// The subtypes of an object type.
    /// </summary>
    internal class ObjectTypes : List<ObjectType>
    {
    }
}
