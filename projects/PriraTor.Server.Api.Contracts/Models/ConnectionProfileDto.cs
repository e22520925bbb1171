/*
 * A connection profile summary together with its list of settings.
 */
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class ConnectionProfileDto : ConnectionProfileSummaryDto
{
    public IList<SettingBase> Settings { get; set; }
}
