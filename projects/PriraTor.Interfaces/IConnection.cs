using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    #region Data Type Definitions

    /// <summary>
    /// A COM-visible struct. Adding, removing or reordering fields changes the layout that
    /// scripting clients marshal.
    /// </summary>
    [ComVisible(true), Guid("1203E845-7274-492e-8D60-E9F662B014D1")]
    public struct UserConfigurableParameter
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;                    //A string that uniquely identifies the parameters

        [MarshalAs(UnmanagedType.BStr)]
        public string DisplayName;          //A string that can be displayed in a UI

        [MarshalAs(UnmanagedType.BStr)]
        public string Value;                 //The value entered by an end user
        /// <summary>
        /// No marshalling attribute, so this is marshalled as a plain enum value.
        /// </summary>
        public ParameterType ParameterType;
                                             
        [MarshalAs(UnmanagedType.BStr)]
        public string DefaultValue;          //A recommended Value, especially helpful for passwords, where user's can't see what they are typing
        /// <summary>
        /// Helper.CreateParameter sets this to an empty array, never to null.
        /// </summary>
        public string[] LookupValues;        //For ParameterType = Lookup, this string arry contains the options to display in a lookup list box
        
        [MarshalAs(UnmanagedType.BStr )]
        public string Tooltip;               //A text string display as a tooltip in a user interface about a parameter  
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ChangeRequiresConnection;  //Indicates if a change of value requires a connection and therefore to be reconnected that is triggered
    }

    /// <summary>
    /// A struct shared with COM clients. Field order and marshalling attributes make up its layout.
    /// </summary>
    [ComVisible(true), Guid("0C1521DF-19B2-48a2-BD2D-B9C5C8B72518")]
    public struct UploadTargetField //a field used for the external upload interface
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string FieldName;        //the name of the field. These are static for built in fields like barcodes, but can be blank for custom ones

        [MarshalAs(UnmanagedType.BStr)]
        public string Value;            //The value entered by an end user. Can be overridden on import as a document is uploaded

        [MarshalAs(UnmanagedType.BStr)]
        public string StaticValueDefault;   //The default value user has specified for the static value. When not blank, this will be used in preference
        //  to any value returned from a kfi form recognition 

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool DefaultToStaticValue;   //The user has the option to fill the field with a static value instead, rather than getting it
        //from a recognition.

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isIgnored;          //The user has the option to ignore this field altogether

        public string[] FieldTypes;     //A string array of the system's supported field types so that the plugin can display all of them in a list box

        [MarshalAs(UnmanagedType.BStr)]
        public string SelectedType;     //The chosen field type as defined by the system eg "MyText" 
        //must match what is returned from the above function

        [MarshalAs(UnmanagedType.I4)]
        public int SystemMaxLength;     //The system defined maximum field length in characters (for text and numeric fields)

        /// <summary>
        /// 0 here means unlimited, not a length of zero.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int UserMaxLengthDefault; //Indicates the maximum length the user has defaulted this text or numeric field to (0 = unlimited)

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isSystemMandatory;   //Indicates whether the system requires this field

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool UserMandatoryDefault;//Indicates whether the user has default this field to mandatory

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isCustomLookup;     //Indicates if the field is a custom lookup field. Used to update the visibility status of ther lookup browse button which
        //should only be shown for the barcode fields
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isUserCustom;       //The system will return 'false' for all fields added by the plugin. This allows the system to remembr the 
        //original field for the next time a document is uploaded
    }

    /// <summary>
    /// Parameters returned to identify the level of a log message. This is displayed in the system log file.
    /// </summary>
    [Guid("F7E414B8-B89F-4bc1-A45F-0AE67CFBE1BC"), ComVisible(true)]
    public enum PluginDebugLevel
    {
        /// <summary>
        /// A negative value kept apart from the positive levels, which double each step from 1 to
        /// 16.
        /// </summary>
        TodoItem = -1,      //do not log at any level. Just put in code as a todo item for later
        ErrorSevere = 1,    //something has gone wrong that will stop the current task (batch or otherwise)
        WarnSevere = 2,     //something has gone wrong, but we have defaulted and can continue. This message is important to be seen
        WarnNormal = 4,     //something has gone wrong, but we have defaulted and can continue. This message is just for info
        InfoNormal = 8,     //We haven't done anything wrong, but the administrator will want to see this
        InfoDetail = 16,    //We haven't done anything wrong and the administrator will only want to see this message if they are debugging 
    //specific plugin issues

        // The names the plugins log with (010, 023, 107, 109), as second names of the levels above.
        Debug = TodoItem, Todo = TodoItem,
        Severe = ErrorSevere, Fatal = ErrorSevere,
        Critical = WarnSevere,
        Verbose = WarnNormal, Warning = WarnNormal, WarningNormal = WarnNormal,
        Normal = InfoNormal, InformationNormal = InfoNormal, FinalSubprocess = InfoNormal,
        Detail = InfoDetail, InformationDetail = InfoDetail,
        // 023 and 109 switch on Error beside Critical and Severe, and 023 on Alert beside Debug: own values.
        Error = 32,
        Alert = 64,
    }

    /// <summary>
    /// Defines the type of parameter and helps to decide the way the UI will be rendered
    /// Also used to check the value entered is valid (in concept), although the plugin must also make 
    /// a decision on what is valid for it
    /// </summary>
    [ComVisible(true), Guid("7067A800-4B3C-4eb2-9A89-6962B1ED269C")]
    public enum ParameterType
    {
        String = 1, //Some text that is not particularly sensitive. Should be presented in a text box for editing.
        Password = 2, //Something like a password that can be masked when editing with something like asterisks        
        /// <summary>
        /// Values start at 1, so a struct left at default holds 0, which is not a named type.
        /// </summary>
        Lookup = 3,         //This enumeration is used to flag whether a lookup is used or not. If lookup, the Lookup property must be sent with the kfi_field class instance
        OptionalLookup = 4, //The user may enter any value, but we supply a convenient list of suggestion
        PositiveInteger = 5,//Must be a positive integer
        FilePath = 6,       //Needs to be a valid path to a file which may or may not exist
        FolderPath = 7,     //needs to be a valid path to a file which may or may not exist
        Custom = 8,         //the plugin will provide an editor
        CustomLocked = 9,   //the plugin will provide an editor, but a value has been locked so that new one cannot be added

        // The names the plugins use (007, 011, 015, 021, 027, 042, 108, 117, 118, 131), as second names of the types above.
        STRING = String, Text = String, Text_Box = String, FreeText = String, alphanumeric_text = String, ptSingleLineText = String,
        LOOKUP_LIST = Lookup, LookupList = Lookup, lookup_list = Lookup, List = Lookup, LIST_FIXED = Lookup, List_of_Values = Lookup,
        ptSingleListBox = Lookup, ComboList = Lookup, EnumChoice = Lookup, LookupRadio = Lookup, KEY_VALUE_LIST = Lookup,
        text_autocomplete = OptionalLookup,
        INTEGER = PositiveInteger, Number = PositiveInteger, NumericString = PositiveInteger,
        FILE = FilePath, SelectFile = FilePath,
        FOLDER = FolderPath, Folder = FolderPath,
        CustomParam = Custom, ConfigureSelect = Custom, LookupField = Custom, File_Folder = Custom,
        // Types with no declared equivalent.
        FLOATING_POINT = 10,
        MultiLineString = 11,
        Infobar = 12,


    }
    #endregion
    /// <summary>
    /// The main plugin contract. A null handler property means the plugin does not support that
    /// capability, and COMWrapper passes the same null on.
    /// </summary>
    [ComVisible(true), Guid("5BB9232F-945D-4534-B83E-0EAD2FE13931"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConnection
    {

        UserConfigurableParameter[] ConnectionParameters { get; }
        IImport ImportHandler { get; }  //return types from purely from this 
        IOutput OutputHandler { get; }
        IKFI KFIHandler { get; }
        IUpload UploadHandler { get; }  //Extending the interface to now include an upload type

        //Functions to setup a Plugin first, then execute them separately at the appropriate time
        bool Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log);

        /// <summary>
        /// Connection parameters go by ref, so the plugin may change the caller's array.
        /// </summary>
        bool Connect(ref UserConfigurableParameter[] connection_parameters);

        void Disconnect(bool full_disconnect);

        int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out);

        /// <summary>
        /// The meaning of each property_id and of the returned int is set by the host and the
        /// plugin, not here.
        /// </summary>
        int RecentDocumentProperty(int property_id, ref string value_out);
    }
}
