/*
 * Kinds of integration: None, which is the default value 0, Plugin or Connector.
 */
using System;

namespace PriraTor.Integrations.Models;

[Serializable]
public enum IntegrationTypes
{
    None,
    Plugin,
    Connector,
}
