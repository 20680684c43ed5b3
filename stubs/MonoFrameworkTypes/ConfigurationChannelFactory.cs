// Stands in for System.ServiceModel.Configuration.ConfigurationChannelFactory<TChannel>: .NET Framework has it, Mono's
// runtime does not, and VDIBrokerOperationsClient builds its channel factory with it. Referenced only off Windows.
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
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

        /// <summary>
        /// Two things of Mono's runtime are met here as .NET Framework behaves. Aborting a channel also aborts the
        /// channel factory inside this factory, which is then made anew. A session channel connects as it is
        /// created, so a broker that does not listen fails with EndpointNotFoundException, a CommunicationException.
        /// </summary>
        public override TChannel CreateChannel(EndpointAddress address, Uri via)
        {
            FieldInfo inner = typeof(ChannelFactory).GetField("factory", BindingFlags.Instance | BindingFlags.NonPublic);
            ICommunicationObject innerFactory = inner == null ? null : inner.GetValue(this) as ICommunicationObject;
            if (innerFactory != null && innerFactory.State != CommunicationState.Opened)
            {
                inner.SetValue(this, null);
            }
            try
            {
                return (TChannel)new TransportErrorsProxy(base.CreateChannel(address, via)).GetTransparentProxy();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                throw new EndpointNotFoundException(string.Format("Could not connect to {0}: {1}", address.Uri, ex.Message), ex);
            }
        }

        /// <summary>
        /// Passes every call to Mono's channel, and reports its transport's IOException, as on .NET Framework,
        /// with a CommunicationException.
        /// </summary>
        private class TransportErrorsProxy : RealProxy, IRemotingTypeInfo
        {
            private readonly TChannel _channel;

            public TransportErrorsProxy(TChannel channel) : base(typeof(TChannel))
            {
                _channel = channel;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.IsInstanceOfType(_channel);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                try
                {
                    return new ReturnMessage(call.MethodBase.Invoke(_channel, call.Args), null, 0, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException ex)
                {
                    Exception error = ex.InnerException is System.IO.IOException
                        ? new CommunicationException(ex.InnerException.Message, ex.InnerException)
                        : ex.InnerException;
                    return new ReturnMessage(error, call);
                }
            }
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
