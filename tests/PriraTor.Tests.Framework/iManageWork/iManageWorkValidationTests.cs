namespace PriraTor.Tests.Framework.iManageWork
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.iManageWork.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;

    /// <summary>
    /// The iManage Work custom attribute validation (a validation action, which the ConnectorHost does not carry), called
    /// as a host calls it against the stand-in: each value must be a value of the custom attribute list.
    /// </summary>
    public sealed class iManageWorkValidationTests : IDisposable
    {
        private readonly iManageWorkStandIn _imanage = new iManageWorkStandIn();

        /// <summary>Validates the values against custom attribute list custom_number; whether they are valid, and the errors.</summary>
        private (ActionResult Result, bool Valid, List<string> Errors) Validate(string custom_number, params string[] values)
        {
            var connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            // Actions are registered before the validation is looked up by id in the registrar.
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var context = new ActionContext(NullLogger.Instance);
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            foreach (var (id, value) in _imanage.Connection)
                connection[id].Value = value;
            // Single throws if no registered action, or more than one, has this id.
            var validation = registrar.Items.Single(x => x.Id == "CustomAttributeValidation").CreateInstance<IValidation>();
            var settings = new SettingCollection();
            validation.SettingDefinitions(context, settings);
            settings["CustomNumber"].Value = custom_number;
            var errors = new List<string>();
            // The result says whether the action ran; valid says whether every value passed;
            // errors gets the reason for each value that failed.
            var result = validation.ValidateValues(context, connection, settings, values, errors, out var valid);
            return (result, valid, errors);
        }

        [Fact]
        public void AValueOfTheList_IsValid()
        {
            var (result, valid, errors) = Validate("3", "INV");

            Assert.Equal((ActionResult.Success, true), (result, valid));
            Assert.Empty(errors);
        }

        [Fact]
        public void AValueOfTheList_WhoseSearchFindsAnotherValueFirst_IsValid()
        {
            // ACM is expected to pass even though the list's search finds another value first.
            var (result, valid, errors) = Validate("1", "ACM");

            Assert.Equal((ActionResult.Success, true), (result, valid));
            Assert.Empty(errors);
        }

        [Fact]
        public void AValueNotInTheList_IsInvalid_WithTheReason()
        {
            // ACME passes and NOPE fails, so there is one error, naming NOPE; the result is still
            // Success.
            var (result, valid, errors) = Validate("1", "ACME", "NOPE");

            Assert.Equal((ActionResult.Success, false), (result, valid));
            Assert.Equal("Search for Custom attribute 'NOPE' yielded no results", errors.Single());
        }

        public void Dispose()
        {
            _imanage.Dispose();
        }
    }
}
