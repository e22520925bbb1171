/*
 * Maps object records returned by the WebTalk Inspect and FetchService services into the library's
 * ObjectInfo model. The two ConvertToObjectInfo overloads run the same steps on their own service
 * types. Each call indexes attributes by name and copies identity, container flag, name and child
 * count. It then picks the current version as either the published or the draft one and takes the
 * first "folders" tree reference as the parent. Finally it projects catalogues, keywords and
 * links. Nothing is shared between calls; each returns a freshly built ObjectInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using FetchService = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.FetchService;
using Inspect = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Inspect;
using ObjectTypeAttribute = PriraTor.Connectors.ObjectiveWebTalk.WebTalk.FetchService.ObjectTypeAttribute;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Converters;

/// <summary>
/// Stateless holder for the two overloads; their bodies are kept step for step alike, so a change
/// to one should be mirrored in the other to keep both services producing the same ObjectInfo.
/// </summary>
internal static class ObjectTypeConverter
{
    /// <summary>
    /// Builds ObjectInfo from an Inspect object; behaviours is dereferenced without a check, so it
    /// must be non-null or the call throws NullReferenceException.
    /// </summary>
    public static ObjectInfo ConvertToObjectInfo(Inspect.ObjectType object_type)
    {
        // A null attribute list becomes an empty dictionary, so every later lookup simply misses;
        // two attributes with the same name make ToDictionary throw ArgumentException.
        var attributes =
            object_type.attributes?.ToDictionary(attribute => attribute.name) ??
            new Dictionary<string, Inspect.ObjectTypeAttribute>();

        var info = new ObjectInfo()
        {
            Id = object_type.behaviours.idObject,
            ClassName = object_type.behaviours.className
        };

        // Only a boxed bool is converted; null or any other type leaves IsContainer at its
        // default.
        if (object_type.behaviours.container is bool)
        {
            info.IsContainer = Convert.ToBoolean(object_type.behaviours.container);
        }

        if (attributes.TryGetValue("name", out var name))
        {
            info.Name = Convert.ToString(name.value);
        }

        if (attributes.TryGetValue("numChildCount", out var child_count))
        {
            // Folders do not set this as false
            if (child_count.value is int or long)
            {
                // Only integral values get here, so an int 12 becomes 12L, while a string "12" or
                // a bool is ignored and ChildCount stays unset.
                info.ChildCount = Convert.ToInt64(child_count.value);
            }
        }

        if (object_type.behaviours.versions != null)
        {
            var versions = object_type.behaviours.versions;

            // Filled only when the versions block exists; otherwise info.Version is never
            // assigned.
            VersionInfo version_info = new VersionInfo();

            // If latest published date is greater than or equal to latest draft date, then last published document is the latest

            if (versions.latestPublishedDateSpecified)
            {
                DateTime? latest_published_date = versions.latestPublishedDate;
                DateTime? latest_draft_date = versions.latestDraftDate;

                // Lifted comparison on nullable dates: if the draft date is null the result is
                // false, so the Draft branch wins; equal dates count as published.
                if (latest_published_date >= latest_draft_date)
                {
                    version_info.Id = versions.lastPublishedId;
                    version_info.Status = "Published";
                }
                else
                {
                    version_info.Id = versions.latestDraftId;
                    version_info.Status = "Draft";
                }
            }
            else
            {
                version_info.Id = versions.latestDraftId;
                version_info.Status = "Draft";
            }

            // Looks up the entry whose idObject matches the chosen Id, ignoring case under the
            // current culture; a null list or no match leaves Number and Label null.
            var version = versions.version?.FirstOrDefault(i =>
                string.Equals(i.idObject, version_info.Id, StringComparison.CurrentCultureIgnoreCase));
            version_info.Number = version?.idVersion;
            version_info.Label = version?.label;

            if (attributes.TryGetValue("typeFileVersCurr", out var file_type))
            {
                // Reads the value through the indexer again rather than the out variable; both
                // refer to the same attribute.
                version_info.FileType = Convert.ToString(attributes["typeFileVersCurr"].value);
            }

            if (attributes.TryGetValue("numBytesFile", out var file_size))
            {
                // Convert.ToInt64 keeps sizes above int.MaxValue. For example, 3,000,000,000
                // bytes is kept, while a null value gives 0.
                version_info.FileSize = Convert.ToInt64(attributes["numBytesFile"].value);
            }

            info.Version = version_info;
        }

        // The == true test covers a null references block, a null treeReference list and an empty
        // one in a single check.
        if (object_type.behaviours.references?.treeReference?.Any() == true)
        {
            foreach (var reference in object_type.behaviours.references.treeReference)
            {
                if (string.Equals(reference.name, "folders", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Only the first "folders" reference sets Parent because of the break; with
                    // none, Parent stays unset.
                    info.Parent = new ParentInfo
                    {
                        Id = reference.parent,
                        Name = reference.parentName
                    };

                    break;
                }
            }
        }

        // Select is lazy, so CatalogueInfo objects are built each time the result is enumerated; a
        // null catalogues list becomes an empty collection, but a catalogue with null fields
        // throws only when Fields is enumerated.
        info.Catalogues = object_type.catalogues?.Select(catalogue =>
            new CatalogueInfo
            {
                Id = catalogue.catalogId,
                Fields = catalogue.fields.Select(field =>
                    new CatalogueFieldInfo
                    {
                        Id = field.fieldId,
                        Name = field.name,
                        Value = Convert.ToString(field.value)
                    })
            }) ?? [];
        // Same lazy projection, with an empty collection when keywords is null.
        info.Keywords = object_type.keywords?.Select(keyword =>
            new KeywordInfo
            {
                Id = keyword.keywordId,
                Name = keyword.keywordName
            }) ?? [];
        // Same lazy projection for links; null yields an empty collection.
        info.Links = object_type.links?.Select(link =>
            new LinkInfo
            {
                Name = link.name,
                TargetId = link.targetId,
                LinkType = link.linkType,
                Comments = link.comments
            }) ?? [];

        return info;
    }

    /// <summary>
    /// FetchService counterpart of the Inspect overload, with identical rules, including the
    /// non-null behaviours precondition.
    /// </summary>
    public static ObjectInfo ConvertToObjectInfo(FetchService.ObjectType object_type)
    {
        // Null attributes give an empty dictionary; duplicate names throw from ToDictionary.
        var attributes =
            object_type.attributes?.ToDictionary(attribute => attribute.name) ??
            new Dictionary<string, ObjectTypeAttribute>();

        var info = new ObjectInfo()
        {
            Id = object_type.behaviours.idObject,
            ClassName = object_type.behaviours.className
        };

        // Converts only a boxed bool; other values leave IsContainer unset.
        if (object_type.behaviours.container is bool)
        {
            info.IsContainer = Convert.ToBoolean(object_type.behaviours.container);
        }

        if (attributes.TryGetValue("name", out var name))
        {
            info.Name = Convert.ToString(name.value);
        }

        if (attributes.TryGetValue("numChildCount", out var child_count))
        {
            // Folders do not set this as false
            if (child_count.value is int or long)
            {
                // An int or long child count is widened to long; other types are skipped.
                info.ChildCount = Convert.ToInt64(child_count.value);
            }
        }

        if (object_type.behaviours.versions != null)
        {
            var versions = object_type.behaviours.versions;

            VersionInfo version_info = new VersionInfo();

            // If latest published date is greater than or equal to latest draft date, then last published document is the latest

            if (versions.latestPublishedDateSpecified)
            {
                DateTime? latest_published_date = versions.latestPublishedDate;
                DateTime? latest_draft_date = versions.latestDraftDate;

                // A null draft date makes the comparison false and selects Draft, while equal
                // dates select Published.
                if (latest_published_date >= latest_draft_date)
                {
                    version_info.Id = versions.lastPublishedId;
                    version_info.Status = "Published";
                }
                else
                {
                    version_info.Id = versions.latestDraftId;
                    version_info.Status = "Draft";
                }
            }
            else
            {
                version_info.Id = versions.latestDraftId;
                version_info.Status = "Draft";
            }

            // A case-insensitive match on the chosen Id; if none is found, Number and Label stay
            // null.
            var version = versions.version?.FirstOrDefault(i =>
                string.Equals(i.idObject, version_info.Id, StringComparison.CurrentCultureIgnoreCase));
            version_info.Number = version?.idVersion;
            version_info.Label = version?.label;

            if (attributes.TryGetValue("typeFileVersCurr", out var file_type))
            {
                version_info.FileType = Convert.ToString(attributes["typeFileVersCurr"].value);
            }

            if (attributes.TryGetValue("numBytesFile", out var file_size))
            {
                // Sizes above int.MaxValue are kept, and a null value gives 0.
                version_info.FileSize = Convert.ToInt64(attributes["numBytesFile"].value);
            }

            info.Version = version_info;
        }

        // Guards null and empty reference lists together before looping.
        if (object_type.behaviours.references?.treeReference?.Any() == true)
        {
            foreach (var reference in object_type.behaviours.references.treeReference)
            {
                if (string.Equals(reference.name, "folders", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The break keeps the first "folders" match; later ones are ignored.
                    info.Parent = new ParentInfo
                    {
                        Id = reference.parent,
                        Name = reference.parentName
                    };

                    break;
                }
            }
        }

        // Lazily projected on each enumeration; null catalogues become empty, and null fields
        // throw only when Fields is enumerated.
        info.Catalogues = object_type.catalogues?.Select(catalogue =>
            new CatalogueInfo
            {
                Id = catalogue.catalogId,
                Fields = catalogue.fields.Select(field =>
                    new CatalogueFieldInfo
                    {
                        Id = field.fieldId,
                        Name = field.name,
                        Value = Convert.ToString(field.value)
                    })
            }) ?? [];
        info.Keywords = object_type.keywords?.Select(keyword =>
            new KeywordInfo
            {
                Id = keyword.keywordId,
                Name = keyword.keywordName
            }) ?? [];
        info.Links = object_type.links?.Select(link =>
            new LinkInfo
            {
                Name = link.name,
                TargetId = link.targetId,
                LinkType = link.linkType,
                Comments = link.comments
            }) ?? [];

        // The same instance is returned that was built above, with lazy sequences not yet run.
        return info;
    }
}
