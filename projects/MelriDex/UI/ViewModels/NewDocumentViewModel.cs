/*
 * A WPF view model backs a dialog that uploads one local file into a remote folder as a new
 * document with metadata. The constructor takes the domain from the first segment of the remote
 * folder path and calls OnLoad. OnLoad resets the fields and blocks on the service client to fetch
 * publishing rules, document types and property sets. Choosing a document type swaps that type's
 * own property set into AddedPropertySets, and the user may add further sets. Save validates every
 * added set, refuses an existing name, uploads the file content, then applies metadata under the
 * name the server returned, and closes the window with DialogResult true. Every error is shown in
 * a message box and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.UI.Wpf.Framework;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Client;
using System.Linq;
using System.Collections.ObjectModel;
using PublishingMode = PriraTor.Connectors.MelriDex.Library.PublishingMode;

namespace PriraTor.Connectors.MelriDex.UI.ViewModels
{
    public class NewDocumentViewModel : ObservableObject
    {
        /// <summary>
        /// Used only to split RemoteFolderPath into DomainName. For example, @"\ezsc Client
        /// Library\Scanned Documents" splits into "ezsc Client Library" and "Scanned Documents",
        /// because RemoveEmptyEntries drops the empty segment before the leading backslash, so
        /// DomainName is "ezsc Client Library".
        /// </summary>
        private const char FOLDER_PATH_DELIMITER = '\\';

        /// <summary>
        /// The context, client and window stay null in design mode, because the constructor skips
        /// assigning them there.
        /// </summary>
        private readonly IContext _context;
        private readonly ServiceClient _client;
        private readonly Window _window;

        public string LocalFilePath { get; protected set; }
        public string RemoteFolderPath { get; protected set; }
        public string DomainName { get; protected set; }
        /// <summary>
        /// Set by GetPublishingRules, and false when that request fails. When it is true,
        /// GetDocumentTypeOptions offers no "Generic" entry.
        /// </summary>
        public bool PublishRequiresDocumentType { get; protected set; }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                SetProperty(ref _name, value);
                // CanSave needs a non-empty Name, so the save button's enabled state must be
                // re-evaluated on every change.
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        private string _extension;
        public string Extension
        {
            get => _extension;
            set => SetProperty(ref _extension, value);
        }

        private string _description;
        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        private string _keywords;
        public string Keywords
        {
            get => _keywords;
            set => SetProperty(ref _keywords, value);
        }

        private WorkflowSelection _submitToWorkflow;
        public WorkflowSelection SubmitToWorkflow
        {
            get => _submitToWorkflow;
            set => SetProperty(ref _submitToWorkflow, value);
        }

        private bool _completedDocument;
        public bool CompletedDocument
        {
            get => _completedDocument;
            set => SetValueProperty(ref _completedDocument, value);
        }

        private DateTime _completionDate;
        public DateTime CompletionDate
        {
            get => _completionDate;
            set => SetValueProperty(ref _completionDate, value);
        }

        private IEnumerable<RetentionOption> _retentions;
        public IEnumerable<RetentionOption> Retentions
        {
            get => _retentions;
            set => SetProperty(ref _retentions, value);
        }

        private RetentionOption _selectedRetention;
        public RetentionOption SelectedRetention
        {
            get => _selectedRetention;
            set => SetProperty(ref _selectedRetention, value);
        }

        private IEnumerable<DocumentTypeOption> _documentTypes;
        public IEnumerable<DocumentTypeOption> DocumentTypes
        {
            get => _documentTypes;
            set => SetProperty(ref _documentTypes, value);
        }

        private DocumentTypeOption _selectedDocumentType;
        public DocumentTypeOption SelectedDocumentType
        {
            get => _selectedDocumentType;
            set
            {
                // The store happens first, because IsGenericDocumentTypeSelected and
                // GetDocumentTypePropertySet read the new value.
                SetProperty(ref _selectedDocumentType, value);

                // A non-generic type replaces only the previous type's own set and keeps the sets
                // the user added. A generic type clears every added set, because property sets
                // cannot be added while Generic is selected.
                if (!IsGenericDocumentTypeSelected)
                {
                    // Remove previous document type property set if exists
                    if (DocumentTypePropertySet != null &&
                        AddedPropertySets.Contains(DocumentTypePropertySet))
                    {
                        AddedPropertySets.Remove(DocumentTypePropertySet);
                    }

                    // Add new document type property set if exists
                    DocumentTypePropertySet = GetDocumentTypePropertySet();
                    if (DocumentTypePropertySet != null)
                    {
                        AddedPropertySets.Add(DocumentTypePropertySet);
                    }
                }
                else
                {
                    DocumentTypePropertySet = null;
                    SelectedPropertySet = null;
                    AddedPropertySets.Clear();
                }

                // CanAddPropertySets is computed and has no setter, so its change must be
                // announced by hand.
                NotifyPropertyChanged(nameof(CanAddPropertySets));
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// A null selection counts as generic, and so does any option named "Generic", including a
        /// server type with that name.
        /// </summary>
        public bool IsGenericDocumentTypeSelected => SelectedDocumentType == null || SelectedDocumentType.Name == "Generic";

        public bool CanAddPropertySets => !IsGenericDocumentTypeSelected && PropertySets != null && PropertySets.Any();

        private PropertySetViewModel _documentTypePropertySet;
        public PropertySetViewModel DocumentTypePropertySet
        {
            get => _documentTypePropertySet;
            set => SetProperty(ref _documentTypePropertySet, value);
        }

        private IEnumerable<PropertySetOption> _propertySets;
        public IEnumerable<PropertySetOption> PropertySets
        {
            get => _propertySets;
            set => SetProperty(ref _propertySets, value);
        }

        private PropertySetOption _selectedPropertySet;
        public PropertySetOption SelectedPropertySet
        {
            get => _selectedPropertySet;
            set
            {
                SetProperty(ref _selectedPropertySet, value);
                AddPropertySetCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Holds the selected type's property set, if it has one, plus the sets the user added.
        /// OnSave validates and sends them in this order.
        /// </summary>
        public ObservableCollection<PropertySetViewModel> AddedPropertySets { get; } = new ObservableCollection<PropertySetViewModel>();

        private bool _publishDocument;
        public bool PublishDocument
        {
            get => _publishDocument;
            set => SetValueProperty(ref _publishDocument, value);
        }

        private int? _savedDocumentId;
        public int? SavedDocumentId
        {
            get => _savedDocumentId;
            set
            {
                // Compares by hand because the value is a nullable int.
                if (_savedDocumentId != value)
                {
                    _savedDocumentId = value;
                    NotifyPropertyChanged(nameof(SavedDocumentId));
                }
            }
        }

        /// <summary>
        /// Passed as the position setting when the workflow form is shown. Nothing in this class
        /// assigns it.
        /// </summary>
        private ISetting _workflowFormPosition;
        public ISetting WorkflowFormPosition
        {
            get => _workflowFormPosition;
            set => SetProperty(ref _workflowFormPosition, value);
        }

        public DelegateCommand ResetCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand SaveCommand { get; }
        public DelegateCommand SelectWorkflowCommand { get; }
        public DelegateCommand AddPropertySetCommand { get; }

        public NewDocumentViewModel(IContext context, ServiceClient client, string local_file_path, string remote_folder_path, Window window)
        {
            // Outside the designer, each dependency must be non-null. In both modes,
            // remote_folder_path must be non-null and hold at least one segment that is not a
            // delimiter, or Split or First throws.
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                _context = context ?? throw new ArgumentNullException(nameof(context));
                _client = client ?? throw new ArgumentNullException(nameof(client));
                _window = window ?? throw new ArgumentNullException(nameof(window));
            }

            LocalFilePath = local_file_path;
            RemoteFolderPath = remote_folder_path;
            DomainName = remote_folder_path.Split(new[] { FOLDER_PATH_DELIMITER }, StringSplitOptions.RemoveEmptyEntries).First();

            // Reset re-runs OnLoad, which refetches all the server-backed lists.
            ResetCommand = new DelegateCommand(OnLoad);
            CancelCommand = new DelegateCommand(OnCancel);
            SaveCommand = new DelegateCommand(OnSave, CanSave);
            SelectWorkflowCommand = new DelegateCommand(OnSelectWorkflow);
            AddPropertySetCommand = new DelegateCommand(OnAddPropertySet, CanAddPropertySet);

            // OnLoad runs during construction, so its synchronous server calls happen before the
            // dialog is shown.
            OnLoad();
        }

        private void OnLoad()
        {
            // "C:\Sample.pdf" gives Name "Sample" and Extension ".pdf". OnSave joins them back
            // into DocumentName.
            Name = Path.GetFileNameWithoutExtension(LocalFilePath);
            Extension = Path.GetExtension(LocalFilePath);
            Description = "";
            Keywords = "";

            SubmitToWorkflow = null;

            CompletedDocument = false;
            CompletionDate = DateTime.Today;

            Retentions = GetRetentionOptions();
            // The first option is "No Retention".
            SelectedRetention = Retentions.First();

            PublishDocument = true;

            // Must run before GetDocumentTypeOptions, which reads PublishRequiresDocumentType to
            // decide whether to offer Generic.
            GetPublishingRules();

            // Drops the sets from a previous load before a new type is selected.
            AddedPropertySets.Clear();

            DocumentTypes = GetDocumentTypeOptions();
            // Assigning the type runs its setter, which may fetch that type's property set. The
            // first option is Generic unless publishing requires a type. First throws if the list
            // is empty, which happens when Generic is left out and no types come back.
            SelectedDocumentType = DocumentTypes.First();

            PropertySets = GetPropertySetOptions();
            // PropertySets may be null (the sample subclass returns null), hence FirstOrDefault
            // behind ?..
            if (IsGenericDocumentTypeSelected)
            {
                SelectedPropertySet = PropertySets?.FirstOrDefault();
            }
        }

        private void OnCancel()
        {
            // Setting DialogResult closes a window opened with ShowDialog and reports false to the
            // caller.
            _window.DialogResult = false;
        }

        private void OnSave()
        {
            try
            {
                // Build payload
                var payload = new UploadDocumentProperties();

                payload.PropertySets = new List<UpdatePropertySet>();

                // The first set that fails validation stops the save before anything is sent to
                // the server.
                foreach (var property_set in AddedPropertySets)
                {
                    var validation_errors = new List<string>();
                    if (!property_set.Validate(validation_errors))
                    {
                        // Validate fills the list, and only the first message is shown.
                        OnLogUserError(validation_errors.First());
                        return;
                    }

                    var update_payload = property_set.BuildUpdatePayload();
                    payload.PropertySets.Add(update_payload);
                }

                payload.DocumentName = Name + Extension;
                payload.Description = Description;
                // Null for Generic, whose Value is null.
                payload.DocumentTypeID = SelectedDocumentType?.Value?.TypeId;
                // Only 0 or 100 is ever sent.
                payload.PercentComplete = CompletedDocument ? 100 : 0;
                payload.CompletionDate = CompletionDate.Date;
                // Sends the enum's number: None 0, Forever 1, Specified 2.
                payload.RetentionStatus = Convert.ToInt32(SelectedRetention.Status);
                // Computed for every option. None and Forever have Years 0, so their date is now.
                // "5 Years" gives now plus five years.
                payload.RetentionDate = DateTime.Now.AddYears(SelectedRetention.Years);
                payload.StartWorkflow = SubmitToWorkflow?.StartProperties;

                _context.Logger.LogInformation($"Setting PublishDocument = {PublishDocument}");

                // The document is either published with NoCycle or not published at all.
                payload.Publish = PublishDocument ? PublishingMode.NoCycle : PublishingMode.DoNotPublish;

                // Upload document
                _context.Logger.LogInformation("Uploading file content to server");

                // RemoteFolderPath uses backslashes, matching the separator Path.Combine adds on
                // Windows.
                var remote_file_path = Path.Combine(RemoteFolderPath, payload.DocumentName);

                // Check if document exists
                var existing_document_result = _client.DocumentExistsAsync(remote_file_path).GetAwaiter().GetResult();
                // A successful result is read as "document exists". A failed call falls through to
                // the upload.
                if (existing_document_result.Success)
                {
                    OnLogUserError("A document already exists with the entered name.\r\n\r\nName=" + Name + "\r\nFolder=" + RemoteFolderPath);
                    return;
                }

                // The upload is never allowed to replace an existing document.
                const bool overwrite_existing = false;

                UploadFileResult upload_file_result;

                // The local file is opened read-only and closed before metadata is applied.
                using (var st = new FileStream(LocalFilePath, FileMode.Open, FileAccess.Read))
                {
                    var upload_result = _client.UploadFileAsync(st, remote_file_path, payload.VersionComments, overwrite_existing).GetAwaiter().GetResult();
                    if (!upload_result.Success)
                    {
                        OnLogUserError("Upload file failed. " + upload_result.ErrorMessage);
                        return;
                    }

                    _context.Logger.LogInformation("Upload file content successful");

                    upload_file_result = upload_result.Value;
                }

                _context.Logger.LogInformation("Applying metadata to document");

                // The server may have been configured to rename the document if required
                if (!string.IsNullOrEmpty(upload_file_result.DocumentName))
                {
                    // Metadata must target the name the server actually stored, which may differ
                    // from the entered one.
                    if (payload.DocumentName != upload_file_result.DocumentName)
                    {
                        remote_file_path = Path.Combine(RemoteFolderPath, upload_file_result.DocumentName);
                        payload.DocumentName = upload_file_result.DocumentName;
                    }
                }

                // Content and metadata are two separate calls. If this call fails, the content
                // from the earlier upload stays on the server.
                var metadata_result = _client.UploadDocumentAsync(remote_file_path, payload).GetAwaiter().GetResult();
                if (!metadata_result.Success)
                {
                    OnLogUserError("Upload document failed. " + metadata_result.ErrorMessage);
                    return;
                }

                _context.Logger.LogInformation("Upload successful");

                // A missing DocumentId is stored as 0, so a completed save never leaves
                // SavedDocumentId null.
                SavedDocumentId = upload_file_result.DocumentId ?? 0;

                _window.DialogResult = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown, and the dialog stays open.
                _context.Logger.LogWarning(ex, ex.ToString());

                OnLogUserError("OnSave Ex: " + ex.Message);
            }
        }

        private bool CanSave()
        {
            // Property-set validity is not checked here. OnSave checks it when run.
            return !string.IsNullOrEmpty(Name) && SelectedDocumentType != null;
        }

        private void GetPublishingRules()
        {
            var get_publishing_requirements_result = _client.GetPublishingRequirementsAsync(DomainName).GetAwaiter().GetResult();
            if (get_publishing_requirements_result.Success)
            {
                var publishing_requirements = get_publishing_requirements_result.Value;

                // Publishing requires a document type when any rule is named "Doctype", compared
                // case-insensitively.
                PublishRequiresDocumentType = publishing_requirements.Any(i => i.Rule.Equals("Doctype", StringComparison.InvariantCultureIgnoreCase));
            }
            else
            {
                PublishRequiresDocumentType = false;
            }
        }

        private void OnSelectWorkflow()
        {
            try
            {
                // The WinForms form is disposed when the dialog returns.
                using (var flow_form = new CreateFlow_Form(_context, _client, "Select a workflow"))
                {
                    flow_form.FolderPath = RemoteFolderPath;
                    flow_form.DomainName = DomainName;

                    // EnsureHandle supplies the WPF window's native handle, so the WinForms dialog
                    // is owned by it.
                    var owner = new WindowInteropHelper(_window);

                    // Only OK replaces the selection. Any other result keeps the previous
                    // workflow.
                    if (_context.GetService<IWindowManager>().ShowDialog(flow_form, WorkflowFormPosition, owner.EnsureHandle()) == System.Windows.Forms.DialogResult.OK)
                    {
                        var workflow_name = flow_form.SelectedWorkflowName;
                        var start_properties = flow_form.GetFlowStartProperties();

                        SubmitToWorkflow = new WorkflowSelection(workflow_name, start_properties);
                    }
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());

                OnLogUserError("OnSelectWorkflow Ex: " + ex.Message);
            }
        }

        private void OnAddPropertySet()
        {
            try
            {
                // CanAddPropertySet guarantees SelectedPropertySet is non-null here.
                var name = SelectedPropertySet.Value.Name;

                _context.Logger.LogInformation($"Getting document type property set definition: Name={name}");
                var get_property_set_result = _client.GetPropertySetDefinitionAsync(name).GetAwaiter().GetResult();
                if (get_property_set_result.Success)
                {
                    var metadata_result = get_property_set_result.Value;

                    // Passes false where the document type's own set passes true.
                    var browser = new PropertySetViewModel(_context, _client, metadata_result, false);
                    // Nothing prevents adding the same set twice. Each pick adds a new entry with
                    // its own Close subscription.
                    browser.Close += OnPropertySetClose;
                    AddedPropertySets.Add(browser);
                }
                else
                {
                    OnLogUserError("Get property set failed - " + get_property_set_result.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());

                OnLogUserError("OnAddPropertySet Ex: " + ex.Message);
            }
        }

        private void OnPropertySetClose(object sender, EventArgs args)
        {
            if (sender is PropertySetViewModel browser)
            {
                // Unsubscribing pairs with the subscription in OnAddPropertySet. The document
                // type's set is never subscribed, so it is not removed through this handler.
                browser.Close -= OnPropertySetClose;

                AddedPropertySets.Remove(browser);
            }
        }

        private void OnLogUserError(string error_message)
        {
            // Modal error box with an empty caption. Every user-facing failure in this class goes
            // through here.
            MessageBox.Show(error_message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private bool CanAddPropertySet()
        {
            return !IsGenericDocumentTypeSelected && SelectedPropertySet != null;
        }

        protected virtual IEnumerable<DocumentTypeOption> GetDocumentTypeOptions()
        {
            _context.Logger.LogInformation("Getting document types");

            // A failed call is reported, but the list is still built, possibly holding only
            // Generic.
            var document_types_result = _client.GetDocumentTypesAsync().GetAwaiter().GetResult();
            if (!document_types_result.Success)
            {
                OnLogUserError("Get document types failed - " + document_types_result.ErrorMessage);
            }

            var document_type_options = new List<DocumentTypeOption>();

            if (!PublishRequiresDocumentType)
            {
                // Generic carries a null Value and, when offered, always comes first.
                document_type_options.Add(new DocumentTypeOption("Generic", null));
            }

            if (document_types_result.Value != null)
            {
                var document_types = document_types_result.Value;

                document_type_options.AddRange(document_types.Select(i => new DocumentTypeOption(i.TypeName, i)));
            }

            return document_type_options;
        }

        protected virtual PropertySetViewModel GetDocumentTypePropertySet()
        {
            // Called only for a non-generic selection. The ?. covers a server type named "Generic"
            // whose Value is not null, and returns null when the type has no property set name.
            var name = SelectedDocumentType.Value?.PropertySetName;
            if (string.IsNullOrEmpty(name))
                return null;

            _context.Logger.LogInformation($"Getting document type property set definition: DocumentType={name}");
            var get_property_set_result = _client.GetPropertySetDefinitionAsync(name).GetAwaiter().GetResult();
            if (get_property_set_result.Success)
            {
                var metadata_result = get_property_set_result.Value;

                return new PropertySetViewModel(_context, _client, metadata_result, true);
            }
            else
            {
                OnLogUserError("Get property set failed. " + get_property_set_result.ErrorMessage);
            }

            return null;
        }

        protected virtual IEnumerable<PropertySetOption> GetPropertySetOptions()
        {
            _context.Logger.LogInformation("Getting property set definitions: DomainName=" + DomainName);
            // Select is deferred, so each enumeration of PropertySets creates new option objects.
            var get_property_set_result = _client.GetPropertySetDefinitionsAsync(DomainName).GetAwaiter().GetResult();
            if (get_property_set_result.Success)
            {
                var property_set_options = get_property_set_result.Value.Select(i => new PropertySetOption(i.Caption, i));

                return property_set_options;
            }
            else
            {
                OnLogUserError("Get property sets failed. " + get_property_set_result.ErrorMessage);
            }

            // On failure an empty sequence comes back, which makes CanAddPropertySets false.
            return Enumerable.Empty<PropertySetOption>();
        }

        /// <summary>
        /// Builds 32 options: None, Forever, then 1 to 30 years.
        /// </summary>
        private IEnumerable<RetentionOption> GetRetentionOptions()
        {
            var list = new List<RetentionOption>();
            list.Add(new RetentionOption("No Retention", RetentionStatus.None, 0));
            list.Add(new RetentionOption("Forever", RetentionStatus.Forever, 0));
            list.Add(new RetentionOption($"1 Year", RetentionStatus.Specified, 1));
            for (int year = 2; year <= 30; year++)
            {
                list.Add(new RetentionOption($"{year} Years", RetentionStatus.Specified, year));
            }
            return list;
        }

        /// <summary>
        /// Immutable pair. Only StartProperties is read here, copied into the payload's
        /// StartWorkflow.
        /// </summary>
        public class WorkflowSelection
        {
            public WorkflowSelection(string workflow_name, FlowStartProperties start_properties)
            {
                WorkflowName = workflow_name;
                StartProperties = start_properties;
            }

            public string WorkflowName { get; }
            public FlowStartProperties StartProperties { get; }
        }

        /// <summary>
        /// Name is what the list shows. Value is null for Generic.
        /// </summary>
        public class DocumentTypeOption
        {
            public DocumentTypeOption(string name, DocumentType document_type)
            {
                Name = name;
                Value = document_type;
            }

            public string Name { get; }
            public DocumentType Value { get; }
        }

        public class PropertySetOption
        {
            public PropertySetOption(string name, Library.PropertySet property_set)
            {
                Name = name;
                Value = property_set;
            }

            public string Name { get; }
            public Library.PropertySet Value { get; }
        }

        /// <summary>
        /// Years is 0 for None and Forever and is added to the current date in OnSave.
        /// </summary>
        public class RetentionOption
        {
            public RetentionOption(string name, RetentionStatus status, int years)
            {
                Name = name;
                Status = status;
                Years = years;
            }

            public string Name { get; }
            public RetentionStatus Status { get; }
            public int Years { get; }
        }

        /// <summary>
        /// The numeric values are sent to the server through Convert.ToInt32.
        /// </summary>
        public enum RetentionStatus
        {
            None = 0,
            Forever = 1,
            Specified = 2
        }
    }
}
