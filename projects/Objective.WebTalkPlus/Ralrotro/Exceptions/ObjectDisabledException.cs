/*
 * Reports that an object is disabled, naming its runtime class and id in the message and keeping
 * the reference.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class ObjectDisabledException : Exception
    {
        public IObjectId Object { get; }

        public ObjectDisabledException(IObjectId @object) : base(@object.GetType().Name + " is disabled. Id=" + @object.Id)
        {
            this.Object = @object;
        }
    }
}
