/*
 * Drives a dialog that uploads a local file as a new document into a remote folder, then applies
 * metadata to it. The constructor takes the domain name from the first segment of the remote
 * folder path, wires the commands and calls OnLoad. OnLoad resets the defaults and asks the server
 * for publishing rules, document types and property sets, in that order. Choosing a document type
 * loads that type's property set into AddedPropertySets, and the user can add more sets. OnSave
 * validates every added set, builds the upload properties, uploads the content and then the
 * metadata, and closes the window on success.
 */
using PriraTor.PluginUtils.Wpf;
using DorsaRix.Interfaces;
using DorsaRix.Interfaces.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public class NewDocumentViewModel : BindableBase
    {
        /// <summary>
        /// Splits RemoteFolderPath into segments, and the first non-empty segment becomes
        /// DomainName; for example, "\Sample Client Library\Scanned Documents" gives "Sample Client
        /// Library".
        /// </summary>
        private const char FOLDER_PATH_DELIMITER = '\\';

        private readonly IXConnection _client;
        private readonly Connection_Class _connection;
        private readonly PluginUtils.Common.PluginLogger _logger;
        /// <summary>
        /// Hosting window: setting its DialogResult on save or cancel closes the dialog, and its
        /// handle is the owner of the workflow form.
        /// </summary>
        private readonly Window _window;

        private string _name;
        private string _extension;
        private string _description;
        private string _keywords;
        private WorkflowSelection _submitToWorkflow;
        private bool _completedDocument;
        private DateTime _completionDate;
        private IEnumerable<RetentionOption> _retentions;
        private RetentionOption _selectedRetention;
        private IEnumerable<DocumentTypeOption> _documentTypes;
        private DocumentTypeOption _selectedDocumentType;
        private PropertySetViewModel _documentTypePropertySet;
        private IEnumerable<PropertySetOption> _propertySets;
        private PropertySetOption _selectedPropertySet;
        private bool _publishDocument;

        public string LocalFilePath { get; protected set; }
        public string RemoteFolderPath { get; protected set; }
        public string DomainName { get; protected set; }

        /// <summary>
        /// Set by GetPublishingRules; when true, GetDocumentTypeOptions leaves out the "Generic"
        /// option, so a real type has to be chosen.
        /// </summary>
        public bool PublishRequiresDocumentType { get; protected set; }

        public string Name
        {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value);
                // An empty Name blocks CanSave, so the save command is re-evaluated on every edit.
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public string Extension
        {
            get { return _extension; }
            set { SetProperty(ref _extension, value); }
        }

        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value); }
        }

        public string Keywords
        {
            get { return _keywords; }
            set { SetProperty(ref _keywords, value); }
        }

        public WorkflowSelection SubmitToWorkflow
        {
            get { return _submitToWorkflow; }
            set { SetProperty(ref _submitToWorkflow, value); }
        }

        public bool CompletedDocument
        {
            get { return _completedDocument; }
            set { SetProperty(ref _completedDocument, value); }
        }

        public DateTime CompletionDate
        {
            get { return _completionDate; }
            set { SetProperty(ref _completionDate, value); }
        }

        public IEnumerable<RetentionOption> Retentions
        {
            get { return _retentions; }
            set { SetProperty(ref _retentions, value); }
        }

        public RetentionOption SelectedRetention
        {
            get { return _selectedRetention; }
            set { SetProperty(ref _selectedRetention, value); }
        }

        public IEnumerable<DocumentTypeOption> DocumentTypes
        {
            get { return _documentTypes; }
            set { SetProperty(ref _documentTypes, value); }
        }

        public DocumentTypeOption SelectedDocumentType
        {
            get { return _selectedDocumentType; }
            // Choosing a real type swaps out only the previous type's own property set and leaves
            // sets the user added. Choosing Generic clears every added set and the property set
            // selection. The swap calls the server through GetDocumentTypePropertySet.
            set
            {
                SetProperty(ref _selectedDocumentType, value);
                if (!IsGenericDocumentTypeSelected)
                {
                    // Only the set that came from the previous document type is removed here.
                    if (DocumentTypePropertySet != null && AddedPropertySets.Contains(DocumentTypePropertySet))
                    {
                        AddedPropertySets.Remove(DocumentTypePropertySet);
                    }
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
                // CanAddPropertySets is computed from the selected type, so its change is raised
                // by hand.
                OnPropertyChanged(nameof(CanAddPropertySets));
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsGenericDocumentTypeSelected
        {
            get
            {
                // A null selection also counts as generic. The check matches the name string given
                // to the option built in GetDocumentTypeOptions.
                return (SelectedDocumentType == null) || (SelectedDocumentType.Name == "Generic");
            }
        }

        public bool CanAddPropertySets
        {
            get
            {
                // Also false when the property set list is null or empty.
                return !IsGenericDocumentTypeSelected
                    && PropertySets != null && PropertySets.Any();
            }
        }

        public PropertySetViewModel DocumentTypePropertySet
        {
            get { return _documentTypePropertySet; }
            set { SetProperty(ref _documentTypePropertySet, value); }
        }

        public IEnumerable<PropertySetOption> PropertySets
        {
            get { return _propertySets; }
            set { SetProperty(ref _propertySets, value); }
        }

        public PropertySetOption SelectedPropertySet
        {
            get { return _selectedPropertySet; }
            set
            {
                SetProperty(ref _selectedPropertySet, value);
                // CanAddPropertySet needs a selection, so the add command is re-evaluated.
                AddPropertySetCommand.RaiseCanExecuteChanged();
            }
        }

        public bool PublishDocument
        {
            get { return _publishDocument; }
            set { SetProperty(ref _publishDocument, value); }
        }

        public RelayCommand ResetCommand { get; }
        public RelayCommand CancelCommand { get; }
        public RelayCommand SaveCommand { get; }
        public RelayCommand SelectWorkflowCommand { get; }
        public RelayCommand AddPropertySetCommand { get; }

        /// <summary>
        /// Sets shown for editing: the document type's set (created with true) and user-added sets
        /// (created with false). OnSave validates and reads all of them.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PropertySetViewModel> AddedPropertySets { get; } = new System.Collections.ObjectModel.ObservableCollection<PropertySetViewModel>();

        public NewDocumentViewModel(Connection_Class connection, string local_file_path, string remote_folder_path, Window window)
        {
            // In the designer the connection, logger and window fields stay null, which lets the
            // sample subclass pass null for them.
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                _connection = connection;
                _client = connection.IXConnector;
                _logger = connection.PluginLogger;
                _window = window;
            }

            LocalFilePath = local_file_path;
            RemoteFolderPath = remote_folder_path;
            // First() throws when the path has no non-empty segment, for example "" or "\".
            DomainName = remote_folder_path
                .Split(new[] { FOLDER_PATH_DELIMITER }, StringSplitOptions.RemoveEmptyEntries)
                .First();

            ResetCommand = new RelayCommand(OnLoad);
            CancelCommand = new RelayCommand(OnCancel);
            SaveCommand = new RelayCommand(OnSave, CanSave);
            SelectWorkflowCommand = new RelayCommand(OnSelectWorkflow);
            AddPropertySetCommand = new RelayCommand(OnAddPropertySet, CanAddPropertySet);
            // OnLoad is also the reset command, so resetting re-queries the server and drops all
            // added property sets.
            OnLoad();
        }

        private void OnLoad()
        {
            // For "C:\Sample.pdf", Name becomes "Sample" and Extension becomes ".pdf". OnSave
            // joins them again as the document name.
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
            // Must run before GetDocumentTypeOptions, because PublishRequiresDocumentType decides
            // whether "Generic" is offered.
            GetPublishingRules();
            // Cleared before a type is selected, so the type's set added by the
            // SelectedDocumentType setter starts a fresh list.
            AddedPropertySets.Clear();
            DocumentTypes = GetDocumentTypeOptions();
            // Runs the SelectedDocumentType setter. The first option is "Generic" unless
            // publishing requires a type; then it is the first server type. First() throws on an
            // empty list.
            SelectedDocumentType = DocumentTypes.First();
            // Loaded after the type is selected, so the setter above ran before this list was set.
            PropertySets = GetPropertySetOptions();
            if (IsGenericDocumentTypeSelected)
            {
                // Pre-selects the first option only in the generic case; the add command still
                // stays disabled until a real type is chosen.
                SelectedPropertySet = PropertySets?.FirstOrDefault();
            }
        }

        private void OnCancel()
        {
            // False closes the dialog without uploading.
            _window.DialogResult = false;
        }

        private void OnSave()
        {
            try
            {
                //Create upload Document Properties
                var uploadDocumentProperties = new UploadDocumentProperties_Class();

                //Create fieldvaluesbuilder class
                var builder = new FieldValuesBuilder_Class();

                //Loop throught added property sets
                foreach (var added_property_set in AddedPropertySets)
                {
                    //Validate
                    var validation_messages = new List<string>();
                    // The first failing set stops the whole save before anything is uploaded, and
                    // only its first message is shown.
                    if (!added_property_set.Validate(validation_messages))
                    {
                        OnLogUserError(validation_messages.First());
                        return;
                    }

                    //Read Values
                    added_property_set.ReadValues(builder);
                }

                //Step 2. Construct document properties
                //Update Document Properties with property sets
                uploadDocumentProperties.PropertySets = builder.PropertySets;

                //Update Document Properties

                uploadDocumentProperties.DocumentName = Name + Extension;
                // Every value below is copied into the upload properties before the existence
                // check, so none of them reach the server if the name is taken.
                uploadDocumentProperties.Description = Description;
                // Generic carries a null Value, so DocumentTypeID is null for it.
                uploadDocumentProperties.DocumentTypeID = SelectedDocumentType?.Value?.TypeID;
                // The checkbox maps to either 100 or 0 percent, with nothing in between.
                uploadDocumentProperties.PercentComplete = CompletedDocument ? 100 : 0;
                uploadDocumentProperties.CompletionDate = CompletionDate.Date;
                // Sends the enum's position: None is 0, Forever is 1, Specified is 2.
                uploadDocumentProperties.RetentionStatus = Convert.ToInt32(SelectedRetention.Status);
                // Counted from the current time: "5 Years" gives now plus 5 years. "No Retention"
                // and "Forever" have 0 years and give the current time.
                uploadDocumentProperties.RetentionDate = DateTime.Now.AddYears(SelectedRetention.Years);
                uploadDocumentProperties.Workflow = SubmitToWorkflow?.StartProperties;

                _logger.LogInfoNormal($"Setting PublishDocument = {PublishDocument}");
                uploadDocumentProperties.Publish = PublishDocument ? PublishingMode.Published : PublishingMode.Unpublished;

                _logger.LogInfoNormal("Uploading file content to server");

                //Step 3. Upload Document
                //Construct the remote file path
                var remote_file_path = Path.Combine(RemoteFolderPath, uploadDocumentProperties.DocumentName);

                //Check if the document already exists
                if (_client.DocumentExists(remote_file_path))
                {
                    // Blocks the upload when RemoteFolderPath combined with Name plus Extension
                    // already exists; the dialog stays open so the name can be changed.
                    OnLogUserError($"A document already exists with the entered name.\r\n\r\nName={Name}\r\nFolder={RemoteFolderPath}");
                    return;
                }

                //Upload the file content to the server
                if (!_client.UploadFile(LocalFilePath, remote_file_path, uploadDocumentProperties.VersionComments, false, out int new_document_id, out string final_document_name))
                {
                    // Nothing has been stored yet when this fails; the server's last error is
                    // logged and shown, and the dialog stays open.
                    _logger.LogWarnNormal("Upload File Failed - " + _client.LastErrorMessage);
                    OnLogUserError("Upload File Failed - " + _client.LastErrorMessage);
                    return;
                }

                _logger.LogInfoNormal("Upload file content successful");

                _logger.LogInfoNormal("Applying metadata to document");

                //Set - Final document name
                if (!string.IsNullOrEmpty(final_document_name) && uploadDocumentProperties.DocumentName != final_document_name)
                {
                    // The server may store the content under another name. The metadata call then
                    // has to target that name, so both the path and DocumentName are rebuilt.
                    remote_file_path = Path.Combine(RemoteFolderPath, final_document_name);
                    uploadDocumentProperties.DocumentName = final_document_name;
                }

                //Upload metadata only
                if (!_client.UploadDocument(remote_file_path, uploadDocumentProperties))
                {
                    // Reached after the content upload succeeded; the method returns without
                    // setting DialogResult, so the dialog stays open.
                    _logger.LogWarnNormal("Upload Document Failed - " + _client.LastErrorMessage);
                    OnLogUserError("Upload Document Failed - " + _client.LastErrorMessage);
                    return;
                }

                _logger.LogInfoNormal("Upload successful");

                // Stored on the shared connection so the caller can read the new id after the
                // dialog returns true.
                _connection.LastDocumentId = new_document_id;
                _window.DialogResult = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown, and the dialog stays open.
                _logger.LogException(ex);
                OnLogUserError("OnSave Ex: " + ex.Message);
            }
        }

        private bool CanSave()
        {
            // Only a non-empty Name and a selected type are checked; property set values are
            // checked later in OnSave.
            return !string.IsNullOrEmpty(Name)
                && SelectedDocumentType != null;
        }

        private void GetPublishingRules()
        {
            if (_client.GetPublishingRequirements(DomainName, out List<PublishingRequirement> publishing_requriements))
            {
                // True when any requirement has the rule "Doctype", compared without regard to
                // case.
                PublishRequiresDocumentType = publishing_requriements.Any((i) => i.Rule.Equals("Doctype", StringComparison.InvariantCultureIgnoreCase));
            }
            else
            {
                // A failed lookup is treated as no requirement, so "Generic" stays available.
                PublishRequiresDocumentType = false;
            }
        }

        private void OnSelectWorkflow()
        {
            try
            {
                //Create a workflow selection form
                using (var create_flow_config_form = new Forms.CreateFlow_Form(_connection, "Select a workflow"))
                {
                    //Setup the form properties
                    create_flow_config_form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    create_flow_config_form.FolderPath = RemoteFolderPath;
                    create_flow_config_form.DomainName = DomainName;

                    // Wraps the WPF window's handle as a Windows Forms owner, so the form opens
                    // modal over the dialog and CenterParent centres it there.
                    var window_interop = new WindowInteropHelper(_window);
                    var native = System.Windows.Forms.NativeWindow.FromHandle(window_interop.EnsureHandle());

                    //Open the create flow form
                    if (create_flow_config_form.ShowDialog(native) == System.Windows.Forms.DialogResult.OK)
                    {
                        //Get workflow selection
                        var workflow_name = create_flow_config_form.GetValuesOut();
                        // The visible value becomes the workflow name and the hidden values become
                        // the start properties passed to the upload.
                        var workflow_start_properties = new FlowStartProperties_Class(create_flow_config_form.GetHiddenValuesOut());

                        //Set workflow selection
                        SubmitToWorkflow = new WorkflowSelection(workflow_name, workflow_start_properties);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("OnSelectWorkflow Ex: " + ex.Message);
            }
        }

        private void OnAddPropertySet()
        {
            try
            {
                // CanAddPropertySet guarantees a selection here. The definition is fetched by
                // Value.Name, while the list shows the caption.
                var property_set_name = SelectedPropertySet.Value.Name;

                //Get the Property Set using the API
                _logger.LogInfoNormal($"Getting document type property set definition: Name={property_set_name}");
                // A failed lookup is logged and shown to the user.
                if (!_client.GetPropertySetDefinition(property_set_name, out PropertySet_Class property_set))
                {
                    _logger.LogWarnNormal("Get Property Set Failed - " + _client.LastErrorMessage);
                    OnLogUserError("Get Property Set Failed - " + _client.LastErrorMessage);
                }

                //Create a new instance of Property Set View
                var property_set_view = new PropertySetViewModel(_connection, property_set, false);
                // Lets the set remove itself from the dialog; OnPropertySetClose detaches this
                // handler again.
                property_set_view.Close += OnPropertySetClose;

                //Add it to Document Properties
                AddedPropertySets.Add(property_set_view);
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);

                OnLogUserError("OnAddPropertySet Ex: " + ex.Message);
            }
        }

        private void OnPropertySetClose(object sender, EventArgs args)
        {
            // The handler is detached before removal, so a removed set keeps no link back to this
            // view model.
            if (sender is PropertySetViewModel property_set_view)
            {
                property_set_view.Close -= OnPropertySetClose;
                AddedPropertySets.Remove(property_set_view);
            }
        }

        private void OnLogUserError(string error_message)
        {
            // Shown modally with an empty caption; every user-facing error goes through here.
            MessageBox.Show(error_message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private bool CanAddPropertySet()
        {
            // Property sets can be added only under a real document type and with a set chosen.
            return !IsGenericDocumentTypeSelected
                && SelectedPropertySet != null;
        }

        /// <summary>
        /// Virtual so the design-time subclass can return fixed options without calling the server.
        /// </summary>
        protected virtual IEnumerable<DocumentTypeOption> GetDocumentTypeOptions()
        {
            //Get Document Types
            _logger.LogInfoNormal("Getting document types");
            // A failed lookup is logged and shown to the user.
            if (!_client.GetDocumentTypes(out DocumentType_Class[] document_types))
            {
                _logger.LogWarnNormal("Get Document Types Failed - " + _client.LastErrorMessage);
                OnLogUserError("Get Document Types Failed - " + _client.LastErrorMessage);
            }

            var options = new List<DocumentTypeOption>();
            // "Generic" is offered only when publishing does not require a type; it always comes
            // first in the list.
            if (!PublishRequiresDocumentType)
            {
                options.Add(new DocumentTypeOption("Generic", null));
            }

            // Server types follow "Generic", each shown by its TypeName.
            options.AddRange(document_types.Select((i) => new DocumentTypeOption(i.TypeName, i)));
            return options;
        }

        protected virtual PropertySetViewModel GetDocumentTypePropertySet()
        {
            // "Generic" has a null Value, so it gets no property set.
            var property_set_name = SelectedDocumentType.Value?.PropertySetName;
            if (string.IsNullOrEmpty(property_set_name))
            {
                return null;
            }

            //Get the Property Set using the API
            _logger.LogInfoNormal($"Getting document type property set definition: DocumentType={property_set_name}");
            // A failed lookup is logged and shown to the user.
            if (!_client.GetPropertySetDefinition(property_set_name, out PropertySet_Class property_set))
            {
                _logger.LogWarnNormal("Get Property Set Failed - " + _client.LastErrorMessage);
                OnLogUserError("Get Property Set Failed - " + _client.LastErrorMessage);
            }

            // True marks this set as the document type's own set; sets added by the user pass
            // false.
            return new PropertySetViewModel(_connection, property_set, true);
        }

        protected virtual IEnumerable<PropertySetOption> GetPropertySetOptions()
        {
            _logger.LogInfoNormal($"Getting property set definitions: DomainName={DomainName}");

            // Asks for the property sets of the domain taken from the remote folder path.
            if (!_client.GetPropertySetDefinitions(DomainName, out PropertySet_Class[] property_sets))
            {
                _logger.LogWarnNormal("Get Property Sets Failed - " + _client.LastErrorMessage);
                OnLogUserError("Get Property Sets Failed - " + _client.LastErrorMessage);
            }

            // Built lazily from the server array, with each option shown by its caption.
            return property_sets.Select((i) => new PropertySetOption(i.Caption, i));
        }

        /// <summary>
        /// Builds 32 options in a fixed order: "No Retention", "Forever", then 1 to 30 years.
        /// </summary>
        private IEnumerable<RetentionOption> GetRetentionOptions()
        {
            var options = new List<RetentionOption>();
            options.Add(new RetentionOption("No Retention", RetentionStatus.None, 0));
            options.Add(new RetentionOption("Forever", RetentionStatus.Forever, 0));
            options.Add(new RetentionOption("1 Year", RetentionStatus.Specified, 1));
            for (int i = 2; i <= 30; i++)
            {
                options.Add(new RetentionOption($"{i} Years", RetentionStatus.Specified, i));
            }
            return options;
        }

        /// <summary>
        /// Pairs the workflow name from the form with the start properties that OnSave passes to
        /// the upload.
        /// </summary>
        public class WorkflowSelection
        {
            public WorkflowSelection(string workflow_name, FlowStartProperties_Class start_properties)
            {
                WorkflowName = workflow_name;
                StartProperties = start_properties;
            }

            public string WorkflowName { get; }
            public FlowStartProperties_Class StartProperties { get; }
        }

        /// <summary>
        /// Name is shown in the list; Value is null for "Generic".
        /// </summary>
        public class DocumentTypeOption
        {
            public DocumentTypeOption(string name, DocumentType_Class document_type)
            {
                Name = name;
                Value = document_type;
            }

            public string Name { get; }
            public DocumentType_Class Value { get; }
        }

        /// <summary>
        /// Name holds the set's caption; Value is the definition whose Name is used to fetch the
        /// set.
        /// </summary>
        public class PropertySetOption
        {
            public PropertySetOption(string name, PropertySet_Class property_set)
            {
                Name = name;
                Value = property_set;
            }

            public string Name { get; }
            public PropertySet_Class Value { get; }
        }

        /// <summary>
        /// Years is added to the current time on save; it is 0 for the None and Forever options.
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
        /// The order sets the integer sent as the retention status.
        /// </summary>
        public enum RetentionStatus
        {
            None,
            Forever,
            Specified
        }
    }
}
