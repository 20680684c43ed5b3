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
        /// Three things of Mono's runtime are met here as .NET Framework behaves. A session channel connects as it is
        /// created, so Mono's channel is created on the first call that needs it, and a broker that does not listen
        /// fails there with EndpointNotFoundException, a CommunicationException. Aborting a channel also aborts the
        /// channel factory inside this factory, which is then made anew. A call on a session whose connection the
        /// broker has closed is written into that connection without error, so it fails instead as on a faulted channel.
        /// </summary>
        public override TChannel CreateChannel(EndpointAddress address, Uri via)
        {
            return (TChannel)new TransportErrorsProxy(() => Connect(address, via)).GetTransparentProxy();
        }

        private TChannel Connect(EndpointAddress address, Uri via)
        {
            FieldInfo inner = typeof(ChannelFactory).GetField("factory", BindingFlags.Instance | BindingFlags.NonPublic);
            ICommunicationObject innerFactory = inner == null ? null : inner.GetValue(this) as ICommunicationObject;
            if (innerFactory != null && innerFactory.State != CommunicationState.Opened)
            {
                inner.SetValue(this, null);
            }
            try
            {
                return base.CreateChannel(address, via);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                throw new EndpointNotFoundException(string.Format("Could not connect to {0}: {1}", address.Uri, ex.Message), ex);
            }
        }

        /// <summary>
        /// Until Mono's channel is created, reports CommunicationState.Created, and Closed once Abort or Close has run;
        /// then a contract call fails with CommunicationObjectAbortedException. Passes every other call to Mono's
        /// channel, and reports its transport's IOException, as on .NET Framework, with a CommunicationException; once
        /// the broker has closed the session's connection, the channel is faulted.
        /// </summary>
        private class TransportErrorsProxy : RealProxy, IRemotingTypeInfo
        {
            private readonly Func<TChannel> _connect;
            private TChannel _channel;
            private CommunicationState _state = CommunicationState.Created;

            public TransportErrorsProxy(Func<TChannel> connect) : base(typeof(TChannel))
            {
                _connect = connect;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.IsAssignableFrom(typeof(TChannel)) || fromType.IsAssignableFrom(typeof(IClientChannel))
                    || (_channel != null && fromType.IsInstanceOfType(_channel));
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if ((_channel == null || _state != CommunicationState.Created) && (call.MethodName == "get_State" || call.MethodName == "Abort" || call.MethodName == "Close"))
                {
                    _state = call.MethodName == "get_State" ? _state : CommunicationState.Closed;
                    return new ReturnMessage(call.MethodName == "get_State" ? (object)_state : null, null, 0, call.LogicalCallContext, call);
                }
                if (_state == CommunicationState.Closed)
                {
                    return call.MethodBase.DeclaringType.IsAssignableFrom(typeof(IClientChannel))
                        ? new ReturnMessage(null, null, 0, call.LogicalCallContext, call)
                        : new ReturnMessage(new CommunicationObjectAbortedException("This channel has been aborted"), call);
                }
                try
                {
                    if (_channel == null)
                    {
                        _channel = _connect();
                    }
                    else if (_state == CommunicationState.Faulted || (!call.MethodBase.DeclaringType.IsAssignableFrom(typeof(IClientChannel)) && ConnectionClosed()))
                    {
                        ((IClientChannel)_channel).Abort();
                        _state = CommunicationState.Faulted;
                        throw new CommunicationObjectFaultedException("The broker has closed the connection of this session channel, which is faulted");
                    }
                    return new ReturnMessage(call.MethodBase.Invoke(_channel, call.Args), null, 0, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException ex)
                {
                    Exception error = ex.InnerException is System.IO.IOException
                        ? new CommunicationException(ex.InnerException.Message, ex.InnerException)
                        : ex.InnerException;
                    return new ReturnMessage(error, call);
                }
                catch (CommunicationException ex)
                {
                    return new ReturnMessage(ex, call);
                }
            }

            /// <summary>
            /// Whether the broker has closed the TcpClient under Mono's channel: its proxy's channel, that channel's
            /// channel (declared on a base type) and that one's client.
            /// </summary>
            private bool ConnectionClosed()
            {
                object part = RemotingServices.GetRealProxy(_channel);
                foreach (string name in new[] { "channel", "channel", "client" })
                {
                    FieldInfo field = null;
                    for (Type type = part.GetType(); field == null && type != null; type = type.BaseType)
                    {
                        field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                    }
                    part = field == null ? null : field.GetValue(part);
                    if (part == null)
                    {
                        return false;
                    }
                }
                var client = part as System.Net.Sockets.TcpClient;
                return client != null && client.Client.Poll(0, System.Net.Sockets.SelectMode.SelectRead) && client.Available == 0;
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
