using PriraTor.Interfaces;
using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// COM clients see this class only through the interfaces it lists, since no class interface is
    /// generated. It stands in for a loaded plugin so that clients without .NET support can call
    /// every handler through one object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("14D57EDB-8077-4ca5-AA18-F41BB5043B20")]
    public class COMWrapper : ICOMWrapper, IConnection, IOutput, IKFI, IUpload, IImport
    {
        /// <summary>
        /// Null until LoadDLL finds a plugin type. Only the handler getters check for null; every
        /// other member assumes LoadDLL has already succeeded.
        /// </summary>
        private IConnection dotnet_connection;  //The actual plugin that we are wrapping

        #region IConnection

        UserConfigurableParameter[] IConnection.ConnectionParameters
        {
            get
            {
                return dotnet_connection.ConnectionParameters;
            }
        }

        IImport IConnection.ImportHandler
        {
            get
            {
                // Returning the wrapper instead of the plugin's own handler keeps COM callers
                // inside this class, which then forwards each call to the real handler.
                if (dotnet_connection != null && dotnet_connection.ImportHandler != null)  //The 'real' connection object might not implement the import interface. If not, just return null
                {
                    return this;    //return the wrapper as the Import object, since this class also suports the Import interface  
                }
                else
                {
                    return null;
                }
            }
        }

        IOutput IConnection.OutputHandler
        {
            get
            {
                // The same rule as the import handler: the wrapper stands in for the handler only
                // when the plugin supplies one.
                if (dotnet_connection != null && dotnet_connection.OutputHandler != null)  //The 'real' connection object might not implement the output interface. If not, just return null
                {
                    return this;    //return the wrapper as the Output object, since this class also suports the Output interface    
                }
                else
                {
                    return null;
                }
            }
        }

        IKFI IConnection.KFIHandler
        {
            get
            {
                // The same rule as the import handler: the wrapper stands in for the handler only
                // when the plugin supplies one.
                if (dotnet_connection != null && dotnet_connection.KFIHandler != null) //The 'real' connection object might not implement the KFI interface. If not, just return null
                {
                    return this;    //return the wrapper as the KFI object, since this class also suports the KFI interface    
                }
                else
                {
                    return null;
                }
            }
        }

        IUpload IConnection.UploadHandler
        {
            get
            {
                // The same rule as the import handler: the wrapper stands in for the handler only
                // when the plugin supplies one.
                if (dotnet_connection != null && dotnet_connection.UploadHandler != null) //The 'real' connection object might not implement the Upload interface. If not, just return null
                {
                    return this;    //return the wrapper as the Upload object, since this class also suports the Upload interface        
                }
                else
                {
                    return null;
                }   
         }
        }

        /// <summary>
        /// The ref arguments are passed straight through, so any object the plugin swaps in reaches
        /// the caller.
        /// </summary>
        bool IConnection.Initialise(ref ISystemSettings system_settings, ref ILogging plugin_log)
        {
            return dotnet_connection.Initialise(ref system_settings, ref plugin_log);
        }

        bool IConnection.Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            return dotnet_connection.Connect(ref connection_parameters);
        }

        void IConnection.Disconnect(bool full_disconnect)
        {
            dotnet_connection.Disconnect(full_disconnect);
        }

        int IConnection.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            return dotnet_connection.EditCustomParameter(parameter_id, ref connection_parameters, ref value_out);
        }

        int IConnection.RecentDocumentProperty(int property_id, ref string value_out)
        {
            return dotnet_connection.RecentDocumentProperty(property_id, ref value_out);
        }

        #endregion

        #region IImport

        UserConfigurableParameter[] IImport.ImportParameters
        {
            get
            {
                // Reads the plugin's handler again on each call rather than caching it, so the
                // plugin decides which handler object answers.
                return dotnet_connection.ImportHandler.ImportParameters;
            }
        }

        int IImport.ImportDocument(string import_folder, ref UserConfigurableParameter[] import_parameters, ref string returned_document_path)
        {
            return dotnet_connection.ImportHandler.ImportDocument(import_folder, ref import_parameters, ref returned_document_path);
        }

        int IImport.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] import_parameters, ref string value_out)
        {
            return dotnet_connection.ImportHandler.EditCustomParameter(parameter_id, ref import_parameters, ref value_out);
        }
        #endregion

        #region IOutput

        UserConfigurableParameter[] IOutput.OutputParameters
        {
            get
            {
                return dotnet_connection.OutputHandler.OutputParameters;
            }
        }

        int IOutput.OutputDocument(string document_path, ref UserConfigurableParameter[] output_parameters, string previous_document_reference)
        {
            return dotnet_connection.OutputHandler.OutputDocument(document_path, ref output_parameters, previous_document_reference);
        }

        int IOutput.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] output_parameters, ref string value_out)
        {
            return dotnet_connection.OutputHandler.EditCustomParameter(parameter_id, ref output_parameters, ref value_out);
        }

        #endregion

        #region IKFI

        int IKFI.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] field_parameters, ref string value_out)
        {
            return dotnet_connection.KFIHandler.EditCustomParameter(parameter_id, ref field_parameters, ref value_out);
        }

        UserConfigurableParameter[] IKFI.FieldBrowseParameters
        {
            get         
            {
                return dotnet_connection.KFIHandler.FieldBrowseParameters;
            }
        }

        int IKFI.BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out)
        {
            return dotnet_connection.KFIHandler.BrowseField(ref field_parameters, ref values_out, ref hidden_values_out);
        }

        int IKFI.FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
        {
            return dotnet_connection.KFIHandler.FieldUsesOwnDialog(ref field_parameters);
        }

        int IKFI.FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            return dotnet_connection.KFIHandler.FieldReturnsHiddenData(ref field_parameters);
        }

        #endregion

        #region IUpload

        bool IUpload.AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            return dotnet_connection.UploadHandler.AllowArbitraryFieldNameEntry(ref upload_parameters);
        }

        int IUpload.GetUploadFieldTypes(ref string[] upload_field_types)
        {
            return dotnet_connection.UploadHandler.GetUploadFieldTypes(ref upload_field_types);
        }

        int IUpload.GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            return dotnet_connection.UploadHandler.GetBuiltinUploadFields(ref upload_fields);
        }

        int IUpload.GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            return dotnet_connection.UploadHandler.GetCustomUploadFields(ref upload_fields, ref upload_parameters, ref custom_fields);
        }

        UserConfigurableParameter[] IUpload.UploadParameters
        {
            get 
            {
                return dotnet_connection.UploadHandler.UploadParameters;
            }
        }

        bool IUpload.UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            return dotnet_connection.UploadHandler.UploadDocument(document_path, index_file_path, ref upload_fields, ref upload_parameters, ref upload_status);
        }

        int IUpload.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
        {
            return dotnet_connection.UploadHandler.EditCustomParameter(parameter_id, ref upload_parameters, ref value_out);
        }

        int IUpload.BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
        {
            return dotnet_connection.UploadHandler.BrowseStaticFieldValue(field_name, ref field_value, ref upload_parameters, ref upload_fields);
        }
        #endregion

        #region COM only extra required functions

        /// <summary>
        /// Loads the specified dll and checks it implements the required connection interface.
        /// Can them be used by COM VBA or JavaScript. This Plugin is a wrapper class and uses .net dest technology
        /// to call the Plugin functions
        /// </summary>
        /// <param name="path"></param>
        /// <returns>true if cast to interface is successful, false if an exception occurs</returns>
        public bool CheckDLL(string dll_path, ref string plugin_name, ref string plugin_version, ref string plugin_class)
        {
            System.Reflection.Assembly DLL;
            try
            {
                // A path that cannot be loaded gives false instead of an exception, so scripts can
                // probe candidate files.
                DLL = System.Reflection.Assembly.LoadFrom(dll_path);    //load the assembly
            }
            catch (Exception)   //Catch any exceptions using the assembly
            {
                return false;
            }

            // GetTypes is outside the try block, so an assembly whose types cannot be loaded still
            // throws here (under Mono, only one whose types fail for more than WPF).
            System.Type[] types = LoadableTypes(DLL);   
            
            //Iterate through all the classes in the assembly to find the one we are intersted in
            foreach (System.Type t in types)
            {
                //Iterate through the classes interfaces
                foreach (System.Type i in t.GetInterfaces())
                {
                    // The interface is matched by type identity, as LoadDLL casts to it, and only a
                    // class that can be created (neither abstract nor an interface) matches.
                    if (i == typeof(IConnection) && !t.IsAbstract)
                    {
                        // Only the first such type is reported. The order follows GetTypes.
                        plugin_name = DLL.GetName().Name;
                        plugin_version = DLL.GetName().Version.ToString();
                        plugin_class = t.FullName;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses .net reflection to load the plugin dll and binding it to a typed object. All functions called through this object 
        /// will actually call the methods in the plugin file. 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool LoadDLL(string dll_path)
        {
            //Load the assembly, create an instance of the class, then cast as an IConnection
            System.Reflection.Assembly DLL = System.Reflection.Assembly.LoadFrom(dll_path);
            // Unlike CheckDLL, a load failure here is not caught and reaches the caller as an
            // exception.
            System.Type[] types = LoadableTypes(DLL);

            //Iterate through all the classes in the assembly to find the one we are intersted in
            foreach (System.Type t in types)
            {
                //Iterate through the classes interfaces
                foreach (System.Type i in t.GetInterfaces())
                {
                    // Matched as in CheckDLL, so both methods pick the same first type.
                    if (i == typeof(IConnection) && !t.IsAbstract)
                    {
                        // The type must have a public parameterless constructor, otherwise
                        // CreateInstance throws.
                        dotnet_connection = (IConnection)System.Activator.CreateInstance(t);
                        return true;
                    }
                }
            }

            // When this returns false, dotnet_connection keeps whatever value it had before.
            return false;
        }

        /// <summary>The assembly's types; under Mono, which lacks WPF, those that load (a plugin's WPF windows don't).</summary>
        private static System.Type[] LoadableTypes(System.Reflection.Assembly dll)
        {
            try
            {
                return dll.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException ex) when (Type.GetType("Mono.Runtime") != null && Array.TrueForAll(ex.LoaderExceptions, e => e.Message.Contains("PresentationFramework")))
            {
                return Array.FindAll(ex.Types, t => t != null);
            }
        }
        #endregion
    }
}
