/*
 * Wraps the native objapi.dll session and keyword API through P/Invoke. Connect opens a session
 * and sets _isConnected; Disconnect and Dispose read that flag so ObjCloseSession runs only for a
 * session that was opened and not yet closed. The query methods pair each native fetch with its
 * matching free call in a finally block. They copy native arrays of ANSI string pointers into
 * managed strings, stepping IntPtr.Size bytes per element. Native failures surface as the text
 * from ObjGetErrorMsg: Connect throws it, GetValidationPolicy and SetObjectKeywords return false
 * with the text, and GetObjectKeywords logs it and returns false.
 */
using System;
using System.Runtime.InteropServices;
using PriraTor.PluginUtils.Common;

namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// Wrapper class around Objective C++ API.
    /// </summary>
    internal class ObjectiveCppClient : IDisposable
    {
        #region Private Variables
        private readonly PluginLogger _logger;
        private readonly IConnectionOptions _options;
        private bool _isConnected;
        /// <summary>
        /// Makes Dispose run its cleanup at most once, whether it is called directly or from the
        /// finalizer.
        /// </summary>
        private bool _isDisposed;
        #endregion

        #region C++ Interop Methods
        /// <summary>
        /// Every import uses Cdecl with ANSI strings, and ExactSpelling makes the runtime look up
        /// each entry point by exactly the name given.
        /// </summary>
        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int ObjInitialiseSession(ref Cpp.ObjInitialiseSessionParm session_params, ref Cpp.ObjInitialiseSessionOut session_info);

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern IntPtr ObjGetErrorMsg();

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern void ObjCloseSession();

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int ObjGetObjectKeywords(ref Cpp.ObjKeywordUsages keyword_usages);

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern void ObjFreeKeywordUsages(ref Cpp.ObjKeywordUsages keyword_usages);

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int ObjSetObjectKeywords(ref Cpp.ObjKeywordUsages keyword_usages);

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int ObjGetValidationPolicy([MarshalAs(UnmanagedType.LPStr)] string id_validation_policy, ref Cpp.ObjGetValidationPolicyOut validation_policy_out);

        [DllImport("objapi.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern void ObjFreeValidationPolicy(ref Cpp.ObjGetValidationPolicyOut validation_policy);
        #endregion

        #region Contructor
        public ObjectiveCppClient(PluginLogger logger, IConnectionOptions options)
        {
            _logger = logger;
            _options = options;
        }
        #endregion

        #region Public Methods
        public void Connect()
        {
            // Cleared first so that a throwing or failed attempt leaves the client marked as not
            // connected.
            _isConnected = false;
            _logger.LogInfoNormal("Attempting to connect user '{0}' to Objective Server '{1}' using C++ API", _options.Username, _options.Server);
            var connectionParams = new Cpp.ObjInitialiseSessionParm
            {
                name_user = _options.Username,
                text_password = _options.Password,
                text_server = _options.Server,
                id_port = _options.Port,
                license_string = string.Empty
            };
            // The four output strings are pre-sized to 32 spaces before the call; sessionInfo is
            // not read afterwards.
            var sessionInfo = new Cpp.ObjInitialiseSessionOut()
            {
                id_home_folder = new string(' ', 32),
                id_root_folder = new string(' ', 32),
                id_root_group = new string(' ', 32),
                id_user_object = new string(' ', 32)
            };
            // A non-zero return means failure. The exception carries the native error text, and
            // _isConnected stays false.
            if (ObjInitialiseSession(ref connectionParams, ref sessionInfo) != 0)
            {
                string error = GetLastErrorMessage();
                throw new Exception("Failed to connect to Objective using C++ API: " + error);
            }
            _logger.LogInfoNormal("Connected to Objective using C++ API");
            _isConnected = true;
        }

        public bool IsConnected => _isConnected;

        /// <summary>
        /// Connects lazily; any exception from Connect reaches the caller.
        /// </summary>
        public void EnsureConnected()
        {
            if (!_isConnected)
            {
                Connect();
            }
        }

        public void Disconnect()
        {
            try
            {
                if (_isConnected)
                {
                    // The flag is cleared before the native close, so a close that throws is not
                    // retried by a later Disconnect or by Dispose. The exception is only logged.
                    _isConnected = false;
                    _logger.LogInfoNormal("Disconnecting existing Objective C++ API session");
                    ObjCloseSession();
                }
            }
            catch (Exception e)
            {
                _logger.LogException(e);
            }

        }
        #endregion

        public bool GetValidationPolicy(string validation_policy_id, out PolicyType policy_type, out string[] valid_values, out string error_message)
        {
            valid_values = null;
            // These defaults are what the caller sees when the method returns false.
            policy_type = PolicyType.PolicyType_Mask;
            error_message = null;

            var validationPolicy = new Cpp.ObjGetValidationPolicyOut();
            // The native call sits outside the try, so the finally that frees the policy covers
            // every path after the call returns, including failure.
            int outcome = ObjGetValidationPolicy(validation_policy_id, ref validationPolicy);

            try
            {
                if (outcome == 0)
                {
                    //Get result
                    policy_type = (PolicyType)validationPolicy.type_policy;
                    // valid_values points to num_values string pointers. With 3 values on a 64-bit
                    // process, the pointers are read at offsets 0, 8 and 16.
                    valid_values = new string[validationPolicy.num_values];
                    if(validationPolicy.num_values > 0)
                    {
                        var ptr = validationPolicy.valid_values;
                        var offset = 0;
                        for (int j = 0; j < validationPolicy.num_values; j++)
                        {
                            var oneValue = Marshal.ReadIntPtr(ptr, offset);
                            // PtrToStringAnsi copies each string into managed memory, so the
                            // returned array stays usable after ObjFreeValidationPolicy releases
                            // the native data.
                            valid_values[j] = Marshal.PtrToStringAnsi(oneValue);
                            offset += IntPtr.Size;
                        }
                    }

                    _logger.LogInfoDetail("Policy Type = {0}", policy_type);
                    _logger.LogInfoDetail("Valid Values = {0}", string.Join(",", valid_values ?? Array.Empty<string>()));

                    return true;
                }
                else
                {
                    // The error text is fetched before the finally runs the free call.
                    error_message = GetLastErrorMessage();
                    return false;
                }
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                error_message = e.Message;
                return false;
            }
            finally
            {
                ObjFreeValidationPolicy(ref validationPolicy);
            }
        }

        public bool GetObjectKeywords(string object_id, out string[] keyword_ids)
        {
            keyword_ids = null;

            //Instantiate interop struct and assign pParams struct to a local variable.
            var objKeywordUsages = new Cpp.ObjKeywordUsages
            {
                id_object = object_id
            };
            // The native call fills num_keywords with a pointer to an int and id_keyword with a
            // pointer to an array of string pointers.
            int outcome = ObjGetObjectKeywords(ref objKeywordUsages);
            try
            {
                // On failure the error text goes only to the log, so the caller sees just false.
                if (outcome != 0) //If function call failed
                {
                    _logger.LogWarnSevere("Get object keywords failed. Error=" + GetLastErrorMessage());
                    return false;
                }

                //Read result into .NET variable
                if (objKeywordUsages.num_keywords != IntPtr.Zero)
                {
                    // If num_keywords is a null pointer, nothing is read and the method still
                    // returns true, with keyword_ids left null.
                    var num_keywords = Marshal.ReadInt32(objKeywordUsages.num_keywords);
                    keyword_ids = new string[num_keywords];
                    var ptr = objKeywordUsages.id_keyword;
                    var offset = 0;
                    for (int j = 0; j < num_keywords; j++)
                    {
                        var intPtr = Marshal.ReadIntPtr(ptr, offset);
                        keyword_ids[j] = Marshal.PtrToStringAnsi(intPtr);
                        offset += IntPtr.Size; 
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                return false;
            }
            finally
            {
                // The usages struct is freed on every path, including a failed native call.
                ObjFreeKeywordUsages(ref objKeywordUsages);
            }
        }

        // This function sets the Keywords so there are exactly what we have in our list on ST side
        public bool SetObjectKeywords(string object_id, string[] keyword_ids, out string error_message)
        {
            //Convert data to a form interop struct can use.
            int num_keywords = keyword_ids.Length;
            // The count is boxed and pinned so the struct can carry a stable int pointer, the same
            // shape GetObjectKeywords reads back with ReadInt32.
            var pNumKeywords = GCHandle.Alloc(num_keywords, GCHandleType.Pinned);

            try
            {
                var pKeywords = new IntPtr[keyword_ids.Length];
                // Pinning the pointer array lets AddrOfPinnedObject hand the native side the
                // address of its first element.
                var pKeywordsHandle = GCHandle.Alloc(pKeywords, GCHandleType.Pinned);

                try
                {
                    for (int i = 0; i < num_keywords; i++)
                    {
                        // Each id is copied into unmanaged ANSI memory. If a conversion throws
                        // part way, the slots not yet filled are still IntPtr.Zero and are skipped
                        // when freeing.
                        pKeywords[i] = Marshal.StringToHGlobalAnsi(keyword_ids[i]);
                    }

                    //Instantiate interop struct and assign pParams struct to a local variable.
                    var objKeywordUsages = new Cpp.ObjKeywordUsages
                    {
                        id_object = object_id,
                        num_keywords = pNumKeywords.AddrOfPinnedObject(),
                        id_keyword = pKeywordsHandle.AddrOfPinnedObject()
                    };
                    // Zero means success.
                    if (ObjSetObjectKeywords(ref objKeywordUsages) == 0)
                    {
                        error_message = null;
                        return true;
                    }
                    
                    error_message = GetLastErrorMessage();
                    return false;
                    
                }
                finally
                {
                    // Runs on success, failure and exception alike: frees each unmanaged string,
                    // then unpins the pointer array. The count handle is unpinned by the outer
                    // finally.
                    foreach (IntPtr pKeyword in pKeywords)
                    {
                        if (pKeyword != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(pKeyword);
                        }
                    }
                    pKeywordsHandle.Free();
                }
            }
            finally
            {
                pNumKeywords.Free();
            }
        }

        #region Helper Methods
        private string GetLastErrorMessage()
        {
            try
            {
                // Converts the native error pointer to a managed string. A null pointer gives
                // null, and an exception here gives an empty string.
                return Marshal.PtrToStringAnsi(ObjGetErrorMsg());
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                return string.Empty;
            }
        }
        #endregion

        #region Dispose Methods
        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            // On an explicit Dispose, Disconnect handles the close and logs it. From the
            // finalizer, the logger is bypassed because managed objects may already be finalized,
            // and the session is closed directly.
            if (disposing)
            {
                Disconnect();
            }
            else if (_isConnected)
            {
                _isConnected = false;
                ObjCloseSession();
            }

            _isDisposed = true;
        }

        ~ObjectiveCppClient()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing the finalizer after cleanup stops Dispose(false) from running a second
            // time.
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
