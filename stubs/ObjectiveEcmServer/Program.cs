// Stand-in for the Objective ECM REST API on 127.0.0.1, as PriraTor.ObjectiveEcmApi's EcmHttpClient calls it (the
// connector's Server URL is http://127.0.0.1:<port>/). Every request signs in with Basic credentials of a held user.
// Under api/: users/me; objects/{id}; documents (POST multipart "metadata" + "content"), documents/{id},
// /content, /fields (GET, PUT), /release (multipart), /revert, /name, /comment, /note, /corporatevalue;
// documentversions (POST {documentId, reason}), documentversions/{id}, /fields, /release; folders (POST),
// folders/{id}, /children, /fields; files (POST); definitions, definitions/{id}, /allcatalogues; catalogues (?name),
// catalogues/{id}; fields (?name, searchable), fields/{id}; searchoperators (?typeId); search (POST, the advanced
// search: definitions and a condition/conjunction/group filter). Lists are paged with page/pageSize: {items, total}.
// Ids follow Objective's prefixes: documents "A<n>", folders "fA<n>", files "qA<n>", versions "vA<n>".
// Usage: ObjectiveEcmServer <port> <data folder>   (the folder's store.json is loaded and kept; sample: sample/)
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ObjectiveEcmServer;

public static class Program
{
    public static async Task Main(string[] args)
    {
        var port = int.Parse(args[0]);
        var store = new Store(args[1]);
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"Objective ECM stand-in listening on http://127.0.0.1:{port}/");
        while (true)
        {
            var context = await listener.GetContextAsync();
            _ = Task.Run(() => new Api(store).Handle(context));
        }
    }
}
