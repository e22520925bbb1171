/*
 * Reports that the current user cannot see an object. The message uses the object's runtime class
 * name and its id.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class InsufficientSeePermissionsException : Exception
    {
        public IObjectId Object { get; }

        public InsufficientSeePermissionsException(IObjectId @object) : base(
            "Insufficient permissions to see " + @object.GetType().Name + " " + @object.Id)
        {
            this.Object = @object;
        }
    }
}
