/*
 * Stores a route's name and uid as one "name|uid" string and reads it back.
 */
using System;

namespace PriraTor.Connectors.PriraTorServer.Client;

public class RouteReference
{
    public string Name { get; }

    public string Uid { get; }

    public RouteReference(string name, string uid)
    {
        Name = name;
        Uid = uid;
    }

    public string Serialise()
    {
        return $"{Name}|{Uid}";
    }

    public static RouteReference Deserialise(string input)
    {
        // The split must give exactly two parts, so a name containing '|' cannot survive a round
        // trip.
        var parts = input.Split('|');
        if (parts.Length != 2)
        {
            throw new ArgumentException("Route reference string is malformed", nameof(input));
        }

        // The uid is not checked, so "Route|" yields an empty Uid.
        return new RouteReference(parts[0], parts[1]);
    }

    public static bool TryDeserialise(string input, out RouteReference route_reference)
    {
        // Any exception, including one from null input, gives false and a null reference.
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
