/*
 * Publishes a sequence of user error messages in one call.
 */
using PriraTor.Primitives;
using System.Collections.Generic;

namespace PriraTor.Integrations.Plugins;

internal interface IUserErrorMessagePublisher
{
    void Publish(IEnumerable<string> messages);
}
