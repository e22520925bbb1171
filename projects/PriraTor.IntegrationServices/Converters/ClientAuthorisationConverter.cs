/*
 * Translates a client authorisation between the upload-task data model and the V1 API contract, in
 * both directions. The stored type maps onto the API's interactive authorisation types. OAuth2
 * token details travel with it, as a nested object on the API side and as flat token and expiry
 * fields on the data side.
 */
using System;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.UploadTasks.DataModels;
using ClientAuthorisation = PriraTor.IntegrationServices.Contracts.V1.Models.ClientAuthorisation;

namespace PriraTor.IntegrationServices.Converters
{
    internal class ClientAuthorisationConverter
    {
        public static ClientAuthorisation ToApiModel(UploadTasks.DataModels.ClientAuthorisation input)
        {
            var model = new ClientAuthorisation();

            // A type other than None or OAuth2 matches no case, so the new model keeps its default
            // Type and gets no OAuth object.
            switch (input.Type)
            {
                case ClientAuthorisationType.None:
                    model.Type = InteractiveAuthorisationTypes.None;
                    break;

                case ClientAuthorisationType.OAuth2:
                    model.Type = InteractiveAuthorisationTypes.OAuth2;
                    model.OAuth = new OAuth2ClientAuthorisation
                    {
                        AccessToken = input.OAuthAccessToken,
                        ExpiresAt = input.OAuthExpiryTime ?? DateTime.MinValue
                    };
                    break;
            }

            return model;
        }

        public static UploadTasks.DataModels.ClientAuthorisation ToDataModel(ClientAuthorisation input)
        {
            var model = new UploadTasks.DataModels.ClientAuthorisation();

            switch (input.Type)
            {
                case InteractiveAuthorisationTypes.None:
                    model.Type = ClientAuthorisationType.None;
                    break;

                case InteractiveAuthorisationTypes.OAuth2:
                    model.Type = ClientAuthorisationType.OAuth2;
                    break;
            }

            // Token fields are copied whatever the type, so a None authorisation that still
            // carries an OAuth object keeps its token; a null OAuth leaves both fields null.
            model.OAuthAccessToken = input.OAuth?.AccessToken;
            model.OAuthExpiryTime = input.OAuth?.ExpiresAt;

            return model;
        }
    }
}
