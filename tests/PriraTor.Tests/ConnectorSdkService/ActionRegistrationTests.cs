/*
 * Tests ActionDescriptorRegistrar, which records an action interface with a factory delegate and
 * hands out descriptors whose CreateInstance calls that factory. Two registration calls are
 * covered. RegisterType takes an explicit ActionDescription. The older RegsiterType spelling reads
 * the provider's ActionDescriptor attribute and falls back to the class name. The two nested
 * lookups differ only in whether they carry that attribute.
 */
namespace PriraTor.Tests.ConnectorSdkService
{
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Sdk;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using Xunit;

    /// <summary>How the hosts (053, 031) find a service connector's actions: the registrar records them and makes providers on request.</summary>
    public class ActionRegistrationTests
    {
        /// <summary>
        /// The attribute's id, name and Description are what the older registration copies into the
        /// descriptor.
        /// </summary>
        [ActionDescriptor("Project", "Lookup Projects", Description = "Lookup projects list.")]
        sealed class ProjectLookup : ILookup
        {
            public bool SettingDefinitions(IContext context, ISettings settings) => true;

            public Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
                => Task.FromResult(new LookupValuesResult(StatusCodes.Success, new[] { new LookupValue { Name = "P1", Value = "1" } }));
        }

        /// <summary>
        /// Has no attribute, so the older registration uses its type name for both id and name.
        /// </summary>
        sealed class UndescribedLookup : ILookup
        {
            public bool SettingDefinitions(IContext context, ISettings settings) => true;

            public Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
                => Task.FromResult(new LookupValuesResult(StatusCodes.Error, "none"));
        }

        [Fact]
        public void RegisteredAction_IsDescribedAndMadeByItsFactoryEachTimeTheHostAsks()
        {
            var registrar = new ActionDescriptorRegistrar();
            var made = 0;

            // The description given here wins: the class's own attribute values, Project and
            // Lookup Projects, are not used.
            registrar.RegisterType<ILookup, ProjectLookup>(() => { made++; return new ProjectLookup(); }, new ActionDescription("Projects", "Projects", "All projects."));

            var descriptor = Assert.Single(registrar.Items);
            Assert.Equal(("Projects", "Projects", "All projects.", typeof(ILookup)), (descriptor.Id, descriptor.Name, descriptor.Description, descriptor.InterfaceType));
            // Registering alone does not call the factory.
            Assert.Equal(0, made);
            // Each CreateInstance runs the factory, so two calls give two distinct objects and
            // raise made to 2.
            Assert.NotSame(descriptor.CreateInstance<ILookup>(), descriptor.CreateInstance<ILookup>());
            Assert.Equal(2, made);
        }

        [Fact]
        public void OlderRegistration_TakesTheDescriptionFromTheProviderAttributeElseItsTypeName()
        {
            var registrar = new ActionDescriptorRegistrar();

            // Items keep the order of registration, so Items[0] and Items[1] follow these two
            // calls.
            registrar.RegsiterType<ILookup, ProjectLookup>(() => new ProjectLookup());
            registrar.RegsiterType<ILookup, UndescribedLookup>(() => new UndescribedLookup());

            Assert.Equal(("Project", "Lookup Projects", "Lookup projects list."), (registrar.Items[0].Id, registrar.Items[0].Name, registrar.Items[0].Description));
            Assert.Equal(("UndescribedLookup", "UndescribedLookup"), (registrar.Items[1].Id, registrar.Items[1].Name));
            // The descriptor made without an attribute still creates the right concrete type.
            Assert.IsType<UndescribedLookup>(registrar.Items[1].CreateInstance<ILookup>());
        }
    }
}
