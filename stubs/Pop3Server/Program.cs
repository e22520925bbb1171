// Stand-in for a POP3 mail server (RFC 1939) on 127.0.0.1, as the Pop3 connector reaches it through the Chilkat
// stand-in (stubs/Chilkat, on MailKit): one mailbox, the *.eml files of a folder in name order, for one user.
//   CAPA, USER/PASS, STAT, LIST [n], UIDL [n], RETR n, DELE n, RSET, NOOP, QUIT.
// A message's unique id is a hash of its file name; DELE marks it, and QUIT (only) deletes the marked files.
// Usage: Pop3Server <port> <mailbox folder> <user> <password>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Pop3Server
{
    static class Program
    {
        static string _folder, _user, _password;

        static int Main(string[] args)
        {
            if (args.Length != 4 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: Pop3Server <port> <mailbox folder> <user> <password>");
                return 2;
            }
            (_folder, _user, _password) = (Path.GetFullPath(args[1]), args[2], args[3]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"Pop3Server listening on 127.0.0.1:{port} (mailbox {_folder})");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() =>
                {
                    using (client)
                    {
                        try { Serve(client.GetStream()); }
                        catch (IOException) { }
                    }
                });
            }
        }

        static void Serve(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.Latin1);
            var writer = new StreamWriter(stream, Encoding.Latin1) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("+OK POP3 stand-in ready");
            string user = null;
            string[] files = null;
            var deleted = new HashSet<int>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var parts = line.Split(' ', 2);
                string command = parts[0].ToUpperInvariant(), argument = parts.Length > 1 ? parts[1] : null;
                if (command == "QUIT")
                {
                    foreach (int n in deleted)
                        File.Delete(files[n - 1]);
                    writer.WriteLine("+OK bye");
                    return;
                }
                if (command == "CAPA")
                {
                    writer.Write("+OK\r\nUSER\r\nUIDL\r\n.\r\n");
                }
                else if (files == null)
                {
                    if (command == "USER")
                    {
                        user = argument;
                        writer.WriteLine("+OK");
                    }
                    else if (command == "PASS" && user != null)
                    {
                        // No lock is taken on the mailbox folder at sign-in, so several sessions
                        // may sign in and mark messages at the same time. RFC 1939 differs: a
                        // server takes an exclusive lock on the maildrop after a valid PASS, and
                        // if it cannot get that lock it answers -ERR and stays in the
                        // authorization state.
                        if (user == _user && argument == _password)
                        {
                            // The mailbox as it is at sign-in stays the session's, numbered from 1.
                            files = Directory.GetFiles(_folder, "*.eml").OrderBy(f => f, StringComparer.Ordinal).ToArray();
                            writer.WriteLine($"+OK {files.Length} messages");
                        }
                        else
                        {
                            user = null;
                            writer.WriteLine("-ERR [AUTH] invalid user name or password");
                        }
                    }
                    else
                    {
                        writer.WriteLine("-ERR sign in first");
                    }
                }
                else
                {
                    var live = Enumerable.Range(1, files.Length).Where(n => !deleted.Contains(n)).ToList();
                    int n = argument != null && int.TryParse(argument, out int number) ? number : 0;
                    if ((argument != null || command is "RETR" or "DELE") && !live.Contains(n) && command is "LIST" or "UIDL" or "RETR" or "DELE")
                    {
                        writer.WriteLine("-ERR no such message");
                        continue;
                    }
                    switch (command)
                    {
                        case "STAT":
                            writer.WriteLine($"+OK {live.Count} {live.Sum(Size)}");
                            break;
                        case "LIST":
                        case "UIDL":
                            Func<int, string> value = command == "LIST" ? m => Size(m).ToString() : Uid;
                            if (argument != null)
                                writer.WriteLine($"+OK {n} {value(n)}");
                            else
                                writer.Write("+OK\r\n" + string.Concat(live.Select(m => $"{m} {value(m)}\r\n")) + ".\r\n");
                            break;
                        case "RETR":
                            writer.WriteLine($"+OK {Size(n)} octets");
                            var lines = File.ReadAllText(files[n - 1], Encoding.Latin1).Replace("\r\n", "\n").Split('\n');
                            foreach (var text in lines.Take(lines.Length - (lines[^1] == "" ? 1 : 0)))
                                writer.WriteLine(text.StartsWith('.') ? "." + text : text);
                            writer.WriteLine(".");
                            break;
                        case "DELE":
                            deleted.Add(n);
                            writer.WriteLine($"+OK message {n} deleted");
                            break;
                        case "RSET":
                            deleted.Clear();
                            writer.WriteLine("+OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("+OK");
                            break;
                        default:
                            writer.WriteLine("-ERR unknown command");
                            break;
                    }
                }
            }

            long Size(int n) => new FileInfo(files[n - 1]).Length;

            string Uid(int n) => Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Path.GetFileName(files[n - 1]))));
        }
    }
}
