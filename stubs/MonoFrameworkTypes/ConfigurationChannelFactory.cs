// Stands in for System.ServiceModel.Configuration.ConfigurationChannelFactory<TChannel>: .NET Framework has it, Mono's
// runtime does not, and VDIBrokerOperationsClient builds its channel factory with it. Referenced only off Windows.
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace System.ServiceModel.Configuration
{
    /// <summary>
    /// A channel factory built from the client endpoint of the given name in the given Configuration's
    /// system.serviceModel section, with that endpoint's binding and bindingConfiguration.
    /// </summary>
    public class ConfigurationChannelFactory<TChannel> : ChannelFactory<TChannel>
    {
        public ConfigurationChannelFactory(string endpointConfigurationName, System.Configuration.Configuration configuration, EndpointAddress remoteAddress)
            : base(CreateBinding(endpointConfigurationName, configuration), remoteAddress)
        {
        }

        private static Binding CreateBinding(string endpointConfigurationName, System.Configuration.Configuration configuration)
        {
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(configuration);
            string contract = ContractDescription.GetContract(typeof(TChannel)).ConfigurationName;
            ChannelEndpointElement endpoint = serviceModel.Client.Endpoints.Cast<ChannelEndpointElement>()
                .FirstOrDefault(ep => ep.Name == endpointConfigurationName && ep.Contract == contract);
            if (endpoint == null)
            {
                throw new InvalidOperationException(string.Format("No client endpoint named '{0}' with contract '{1}' is configured", endpointConfigurationName, contract));
            }

            BindingCollectionElement bindings = serviceModel.Bindings[endpoint.Binding];
            Binding binding = (Binding)Activator.CreateInstance(bindings.BindingType);
            if (!string.IsNullOrEmpty(endpoint.BindingConfiguration))
            {
                bindings.ConfiguredBindings.Single(b => b.Name == endpoint.BindingConfiguration).ApplyConfiguration(binding);
            }
            return binding;
        }
    }
}
