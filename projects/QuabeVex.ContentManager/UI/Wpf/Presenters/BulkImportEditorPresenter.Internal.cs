using PriraTor.Connectors.QuabeVex.ContentManager.Import;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf.ViewModels;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.UI.Wpf.Framework;
using IXVEVO.GARROLOR.ServiceModel;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf.Presenters
{
    /// <summary>
    /// The presenter for the Bulk Import Editor
    /// </summary>
    internal class BulkImportEditorPresenter : PresenterWindowBase<BulkImportEditorViewModel>
    {
        private readonly IContext _context;
        private readonly TrimClientHelper _client;
        private readonly BulkImportSettings _bulkImportSettings;

        /// <summary>
        /// Presenters the constructor.
        /// </summary>
        internal BulkImportEditorPresenter(IContext context, TrimClientHelper client, BulkImportSettings bulk_import_settings)
        {
            // All three dependencies are required, and null fails straight away here rather than
            // later when a command runs.
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));
            _bulkImportSettings = bulk_import_settings ?? throw new ArgumentNullException(nameof(bulk_import_settings));

            // Set the view model
            ViewModel = new BulkImportEditorViewModel()
            {
                Title = "QuabeVex Content Manager - Bulk Import Settings",
                Query = _bulkImportSettings.Query,
                VariableDataTypes = GetEnumValuesAsComboBoxItems<VariableDataTypes>(),
                SearchVariables = new ObservableCollection<SearchVariableViewModel>(_bulkImportSettings.SearchVariables.NonNull().Select(SearchVariableToViewModel)),
                FieldDataTypes = GetEnumValuesAsComboBoxItems<FieldDataTypes>(),
                UpdateFields = new ObservableCollection<UpdateFieldViewModel>(_bulkImportSettings.UpdateFields.NonNull().Select(UpdateFieldToViewModel)),
                PageSize = _bulkImportSettings.PageSize,
                CurrentSearchPage = 1,
                CurrentSearchTotalPages = 1,
                CurrentSearchPageItems = new ObservableCollection<Record>()
            };

            // Create the delegate commands
            ViewModel.Ok = Register(new DelegateCommand(Ok, CanClose), "IsBusy");
            ViewModel.Cancel = Register(new DelegateCommand(Cancel, CanClose), "IsBusy");
            ViewModel.SelectTemplate = Register(new DelegateCommand(SelectTemplate, CanSelectTemplate), "IsBusy");
            // Each command names the view model properties whose changes make its can-execute
            // check run again. Search also depends on Query, because it is disabled while the
            // query is blank.
            ViewModel.Search = Register(new AsyncDelegateCommand(() => RunAsyncTask(SearchAsync), CanSearch), "IsBusy", "Query");
            ViewModel.FirstPage = Register(new AsyncDelegateCommand(() => RunAsyncTask(FetchFirstPageAsync), CanNavigateToFirstPage), "IsBusy", "CurrentSearchPage");
            ViewModel.PreviousPage = Register(new AsyncDelegateCommand(() => RunAsyncTask(FetchPreviousPageAsync), CanNavigateToPreviousPage), "IsBusy", "CurrentSearchPage");
            // Next and last also depend on CurrentSearchTotalPages, because their limit changes
            // when a new search returns a different count.
            ViewModel.NextPage = Register(new AsyncDelegateCommand(() => RunAsyncTask(FetchNextPageAsync), CanNavigateToNextPage), "IsBusy", "CurrentSearchPage", "CurrentSearchTotalPages");
            ViewModel.LastPage = Register(new AsyncDelegateCommand(() => RunAsyncTask(FetchLastPageAsync), CanNavigateToLastPage), "IsBusy", "CurrentSearchPage", "CurrentSearchTotalPages");

            // Attach events to the model
            AttachViewModelEvents();
        }

        /// <summary>
        /// Gets the enum values as combo box items.
        /// </summary>
        private static List<ComboBoxItem<TEnum>> GetEnumValuesAsComboBoxItems<TEnum>()
        {
            // Each enum member becomes one combo box item, using its name as the display text.
            return System.Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Select(value => new ComboBoxItem<TEnum>(System.Enum.GetName(typeof(TEnum), value), value)).ToList();
        }

        /// <summary>
        /// Runs an asynchronous task action.
        /// </summary>
        private async Task RunAsyncTask(Func<Task> async_task)
        {
            // Set busy
            ViewModel.IsBusy = true;
            // Busy is cleared in finally, so a task that throws does not leave every command
            // disabled.
            try
            {
                // Invoke the action
                await async_task.Invoke();

            }
            finally
            {
                // Clear busy
                ViewModel.IsBusy = false;
            }
        }

        /// <summary>
        /// Checks if the presenter can close
        /// </summary>
        private bool CanClose()
        {
            return !ViewModel.IsBusy;
        }

        /// <summary>
        /// Ok button was clicked
        /// </summary>
        private void Ok()
        {
            // Get the values from the view model
            _bulkImportSettings.Query = ViewModel.Query;
            // The lists are rebuilt from the view model, so rows removed in the grid are also
            // removed from the saved settings. Nothing is written back unless OK is chosen.
            _bulkImportSettings.SearchVariables = ViewModel.SearchVariables.Select(SearchVariableFromViewModel).ToList();
            _bulkImportSettings.UpdateFields = ViewModel.UpdateFields.Select(UpdateFieldFromViewModel).ToList();
            _bulkImportSettings.PageSize = ViewModel.PageSize;

            // Return a true result to the caller
            View.DialogResult = true;
        }

        /// <summary>
        /// Cancel button was clicked
        /// </summary>
        private void Cancel()
        {
            // Return a false result to the caller
            View.DialogResult = false;
        }

        /// <summary>
        /// Check if the presenter can select a template
        /// </summary>
        private bool CanSelectTemplate()
        {
            return !ViewModel.IsBusy;
        }

        /// <summary>
        /// Selects a template.
        /// </summary>
        private void SelectTemplate()
        {
            try
            {
                // Prompt the user with a list of templates
                var templates = new[] { "Import recently added PDFs" };
                var parent_handle = new SimpleNativeWindow(GetViewHandle());
                // Anything other than OK, including closing the list, is treated as a cancel, and
                // nothing is changed.
                if (_context.FormTools.ShowChooseFromListForm("Templates", "Select template to apply", templates, templates[0], out string selected_template, owner: parent_handle) != ActionResult.OK)
                {
                    _context.LogDebugMessage(LogLevel.Debug, "User cancelled template selection");
                    return;
                }

                // Apply the template
                if (selected_template == "Import recently added PDFs")
                {
                    // Apply the default template to create a recently added pdfs query
                    ViewModel.Query = "electronic and extension:\"pdf\" updated:<<StartDate>> to <<EndDate>> and OCRStatus:\"Requested\"";
                    ViewModel.PageSize = 50;
                    // The template replaces all existing search variables. Update fields are left
                    // as they are.
                    ViewModel.SearchVariables.Clear();
                    // The start and end use the same timestamp value and differ only in their
                    // before-search offset, so the search covers the window from 1 hour 30 minutes
                    // ago to 30 minutes ago. Neither value is saved on completion.
                    ViewModel.SearchVariables.Add(new SearchVariableViewModel { Name = "StartDate", DataType = VariableDataTypes.DateTime, Value = "<<S3(yyyy-MM-dd)>>T<<S4(HH:mm:00zzz)>>", BeforeSearchModifier = "-1H30M", AfterSearchModifier = "", SaveOnCompletion = false });
                    ViewModel.SearchVariables.Add(new SearchVariableViewModel { Name = "EndDate", DataType = VariableDataTypes.DateTime, Value = "<<S3(yyyy-MM-dd)>>T<<S4(HH:mm:00zzz)>>", BeforeSearchModifier = "-0H30M", AfterSearchModifier = "", SaveOnCompletion = false });
                }
            }
            catch (Exception ex)
            {
                _context.LogException(LogLevel.Error, ex);
                // Errors are logged and also shown to the user, so a failed template selection
                // leaves the dialog open.
                MessageBox.Show(View, ex.Message, "Select Template Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Searches the asynchronous.
        /// </summary>
        private async Task SearchAsync()
        {
            try
            {
                // Clear the current page items
                ViewModel.CurrentSearchPageItems.Clear();

                // Populate the initial variable values
                var search_variables = ViewModel.SearchVariables.Select(SearchVariableFromViewModel).ToList();
                // Placeholders are resolved on copies made from the view model, so the edited
                // values in the grid keep their placeholders. A null value is treated as empty
                // text before replacement.
                search_variables.ForEach(search_variable => search_variable.Value = _context.ReplacePlaceholders(search_variable.Value ?? ""));

                // Apply the before search modifiers and replace the variables with their values
                var import_query = DocumentImporter.ApplyBeforeSearchModifiersAndBuildQuery(_context, search_variables, ViewModel.Query);

                // Search for documents to import
                var response = await DocumentImporter.SearchForImportDocumentsAsync(_context, _client, import_query, 1, ViewModel.PageSize).ConfigureAwait(true);

                _context.LogDebugMessage(LogLevel.Debug, $"Search Title = {response.SearchTitle}");

                // The built query is kept so that paging runs the same query with the variable
                // values fixed at search time, rather than resolving the date placeholders again.
                ViewModel.CurrentSearchQuery = import_query;
                ViewModel.CurrentSearchPageResponse = response;
                ViewModel.CurrentSearchPage = 1;
                // Total pages is the result count divided by the page size, rounded up, so a
                // partial last page still counts. Example: 120 results at 50 per page gives 3
                // pages; 0 results gives 0 pages, which keeps next and last disabled.
                ViewModel.CurrentSearchTotalPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(response.Count) / Convert.ToDouble(ViewModel.PageSize)));
                ViewModel.CurrentSearchPageSize = ViewModel.PageSize;
                response.Results.ForEach(item => ViewModel.CurrentSearchPageItems.Add(item));
            }
            catch (Exception ex)
            {
                _context.LogException(LogLevel.Error, ex);
                // A failed search is reported to the user and the dialog stays open. Because the
                // items were cleared first, the grid is left empty.
                MessageBox.Show(View, ex.Message, "Search Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Fetches a page.
        /// </summary>
        private async Task FetchPage(int page_number)
        {
            try
            {
                // Clear the current page items
                ViewModel.CurrentSearchPageItems.Clear();

                // Calculate the start row number
                var start_row_number = ((page_number - 1) * ViewModel.CurrentSearchPageSize) + 1;

                // Search for documents to import
                var response = await DocumentImporter.SearchForImportDocumentsAsync(_context, _client, ViewModel.CurrentSearchQuery, start_row_number, ViewModel.PageSize).ConfigureAwait(true);

                ViewModel.CurrentSearchPageResponse = response;
                ViewModel.CurrentSearchPage = page_number;
                // The total is worked out again from each response, so the navigation limits
                // follow the latest count the server reports.
                ViewModel.CurrentSearchTotalPages = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(response.Count) / Convert.ToDouble(ViewModel.PageSize)));
                response.Results.ForEach(item => ViewModel.CurrentSearchPageItems.Add(item));
            }
            catch (Exception ex)
            {
                _context.LogException(LogLevel.Error, ex);
                MessageBox.Show(View, ex.Message, "Fetch Page Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Check if the presenter can search
        /// </summary>
        private bool CanSearch()
        {
            return !ViewModel.IsBusy && !string.IsNullOrWhiteSpace(ViewModel.Query);
        }

        /// <summary>
        /// Fetches the first page.
        /// </summary>
        private async Task FetchFirstPageAsync()
        {
            await FetchPage(1);
        }

        /// <summary>
        /// Check if we can fetch the first page
        /// </summary>
        private bool CanNavigateToFirstPage()
        {
            // A response must exist before any paging is allowed, because paging reuses the stored
            // query and page size from the last search.
            return
                !ViewModel.IsBusy &&
                ViewModel.CurrentSearchPageResponse != null &&
                ViewModel.CurrentSearchPage > 1;
        }

        /// <summary>
        /// Fetches the previous page.
        /// </summary>
        private async Task FetchPreviousPageAsync()
        {
            await FetchPage(ViewModel.CurrentSearchPage - 1);
        }

        /// <summary>
        /// Check if we can fetch the previous page
        /// </summary>
        private bool CanNavigateToPreviousPage()
        {
            return
                !ViewModel.IsBusy &&
                ViewModel.CurrentSearchPageResponse != null &&
                ViewModel.CurrentSearchPage > 1;
        }

        /// <summary>
        /// Fetches the next page.
        /// </summary>
        private async Task FetchNextPageAsync()
        {
            await FetchPage(ViewModel.CurrentSearchPage + 1);
        }

        /// <summary>
        /// Check if we can fetch the next page
        /// </summary>
        private bool CanNavigateToNextPage()
        {
            return
                !ViewModel.IsBusy &&
                ViewModel.CurrentSearchPageResponse != null &&
                ViewModel.CurrentSearchPage < ViewModel.CurrentSearchTotalPages;
        }

        /// <summary>
        /// Fetches the last page.
        /// </summary>
        private async Task FetchLastPageAsync()
        {
            await FetchPage(ViewModel.CurrentSearchTotalPages);
        }

        /// <summary>
        /// Check if we can fetch the last page
        /// </summary>
        private bool CanNavigateToLastPage()
        {
            return
                !ViewModel.IsBusy &&
                ViewModel.CurrentSearchPageResponse != null &&
                ViewModel.CurrentSearchPage < ViewModel.CurrentSearchTotalPages;
        }

        /// <summary>
        /// Converts a search variable to a view model
        /// </summary>
        private static SearchVariableViewModel SearchVariableToViewModel(SearchVariable search_variable)
        {
            return new SearchVariableViewModel
            {
                Name = search_variable.Name,
                DataType = search_variable.DataType,
                Value = search_variable.Value,
                Minimum = search_variable.Minimum,
                Maximum = search_variable.Maximum,
                BeforeSearchModifier = search_variable.BeforeSearchModifier,
                AfterSearchModifier = search_variable.AfterSearchModifier,
                SaveOnCompletion = search_variable.SaveOnCompletion
            };
        }

        /// <summary>
        /// Converts a view model to a search variable
        /// </summary>
        private static SearchVariable SearchVariableFromViewModel(SearchVariableViewModel search_variable)
        {
            return new SearchVariable
            {
                Name = search_variable.Name,
                DataType = search_variable.DataType,
                Value = search_variable.Value,
                Minimum = search_variable.Minimum,
                Maximum = search_variable.Maximum,
                BeforeSearchModifier = search_variable.BeforeSearchModifier,
                AfterSearchModifier = search_variable.AfterSearchModifier,
                SaveOnCompletion = search_variable.SaveOnCompletion
            };
        }

        /// <summary>
        /// Converts an update field to a view model
        /// </summary>
        private static UpdateFieldViewModel UpdateFieldToViewModel(UpdateField update_field)
        {
            return new UpdateFieldViewModel
            {
                Name = update_field.Name,
                DataType = update_field.DataType,
                Value = update_field.Value
            };
        }

        /// <summary>
        /// Converts a view model to an update field
        /// </summary>
        private static UpdateField UpdateFieldFromViewModel(UpdateFieldViewModel update_field)
        {
            return new UpdateField
            {
                Name = update_field.Name,
                DataType = update_field.DataType,
                Value = update_field.Value
            };
        }
    }
}
