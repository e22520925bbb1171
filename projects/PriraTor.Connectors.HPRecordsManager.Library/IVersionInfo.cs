/*
 * Internal read-only view of one document version: date, number, path, extension, source, size,
 * Uri, and flags for latest, revision and rendition.
 */
using System;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    interface IVersionInfo
    {
        DateTime Date { get; }
        double Version { get; }
        string Path { get; }
        string Extension { get; }
        string Source { get; }
        int Size { get; }
        string Uri { get; }
        bool is_latest { get; }
        bool is_revision { get; }
        bool is_rendition { get; }
    }
}
