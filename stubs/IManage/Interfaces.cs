// Stands in for the interfaces of the iManage WorkSite COM SDK (IManage type library), with the members the WorkSite
// connector calls. ManDMS implements them over a store kept in a folder (see Store.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace IManage
{
    public interface IManDMS
    {
        IManSessions Sessions { get; }
        IManProfileSearchParameters CreateProfileSearchParameters();
        void Close();
    }

    public interface IManSessions
    {
        IManSession Add(string server_name);
    }

    public interface IManSession
    {
        string ServerName { get; }
        string UserID { get; }
        bool Connected { get; }
        IManDatabases Databases { get; }
        void Login(string user_id, string password);
        void TrustedLogin();
        void Logout();
    }

    public interface IManDatabases
    {
        IManDatabase ItemByName(string name);
    }

    public interface IManProfileSearchParameters
    {
        void Add(imProfileAttributeID attribute, string value);
    }

    public interface IManDatabase
    {
        string Name { get; }
        IManSession Session { get; }
        IManDocument CreateDocument();
        IManDocument GetDocument(int number, int version);
        IManFolder GetFolder(int folder_id);
        IEnumerable<IManDocument> SearchDocuments(IManProfileSearchParameters parameters, bool latest_versions_only);
        IEnumerable<IManFolder> SearchFolders(IManProfileSearchParameters parameters);
        IEnumerable<IManWorkspace> SearchWorkspaces(IManProfileSearchParameters parameters);
        IEnumerable<IManDocumentClass> SearchDocumentClasses(string pattern, string parent_class);
        IEnumerable<IManCustomAttribute> SearchCustomAttributes(string pattern, imProfileAttributeID attribute, string parent);
        IEnumerable<IManUser> SearchUsers(string pattern);
    }

    public interface IManProfile
    {
        object GetAttributeValueByID(imProfileAttributeID attribute);
    }

    public interface IManDocument : IManProfile
    {
        IManDatabase Database { get; }
        int Number { get; }
        int Version { get; }
        int LatestVersion { get; }
        string ObjectID { get; }
        string Name { get; }
        string Description { get; }
        string Extension { get; }
        IManDocumentClass Class { get; }
        IManDocumentClass SubClass { get; }
        IManUser Author { get; }
        bool CheckedOut { get; }
        string CheckoutPath { get; }
        IManFolders Folders { get; }
        IManAdditionalProperties AdditionalProperties { get; }
        IManSecurity Security { get; }
        void SetAttributeByID(imProfileAttributeID attribute, object value);
        /// <summary>An unsaved next version with this version's profile, security and folders.</summary>
        IManDocument CreateNewVersion();
        void CheckIn(string path, imCheckinDisposition disposition);
        void CheckOut(string path, imCheckOutOptions options, DateTime due, string comments);
        void UnlockContent();
    }

    public interface IManFolder
    {
        int FolderID { get; }
        string ObjectID { get; }
        string Name { get; }
        string Description { get; }
        string Owner { get; }
        IManFolder Parent { get; }
        IManWorkspace Workspace { get; }
        IManFolders SubFolders { get; }
        IManAdditionalProperties AdditionalProperties { get; }
        void AddDocumentReference(IManDocument document);
    }

    public interface IManWorkspace : IManFolder
    {
        int WorkspaceID { get; }
        IManProfile Profile { get; }
    }

    public interface IManFolders : IEnumerable
    {
        int Count { get; }
        IManFolder ItemByIndex(int index);
        IManFolder ItemByName(string name);
        IManFolder AddNewFolder(string name, string description);
    }

    public interface IManAdditionalProperty
    {
        string Name { get; }
        string Value { get; }
    }

    public interface IManAdditionalProperties : IEnumerable
    {
        IManAdditionalProperty ItemByName(string name);
        void Add(string name, string value);
    }

    public interface IManUser
    {
        string Name { get; }
        string FullName { get; }
        string DomainName { get; }
        string Email { get; }
        string Email2 { get; }
        string Email3 { get; }
        string Email4 { get; }
        string Email5 { get; }
        bool IsExternal { get; }
    }

    public interface IManDocumentClass
    {
        string Name { get; }
        string Description { get; }
        string ObjectID { get; }
    }

    public interface IManCustomAttribute
    {
        string Name { get; }
        string Description { get; }
        string ObjectID { get; }
        IManCustomAttribute Parent { get; }
    }

    public interface IManSecurity
    {
        imSecurityType DefaultVisibility { get; set; }
        bool Inherited { get; set; }
        bool IncludeExternalMembers { get; set; }
        IManACLs UserACLs { get; }
        IManACLs GroupACLs { get; }
    }

    public interface IManACL
    {
        string Name { get; }
        imAccessRight Right { get; }
    }

    public interface IManACLs : IEnumerable
    {
        void Add(string name, imAccessRight right);
    }
}
