/*
 * Stores a queue's name and Guid id as one "name|id" string and reads it back.
 */
using System;

namespace PriraTor.Connectors.PriraTorServer.Client;

public class QueueReference
{
    public string Name { get; }

    public Guid Id { get; }

    public QueueReference(string name, Guid id)
    {
        Name = name;
        Id = id;
    }

    public string Serialise()
    {
        return $"{Name}|{Id}";
    }

    public static QueueReference Deserialise(string input)
    {
        // A name that contains '|' gives more than two parts and is rejected. A null input throws
        // NullReferenceException.
        var parts = input.Split('|');
        if (parts.Length != 2)
        {
            throw new ArgumentException("Queue reference string is malformed", nameof(input));
        }

        // Guid.Parse throws on a malformed id, for example "Invoices|abc".
        return new QueueReference(parts[0], Guid.Parse(parts[1]));
    }

    public static bool TryDeserialise(string input, out QueueReference route_reference)
    {
        // Any failure, including null input, a wrong part count or a bad Guid, gives false and a
        // null reference.
        try
        {
            route_reference = Deserialise(input);
            return true;
        }
        catch
        {
            route_reference = null;
            return false;
        }
    }
}
