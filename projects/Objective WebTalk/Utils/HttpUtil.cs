/*
 * Builds WCF client proxies for a service path under a server URL, always over HTTPS transport
 * security, with size limits lifted and fixed timeouts. The public overloads choose the HTTP
 * credential type: none; basic or Windows with names and passwords from a Credentials object; or
 * the running process's own Windows credentials. The private overload builds the binding and
 * endpoint address and creates TClient by reflection. Extension helpers apply buffer sizes, reader
 * quotas and timeouts to the binding.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using PriraTor.Connectors.ObjectiveWebTalk.Library;

namespace PriraTor.Connectors.ObjectiveWebTalk.Utils
{
    internal static class HttpUtil
    {
        /// <summary>
        /// No client credentials are sent, but the binding still uses transport security, so the
        /// server URL must still be https.
        /// </summary>
        public static TClient CreateBasicHttpClient<TClient, TChannel>(Uri server_url, string service_suffix)
            where TClient : ClientBase<TChannel>, new()
            where TChannel : class
        {
            return CreateBasicHttpClient<TClient, TChannel>(server_url, service_suffix, HttpClientCredentialType.None);
        }

        public static TClient CreateBasicHttpClient<TClient, TChannel>(Uri server_url, string service_suffix, Credentials credentials, CredentialTypes credential_type)
                where TClient : ClientBase<TChannel>, new()
                where TChannel : class
        {
            TClient client = null;

            // Basic fills the UserName credentials; Windows fills the Windows credential and also
            // carries the domain.
            switch (credential_type)
            {
                case CredentialTypes.Basic:
                    client = CreateBasicHttpClient<TClient, TChannel>(server_url, service_suffix, HttpClientCredentialType.Basic);
                    client.ClientCredentials.UserName.UserName = credentials.UserName;
                    client.ClientCredentials.UserName.Password = credentials.Password;
                    break;

                case CredentialTypes.Windows:
                    client = CreateBasicHttpClient<TClient, TChannel>(server_url, service_suffix, HttpClientCredentialType.Windows);
                    client.ClientCredentials.Windows.ClientCredential.Domain = credentials.Domain;
                    client.ClientCredentials.Windows.ClientCredential.UserName = credentials.UserName;
                    client.ClientCredentials.Windows.ClientCredential.Password = credentials.Password;
                    break;

                case CredentialTypes.WindowsPassThrough:
                    client = CreateBasicHttpClient<TClient, TChannel>(server_url, service_suffix, HttpClientCredentialType.Windows);
                    // Uses the running process's network credentials, so the credentials argument
                    // is ignored for this type.
                    client.ClientCredentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
                    break;

                default:
                    // Any enum value not handled above throws before a client is built.
                    throw new Exception($"Credential type '{credential_type}' is not supported");
            }

            return client;
        }

        private static TClient CreateBasicHttpClient<TClient, TChannel>(Uri server_url, string service_suffix, HttpClientCredentialType credential_type)
            where TClient : ClientBase<TChannel>, new()
            where TChannel : class
        {
            // Transport mode means WCF only accepts an https endpoint address for this binding.
            var basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.Security.Transport.ClientCredentialType = credential_type;
            basicHttpBinding.UseMaxBufferSize();
            basicHttpBinding.UseMaxReaderQuotas();
            // Opening and closing get 20 seconds each; sending and receiving get 300 seconds each.
            basicHttpBinding.SetTimeout(TimeSpan.FromSeconds(20), TimeSpan.FromSeconds(300));

            var endpointAdress = new EndpointAddress(new Uri(server_url, service_suffix));

            // Reflection needs a public constructor taking a Binding and an EndpointAddress; the
            // new() constraint does not guarantee one, and without it creation throws.
            return (TClient)Activator.CreateInstance(typeof(TClient), basicHttpBinding, endpointAdress);
        }

        private static void UseMaxBufferSize(this HttpBindingBase binding)
        {
            // 0x7fffffff is the largest Int32 value, so message size is effectively unlimited;
            // MaxBufferSize is set to the same value because buffered transfer requires it to
            // match MaxReceivedMessageSize.
            binding.MaxReceivedMessageSize = 0x7fffffff;
            binding.MaxBufferPoolSize = 0x7fffffff;
            binding.MaxBufferSize = 0x7fffffff;
        }

        private static void UseMaxReaderQuotas(this HttpBindingBase binding)
        {
            // The XML reader quotas are raised to the same maximum so that deep or large responses
            // are not rejected while being read.
            binding.ReaderQuotas.MaxDepth = 0x7fffffff;
            binding.ReaderQuotas.MaxStringContentLength = 0x7fffffff;
            binding.ReaderQuotas.MaxArrayLength = 0x7fffffff;
            binding.ReaderQuotas.MaxBytesPerRead = 0x7fffffff;
            binding.ReaderQuotas.MaxNameTableCharCount = 0x7fffffff;
        }

        /// <summary>
        /// The first timespan is used for both open and close, and the second for both send and
        /// receive.
        /// </summary>
        private static void SetTimeout(this HttpBindingBase binding, TimeSpan open_close_timeout, TimeSpan send_receive_timeout)
        {
            binding.OpenTimeout = open_close_timeout;
            binding.ReceiveTimeout = send_receive_timeout;
            binding.SendTimeout = send_receive_timeout;
            binding.CloseTimeout = open_close_timeout;
        }
    }
}
