// Stands in for DotCMIS.Client.Impl.SessionFactory (not served): opens a session on one repository of an AtomPub
// service.
using System;
using System.Collections.Generic;
using DotCMIS.Binding;
using DotCMIS.Client;

namespace DotCMIS.Client.Impl
{
    public class SessionFactory
    {
        private SessionFactory() { }

        public static SessionFactory NewInstance() => new SessionFactory();

        public ISession CreateSession(IDictionary<string, string> parameters) => CreateSession(parameters, null, null, null);

        /// <summary>With an authentication provider the session signs its requests with it instead of user and password.</summary>
        public ISession CreateSession(IDictionary<string, string> parameters, object objectFactory, IAuthenticationProvider authenticationProvider, object cache)
        {
            string Get(string key) => parameters.TryGetValue(key, out string value) ? value : null;
            if (Get(SessionParameter.BindingType) != BindingType.AtomPub)
            {
                throw new ArgumentException("Only the AtomPub binding is supported!");
            }
            if (string.IsNullOrEmpty(Get(SessionParameter.AtomPubUrl)))
            {
                throw new ArgumentException("AtomPub URL is not set!");
            }
            if (string.IsNullOrEmpty(Get(SessionParameter.RepositoryId)))
            {
                throw new ArgumentException("Repository Id is not set!");
            }
            return new Session(Get(SessionParameter.AtomPubUrl), Get(SessionParameter.RepositoryId),
                authenticationProvider ?? new StandardAuthenticationProvider(Get(SessionParameter.User), Get(SessionParameter.Password)));
        }
    }
}
