/*
 * Reads and writes the integration services settings in one INI section of the configuration file.
 * It also provides a text unescaper and a builder for job section names. Serialise writes the meta
 * block first, then each field next to its default, then the identity management block.
 * Deserialise reads in the same order, starting from a fresh meta object, and then runs an upgrade
 * pass if that meta asks for one. The upgrade pass must run before Meta.Upgrade is called, because
 * it tests the build version that was loaded.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Environment.Windows;
using PriraTor.Primitives;
using System.Text;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Expands '~' escape pairs back into control characters. For example, "a~tb" becomes "a",
        /// tab, "b". A null or empty input returns an empty string.
        /// </summary>
        internal static string UnescapeText( string message )
        {
            if( string.IsNullOrEmpty( message ) )
            {
                return string.Empty;
            }

            var result = new StringBuilder();

            for( var i = 0; i < message.Length; i++ )
            {
                char c = message[i];

                if( c == '~' )
                {
                    // A '~' as the last character has nothing after it to pair with, so it is kept
                    // as a literal '~'. For example, "x~" stays "x~".
                    if( i < message.Length - 1 )
                    {
                        ++i;
                        c = message[i];

                        switch( c )
                        {
                            case '~':
                                result.Append( '~' );
                                break;

                            case 'l':
                                result.Append( '\n' );
                                break;

                            case 'r':
                                result.Append( '\r' );
                                break;

                            // '~n' expands to the platform newline, while '~l' and '~r' always
                            // give a single LF or CR.
                            case 'n':
                                result.Append( System.Environment.NewLine );
                                break;

                            case 't':
                                result.Append( '\t' );
                                break;

                            case '0':
                                result.Append( '\0' );
                                break;

                            // An unknown escape keeps both characters, so "~q" comes through
                            // unchanged as "~q".
                            default:
                                result.Append( '~' );
                                result.Append( c );
                                break;
                        }
                    }
                    else
                    {
                        result.Append( c );
                    }
                }
                else
                {
                    result.Append( c );
                }
            }

            return result.ToString();
        }

        internal SerialiseResult Serialise(IntegrationServices integration_services)
        {
            SerialiseResult result = new SerialiseResult();

            // Every key below goes into the same section as the meta and identity management
            // blocks.
            var section_name = INTEGRATION_SERVICES_SECTION;

            // Meta is written first, matching the order Deserialise reads it back.
            result.CombineWith(Serialise(integration_services.Meta, section_name));

            _config.SaveChangedSetting( section_name, "BaseAddress", _defaultIntegrationServices.BaseAddress, integration_services.BaseAddress );
            _config.SaveChangedSetting( section_name, "PathBase", _defaultIntegrationServices.PathBase, integration_services.PathBase );

            _config.SaveChangedSetting( section_name, "DaysToKeepCompletedUploadTasks", _defaultIntegrationServices.DaysToKeepCompletedUploadTasks, integration_services.DaysToKeepCompletedUploadTasks );
            _config.SaveChangedSetting( section_name, "DaysToKeepDeletedUploadTasks", _defaultIntegrationServices.DaysToKeepDeletedUploadTasks, integration_services.DaysToKeepDeletedUploadTasks );
            _config.SaveChangedSetting( section_name, "Enabled", _defaultIntegrationServices.Enabled, integration_services.Enabled );
            // The certificate file goes through the path variant and its password through the
            // encrypted variant, unlike the plain values around them.
            _config.SaveChangedPathSetting( section_name, "SslCertificateFile", _defaultIntegrationServices.SslCertificateFile, integration_services.SslCertificateFile );

            _config.SaveChangedEncryptedSetting( section_name, "SslCertificatePassword", _defaultIntegrationServices.SslCertificatePassword, integration_services.SslCertificatePassword );

            _config.SaveChangedSetting( section_name, "UploadWorkerThreadCount", _defaultIntegrationServices.UploadWorkerThreadCount, integration_services.UploadWorkerThreadCount );

            // These two keys take their defaults from the server settings defaults, not from the
            // integration services defaults. Deserialise reads them the same way.
            _config.SaveChangedEncryptedSetting( section_name, "AdminPassword", _defaultServerSettings.AdminPassword, integration_services.AdminPassword );
            _config.SaveChangedSetting( section_name, "ServiceApiKey", _defaultServerSettings.ServiceApiKey, integration_services.ServiceApiKey );

            result.CombineWith(Serialise(integration_services.IdentityManagementAuthentication, section_name));

            return result;
        }

        internal DeserialiseResult Deserialise(IntegrationServices integration_services)
        {
            DeserialiseResult result = new DeserialiseResult();

            var section_name = INTEGRATION_SERVICES_SECTION;

            // Meta is replaced with a new PrimaryMetaSettings, and that new object is the one
            // filled in. Everything after this line reads its version state.
            result.CombineWith(Deserialise(integration_services.Meta = new PrimaryMetaSettings(), section_name));

            integration_services.BaseAddress = _config.GetSetting( section_name, "BaseAddress", _defaultIntegrationServices.BaseAddress );
            integration_services.PathBase = _config.GetSetting( section_name, "PathBase", _defaultIntegrationServices.PathBase );

            integration_services.DaysToKeepCompletedUploadTasks = _config.GetSetting(section_name, "DaysToKeepCompletedUploadTasks", _defaultIntegrationServices.DaysToKeepCompletedUploadTasks);
            integration_services.DaysToKeepDeletedUploadTasks = _config.GetSetting(section_name, "DaysToKeepDeletedUploadTasks", _defaultIntegrationServices.DaysToKeepDeletedUploadTasks);
            integration_services.Enabled = _config.GetSetting(section_name, "Enabled", _defaultIntegrationServices.Enabled);
            integration_services.SslCertificateFile = _config.GetPathSetting( section_name, "SslCertificateFile", _defaultIntegrationServices.SslCertificateFile, _logger );

            integration_services.SslCertificatePassword = _config.GetEncryptedSetting(section_name, "SslCertificatePassword", _defaultIntegrationServices.SslCertificatePassword);

            integration_services.UploadWorkerThreadCount = _config.GetSetting(section_name, "UploadWorkerThreadCount", _defaultIntegrationServices.UploadWorkerThreadCount);

            integration_services.AdminPassword = _config.GetEncryptedSetting( section_name, "AdminPassword", _defaultServerSettings.AdminPassword );
            integration_services.ServiceApiKey = _config.GetSetting( section_name, "ServiceApiKey", _defaultServerSettings.ServiceApiKey );

            // The identity management block gets the freshly loaded Meta, so it can take the
            // stored version into account.
            result.CombineWith(Deserialise(integration_services.IdentityManagementAuthentication, section_name, integration_services.Meta ));

            // Meta.Upgrade runs only after UpgradeSettings. Running it first would change the
            // build version that UpgradeSettings checks.
            if (integration_services.Meta.NeedsUpgrade)
            {
                result.CombineWith(UpgradeSettings(integration_services, section_name));

                integration_services.Meta.Upgrade();
            }

            return result;
        }

        private DeserialiseResult UpgradeSettings( IntegrationServices integration_services, string section_name)
        {
            DeserialiseResult result = new DeserialiseResult();

            // Only settings stored by a build below 4072 are reread. For example, with
            // BuildVersion 4000 and no "DaysToKeepCompletedUploadTasks" key, that property becomes
            // -1 instead of the normal default.
            if( integration_services.Meta.BuildVersion < 4072 )
            {
                integration_services.DaysToKeepCompletedUploadTasks = _config.GetSetting(section_name, "DaysToKeepCompletedUploadTasks", -1);
                integration_services.DaysToKeepDeletedUploadTasks = _config.GetSetting(section_name, "DaysToKeepDeletedUploadTasks", -1);
            }

            // Nothing is added to this result, so it is always empty.
            return result;
        }

        /// <summary>
        /// The _config parameter hides the field of the same name, so the section is deleted from
        /// the file passed in.
        /// </summary>
        private RemoveObjectResult RemoveIntergrationServices(IConfigFile _config)
        {
            RemoveObjectResult result = new RemoveObjectResult();

            var section_name = INTEGRATION_SERVICES_SECTION;

            // The whole section is deleted, so every key written by Serialise goes with it.
            _config.DeleteSection( section_name );

            return result;
        }

        /// <summary>
        /// Builds a job's section name by prefixing "Settings_". For example, "Nightly" gives
        /// "Settings_Nightly", and a null name gives just "Settings_".
        /// </summary>
        static string JobSectionName( string job_name )
        {
            return "Settings_" + job_name;
        }
    }
}
