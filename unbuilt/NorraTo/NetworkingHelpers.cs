/*
 * Sends one ICMP echo and reports the result as text, and TestPing turns that text into a bool by
 * comparing it with Success.
 */
using System;

namespace NorraTo
{
    public static class NetworkingHelpers
    {
        public static string Ping(string Address)
        {
            try
            {
                byte[] buffer = new byte[32];
                int timeout = 128;
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions(timeout, true);
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                // Sends a 32-byte zero payload with a 4096 ms timeout and fragmentation disabled.
                System.Net.NetworkInformation.PingReply pingreply = ping.Send(Address, 4096, buffer, options);
                double time = pingreply.RoundtripTime;
                if (pingreply.Status != System.Net.NetworkInformation.IPStatus.Success)
                    return pingreply.Status.ToString();
                else
                    return "Success";
            }
            catch (Exception E)
            {
                // Failures such as an unresolvable host return the exception message instead of a
                // status name.
                return E.Message;
            }
        }

        public static bool TestPing(string Address)
        {
            return Ping(Address) == "Success";
        }
    }
}
