/*
 * Converts between the connector SDK's model types and the integration service's own models. The
 * two ConvertToCoreFieldDefinitionObject overloads build editable field definitions. One works
 * from a read-only definition, picked by its ObjectType, and the other from a live field object,
 * picked by its runtime type. ConvertToClientAuthorisationNonNull maps the contract's client
 * authorisation onto the SDK's, and when no input is given it returns an out-of-band authorisation
 * instead of null.
 */
namespace PriraTor.IntegrationServices.Connectors;

using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.IntegrationServices.Connectors.Upload;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using InteractiveAuthorisationTypes = PriraTor.IntegrationServices.Contracts.V1.Models.InteractiveAuthorisationTypes;
using OAuth2ClientAuthorisation = PriraTor.Connectors.Sdk.Service.Authorisation.OAuth2ClientAuthorisation;

internal static class ConnectorsUtil
{
    /// <summary>
    /// Conver readonly Field Definition object to core Field Definition object
    /// </summary>
    /// <param name="definition"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    internal static ICoreFieldDefinitionObject ConvertToCoreFieldDefinitionObject(ICoreReadOnlyFieldDefinitionObject definition)
    {
        // Each branch casts on the assumption that the object's concrete class matches its
        // ObjectType. A mismatch throws InvalidCastException, and any other ObjectType throws.
        switch(definition.ObjectType)
        {
            case FieldDefinitionObjectTypes.TargetField:
                return new TargetFieldDefinition((ReadOnlyTargetFieldDefinition)definition);

            case FieldDefinitionObjectTypes.FieldSet:
                return new FieldSetDefinition((ReadOnlyFieldSetDefinition)definition);

            default:
                throw new Exception($"Field definition object type '{definition.ObjectType}' is invalid");
        }
    }

    /// <summary>
    /// Convert Field object to core Field Definition object
    /// </summary>
    /// <param name="field"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    internal static ICoreFieldDefinitionObject ConvertToCoreFieldDefinitionObject(ICoreFieldObject field)
    {
        // Target fields are tested before field sets, and any other field type ends in an
        // ArgumentException that names that type.
        if (field is TargetField target)
            return new TargetFieldDefinition(target.Definition);
        
        if (field is FieldSet fieldSet)
            return new FieldSetDefinition(fieldSet.Definition);
        
        throw new ArgumentException($"Field object type '{field.GetType().Name}' is invalid");        
    }

    /// <summary>
    /// Convert ClientAuthorisation model as input, if the input is null, return an out of band client authorisation object.
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static PriraTor.Connectors.Sdk.Service.Authorisation.ClientAuthorisation ConvertToClientAuthorisationNonNull(this PriraTor.IntegrationServices.Contracts.V1.Models.ClientAuthorisation input)
    {
        var model = new PriraTor.Connectors.Sdk.Service.Authorisation.ClientAuthorisation();
        if (input != null)
        {
            switch (input.Type)
            {
                // Unknown types share the OutOfBand branch, so only OAuth2 produces anything other
                // than out-of-band.
                default:
                case InteractiveAuthorisationTypes.OutOfBand:
                    model.Type = PriraTor.Connectors.Sdk.Service.Authorisation.InteractiveAuthorisationTypes.OutOfBand;
                    break;

                case InteractiveAuthorisationTypes.OAuth2:
                    model.Type = PriraTor.Connectors.Sdk.Service.Authorisation.InteractiveAuthorisationTypes.OAuth2;
                    // An OAuth object is created even when the input has no OAuth details, which
                    // leaves its token fields unset. Only AccessToken and ExpiresAt are copied.
                    model.OAuth = new OAuth2ClientAuthorisation();
                    if (input.OAuth != null)
                    {
                        model.OAuth.AccessToken = input.OAuth.AccessToken;
                        model.OAuth.ExpiresAt = input.OAuth.ExpiresAt;
                    }
                    break;
            }
        }
        else
        {
            // A null input is treated the same as an out-of-band request.
            model.Type = PriraTor.Connectors.Sdk.Service.Authorisation.InteractiveAuthorisationTypes.OutOfBand;
        }

        return model;
    }
}
