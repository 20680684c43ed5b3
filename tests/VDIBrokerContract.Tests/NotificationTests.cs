/*
 * Checks that agent and extension notifications sent to a TestBroker are logged and change desktop
 * and host state. It also checks InvokeAsync: queued calls arrive in order, a call the broker
 * refuses is skipped, new calls are refused after Close, and a call queued while the broker
 * process is down is delivered once it restarts. Notifications and queued calls arrive later, so
 * results are read through WaitForEvents, which polls the log count through a management client
 * before fetching the events. CreateDesktops and StartBrokerProgram set up desktops and a separate
 * broker process.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CommunicationLib;
using Xunit;

namespace VDIBrokerContract.Tests
{
    public class NotificationTests : IDisposable
    {
        private readonly TestBroker _broker = new TestBroker();

        public void Dispose()
        {
            _broker.Dispose();
        }

        /// <summary>
        /// Creates one pool with count desktops and returns every desktop sorted by name ascending,
        /// so index 0 is Pool-1 in a fresh broker.
        /// </summary>
        private static ManagedDesktopBase[] CreateDesktops(VDIBrokerOperationsClient<IVDIBrokerOperationsManagement> management, uint count)
        {
            var pool = (string)management.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Pool" });
            management.Invoke("CreateManagedDesktops", pool, count);
            return (ManagedDesktopBase[])management.Invoke("GetManagedDesktops", new ManagedDesktopsFilter(), ManagedDesktopProperties.DesktopName, true, -1L, 0L);
        }

        /// <summary>
        /// The log events of the given type, once as many as expected have arrived (one-way calls arrive later).
        /// </summary>
        private static LogEvent[] WaitForEvents(VDIBrokerOperationsClient<IVDIBrokerOperationsManagement> management, LogEventsFilter filter, int expected, int seconds = 20)
        {
            // The Task category is widened to All before querying, and the caller's filter object
            // is changed in place; other categories pass through unchanged.
            if (filter.EventCategory == LogEvent.Categories.Task)
            {
                filter.EventCategory = LogEvent.Categories.All;
            }
            // Polls every 100 ms, up to seconds × 10 times (200 tries, 20 s, by default), until
            // the count reaches expected. The events are fetched even after a timeout, so a
            // shortfall shows up as a failing assertion, not an exception.
            for (int wait = 0; wait < seconds * 10 && (long)management.Invoke("GetFilteredLogEventsCount", filter) < expected; wait++)
            {
                Thread.Sleep(100);
            }
            // The events come back ascending by time stamp, all taken and none skipped.
            return (LogEvent[])management.Invoke("GetFilteredLogEvents", filter, LogEventsOrderBy.TimeStamp, true, -1L, 0L);
        }

        [Fact]
        public void AgentNotifications_AreRecordedAndSetTheDesktopsState()
        {
            var management = _broker.Management();
            var desktops = CreateDesktops(management, 2);
            var typed = new VDIBrokerOperationsAgentClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress(_broker.Address));
            // The typed agent session is opened for the first desktop's VM guid, and the agent
            // calls that follow apply to that desktop without naming it.
            typed.CreateNotificationSession(desktops[0].VmGuidOnVirtualizationHost, "");
            typed.ManagedDesktopLogonNotification(ManagedDesktopBaseStates.Connected, 3, "CORP\\alice", false);
            typed.ManagedDesktopPrintNotification(Severity.Warning, "Printer offline");
            // The generic agent notifies for the second desktop through the same operations,
            // called by name.
            var generic = _broker.Agent(desktops[1].VmGuidOnVirtualizationHost, false);
            generic.Invoke("ManagedDesktopAgentNotification", ServiceNotifications.Heartbeat, Severity.Info, "alive");
            generic.Invoke("ManagedDesktopLogonNotification", ManagedDesktopBaseStates.Disconnected, 4, "CORP\\bob", true);

            var logons = WaitForEvents(management, new LogEventsFilter { EventType = "ManagedDesktopLogonNotification" }, 2);
            // EventSeverities combines flags: Warning | Error matches either severity, and only
            // the printer warning qualifies.
            var warnings = WaitForEvents(management, new LogEventsFilter { EventSeverities = Severity.Warning | Severity.Error }, 1);
            // The second VM has three events: its session opening, the heartbeat and the logon, in
            // time order.
            var second = WaitForEvents(management, new LogEventsFilter { EventObjectGuid = desktops[1].VmGuidOnVirtualizationHost }, 3);
            // The sessions are closed only after the waits, once the calls sent through them have
            // been logged.
            typed.CloseNotificationSession();
            generic.Close();

            // The order between the two clients is not fixed, so the usernames are sorted before
            // comparing.
            Assert.Equal(new[] { "CORP\\alice", "CORP\\bob" }, logons.Select(e => e.Username).OrderBy(u => u));
            Assert.Equal("Printer offline", Assert.Single(warnings).Details);
            Assert.Equal(new[] { "CreateNotificationSession", "ManagedDesktopAgentNotification", "ManagedDesktopLogonNotification" }, second.Select(e => e.EventType));
            var first = (ManagedDesktopBase)management.Invoke("GetManagedDesktopByGuid", desktops[0].DesktopGuid);
            Assert.Equal(ManagedDesktopBaseStates.Connected, first.State);
            Assert.Equal("CORP\\alice", first.UserLogonName);
            Assert.Equal(ManagedDesktopBaseStates.Disconnected, ((ManagedDesktopBase)management.Invoke("GetManagedDesktopByGuid", desktops[1].DesktopGuid)).State);
            management.Close();
        }

        [Fact]
        public void ExtensionNotifications_AreRecordedSetTheDesktopsStateAndMarkTheExtensionOnline()
        {
            var management = _broker.Management();
            management.Invoke("CreateVirtualizationHost", new VirtualizationHostBase { HostGuid = "host-1", HostName = "host" });
            var desktops = CreateDesktops(management, 2);
            string vm = desktops[0].VmGuidOnVirtualizationHost;
            var extension = new VDIBrokerOperationsExtensionClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress(_broker.Address));
            // The extension session is opened for host-1, and that host's extension reads as
            // online until CloseNotificationSession.
            extension.CreateNotificationSession("host-1", "");
            // Extension notifications name the VM in each call, unlike agent notifications, which
            // take it from the session.
            extension.ManagedDesktopPowerNotification(vm, ManagedDesktopBaseStates.Started);
            extension.ManagedDesktopMigrationNotification(desktops[1].VmGuidOnVirtualizationHost, ManagedDesktopMigrationNotifications.Begin, true);
            extension.ManagedDesktopLogonNotification(vm, ManagedDesktopBaseStates.Connected, 1, "CORP\\carol", false);
            extension.VirtualizationHostNotification(ServiceNotifications.Message, Severity.Error, "Disk full");

            var hostEvents = WaitForEvents(management, new LogEventsFilter { EventObjectGuid = "host-1" }, 2);
            var power = WaitForEvents(management, new LogEventsFilter { EventCategory = LogEvent.Categories.Power }, 2);
            WaitForEvents(management, new LogEventsFilter { EventType = "ManagedDesktopLogonNotification" }, 1);
            // The online state is read while the session is open. After closing, the test waits
            // for the CloseNotificationSession event, so the offline state is read only after the
            // close has been logged.
            bool onlineWhileOpen = ((VirtualizationHostExtensionState[])management.Invoke("GetStatesOfVirtualizationHostExtensions")).Single().IsOnline;
            extension.CloseNotificationSession();
            WaitForEvents(management, new LogEventsFilter { EventType = "CloseNotificationSession" }, 1);

            Assert.True(onlineWhileOpen);
            Assert.False(((VirtualizationHostExtensionState[])management.Invoke("GetStatesOfVirtualizationHostExtensions")).Single().IsOnline);
            // The details combine the notification kind and its text, giving "Message: Disk full".
            Assert.Equal("Message: Disk full", hostEvents.Single(e => e.EventType == "VirtualizationHostNotification").Details);
            Assert.Equal(2, power.Length);
            var first = (ManagedDesktopBase)management.Invoke("GetManagedDesktopByGuid", desktops[0].DesktopGuid);
            Assert.Equal(ManagedDesktopBaseStates.Connected, first.State);
            Assert.Equal("CORP\\carol", first.UserLogonName);
            // A migration Begin notification puts the second desktop in the Migrating state.
            Assert.Equal(ManagedDesktopBaseStates.Migrating, ((ManagedDesktopBase)management.Invoke("GetManagedDesktopByGuid", desktops[1].DesktopGuid)).State);
            extension.Close();
            management.Close();
        }

        [Fact]
        public void InvokeAsync_DeliversQueuedCallsInOrderAndRefusesThemAfterClose()
        {
            var management = _broker.Management();
            var agent = _broker.Agent("vm-1", true);
            // The account context set before queuing is recorded as the Username of every
            // delivered event.
            agent.SetUserAccountContext(new UserAccountBasic { Domain = "CORP", Username = "printer" });
            for (int i = 1; i <= 5; i++)
            {
                // InvokeAsync queues the call and returns; the details page 1 to page 5 show the
                // calls reached the broker in the order they were queued.
                agent.InvokeAsync("ManagedDesktopPrintNotification", Severity.Info, "page " + i);
            }

            var printed = WaitForEvents(management, new LogEventsFilter { EventType = "ManagedDesktopPrintNotification" }, 5);
            agent.Close();

            Assert.Equal(Enumerable.Range(1, 5).Select(i => "page " + i), printed.Select(e => e.Details));
            Assert.All(printed, e => Assert.Equal("printer", e.Username));
            // After Close, InvokeAsync throws ApplicationException instead of queuing the call.
            Assert.Throws<ApplicationException>(() => agent.InvokeAsync("ManagedDesktopPrintNotification", Severity.Info, "late"));
            management.Close();
        }

        [Fact]
        public void InvokeAsync_DropsACallTheBrokerRefusesAndSendsTheNext()
        {
            var management = _broker.Management();
            // This queued management client logs in through CreateManagementSession with the admin
            // credentials.
            var queued = new VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>("VDIBrokerOperationsManagement", "VDIBrokerBinding",
                "IVDIBrokerOperationsManagement", _broker.Address, "CreateManagementSession", TestBroker.AdminName, TestBroker.AdminPassword, true);
            // The broker refuses to delete a pool that does not exist; the queue drops that call
            // and still sends the CreateDesktopPool queued after it.
            queued.InvokeAsync("DeleteDesktopPoolByGuid", "no-such-pool");
            queued.InvokeAsync("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Pool" });

            DesktopPoolBase[] pools = null;
            // Polls up to 100 times at 100 ms until a pool appears; pools keeps the last result,
            // which is checked after both clients are closed.
            for (int wait = 0; wait < 100 && (pools = (DesktopPoolBase[])management.Invoke("GetDesktopPools", DesktopPoolsOrderBy.DesktopPoolName, true, -1L, 0L)).Length == 0; wait++)
            {
                Thread.Sleep(100);
            }
            queued.Close();
            management.Close();

            Assert.Equal("Pool", Assert.Single(pools).DesktopPoolName);
        }

        /// <summary>
        /// Runs the stand-in as its own program, as a broker that goes away and comes back runs.
        /// </summary>
        private static Process StartBrokerProgram(string address)
        {
            // Launches VDIBroker.exe from the test directory under mono, passing the address and
            // admin credentials as arguments; the path is quoted in case it contains spaces.
            var program = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} {3}",
                System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VDIBroker.exe"), address, TestBroker.AdminName, TestBroker.AdminPassword))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Reading one line blocks until the program writes its first output, so the caller
            // continues only after that point; the rest of the output is not read.
            program.StandardOutput.ReadLine();
            return program;
        }

        [Fact]
        public void InvokeAsync_DeliversACallQueuedWhileTheBrokerIsDownOnceItIsBack()
        {
            // One free port is picked and reused, so the restarted broker listens at the same
            // address the queued client keeps using.
            string address = string.Format("net.tcp://127.0.0.1:{0}/VDIBroker", TestBroker.FreePort());
            // A factory is used because each broker process needs a new management client.
            Func<VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>> management = () => new VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>("VDIBrokerOperationsManagement",
                "VDIBrokerBinding", "IVDIBrokerOperationsManagement", address, "CreateManagementSession", TestBroker.AdminName, TestBroker.AdminPassword, false);
            var printedFilter = new LogEventsFilter { EventType = "ManagedDesktopPrintNotification" };
            var first = StartBrokerProgram(address);
            var queued = new VDIBrokerOperationsClient<IVDIBrokerOperationsAgent>("VDIBrokerOperationsAgent", "VDIBrokerBinding",
                "IVDIBrokerOperationsAgent", address, "CreateNotificationSession", "vm-1", "", true);
            queued.InvokeAsync("ManagedDesktopPrintNotification", Severity.Info, "sent before the broker stops");
            var beforeManagement = management();
            var before = WaitForEvents(beforeManagement, printedFilter, 1);
            beforeManagement.Close();
            // Killing the process and waiting for it to exit ensures the broker is gone before the
            // next call is queued.
            first.Kill();
            first.WaitForExit();

            queued.InvokeAsync("ManagedDesktopPrintNotification", Severity.Info, "queued while down");
            // The 2 s pause keeps the broker down for a while after the call is queued.
            Thread.Sleep(2000);
            var second = StartBrokerProgram(address);
            try
            {
                var afterManagement = management();
                // Single confirms the restarted broker logged only the call queued while it was
                // down; the 30 s limit allows time for the reconnect.
                var printed = WaitForEvents(afterManagement, printedFilter, 1, 30);
                queued.Close();
                afterManagement.Close();

                Assert.Equal("sent before the broker stops", Assert.Single(before).Details);
                Assert.Equal("queued while down", Assert.Single(printed).Details);
                Assert.Equal("vm-1", printed[0].EventObjectGuid);
            }
            finally
            {
                // The second process is killed even when an assertion fails; the first one was
                // already stopped.
                second.Kill();
            }
        }
    }
}
