// Stands in for DotCMIS.Client (not served): the session, the objects it returns and a query's results.
using System.Collections.Generic;
using DotCMIS.Binding;
using DotCMIS.Data;

namespace DotCMIS.Client
{
    /// <summary>
    /// Declares only part of what DotCMIS declares. Unlike DotCMIS, IItemEnumerable here has no
    /// paging members and IOperationContext has no members at all.
    /// </summary>
    public interface ISession
    {
        IRepositoryInfo RepositoryInfo { get; }
        ICmisBinding Binding { get; }
        ICmisObject GetObject(IObjectId objectId);
        IObjectId CreateItem(IDictionary<string, object> properties, IObjectId folderId);
        IObjectId CreateRelationship(IDictionary<string, object> properties);
        IItemEnumerable<IQueryResult> Query(string statement, bool searchAllVersions);
        IObjectType GetTypeDefinition(string typeId);
    }

    public interface IObjectId
    {
        string Id { get; }
    }

    public interface ICmisObject : IObjectId
    {
        IProperty GetProperty(string propertyId);

        /// <summary>Sends the properties to the server; with refresh the object then holds the server's answer.</summary>
        IObjectId UpdateProperties(IDictionary<string, object> properties, bool refresh);
    }

    public interface IDocument : ICmisObject
    {
        bool? IsLatestVersion { get; }
        string VersionLabel { get; }
        IList<IDocument> GetAllVersions(IOperationContext context);
        IContentStream GetContentStream();
    }

    public interface IProperty
    {
        string Id { get; }
        object Value { get; }
        string ValueAsString { get; }
    }

    public interface IObjectType
    {
        string Id { get; }
        IList<IPropertyDefinition> PropertyDefinitions { get; }
    }

    public interface IQueryResult
    {
        object GetPropertyValueById(string propertyId);
    }

    public interface IItemEnumerable<T> : IEnumerable<T>
    {
    }

    public interface IOperationContext
    {
    }
}
