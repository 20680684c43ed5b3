/*
 * Runs an in-process broker host on a loopback TCP address for tests, seeded with two client
 * devices. The devices are serialized to a temporary file and read back through
 * BrokerHost.ReadClientDevices. The constructor opens the host straight away. Management and Agent
 * build clients against that same address, and Dispose aborts the host.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using CommunicationLib;
using VDIBroker;
using VDIBrokerContract;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VDIBrokerContract.Tests
{
    /// <summary>
    /// The broker stand-in on a free loopback port, started with two client devices from a start file.
    /// </summary>
    public sealed class TestBroker : IDisposable
    {
        public const string AdminName = "admin";
        public const string AdminPassword = "secret";

        public readonly string Address;
        public BrokerHost Host;

        /// <summary>
        /// A static constructor runs once, before the first instance is created. The Guid in the
        /// log path keeps separate test runs from writing to the same log file.
        /// </summary>
        static TestBroker()
        {
            // The async worker logs through VDIBrokerOperationsLogger, which has to be initialised first.
            VDIBrokerOperationsLogger.Init(Path.Combine(Path.GetTempPath(), "vdibroker-tests-" + Guid.NewGuid() + ".log"));
        }

        public TestBroker() : this(FreePort())
        {
        }

        public TestBroker(int port)
        {
            Address = string.Format("net.tcp://127.0.0.1:{0}/VDIBroker", port);
            // The device list goes through a real file, so the host is loaded via
            // ReadClientDevices. The file is deleted once it has been read.
            string devicesFile = Path.GetTempFileName();
            using (var stream = File.Create(devicesFile))
            {
                new DataContractSerializer(typeof(ClientDevice[])).WriteObject(stream, new[]
                {
                    new ClientDevice { ClientDeviceGuid = "device-1", DeviceName = "thin-client-1", DeviceIPAddress = "10.0.0.11" },
                    new ClientDevice { ClientDeviceGuid = "device-2", DeviceName = "thin-client-2", DeviceIPAddress = "10.0.0.12" },
                });
            }
            Host = new BrokerHost(Address, AdminName, AdminPassword, BrokerHost.ReadClientDevices(devicesFile));
            File.Delete(devicesFile);
            Host.Open();
        }

        public static int FreePort()
        {
            // Port 0 makes the OS pick an unused loopback port. The listener is stopped so the
            // broker host can bind that port afterwards.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The credentials default to the admin pair, and a test can pass other values to try a
        /// different login.
        /// </summary>
        public VDIBrokerOperationsClient<IVDIBrokerOperationsManagement> Management(string name = AdminName, string password = AdminPassword)
        {
            return new VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>("VDIBrokerOperationsManagement", "VDIBrokerBinding",
                "IVDIBrokerOperationsManagement", Address, "CreateManagementSession", name, password, false);
        }

        public VDIBrokerOperationsClient<IVDIBrokerOperationsAgent> Agent(string vmGuid, bool asyncEnabled)
        {
            // The VM guid is sent as the session name with an empty password, and asyncEnabled is
            // passed straight through to the client.
            return new VDIBrokerOperationsClient<IVDIBrokerOperationsAgent>("VDIBrokerOperationsAgent", "VDIBrokerBinding",
                "IVDIBrokerOperationsAgent", Address, "CreateNotificationSession", vmGuid, "", asyncEnabled);
        }

        public void Dispose()
        {
            Host.Abort();
        }
    }
}
