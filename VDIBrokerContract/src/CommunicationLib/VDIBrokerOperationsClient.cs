/*
 * Calls broker operations on a WCF channel of type TChannel by method name through reflection,
 * with per-call timeouts, retries and an optional background queue. The constructor builds a
 * ConfigurationChannelFactory from the assembly config or an embedded copy, sets user name
 * credentials, and calls RefreshChannel to create the first channel and, if configured, run a
 * custom authorization call. Invoke probes the endpoint over TCP, then runs the call through
 * InvokeInternal, which holds _channelWrapperLock and adds the caller's thread-local user account
 * as a SOAP header. On communication errors Invoke rebuilds the channel and retries; InvokeAsync
 * hands calls to the async worker, which calls back into Invoke.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using VDIBrokerContract;

namespace CommunicationLib
{    
    public class VDIBrokerOperationsClient<TChannel> : IVDIBrokerOperationsClient, IDisposable where TChannel:class
    {
        #region Service attributes

        /// <summary>
        /// Milliseconds RefreshChannel sleeps after disposing the old channel while still holding
        /// the channel lock, so other calls wait too.
        /// </summary>
        private const int _REFRESH_CHANNEL_SLEEP_TIME = 2000;
        /// <summary>
        /// Get* calls start with a 10-second timeout; all others use 1 hour (1 * 60 * 60 * 1000 =
        /// 3,600,000 ms).
        /// </summary>
        private const int _GET_OPERATION_TIMEOUT = 10000;
        private const int _DEFAULT_OPERATION_TIMEOUT = 1 * 60 * 60 * 1000;
        private const int _COMMUNICATION_ERROR_RETRIES = 3;

        private readonly string _customAuthorizationRoutine;        

        /// <summary>
        /// Each instance keeps the factory built for its own endpoint and credentials.
        /// </summary>
        private ConfigurationChannelFactory<TChannel> _channelFactory;

        private ChannelWrapper _channelWrapper;

        private readonly VDIBrokerOperationsAsyncWorker<TChannel> _asyncWorker;

        /// <summary>
        /// Cleared after each failed attempt so that the next attempt first re-runs the TCP probe.
        /// </summary>
        private bool _endpointChecked;

        #endregion

        private void RefreshChannel()
        {            
            // Monitor locks are re-entrant, so the authorization Invoke below can take this lock
            // again in InvokeInternal on the same thread.
            lock (_channelWrapperLock)
            {
                if (_channelWrapper != null)
                {
                    _channelWrapper.Dispose();
                    Thread.Sleep(_REFRESH_CHANNEL_SLEEP_TIME);
                }
                //Initialize channel    
                _channelWrapper = new ChannelWrapper(_channelFactory);                

                if (!string.IsNullOrEmpty(_customAuthorizationRoutine))
                {
                    var credentials = _channelFactory.Endpoint.Behaviors.Find<System.ServiceModel.Description.ClientCredentials>();

                    try
                    {
                        // The authorization call goes through Invoke, so it gets the same timeout,
                        // probe and retry handling as any other call.
                        Invoke(_customAuthorizationRoutine, credentials.UserName.UserName, credentials.UserName.Password);
                    }
                    catch (Exception ex) when (!(ex is FaultException))
                    {
                        // A channel that could not be authorized is disposed, which aborts it unless it
                        // opened, so that the next call rebuilds it instead of going out without the
                        // session; a fault the broker returned is left to the caller.
                        _channelWrapper.Dispose();
                        throw;
                    }
                }
            }            
        }

        #region Data member

        private readonly object _channelWrapperLock = new object();
        
        private readonly ThreadLocal<UserAccountBasic> _userAccountContext = new ThreadLocal<UserAccountBasic>();

        #endregion   

        #region IVDIBrokerOperationsClient implemetation
        
        public VDIBrokerOperationsClient(string endpointConfiguration, string bindingConfiguration, string endpointContract, string endpointUrl, string customAuthorizatonRoutine, string username, string password, bool asyncEnabled)
        {
            string updatedConfigPath = null;
            var config = VDIBrokerOperationsHelper.GetAssemblyConfig(null);
            if (!config.HasFile)
            {
                //no config file found, fallback to an embedded one
                updatedConfigPath = VDIBrokerOperationsHelper.ExtractEmbeddedAssemblyConfig();
                // The embedded config is read from updatedConfigPath, and that file is deleted in
                // the finally block whether the factory was built or construction failed.
                config = VDIBrokerOperationsHelper.GetAssemblyConfig(updatedConfigPath);
            }

            try
            {
                VDIBrokerOperationsHelper.FixAssemblyConfigContract(ref config, bindingConfiguration, endpointConfiguration, endpointContract);
                // If the ENVDOMAIN app setting exists, its value becomes the endpoint's DNS
                // identity; otherwise no identity is set.
                var envDomain = config.AppSettings.Settings["ENVDOMAIN"];
                _channelFactory = new ConfigurationChannelFactory<TChannel>(endpointConfiguration, config, new EndpointAddress(new Uri(endpointUrl), envDomain == null ? null : new DnsEndpointIdentity(envDomain.Value)));
            }
            finally
            {
                if (updatedConfigPath != null)
                {
                    File.Delete(updatedConfigPath);
                }
            }            

            // Credentials are put on the factory's ClientCredentials behavior before
            // RefreshChannel, because the authorization call there reads them back from it.
            var credentials = _channelFactory.Endpoint.Behaviors.Find<System.ServiceModel.Description.ClientCredentials>();
            credentials.UserName.UserName = username;
            credentials.UserName.Password = password;

            _customAuthorizationRoutine = customAuthorizatonRoutine;

            RefreshChannel();
            // The worker is started last, as its task calls Invoke on this client once built.
            if (asyncEnabled)
            {
                _asyncWorker = new VDIBrokerOperationsAsyncWorker<TChannel>(this);
            }
        }

        private object InvokeInternal(TimeSpan operationTimeout, MethodInfo methodInfo, params object[] args)
        {
            // The timeout belongs to the shared channel, so it is set and used under the lock that
            // RefreshChannel takes; no other thread's call or refresh comes in between.
            lock (_channelWrapperLock)
            {
                _channelWrapper.OperationTimeout = operationTimeout;
                // IsValueCreated is checked first, so threads that never set a context skip the
                // header without creating a thread-local value.
                if (_userAccountContext.IsValueCreated && _userAccountContext.Value != null)
                {
                    //append SOAP header to operations context to pass user account context
                    using (OperationContextScope scope = new OperationContextScope((IClientChannel) _channelWrapper.Channel))
                    {
                        var header = MessageHeader.CreateHeader("UserAccountContext", "http://tempuri.org", _userAccountContext.Value);
                        OperationContext.Current.OutgoingMessageHeaders.Add(header);
                        // Reflection wraps any exception thrown by the channel method in
                        // TargetInvocationException, which Invoke unwraps.
                        return methodInfo.Invoke(_channelWrapper.Channel, args);
                    }
                    
                }
                return methodInfo.Invoke(_channelWrapper.Channel, args);
            }
        }

        public void SetUserAccountContext(UserAccountBasic userAccount)
        {
            // Applies only to later calls made from this same thread; the async worker copies the
            // value at Enqueue and sets it on its own thread.
            _userAccountContext.Value = userAccount;
        }

        internal UserAccountBasic GetUserAccountContext()
        {
            return _userAccountContext.Value;
        }

        private static bool IsGetMethod(string methodName)
        {
            // Name-prefix test: e.g. GetVDISummary gets the short timeout and retry on timeout,
            // while UpdateVDILicense does not.
            return methodName.StartsWith("Get");
        }

        private void CheckEndpointAccessibility()
        {
            IPAddress ipAddress;
            var host = _channelFactory.Endpoint.Address.Uri.Host;
             //broker service could be located on remote host 
            if (!IPAddress.TryParse(host, out ipAddress))
            {                
                var hostEntry = Dns.GetHostEntry(host);
                ipAddress = hostEntry.AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork); //broker service accepts only ipv4
                if (ipAddress == null)
                {
                    throw new CommunicationException(string.Format("Unable to find IP address corresponding to host {0}", hostEntry.HostName));
                }
            }
           
            
            var port = _channelFactory.Endpoint.Address.Uri.Port;

            using (Socket tester = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {                
                var isConnecting = tester.BeginConnect(ipAddress, port, null, null);

                // Waits at most 5 seconds for the connect; the socket is then checked and disposed
                // whether or not the connect completed.
                isConnecting.AsyncWaitHandle.WaitOne(5000, true);

                if (!tester.Connected)
                {
                    throw new CommunicationException(string.Format("Unable to connect to {0}:{1}", ipAddress, port));
                }
            }
        }

        /// <summary>
        /// Runs up to 4 attempts (retry counter 3 down to 0). A timeout on a Get* call is retried
        /// with the 1-hour timeout while retries remain; faults are rethrown at once; communication
        /// errors rebuild the channel while retries remain.
        /// </summary>
        public object Invoke(string methodName, params object[] args)
        {            
            //choosing timeout
            bool isGetOperation = IsGetMethod(methodName);
            var operationTimeout = TimeSpan.FromMilliseconds(isGetOperation ? _GET_OPERATION_TIMEOUT : _DEFAULT_OPERATION_TIMEOUT);
            
            // An unknown name fails with NotSupportedException before any network activity.
            var methodInfo = VDIBrokerOperationsHelper.GetInheritedMethod(typeof (TChannel), methodName);
            if (methodInfo == null)
            {
                throw new NotSupportedException(methodName);
            }
            
            for (var iterationsCount = _COMMUNICATION_ERROR_RETRIES; iterationsCount >= 0; iterationsCount--)
            {
                // Runs before the try block, so a failed probe's exception reaches the caller
                // without a retry.
                if (!_endpointChecked)
                {
                    CheckEndpointAccessibility();
                    _endpointChecked = true;
                }

                try
                {
                    return InvokeInternal(operationTimeout, methodInfo, args);
                }
                catch (TargetInvocationException ex)
                {                    
                    // Only a Get* call retries a timeout, with the 1-hour limit from then on; e.g.
                    // a GetVDISummary that times out at 10 s is sent again with 3,600,000 ms.
                    // TimeoutException is not a CommunicationException, so a timeout on any other
                    // call, or on the last attempt, falls through to the final throw.
                    if ((ex.InnerException is TimeoutException) && isGetOperation && iterationsCount > 0)
                    {                        
                        _endpointChecked = false;
                        operationTimeout = TimeSpan.FromMilliseconds(_DEFAULT_OPERATION_TIMEOUT);
                        continue;
                    }

                    // FaultException derives from CommunicationException, so this check has to
                    // come before the communication check, or service faults would be retried.
                    if (ex.InnerException is FaultException)
                    {
                        throw ex.InnerException;
                    }

                    // On the last attempt, with the counter at 0, the error is rethrown instead.
                    if (ex.InnerException is CommunicationException && iterationsCount > 0)
                    {
                        _endpointChecked = false;
                        RefreshChannel();
                        continue;
                    }

                    throw ex.InnerException;
                }
                catch (CommunicationException) when (iterationsCount > 0)
                {
                    // The channel is opened on first use, outside the reflection call, so a failed
                    // open is a communication error too and rebuilds the channel.
                    _endpointChecked = false;
                    RefreshChannel();
                }
            }
            return null;
        }

        /// <summary>
        /// Requires a client built with asyncEnabled true, since only then is _asyncWorker created.
        /// </summary>
        public void InvokeAsync(string methodName, params object[] args)
        {            
            _asyncWorker.Enqueue(methodName, args);            
        }

        public void Close()
        {            
            // The worker is stopped first, because its calls use the channel that is disposed
            // next.
            if (_asyncWorker != null)
            {
                _asyncWorker.Shutdown();
            }
            if (_channelWrapper != null)
            {
                _channelWrapper.Dispose();
                // Set to null so that a later Dispose does not dispose the same wrapper again.
                _channelWrapper = null;
            }
        }

        public void Dispose()
        {
            if (_asyncWorker != null)
            {
                _asyncWorker.Shutdown();
            }
            if (_channelWrapper != null)
            {
                _channelWrapper.Dispose();
            }                
        }

        #endregion
                              
        /// <summary>
        /// Owns one channel made by the factory; RefreshChannel replaces the whole wrapper instead
        /// of reopening a channel.
        /// </summary>
        private class ChannelWrapper : IDisposable
        {
            private readonly TChannel _channel;
            private readonly IClientChannel _clientChannel;

            public ChannelWrapper(ChannelFactory<TChannel> channelFactory)
            {
                _channel = channelFactory.CreateChannel();
                _clientChannel = _channel as IClientChannel;
            }

            public TChannel Channel
            {
                get
                {
                    // A channel in any state but Created is returned without opening; a call on a
                    // faulted one throws CommunicationObjectFaultedException, a
                    // CommunicationException, which Invoke handles by building a new channel.
                    if (_clientChannel.State == CommunicationState.Created)
                    {
                        _clientChannel.Open();
                    }
                    return _channel;
                }
            }

            public TimeSpan OperationTimeout
            {
                get
                {
                    return _clientChannel.OperationTimeout;
                }
                set
                {
                    _clientChannel.OperationTimeout = value;
                }
            }

            public void Dispose()
            {
                // An open channel gets a graceful close of up to 5 seconds, falling back to Abort
                // if that throws; Closing and Closed need nothing; Created, Opening and Faulted
                // channels are aborted.
                switch (_clientChannel.State)
                {
                    case CommunicationState.Opened:
                        try
                        {
                            _clientChannel.Close(new TimeSpan(0, 0, 0, 5));
                        }
                        catch
                        {
                            _clientChannel.Abort();
                        }
                        break;
                    case CommunicationState.Closing:
                        break;
                    case CommunicationState.Closed:
                        break;
                    default:
                        _clientChannel.Abort();
                        break;
                }
            }
        }
    }
}
