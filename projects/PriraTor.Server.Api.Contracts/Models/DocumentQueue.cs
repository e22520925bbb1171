/*
 * A queue as the API returns it, with its number of items.
 */
using System;

namespace PriraTor.Server.Api.Contracts.Models;

public class DocumentQueue
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public DateTime CreatedTime { get; set; }
    public DateTime ModifiedTime { get; set; }
    public int ItemCount { get; set; }
}
