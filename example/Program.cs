/*
 * Drives a broker end to end. A management session creates a pool with two desktops. An agent
 * session and an extension session each report on one of those desktops' virtual machines, and a
 * queued agent client sends a print notification without waiting. The management session then
 * polls the log until that notification is recorded or about five seconds pass. It prints every
 * log event and closes its own session last, since all of its calls run in it.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using CommunicationLib;
using VDIBrokerContract;

namespace Example
{
    /// <summary>
    /// Creates a pool with two desktops on the broker at the given address, sends notifications about one of them
    /// and prints the log events that the broker recorded.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Arguments are read by position, so a name or password can be given only together
            // with everything before it.
            string address = args.Length > 0 ? args[0] : "net.tcp://127.0.0.1:8750/VDIBroker";
            string adminName = args.Length > 1 ? args[1] : "admin";
            string adminPassword = args.Length > 2 ? args[2] : "admin";
            // Initialised before the first client is built, so whatever the clients log has a file
            // to go to.
            VDIBrokerOperationsLogger.Init(Path.Combine(Path.GetTempPath(), "vdibroker-example.log"));

            // The constructor opens a session with CreateManagementSession and these credentials;
            // every later Invoke on management runs in that session.
            var management = new VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>("VDIBrokerOperationsManagement",
                "VDIBrokerBinding", "IVDIBrokerOperationsManagement", address, "CreateManagementSession", adminName, adminPassword, false);
            var poolGuid = (string)management.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Example" });
            // Invoke takes its arguments as objects, so the literal itself has to carry the uint
            // type.
            management.Invoke("CreateManagedDesktops", poolGuid, 2u);
            // -1L and 0L are the limit and offset as longs: -1 asks for every desktop, just as
            // GetDesktopPools turns a limit of 0 into -1.
            var desktops = (ManagedDesktopBase[])management.Invoke("GetManagedDesktops",
                new ManagedDesktopsFilter { DesktopPoolGuid = poolGuid }, ManagedDesktopProperties.DesktopName, true, -1L, 0L);
            foreach (var desktop in desktops)
            {
                Console.WriteLine("Desktop {0} ({1}): {2}", desktop.DesktopName, desktop.VmGuidOnVirtualizationHost, desktop.State);
            }
            string vm = desktops[0].VmGuidOnVirtualizationHost;

            // One unsecured net.tcp binding serves both the agent and the extension client, which
            // connect directly rather than through VDIBrokerOperationsClient.
            var binding = new NetTcpBinding(SecurityMode.None);
            var agent = new VDIBrokerOperationsAgentClient(binding, new EndpointAddress(address));
            // The agent session is keyed by the first desktop's VM GUID, so the logon notification
            // after it concerns that desktop without naming it.
            agent.CreateNotificationSession(vm, "");
            agent.ManagedDesktopLogonNotification(ManagedDesktopBaseStates.Connected, 1, @"EXAMPLE\user", false);
            agent.CloseNotificationSession();
            agent.Close();

            var extension = new VDIBrokerOperationsExtensionClient(binding, new EndpointAddress(address));
            // The extension session takes a fresh random GUID as its identity and names the second
            // desktop's VM in each notification instead.
            extension.CreateNotificationSession(Guid.NewGuid().ToString(), "");
            extension.ManagedDesktopPowerNotification(desktops[1].VmGuidOnVirtualizationHost, ManagedDesktopBaseStates.Started);
            extension.CloseNotificationSession();
            extension.Close();

            var queued = new VDIBrokerOperationsClient<IVDIBrokerOperationsAgent>("VDIBrokerOperationsAgent",
                "VDIBrokerBinding", "IVDIBrokerOperationsAgent", address, "CreateNotificationSession", vm, "", true);
            // The call returns before the broker handles it, hence the polling below.
            queued.InvokeAsync("ManagedDesktopPrintNotification", Severity.Info, "Printed through the queue");

            var printed = new LogEventsFilter { EventCategory = LogEvent.Categories.All, EventType = "ManagedDesktopPrintNotification" };
            // Waits at most 50 rounds of 100 ms, about five seconds, for the print event to be
            // counted; queued is closed only after that.
            for (int wait = 0; wait < 50 && (long)management.Invoke("GetFilteredLogEventsCount", printed) == 0; wait++)
            {
                Thread.Sleep(100);
            }
            queued.Close();
            var all = new LogEventsFilter { EventCategory = LogEvent.Categories.All };
            // -1L and 0L again ask for every event, starting from the first.
            foreach (var logEvent in (LogEvent[])management.Invoke("GetFilteredLogEvents", all, LogEventsOrderBy.TimeStamp, true, -1L, 0L))
            {
                Console.WriteLine("{0:T} {1} {2} {3} {4}", logEvent.TimeStamp, logEvent.Component, logEvent.EventType, logEvent.EventObjectGuid, logEvent.Details);
            }
            management.Invoke("CloseManagementSession");
            management.Close();
        }
    }
}
