/*
 * Exercises the broker's management operations end to end over net.tcp against a TestBroker. Most
 * calls go through the generic VDIBrokerOperationsClient, which calls operations by name with
 * boxed arguments and returns object; one test uses the typed VDIBrokerOperationsManagementClient.
 * Each test creates pools, hosts, desktops or devices, then reads them back through ordering,
 * paging, filters and the account context. The last tests check that broker faults carry a typed
 * detail, that unknown operation names throw NotSupportedException, and that a client whose broker
 * stopped listening reports the unreachable address.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Xunit;

namespace VDIBrokerContract.Tests
{
    public class ManagementTests : IDisposable
    {
        /// <summary>
        /// A fresh broker per test keeps pools, desktops and devices from carrying over between
        /// tests.
        /// </summary>
        private readonly TestBroker _broker = new TestBroker();

        public void Dispose()
        {
            _broker.Dispose();
        }

        [Fact]
        public void GenericClient_ManagesPoolsAndNarrowsThemToTheAccountContext()
        {
            var client = _broker.Management();
            // Invoke returns the boxed result, here the new pool's guid string.
            var first = (string)client.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Beta", IsAutomatic = true });
            var second = (string)client.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Alpha" });
            var admin = new UserAccountBasic { Domain = "CORP", Username = "pooladmin" };
            // The pool admin is tied only to the second pool, and that is the pool
            // SetUserAccountContext later narrows the listing to.
            client.Invoke("AssignPoolAdminsToDesktopPool", second, new[] { admin });
            // The two desktops in the first pool give the summary count of 2.
            client.Invoke("CreateManagedDesktops", first, 2u);

            var pool = (DesktopPoolBase)client.Invoke("GetDesktopPoolByGuid", first);
            pool.DesktopPoolName = "Gamma";
            // The whole pool object is sent back after the rename. Sorting by name ascending then
            // puts Alpha before Gamma, which shows the rename took effect.
            client.Invoke("UpdateDesktopPool", pool);
            var names = ((DesktopPoolBase[])client.Invoke("GetDesktopPools", DesktopPoolsOrderBy.DesktopPoolName, true, -1L, 0L)).Select(p => p.DesktopPoolName);
            var summary = (DesktopPoolSummary)client.Invoke("GetDesktopPoolSummary", first);
            // With an account context set, GetDesktopPools returns only the pools that account
            // administers. Resetting the context to null restores the full view; otherwise the
            // final listing would be empty once the second pool is deleted.
            client.SetUserAccountContext(admin);
            var narrowed = (DesktopPoolBase[])client.Invoke("GetDesktopPools", DesktopPoolsOrderBy.DesktopPoolName, true, -1L, 0L);
            client.SetUserAccountContext(null);
            client.Invoke("DeleteDesktopPoolByGuid", second);
            // The first long is how many pools to take, with -1 meaning all, and the second is how
            // many to skip. With one pool left, 1 and 0 return exactly that pool.
            var left = (DesktopPoolBase[])client.Invoke("GetDesktopPools", DesktopPoolsOrderBy.DesktopPoolName, false, 1L, 0L);
            client.Close();

            Assert.Equal(new[] { "Alpha", "Gamma" }, names);
            Assert.Equal(2, summary.NumberOfAllDesktops);
            Assert.Equal(second, Assert.Single(narrowed).DesktopPoolGuid);
            Assert.Equal(first, Assert.Single(left).DesktopPoolGuid);
        }

        [Fact]
        public void TypedClient_RoundTripsSettingsAndReadsSummaryLicenceAndBrokers()
        {
            // The typed client is built in code with an unsecured NetTcpBinding instead of from
            // configuration, and it logs in with CreateManagementSession before any other call.
            var client = new VDIBrokerOperationsManagementClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress(_broker.Address));
            client.CreateManagementSession(TestBroker.AdminName, TestBroker.AdminPassword);
            client.UpdateVDICommonSettings(new VDICommonSettings
            {
                Type = VDICommonSettings.VDICommonSettingsType.DomainSettings,
                Address = "corp.example",
                Account = new UserAccountBase { Domain = "CORP", Username = "svc" },
                ValidationIssues = "Domain controller unreachable",
            });
            client.UpdateVDIPerformanceSettings(new VDIPerformanceSettings { DeployOperationsPerCore = 3, PowerOperationsPerCore = 5 });
            client.UpdateVDISecuritySettings(new VDISecuritySettings { ClientMultisessionEnabled = true });
            // The licence string comes back as given, and its Key=Value pairs separated by
            // semicolons come back from GetVDILicenseParameters, so Seats maps to the string "10".
            client.UpdateVDILicense("Seats=10;Edition=Test");
            client.CreateDesktopPool(new DesktopPoolBase { DesktopPoolName = "Pool", IsAutomatic = true });

            var common = client.GetVDICommonSettings(VDICommonSettings.VDICommonSettingsType.DomainSettings);
            Assert.Equal("svc", common.Account.Username);
            Assert.Equal("Domain controller unreachable", client.ValidateVDICommonSettings(VDICommonSettings.VDICommonSettingsType.DomainSettings));
            Assert.Equal(5, client.GetVDIPerformanceSettings().PowerOperationsPerCore);
            Assert.True(client.GetVDISecuritySettings().ClientMultisessionEnabled);
            var summary = client.GetVDISummary();
            Assert.Equal(1, summary.NumberOfAutomaticPools);
            // With one broker running, replication reads as disabled and GetBrokers lists only
            // this broker's address.
            Assert.False(summary.MultiDatacenterInfo.ReplicationEnabled);
            Assert.Equal("Seats=10;Edition=Test", client.GetVDILicense());
            Assert.Equal("10", client.GetVDILicenseParameters()["Seats"]);
            Assert.Equal(_broker.Address, Assert.Single(client.GetBrokers()).BrokerAddress);
            client.CloseManagementSession();
            client.Close();
        }

        [Fact]
        public void VirtualizationHostsAndGoldenImages_AreAssignedListedAndReported()
        {
            var client = _broker.Management();
            var pool = (string)client.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Pool" });
            // The hosts are created in the order b, a; the listing sorted by HostName is checked
            // after host-b is deassigned.
            client.Invoke("CreateVirtualizationHost", new VirtualizationHostBase { HostGuid = "host-b", HostName = "b" });
            client.Invoke("CreateVirtualizationHost", new VirtualizationHostBase { HostGuid = "host-a", HostName = "a" });
            client.Invoke("AssignExistingVirtualizationHostsToDesktopPool", pool, new[] { "host-a", "host-b" });
            // Deassigning removes host-b from the pool only: the host still exists, and
            // GetVirtualizationHostsExtended still counts both hosts.
            client.Invoke("DeassignVirtualizationHostFromDesktopPool", pool, "host-b");
            client.Invoke("CreateManagedDesktops", pool, 1u);
            client.Invoke("AddGoldenImage", "host-a", "golden-vm");

            Assert.True((bool)client.Invoke("CheckVirtualizationHostForExistance", "host-b"));
            Assert.False((bool)client.Invoke("CheckVirtualizationHostForExistance", "host-c"));
            Assert.Equal(new[] { "host-a" }, (string[])client.Invoke("GetVirtualizationHostGuidsByDesktopPoolGuid", pool));
            var hosts = (VirtualizationHostBase[])client.Invoke("GetVirtualizationHostsByDesktopPoolGuid", pool, VirtualizationHostsOrderBy.HostName, true, -1L, 0L);
            Assert.Equal("a", Assert.Single(hosts).HostName);
            Assert.Equal(2, ((VirtualizationHostExtended[])client.Invoke("GetVirtualizationHostsExtended")).Length);
            // No extension has opened a notification session in this test, so every host extension
            // reads as offline.
            Assert.All((VirtualizationHostExtensionState[])client.Invoke("GetStatesOfVirtualizationHostExtensions"), s => Assert.False(s.IsOnline));
            Assert.Equal("golden-vm", Assert.Single((Tuple<string, string>[])client.Invoke("GetGoldenImages")).Item2);
            // Item2 of each tuple holds the name, as the golden image check above shows. host-a,
            // now the pool's only host, reports two environments in use.
            Assert.Equal(2, ((Tuple<string, string>[])client.Invoke("GetVirtualEnvironmentsInUse", "host-a")).Length);
            // RemoveGoldenImage takes only the image name, not the host.
            client.Invoke("RemoveGoldenImage", "golden-vm");
            Assert.Empty((Tuple<string, string>[])client.Invoke("GetGoldenImages"));
            client.Close();
        }

        [Fact]
        public void ManagedDesktops_AreCreatedFilteredCountedAndOperatedOn()
        {
            var client = _broker.Management();
            var pool = (string)client.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Pool" });
            client.Invoke("CreateManagedDesktops", pool, 3u);
            // Desktop names are the pool name plus a 1-based suffix, Pool-1 to Pool-3, so the
            // descending listing puts Pool-3 at index 0.
            var all = (ManagedDesktopBase[])client.Invoke("GetManagedDesktops", new ManagedDesktopsFilter { DesktopPoolGuid = pool }, ManagedDesktopProperties.DesktopName, false, -1L, 0L);
            // This starts Pool-3 and disables logon on Pool-2; the final argument is 0 for both.
            client.Invoke("DoOperationOnManagedDesktop", all[0].DesktopGuid, ManagedDesktopOperations.Start, 0);
            client.Invoke("DoOperationOnManagedDesktop", all[1].DesktopGuid, ManagedDesktopOperations.DisableLogonToDesktop, 0);

            var started = new ManagedDesktopsFilter { State = ManagedDesktopBaseStates.Started };
            var disabled = new ManagedDesktopsFilter { IsDesktopEnabled = false };
            Assert.Equal(new[] { "Pool-3", "Pool-2", "Pool-1" }, all.Select(d => d.DesktopName));
            Assert.Equal(all[0].DesktopGuid, Assert.Single((ManagedDesktopBase[])client.Invoke("GetManagedDesktops", started, ManagedDesktopProperties.DesktopName, true, -1L, 0L)).DesktopGuid);
            Assert.Equal(1L, client.Invoke("GetManagedDesktopsCount", disabled));
            // Ascending order with take 1 and skip 1 over Pool-1, Pool-2 and Pool-3 lands on
            // Pool-2; the null filter matches every desktop.
            Assert.Equal("Pool-2", Assert.Single((ManagedDesktopBase[])client.Invoke("GetManagedDesktops", null, ManagedDesktopProperties.DesktopName, true, 1L, 1L)).DesktopName);
            // Deleting Pool-1 together with its container leaves two desktops, and an empty filter
            // counts all of them.
            client.Invoke("DoOperationOnManagedDesktop", all[2].DesktopGuid, ManagedDesktopOperations.DeleteWithContainer, 0);
            Assert.Equal(2L, client.Invoke("GetManagedDesktopsCount", new ManagedDesktopsFilter()));
            client.Close();
        }

        [Fact]
        public void ClientDevices_FromTheStartFileAreListedCountedApprovedAndRemoved()
        {
            var client = _broker.Management();
            // Turning on automatic approval does not approve the devices that already exist: after
            // device-2 is approved by hand, exactly one device counts as approved.
            client.Invoke("UpdateClientDevicesSettings", new VDIClientDevicesSettings { ApproveDevicesAutomatically = true });
            // The third argument is recorded as the device's ApprovePerson.
            client.Invoke("DoOperationOnClientDevice", "device-2", ClientDeviceOperations.Approve, "CORP\\admin");

            Assert.True(((VDIClientDevicesSettings)client.Invoke("GetClientDevicesSettings")).ApproveDevicesAutomatically);
            // Both devices exist in the broker from startup; descending order by name lists
            // thin-client-2 first.
            var devices = (ClientDevice[])client.Invoke("GetClientDevices", new ClientDevicesFilter(), ClientDevicesOrderBy.DeviceName, false, -1L, 0L);
            Assert.Equal(new[] { "thin-client-2", "thin-client-1" }, devices.Select(d => d.DeviceName));
            var approved = new ClientDevicesFilter { ApproveStatus = ClientDevice.Statuses.Approved };
            Assert.Equal(1L, client.Invoke("GetClientDevicesCount", approved));
            Assert.Equal("CORP\\admin", ((ClientDevice)client.Invoke("GetClientDeviceByGuid", "device-2")).ApprovePerson);
            // Remove needs no approving person, so null is passed.
            client.Invoke("DoOperationOnClientDevice", "device-1", ClientDeviceOperations.Remove, null);
            Assert.Equal(1L, client.Invoke("GetClientDevicesCount", new ClientDevicesFilter()));
            client.Close();
        }

        [Fact]
        public void Faults_CarryTheBrokersMessageAndType()
        {
            // A bad password makes the helper's session login fail with a fault whose detail type
            // is InvalidCredentials. ParseWcfException returns the detail's message, which names
            // the administrator.
            var wrong = Assert.Throws<FaultException<VDIBrokerException>>(() => _broker.Management(TestBroker.AdminName, "wrong"));
            Assert.Equal(VDIBrokerExceptionType.InvalidCredentials, wrong.Detail.Type);
            Assert.Equal("Invalid administrator name or password for admin", CommunicationLib.VDIBrokerOperationsHelper.ParseWcfException(wrong));

            var client = _broker.Management();
            var missing = Assert.Throws<FaultException<VDIBrokerException>>(() => client.Invoke("GetManagedDesktopByGuid", "no-such-desktop"));
            Assert.Equal(VDIBrokerExceptionType.DesktopNotFound, missing.Detail.Type);
            // An operation name the contract lacks throws NotSupportedException, not a fault.
            Assert.Throws<NotSupportedException>(() => client.Invoke("NoSuchOperation"));
            client.Close();
        }

        [Fact]
        public void Client_ReportsABrokerThatNoLongerListensFromTheReachabilityCheck()
        {
            // The session operation and both credentials are null, so this client opens no session
            // before calling.
            var client = new CommunicationLib.VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>("VDIBrokerOperationsManagement",
                "VDIBrokerBinding", "IVDIBrokerOperationsManagement", _broker.Address, null, null, null, false);
            using (var other = new TestBroker())
            {
                other.Management().Close();
                _broker.Host.Abort();

                var error = Assert.Throws<CommunicationException>(() => client.Invoke("GetVDISummary"));
                // The message names the host and port of the aborted broker; the port is parsed
                // back from its net.tcp address.
                Assert.Equal("Unable to connect to 127.0.0.1:" + new Uri(_broker.Address).Port, error.Message);
            }
        }
    }
}
