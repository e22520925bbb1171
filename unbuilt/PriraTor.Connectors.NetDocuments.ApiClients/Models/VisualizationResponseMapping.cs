using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;


namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Each instance describes one column of a visualisation, and the JSON uses camelCase names.
    /// DomainEnum uses lower-case wire values ("x", "y", "y2") through EnumMember. These match the
    /// keys in VisualizationResponseModelLabels, so a Domain of Y2 pairs with the Labels.Y2 text.
    /// Every enum here starts at 1, so no member equals the default 0; each property is nullable,
    /// and null means the field was absent. StringEnumConverter writes the member names, and a name
    /// not listed fails when reading.
    /// </summary>
    [DataContract]
    public class VisualizationResponseMapping
    {
        /// <summary>
        /// Gets or Sets Domain
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DomainEnum
        {

            /// <summary>
            /// Enum X for x
            /// </summary>
            [EnumMember(Value = "x")]
            X = 1,
            /// <summary>
            /// Enum Y for y
            /// </summary>
            [EnumMember(Value = "y")]
            Y = 2,
            /// <summary>
            /// Enum Y2 for y2
            /// </summary>
            [EnumMember(Value = "y2")]
            Y2 = 3        }

        /// <summary>
        /// Gets or Sets Domain
        /// </summary>
        [DataMember(Name="domain", EmitDefaultValue=false)]
        public DomainEnum? Domain { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {

            /// <summary>
            /// Enum String for String
            /// </summary>
            [EnumMember(Value = "String")]
            String = 1,
            /// <summary>
            /// Enum Integer for Integer
            /// </summary>
            [EnumMember(Value = "Integer")]
            Integer = 2,
            /// <summary>
            /// Enum Decimal for Decimal
            /// </summary>
            [EnumMember(Value = "Decimal")]
            Decimal = 3,
            /// <summary>
            /// Enum Date for Date
            /// </summary>
            [EnumMember(Value = "Date")]
            Date = 4,
            /// <summary>
            /// Enum TimePeriod for TimePeriod
            /// </summary>
            [EnumMember(Value = "TimePeriod")]
            TimePeriod = 5,
            /// <summary>
            /// Enum Document for Document
            /// </summary>
            [EnumMember(Value = "Document")]
            Document = 6,
            /// <summary>
            /// Enum User for User
            /// </summary>
            [EnumMember(Value = "User")]
            User = 7,
            /// <summary>
            /// Enum OAuthClient for OAuthClient
            /// </summary>
            [EnumMember(Value = "OAuthClient")]
            OAuthClient = 8,
            /// <summary>
            /// Enum Email for Email
            /// </summary>
            [EnumMember(Value = "Email")]
            Email = 9,
            /// <summary>
            /// Enum UserEmail for UserEmail
            /// </summary>
            [EnumMember(Value = "UserEmail")]
            UserEmail = 10,
            /// <summary>
            /// Enum Extension for Extension
            /// </summary>
            [EnumMember(Value = "Extension")]
            Extension = 11,
            /// <summary>
            /// Enum Action for Action
            /// </summary>
            [EnumMember(Value = "Action")]
            Action = 12,
            /// <summary>
            /// Enum SplunkObject for SplunkObject
            /// </summary>
            [EnumMember(Value = "SplunkObject")]
            SplunkObject = 13,
            /// <summary>
            /// Enum Sparkline for Sparkline
            /// </summary>
            [EnumMember(Value = "Sparkline")]
            Sparkline = 14        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public TypeEnum? Type { get; set; }
        /// <summary>
        /// Gets or Sets DocumentField
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DocumentFieldEnum
        {

            /// <summary>
            /// Enum DocumentID for DocumentID
            /// </summary>
            [EnumMember(Value = "DocumentID")]
            DocumentID = 1,
            /// <summary>
            /// Enum Name for Name
            /// </summary>
            [EnumMember(Value = "Name")]
            Name = 2,
            /// <summary>
            /// Enum FileExtension for FileExtension
            /// </summary>
            [EnumMember(Value = "FileExtension")]
            FileExtension = 3,
            /// <summary>
            /// Enum CreatedBy for CreatedBy
            /// </summary>
            [EnumMember(Value = "CreatedBy")]
            CreatedBy = 4,
            /// <summary>
            /// Enum CreatedAt for CreatedAt
            /// </summary>
            [EnumMember(Value = "CreatedAt")]
            CreatedAt = 5,
            /// <summary>
            /// Enum ModifiedBy for ModifiedBy
            /// </summary>
            [EnumMember(Value = "ModifiedBy")]
            ModifiedBy = 6,
            /// <summary>
            /// Enum ModifiedAt for ModifiedAt
            /// </summary>
            [EnumMember(Value = "ModifiedAt")]
            ModifiedAt = 7        }

        /// <summary>
        /// Gets or Sets DocumentField
        /// </summary>
        [DataMember(Name="documentField", EmitDefaultValue=false)]
        public DocumentFieldEnum? DocumentField { get; set; }
        /// <summary>
        /// Gets or Sets UserField
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UserFieldEnum
        {

            /// <summary>
            /// Enum Name for Name
            /// </summary>
            [EnumMember(Value = "Name")]
            Name = 1,
            /// <summary>
            /// Enum UserType for UserType
            /// </summary>
            [EnumMember(Value = "UserType")]
            UserType = 2,
            /// <summary>
            /// Enum NameWithAvatar for NameWithAvatar
            /// </summary>
            [EnumMember(Value = "NameWithAvatar")]
            NameWithAvatar = 3,
            /// <summary>
            /// Enum Avatar for Avatar
            /// </summary>
            [EnumMember(Value = "Avatar")]
            Avatar = 4,
            /// <summary>
            /// Enum Email for Email
            /// </summary>
            [EnumMember(Value = "Email")]
            Email = 5        }

        /// <summary>
        /// Gets or Sets UserField
        /// </summary>
        [DataMember(Name="userField", EmitDefaultValue=false)]
        public UserFieldEnum? UserField { get; set; }
        /// <summary>
        /// Gets or Sets DisplayField
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DisplayFieldEnum
        {

            /// <summary>
            /// Enum Id for Id
            /// </summary>
            [EnumMember(Value = "Id")]
            Id = 1,
            /// <summary>
            /// Enum Name for Name
            /// </summary>
            [EnumMember(Value = "Name")]
            Name = 2,
            /// <summary>
            /// Enum NameWithIcon for NameWithIcon
            /// </summary>
            [EnumMember(Value = "NameWithIcon")]
            NameWithIcon = 3        }

        /// <summary>
        /// Gets or Sets DisplayField
        /// </summary>
        [DataMember(Name="displayField", EmitDefaultValue=false)]
        public DisplayFieldEnum? DisplayField { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Display
        /// </summary>
        [DataMember(Name="display", EmitDefaultValue=false)]
        public bool? Display { get; set; }

        /// <summary>
        /// Gets or Sets Default
        /// </summary>
        [DataMember(Name="default", EmitDefaultValue=false)]
        public string Default { get; set; }

        /// <summary>
        /// Gets or Sets DateFormat
        /// </summary>
        [DataMember(Name="dateFormat", EmitDefaultValue=false)]
        public string DateFormat { get; set; }

        /// <summary>
        /// Gets or Sets UseUtc
        /// </summary>
        [DataMember(Name="useUtc", EmitDefaultValue=false)]
        public bool? UseUtc { get; set; }

        /// <summary>
        /// Gets or Sets Width
        /// </summary>
        [DataMember(Name="width", EmitDefaultValue=false)]
        public int? Width { get; set; }
    }
}
