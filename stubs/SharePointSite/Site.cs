// Stands in for a SharePoint site collection's content: what the seed gives it and what the calls change.
using System;
using System.Collections.Generic;

namespace SharePointSite;

public class Site
{
    public string User { get; set; }
    public string Password { get; set; }
    public string Token { get; set; }
    public List<WebInfo> Webs { get; set; } = new();
    public List<UserInfo> Users { get; set; } = new();
    public List<GroupInfo> Groups { get; set; } = new();
    public List<string> Roles { get; set; } = new() { "Full Control", "Contribute", "Read" };
    public List<TermSetInfo> TermSets { get; set; } = new();
    public List<WorkflowRun> WorkflowRuns { get; set; } = new();
}

public class WebInfo
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Title { get; set; }
    /// <summary>Server-relative, "" for the root web.</summary>
    public string Url { get; set; } = "";
    public List<ListInfo> Lists { get; set; } = new();
}

public class ListInfo
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Title { get; set; }
    public string Description { get; set; } = "";
    /// <summary>0 generic list, 1 document library.</summary>
    public int BaseType { get; set; } = 1;
    /// <summary>Relative to the web: "Shared Documents", "Lists/Clients".</summary>
    public string RootFolder { get; set; }
    public List<FieldInfo> Fields { get; set; } = new();
    public List<ContentTypeInfo> ContentTypes { get; set; } = new();
    public List<ItemInfo> Items { get; set; } = new();
    public List<WorkflowInfo> Workflows { get; set; } = new();
}

public class FieldInfo
{
    public Guid Id { get; set; } = Guid.NewGuid();
    /// <summary>The internal name.</summary>
    public string Name { get; set; }
    public string Title { get; set; }
    public string Type { get; set; } = "Text";
    public bool Hidden { get; set; }
    public bool Required { get; set; }
    public Guid? LookupList { get; set; }
    public string ShowField { get; set; }
    public List<string> Choices { get; set; }
    public Guid? SspId { get; set; }
    public Guid? TermSetId { get; set; }
}

public class ContentTypeInfo
{
    public string Id { get; set; }
    public string Name { get; set; }
    public List<string> Fields { get; set; } = new();
    public List<WorkflowInfo> Workflows { get; set; } = new();
}

public class ItemInfo
{
    public int Id { get; set; }
    public Guid UniqueId { get; set; } = Guid.NewGuid();
    /// <summary>Server-relative path of the file, folder or item.</summary>
    public string Path { get; set; }
    public bool IsFolder { get; set; }
    public Dictionary<string, string> Fields { get; set; } = new();
    public List<FileVersion> Versions { get; set; } = new();
    public bool CheckedOut { get; set; }
}

/// <summary>
/// A version here holds only its content and comment, while a SharePoint file version also carries
/// a version label, its author and its creation time.
/// </summary>
public class FileVersion
{
    public byte[] Content { get; set; }
    public string Comment { get; set; }
}

public class UserInfo
{
    public int Id { get; set; }
    public string LoginName { get; set; }
    public string Title { get; set; }
    public string Email { get; set; }
}

public class GroupInfo
{
    public int Id { get; set; }
    public string Title { get; set; }
    public List<string> Members { get; set; } = new();
}

public class TermSetInfo
{
    public Guid Id { get; set; }
    public List<TermInfo> Terms { get; set; } = new();
}

public class TermInfo
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Name { get; set; }
}

public class WorkflowInfo
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Name { get; set; }
    public string Description { get; set; } = "";
    public bool Enabled { get; set; } = true;
    public bool AllowManual { get; set; } = true;
}

public class WorkflowRun
{
    public Guid Subscription { get; set; }
    public int Item { get; set; }
    public string Payload { get; set; }
}
