/*
 * Calls the Financial Edge NXT connector's PurchaseInvoiceUpload field browsing in process, the
 * way a host would. Upload builds the connector step by step: it registers the actions into a
 * registrar, calls Load, and defines and fills the connection settings. It then makes the action
 * from that same registrar. The single test maps a field-set definition holding a Transaction Code
 * Value set, and checks that browsing its Value field with a blank Name fails with a user message.
 */
namespace PriraTor.Tests.Framework.FinancialEdgeNxt
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.FinancialEdgeNxt.Client;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The Financial Edge NXT client connector's upload field browsing, called directly as a host calls it: the
    /// ConnectorHost cannot carry it, because a user-added set of a field-set template (a Transaction Code Value of a
    /// distribution split) reaches the host without its template.
    /// </summary>
    public sealed class FinancialEdgeNxtDirectTests
    {
        /// <summary>The PurchaseInvoiceUpload action of the loaded connector, with its connection for app "app".</summary>
        private static IUploadDocument Upload(out ActionContext context, out SettingCollection connection)
        {
            IConnector connector = new Connector();
            var registrar = new ActionDescriptorRegistrar();
            // The registrar collects the action descriptors that the last line of Upload searches
            // by Id.
            connector.RegisterActions(new BasicContext(NullLogger.Instance), registrar);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            context = new ActionContext(NullLogger.Instance);
            connection = new SettingCollection();
            // Defines the connection settings into the collection; the three values below are set
            // on those definitions.
            connector.SettingDefinitions(context, connection);
            connection["ClientId"].Value = "app";
            connection["RedirectUri"].Value = "http://localhost:5000/";
            connection["AuthorisationType"].Value = "Authorization Code";
            // Single throws unless exactly one registered action has this Id.
            return registrar.Items.Single(item => item.Id == "PurchaseInvoiceUpload").CreateInstance<IUploadDocument>();
        }

        [Fact]
        public void BrowsingATransactionCodeValueWithoutItsName_AsksForTheName()
        {
            var upload = Upload(out var context, out var connection);
            // The nested set is defined with its TemplateName and the two fields Name and Value.
            var definition = FieldSetDefinitionMapper.Map(new FieldSetDefinition
            {
                FieldSets = new List<FieldSetDefinition> { new FieldSetDefinition { Name = "Transaction Code Value 1", TemplateName = "Transaction Code Value", Fields = new List<FieldDefinition> { new FieldDefinition { Name = "Name" }, new FieldDefinition { Name = "Value" } } } }
            });
            var value_set = new FieldSet { Name = "Transaction Code Value 1", Fields = new List<TargetField> { new TargetField { Name = "Name", Value = "" }, new TargetField { Name = "Value", Value = "" } } };
            // The values sit under a Root set, mapped against the definition; the last argument
            // names the set whose field is browsed.
            var current = FieldSetMapper.Map(new FieldSet { Name = "Root", FieldSets = new List<FieldSet> { value_set } }, definition, value_set.Name);
            var value = "";

            // With Name blank the browse stops before offering values: it returns OperationFailed
            // and leaves exactly one user error, which is checked next.
            Assert.Equal(ActionResult.OperationFailed, upload.BrowseStaticFieldValue(context, connection, new SettingCollection(), current, "Value", ref value));
            Assert.Equal("Transaction Code Name is required to browse values.", context.UserErrorMessages.Single());
        }
    }
}
