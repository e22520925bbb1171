/*
 * Carries the single-sign-on settings for a federated identity provider: which provider is used,
 * an option value, the trust metadata (given either as uploaded file data or as a URL), and a
 * client id and secret. Both nested enums travel as their EnumMember strings. Every property is
 * optional; with EmitDefaultValue off, a null property is not written, so a request sends only
 * what the caller filled in. Unlike the other two models, the wire names are PascalCase and match
 * the property names exactly, for example "MetaFileUrl".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Only the six DataMember properties are serialized. Options holds a single OptionsEnum value,
    /// not a set of flags: the values are 1, 2 and 3 with no Flags attribute, and 0 has no name, so
    /// null marks the unset state. The MetaFileUrl comment says to use either it or MetaFile, but
    /// not both. Nothing in this class checks that, so if both are set, both are written. ClientId
    /// and ClientSecret are plain strings and are written as they are whenever they are not null.
    /// </summary>
    [DataContract]
    public  class FederatedIdentitySettings
    {
        /// <summary>
        /// Defines IdentityProvider
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum IdentityProviderEnum
        {
            /// <summary>
            /// Enum None for value: None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,

            /// <summary>
            /// Enum ActiveDirectoryFederationService for value: ActiveDirectoryFederationService
            /// </summary>
            [EnumMember(Value = "ActiveDirectoryFederationService")]
            ActiveDirectoryFederationService = 2,

            /// <summary>
            /// Enum Okta for value: Okta
            /// </summary>
            [EnumMember(Value = "Okta")]
            Okta = 3,

            /// <summary>
            /// Enum OneLogin for value: OneLogin
            /// </summary>
            [EnumMember(Value = "OneLogin")]
            OneLogin = 4,

            /// <summary>
            /// Enum WindowsAzureActiveDirectory for value: WindowsAzureActiveDirectory
            /// </summary>
            [EnumMember(Value = "WindowsAzureActiveDirectory")]
            WindowsAzureActiveDirectory = 5,

            /// <summary>
            /// Enum Other for value: Other
            /// </summary>
            [EnumMember(Value = "Other")]
            Other = 6
        }

        /// <summary>
        /// Defines Options
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum OptionsEnum
        {
            /// <summary>
            /// Enum None for value: None
            /// </summary>
            [EnumMember(Value = "None")]
            None = 1,

            /// <summary>
            /// Enum MetadaFileUploaded for value: MetadaFileUploaded
            /// </summary>
            [EnumMember(Value = "MetadaFileUploaded")]
            MetadaFileUploaded = 2,

            /// <summary>
            /// Enum AllowUsersToLoginWithNDCreds for value: AllowUsersToLoginWithNDCreds
            /// </summary>
            [EnumMember(Value = "AllowUsersToLoginWithNDCreds")]
            AllowUsersToLoginWithNDCreds = 3
        }

        /// <summary>
        /// Gets or Sets IdentityProvider
        /// </summary>
        [DataMember(Name="IdentityProvider", EmitDefaultValue=false)]
        public IdentityProviderEnum? IdentityProvider { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public OptionsEnum? Options { get; set; }

        /// <summary>
        /// Gets or Sets MetaFile
        /// </summary>
        [DataMember(Name="MetaFile", EmitDefaultValue=false)]
        public List<MultipartFileData> MetaFile { get; set; }

        /// <summary>
        /// NetDocuments Metadata URI - Trust with NetDocuments.com is established using this Federated Metadata file provided by your Identity Provider (IdP).  Your Client browser will exchange authentication tokens between your IdP and NetDocuments.com to enable single-sign on.  This file can contain one or more certificates.  These certificates represent the Issuers public key:  Initiator and Issuer (IdP).  Supported formats (specified in order of precedence).  Use this parameter OR  MetaFile but NOT both.      .cer - Base64 encoded X509 certificate PEM format   .xml - Base64 encoded X509 certificate XML format  
        /// </summary>
        /// <value>NetDocuments Metadata URI - Trust with NetDocuments.com is established using this Federated Metadata file provided by your Identity Provider (IdP).  Your Client browser will exchange authentication tokens between your IdP and NetDocuments.com to enable single-sign on.  This file can contain one or more certificates.  These certificates represent the Issuers public key:  Initiator and Issuer (IdP).  Supported formats (specified in order of precedence).  Use this parameter OR  MetaFile but NOT both.      .cer - Base64 encoded X509 certificate PEM format   .xml - Base64 encoded X509 certificate XML format  </value>
        [DataMember(Name="MetaFileUrl", EmitDefaultValue=false)]
        public string MetaFileUrl { get; set; }

        /// <summary>
        /// Gets or Sets ClientId
        /// </summary>
        [DataMember(Name="ClientId", EmitDefaultValue=false)]
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or Sets ClientSecret
        /// </summary>
        [DataMember(Name="ClientSecret", EmitDefaultValue=false)]
        public string ClientSecret { get; set; }
    }
}
