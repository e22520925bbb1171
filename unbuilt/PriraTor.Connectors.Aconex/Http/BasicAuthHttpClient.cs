/*
 * Extends the base HTTP client so each request carries a Basic Authorization header built from the
 * stored credentials, added during the per-request header hook after the base headers.
 */
using System;
using System.Net;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Aconex.Http
{
   internal class BasicAuthHttpClient : HttpClient
   {
      private readonly UserCredentials _credentials;

      public BasicAuthHttpClient(Uri base_url, IContextBase logger, UserCredentials credentials) : base(base_url, logger)
      {
         _credentials = credentials;
      }

      public UserCredentials Credentials
      {
         get { return _credentials; }
      }

      protected override void OnAppendHeaders()
      {
         base.OnAppendHeaders();

         Headers.Set("Authorization", "Basic " + _credentials.ToBase64String());
      }
   }
}
