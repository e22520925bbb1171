/*
 * Builds lookup windows for users, classes and subclasses on top of SearchWindowBase. Each window
 * sets its title, turns the search text into a query whose Limit is MaxSearchResults, sends it
 * through the shared Client and returns the response's Data as the rows. SetupColumnBindings adds
 * the grid columns, which bind by property name to those rows. The subclass window reuses the
 * class window's search path and changes only the parent class argument passed to the client.
 */
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.Library.Models;
using PriraTor.Connectors.iManageWork.Library.QueryParams;
using PriraTor.Connectors.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace PriraTor.Connectors.iManageWork.UI
{
    /// <summary>
    /// Groups the settings for one search form: the search mode, the parent document class name,
    /// the custom attribute number and parent custom attribute alias, the form title and the
    /// auto-search flag.
    /// </summary>
    internal struct SearchFormParameters
    {
        public SearchModes SearchMode { get; set; }
        public string ParentDocumentClassName { get; set; }
        public int CustomAttributeNumber { get; set; }
        public string ParentCustomAttributeAlias { get; set; }

        public string FormTitle { get; set; }
        public bool AutoSearch { get; set; }
    };

    internal class UsersSearchWindow : SearchWindowBase
    {
        /// <summary>
        /// auto_search and max_results go unchanged to the base constructor, and Title is set after
        /// that constructor has run, so it replaces any title set there.
        /// </summary>
        public UsersSearchWindow(IContext context, IRestClient client, bool auto_search = false, int max_results = 0) : base(context, client, auto_search, max_results)
        {
            Title = "PriraTor - iManage Work User Lookup";
        }

        /// <summary>
        /// ConfigureAwait(false) lets the rest run without returning to the captured context, so
        /// nothing here touches UI elements and only the Data list is handed back.
        /// </summary>
        protected override async System.Threading.Tasks.Task<IEnumerable<object>> OnSearchAsync(string search_text, System.Threading.CancellationToken cancellation_token)
        {
            var response = await SearchUsersAsync(search_text).ConfigureAwait(false);
            return response.Data;
        }

        /// <summary>
        /// Virtual, so a derived window can change the query while keeping OnSearchAsync and the
        /// columns.
        /// </summary>
        protected virtual System.Threading.Tasks.Task<Library.Models.ApiResponse<System.Collections.Generic.IList<Library.Models.User>>> SearchUsersAsync(string search_text)
        {
            var query = new UsersQueryParams() { Query = search_text, Limit = MaxSearchResults }; 
            return Client.SearchUsersAsync(query);
        }

        /// <summary>
        /// Both columns have a star width of 1, so they split the grid evenly, with Name at least
        /// 100 and Id at least 60 units wide; the binding paths must match property names on User.
        /// </summary>
        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            columns.Add(new DataGridTextColumn { Header = "Name", Binding = new Binding("FullName"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 100 });
            columns.Add(new DataGridTextColumn { Header = "Id", Binding = new Binding("Id"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 60 });
        }
    }

    internal class ClassesSearchWindow : SearchWindowBase
    {
        public ClassesSearchWindow(IContext context, IRestClient client, bool auto_search = false, int max_results = 0) : base(context, client, auto_search, max_results)
        {
            Title = "PriraTor - iManage Work Class Lookup";
        }

        protected override async System.Threading.Tasks.Task<IEnumerable<object>> OnSearchAsync(string search_text, System.Threading.CancellationToken cancellation_token)
        {
            var response = await SearchClassesAsync(search_text).ConfigureAwait(false);
            return response.Data;
        }

        /// <summary>
        /// Passes an empty string as the second argument, where SubClassesSearchWindow passes its
        /// ParentClass.
        /// </summary>
        protected virtual System.Threading.Tasks.Task<Library.Models.ApiResponse<System.Collections.Generic.IList<Library.Models.Class>>> SearchClassesAsync(string search_text)
        {
            var query = new ClassesQueryParams() { Query = search_text, Limit = MaxSearchResults };
            return Client.SearchClassesAsync(query, "");
        }

        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            // Same even star split as the user window, with the paths Description and Id on each
            // Class row.
            columns.Add(new DataGridTextColumn { Header = "Description", Binding = new Binding("Description"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 100 });
            columns.Add(new DataGridTextColumn { Header = "Id", Binding = new Binding("Id"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 60 });
        }
    }

    /// <summary>
    /// Inherits OnSearchAsync and the columns; because OnSearchAsync calls the virtual
    /// SearchClassesAsync, the override below runs for every search in this window.
    /// </summary>
    internal class SubClassesSearchWindow : ClassesSearchWindow
    {
        /// <summary>
        /// Read at each search, so a value set after construction applies to the next search.
        /// </summary>
        public string ParentClass { get; set; }

        public SubClassesSearchWindow(IContext context, IRestClient client, string parent_class, bool auto_search = false, int max_results = 0) : base(context, client, auto_search, max_results)
        {
            Title = "PriraTor - iManage Work SubClass Lookup";
            ParentClass = parent_class;
        }

        /// <summary>
        /// Builds the same query as the base and differs only in sending ParentClass as the second
        /// argument.
        /// </summary>
        protected override System.Threading.Tasks.Task<Library.Models.ApiResponse<System.Collections.Generic.IList<Library.Models.Class>>> SearchClassesAsync(string search_text)
        {
            var query = new ClassesQueryParams() { Query = search_text, Limit = MaxSearchResults };
            return Client.SearchClassesAsync(query, ParentClass);
        }
    }
}
