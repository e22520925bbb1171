/*
 * Reports that no workgroup with the given name was found, keeping the name in WorkgroupName.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class WorkgroupNotFoundException : Exception
    {
        public string WorkgroupName { get; }

        public WorkgroupNotFoundException(string name) : base($"Could not find workgroup '{name}'")
        {
            WorkgroupName = name;
        }
    }
}
