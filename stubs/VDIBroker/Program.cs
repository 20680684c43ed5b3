// Stand-in for the VDI broker, a server that commands virtualization hosts and is not rebuilt here: it hosts the
// broker's contracts over net.tcp and keeps what the calls store in memory, so that the library's clients run.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using VDIBrokerContract;

namespace VDIBroker
{
    public class BrokerHost : ServiceHost
    {
        public const string DefaultAddress = "net.tcp://127.0.0.1:8750/VDIBroker";

        public readonly BrokerState Store;

        /// <summary>
        /// Endpoints for the management, agent and both extension contracts at the base address, with the
        /// NetTcpBinding (security mode None) of the library's app.config.
        /// </summary>
        public BrokerHost(string address, string adminName, string adminPassword, ClientDevice[] clientDevices)
            : base(typeof(VDIBrokerService), new Uri(address))
        {
            Store = new BrokerState(address, adminName, adminPassword, clientDevices);
            // Mono's net.tcp service keeps a pool thread blocked on the accept and on each open session, and its pool
            // adds a thread only when no work item has completed for a while: a new session was not answered while
            // another one kept calling. With this many threads from the start, every session is served at once.
            ThreadPool.SetMinThreads(32, 32);
            var binding = new NetTcpBinding(SecurityMode.None);
            AddServiceEndpoint(typeof(IVDIBrokerOperationsManagementUnsecured), binding, "");
            AddServiceEndpoint(typeof(IVDIBrokerOperationsAgentUnsecured), binding, "");
            AddServiceEndpoint(typeof(IVDIBrokerOperationsExtensionUnsecured), binding, "");
            AddServiceEndpoint(typeof(IVDIBrokerOperationsExtension), binding, "");
        }

        public static ClientDevice[] ReadClientDevices(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (ClientDevice[])new DataContractSerializer(typeof(ClientDevice[])).ReadObject(stream);
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// Arguments: base address, administrator name, administrator password, file of ClientDevice records.
        /// </summary>
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : BrokerHost.DefaultAddress;
            string adminName = args.Length > 1 ? args[1] : "admin";
            string adminPassword = args.Length > 2 ? args[2] : "admin";
            ClientDevice[] devices = args.Length > 3 ? BrokerHost.ReadClientDevices(args[3]) : new ClientDevice[0];

            var host = new BrokerHost(address, adminName, adminPassword, devices);
            host.Open();
            Console.WriteLine("VDI broker stand-in listening at {0}", address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
