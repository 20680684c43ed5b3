// Part of the stand-in for the VDI broker: the management, agent and extension operations over BrokerState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using VDIBrokerContract;

namespace VDIBroker
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class VDIBrokerService : IVDIBrokerOperationsManagementUnsecured, IVDIBrokerOperationsAgentUnsecured,
        IVDIBrokerOperationsExtensionUnsecured, IVDIBrokerOperationsExtension, IDisposable
    {
        private readonly BrokerState S = ((BrokerHost)OperationContext.Current.Host).Store;

        // The VM that an agent's session names, and the host that an extension's session names.
        private string _agentVmGuid;
        private string _extensionHostGuid;

        #region Management

        public void CreateManagementSession(string brokerAdminName, string brokerAdminPassword)
        {
            if (brokerAdminName != S.AdminName || brokerAdminPassword != S.AdminPassword)
            {
                throw BrokerState.Fault(VDIBrokerExceptionType.InvalidCredentials, "Invalid administrator name or password for {0}", brokerAdminName);
            }
        }

        public void CloseManagementSession()
        {
        }

        public void ValidateBroker()
        {
        }

        public void UpdateVDICommonSettings(VDICommonSettings settings)
        {
            lock (S) S.CommonSettings[settings.Type] = settings;
        }

        public VDICommonSettings GetVDICommonSettings(VDICommonSettings.VDICommonSettingsType type)
        {
            lock (S) return S.CommonSettings.TryGetValue(type, out var settings) ? settings : new VDICommonSettings { Type = type };
        }

        public string ValidateVDICommonSettings(VDICommonSettings.VDICommonSettingsType type)
        {
            return GetVDICommonSettings(type).ValidationIssues;
        }

        public void UpdateVDIPerformanceSettings(VDIPerformanceSettings settings)
        {
            S.PerformanceSettings = settings;
        }

        public VDIPerformanceSettings GetVDIPerformanceSettings()
        {
            return S.PerformanceSettings;
        }

        public void UpdateVDISecuritySettings(VDISecuritySettings settings)
        {
            S.SecuritySettings = settings;
        }

        public VDISecuritySettings GetVDISecuritySettings()
        {
            return S.SecuritySettings;
        }

        public VDISummary GetVDISummary()
        {
            lock (S) return new VDISummary
            {
                NumberOfAllPools = S.Pools.Count,
                NumberOfAutomaticPools = S.Pools.Count(p => p.IsAutomatic),
                AllPoolsSummary = S.Summary(S.Desktops),
                NumberOfAllBrokers = 1,
                NumberOfOnlineBrokers = 1,
                MultiDatacenterInfo = new MultiDatacenterSummary { ReplicationEnabled = false },
            };
        }

        public void UpdateVDILicense(string licenseData)
        {
            S.License = licenseData;
        }

        public string GetVDILicense()
        {
            return S.License;
        }

        /// <summary>
        /// The name=value pairs, separated by ';' or line breaks, of the stored licence data.
        /// </summary>
        public Dictionary<string, string> GetVDILicenseParameters()
        {
            return (S.License ?? "").Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => pair[0].Trim(), pair => pair.Length > 1 ? pair[1].Trim() : "");
        }

        public string GetVDIHardwareId()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// With a UserAccountContext header, only the pools whose administrators include that account.
        /// </summary>
        public DesktopPoolBase[] GetDesktopPools(DesktopPoolsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
        {
            var account = BrokerState.CallerAccount();
            lock (S)
            {
                var pools = S.Pools.Where(p => account == null || IsPoolAdminOfDesktopPool(p.DesktopPoolGuid, account)).ToList();
                pools.ForEach(Count);
                return BrokerState.Page(pools, resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
            }
        }

        private void Count(DesktopPoolBase pool)
        {
            var summary = S.Summary(S.Desktops.Where(d => d.DesktopPoolGuid == pool.DesktopPoolGuid));
            pool.NumberOfDeployedDesktops = summary.NumberOfDeployedDesktops;
            pool.NumberOfConnectedDesktops = summary.NumberOfConnectedDesktops;
        }

        public DesktopPoolBase GetDesktopPoolByGuid(string desktopPoolGuid)
        {
            lock (S)
            {
                var pool = S.Pool(desktopPoolGuid);
                Count(pool);
                return pool;
            }
        }

        public string CreateDesktopPool(DesktopPoolBase desktopPool)
        {
            desktopPool.DesktopPoolGuid = BrokerState.NewGuid(desktopPool.DesktopPoolGuid);
            lock (S) S.Pools.Add(desktopPool);
            return desktopPool.DesktopPoolGuid;
        }

        public void UpdateDesktopPool(DesktopPoolBase desktopPool)
        {
            lock (S) S.Pools[S.Pools.IndexOf(S.Pool(desktopPool.DesktopPoolGuid))] = desktopPool;
        }

        public void DeleteDesktopPoolByGuid(string desktopPoolGuid)
        {
            lock (S)
            {
                S.Pools.Remove(S.Pool(desktopPoolGuid));
                S.Desktops.RemoveAll(d => d.DesktopPoolGuid == desktopPoolGuid);
                S.PoolAdmins.Remove(desktopPoolGuid);
                S.PoolHosts.Remove(desktopPoolGuid);
            }
        }

        public DesktopPoolSummary GetDesktopPoolSummary(string desktopPoolGuid)
        {
            lock (S) return S.Summary(S.Desktops.Where(d => d.DesktopPoolGuid == S.Pool(desktopPoolGuid).DesktopPoolGuid));
        }

        private List<T> ListOf<T>(Dictionary<string, List<T>> lists, string desktopPoolGuid)
        {
            S.Pool(desktopPoolGuid);
            if (!lists.ContainsKey(desktopPoolGuid))
            {
                lists[desktopPoolGuid] = new List<T>();
            }
            return lists[desktopPoolGuid];
        }

        private static bool SameAccount(UserAccountBasic a, UserAccountBasic b)
        {
            return string.Equals(a.Domain, b.Domain, StringComparison.OrdinalIgnoreCase)
                && string.Equals(a.Username, b.Username, StringComparison.OrdinalIgnoreCase);
        }

        public void AssignPoolAdminsToDesktopPool(string desktopPoolGuid, UserAccountBasic[] poolAdminAccounts)
        {
            lock (S) ListOf(S.PoolAdmins, desktopPoolGuid).AddRange(poolAdminAccounts.Where(a => !IsPoolAdminOfDesktopPool(desktopPoolGuid, a)));
        }

        public void DeassignPoolAdminsFromDesktopPool(string desktopPoolGuid, UserAccountBasic[] poolAdminAccounts)
        {
            lock (S) ListOf(S.PoolAdmins, desktopPoolGuid).RemoveAll(a => poolAdminAccounts.Any(b => SameAccount(a, b)));
        }

        public UserAccountBasic[] GetPoolAdminsByDesktopPoolGuid(string desktopPoolGuid)
        {
            lock (S) return ListOf(S.PoolAdmins, desktopPoolGuid).ToArray();
        }

        public bool IsPoolAdminOfDesktopPool(string desktopPoolGuid, UserAccountBasic poolAdminAccount)
        {
            lock (S) return ListOf(S.PoolAdmins, desktopPoolGuid).Any(a => SameAccount(a, poolAdminAccount));
        }

        public void CreateVirtualizationHost(VirtualizationHostBase virtualizationHost)
        {
            virtualizationHost.HostGuid = BrokerState.NewGuid(virtualizationHost.HostGuid);
            lock (S) S.Hosts.Add(virtualizationHost);
        }

        public bool CheckVirtualizationHostForExistance(string virtualizationHostGuid)
        {
            lock (S) return S.Hosts.Any(h => h.HostGuid == virtualizationHostGuid);
        }

        public void AssignExistingVirtualizationHostsToDesktopPool(string desktopPoolGuid, string[] virtualizationHostGuids)
        {
            lock (S) ListOf(S.PoolHosts, desktopPoolGuid).AddRange(virtualizationHostGuids.Select(g => S.Host(g).HostGuid).Except(ListOf(S.PoolHosts, desktopPoolGuid)).ToList());
        }

        public void DeassignVirtualizationHostFromDesktopPool(string desktopPoolGuid, string virtualizationHostGuid)
        {
            lock (S) ListOf(S.PoolHosts, desktopPoolGuid).Remove(S.Host(virtualizationHostGuid).HostGuid);
        }

        /// <summary>
        /// Sets the pool's golden image; with needRedeploy its desktops are redeployed from it.
        /// </summary>
        public void UpdateGoldenImageInDesktopPool(string desktopPoolGuid, string goldenImageHostGuid, string goldenImageVmGuid, bool needRedeploy)
        {
            lock (S)
            {
                var pool = S.Pool(desktopPoolGuid);
                pool.ProvisionSettings = pool.ProvisionSettings ?? new DesktopPoolProvisionSettings();
                pool.ProvisionSettings.GoldenImageVirtualizationHost = goldenImageHostGuid;
                pool.ProvisionSettings.GoldenImageVmGuid = goldenImageVmGuid;
                pool.ProvisionSettings.GoldenImageUpdateTime = DateTime.Now;
                if (needRedeploy)
                {
                    S.Desktops.Where(d => d.DesktopPoolGuid == desktopPoolGuid).ToList().ForEach(d => d.State = ManagedDesktopBaseStates.Redeploying);
                }
            }
        }

        public string[] GetVirtualizationHostGuidsByDesktopPoolGuid(string desktopPoolGuid)
        {
            lock (S) return ListOf(S.PoolHosts, desktopPoolGuid).ToArray();
        }

        public VirtualizationHostBase[] GetVirtualizationHostsByDesktopPoolGuid(string desktopPoolGuid, VirtualizationHostsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
        {
            lock (S) return BrokerState.Page(ListOf(S.PoolHosts, desktopPoolGuid).Select(S.Host), resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
        }

        public VirtualizationHostExtended[] GetVirtualizationHostsExtended()
        {
            lock (S) return S.Hosts.Select(h => new VirtualizationHostExtended
            {
                HostAddress = h.HostAddress, HostGuid = h.HostGuid, HostName = h.HostName, IsOnline = h.IsOnline,
                Password = h.Password, Username = h.Username, VirtualizationTechnology = h.VirtualizationTechnology,
            }).ToArray();
        }

        public VirtualizationHostExtensionState[] GetStatesOfVirtualizationHostExtensions()
        {
            lock (S) return S.Hosts.Select(h => new VirtualizationHostExtensionState
            {
                VirtualizationHostGuid = h.HostGuid,
                IsOnline = S.OnlineExtensions.Contains(h.HostGuid),
            }).ToArray();
        }

        public ManagedDesktopBase GetManagedDesktopByGuid(string desktopGuid)
        {
            lock (S) return S.Desktop(desktopGuid);
        }

        public ManagedDesktopBase[] GetManagedDesktops(ManagedDesktopsFilter filter, ManagedDesktopProperties resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
        {
            lock (S) return BrokerState.Page(S.Desktops.Where(d => BrokerState.Matches(filter, d)), resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
        }

        public long GetManagedDesktopsCount(ManagedDesktopsFilter filter)
        {
            lock (S) return S.Desktops.Count(d => BrokerState.Matches(filter, d));
        }

        public void CreateManagedDesktop(ManagedDesktopBase[] managedDesktopsInfo)
        {
            foreach (var desktop in managedDesktopsInfo)
            {
                desktop.DesktopGuid = BrokerState.NewGuid(desktop.DesktopGuid);
            }
            lock (S) S.Desktops.AddRange(managedDesktopsInfo);
        }

        /// <summary>
        /// Adds stopped, enabled desktops to the pool, on the first virtualization host assigned to it.
        /// </summary>
        public void CreateManagedDesktops(string desktopPoolGuid, uint managedDesktopsCount)
        {
            lock (S)
            {
                var pool = S.Pool(desktopPoolGuid);
                var host = ListOf(S.PoolHosts, desktopPoolGuid).Select(S.Host).FirstOrDefault();
                int existing = S.Desktops.Count(d => d.DesktopPoolGuid == desktopPoolGuid);
                for (int i = 1; i <= managedDesktopsCount; i++)
                {
                    S.Desktops.Add(new ManagedDesktopBase
                    {
                        DesktopGuid = Guid.NewGuid().ToString(),
                        DesktopName = pool.DesktopPoolName + "-" + (existing + i),
                        DesktopPoolGuid = desktopPoolGuid,
                        DesktopPoolName = pool.DesktopPoolName,
                        IsDesktopEnabled = true,
                        State = ManagedDesktopBaseStates.Stopped,
                        VirtualizationHostGuid = host?.HostGuid,
                        VirtualizationHostName = host?.HostName,
                        VmGuidOnVirtualizationHost = Guid.NewGuid().ToString(),
                    });
                }
            }
        }

        /// <summary>
        /// Does to the stored desktop what the operation names; Assign takes the user's logon name as parameter.
        /// </summary>
        public void DoOperationOnManagedDesktop(string desktopGuid, ManagedDesktopOperations operation, object parameter)
        {
            lock (S)
            {
                var desktop = S.Desktop(desktopGuid);
                switch (operation)
                {
                    case ManagedDesktopOperations.AssignManagedDesktop: desktop.UserLogonName = parameter as string; break;
                    case ManagedDesktopOperations.DeassignManagedDesktop: desktop.UserLogonName = null; break;
                    case ManagedDesktopOperations.EnableLogonToDesktop: desktop.IsDesktopEnabled = true; break;
                    case ManagedDesktopOperations.DisableLogonToDesktop: desktop.IsDesktopEnabled = false; break;
                    case ManagedDesktopOperations.Logoff: desktop.State = ManagedDesktopBaseStates.Started; break;
                    case ManagedDesktopOperations.DeleteWithoutContainer:
                    case ManagedDesktopOperations.DeleteWithContainer: S.Desktops.Remove(desktop); break;
                    case ManagedDesktopOperations.Redeploy: desktop.State = ManagedDesktopBaseStates.Redeploying; break;
                    case ManagedDesktopOperations.Start:
                    case ManagedDesktopOperations.Restart: desktop.State = ManagedDesktopBaseStates.Started; break;
                    case ManagedDesktopOperations.Stop: desktop.State = ManagedDesktopBaseStates.Stopped; break;
                    case ManagedDesktopOperations.Migrate: desktop.State = ManagedDesktopBaseStates.Migrating; break;
                    default: throw BrokerState.Fault(VDIBrokerExceptionType.GenericError, "Unknown operation {0}", operation);
                }
            }
        }

        public LogEvent[] GetFilteredLogEvents(LogEventsFilter filter, LogEventsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
        {
            lock (S) return BrokerState.Page(S.LogEvents.Where(e => BrokerState.Matches(filter, e)), resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
        }

        public long GetFilteredLogEventsCount(LogEventsFilter filter)
        {
            lock (S) return S.LogEvents.Count(e => BrokerState.Matches(filter, e));
        }

        public BrokerBase[] GetBrokers()
        {
            return new[] { new BrokerBase { BrokerAddress = S.Address, BrokerName = Environment.MachineName, IsOnline = true } };
        }

        public Tuple<string, string>[] GetGoldenImages()
        {
            lock (S) return S.GoldenImages.ToArray();
        }

        public void AddGoldenImage(string virtualizationHostGuid, string vmGuidOnVirtualizationHost)
        {
            lock (S) S.GoldenImages.Add(Tuple.Create(S.Host(virtualizationHostGuid).HostGuid, vmGuidOnVirtualizationHost));
        }

        public void RemoveGoldenImage(string goldenImageGuidOnHost)
        {
            lock (S) S.GoldenImages.RemoveAll(i => i.Item2 == goldenImageGuidOnHost);
        }

        /// <summary>
        /// The VMs on the host that the broker uses: golden images, then desktops, as (VM GUID, name).
        /// </summary>
        public Tuple<string, string>[] GetVirtualEnvironmentsInUse(string virtualizationHostGuid)
        {
            lock (S) return S.GoldenImages.Where(i => i.Item1 == S.Host(virtualizationHostGuid).HostGuid).Select(i => Tuple.Create(i.Item2, "Golden image"))
                .Concat(S.Desktops.Where(d => d.VirtualizationHostGuid == virtualizationHostGuid).Select(d => Tuple.Create(d.VmGuidOnVirtualizationHost, d.DesktopName)))
                .ToArray();
        }

        public void UpdateClientDevicesSettings(VDIClientDevicesSettings settings)
        {
            S.ClientDevicesSettings = settings;
        }

        public VDIClientDevicesSettings GetClientDevicesSettings()
        {
            return S.ClientDevicesSettings;
        }

        public ClientDevice GetClientDeviceByGuid(string deviceGuid)
        {
            lock (S) return S.ClientDevice(deviceGuid);
        }

        public ClientDevice[] GetClientDevices(ClientDevicesFilter filter, ClientDevicesOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
        {
            lock (S) return BrokerState.Page(S.ClientDevices.Where(d => BrokerState.Matches(filter, d)), resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
        }

        public long GetClientDevicesCount(ClientDevicesFilter filter)
        {
            lock (S) return S.ClientDevices.Count(d => BrokerState.Matches(filter, d));
        }

        /// <summary>
        /// Approve marks the device approved now, by the person the parameter names; Remove forgets it.
        /// </summary>
        public void DoOperationOnClientDevice(string clientDeviceGuid, ClientDeviceOperations operation, string parameter)
        {
            lock (S)
            {
                var device = S.ClientDevice(clientDeviceGuid);
                if (operation == ClientDeviceOperations.Remove)
                {
                    S.ClientDevices.Remove(device);
                    return;
                }
                device.ApproveStatus = ClientDevice.Statuses.Approved;
                device.ApproveTime = DateTime.Now;
                device.ApprovePerson = parameter;
            }
        }

        #endregion

        #region Agent

        void IVDIBrokerOperationsAgentUnsecured.CreateNotificationSession(string vmGuidOnVirtualizationHost, string vmOnVirtualizationHostPassword)
        {
            _agentVmGuid = vmGuidOnVirtualizationHost;
            S.Record("Agent", _agentVmGuid, "CreateNotificationSession", Severity.Info, null);
        }

        void IVDIBrokerOperationsAgentUnsecured.CloseNotificationSession()
        {
            S.Record("Agent", _agentVmGuid, "CloseNotificationSession", Severity.Info, null);
        }

        void IVDIBrokerOperationsAgentUnsecured.ManagedDesktopLogonNotification(ManagedDesktopBaseStates newState, int sessionId, string username, bool isLocalAdmin)
        {
            S.Record("Agent", _agentVmGuid, "ManagedDesktopLogonNotification", Severity.Info, string.Format("{0}, session {1}", newState, sessionId), newState, username);
        }

        void IVDIBrokerOperationsAgentUnsecured.ManagedDesktopPrintNotification(Severity severity, string details)
        {
            S.Record("Agent", _agentVmGuid, "ManagedDesktopPrintNotification", severity, details);
        }

        public void ManagedDesktopAgentNotification(ServiceNotifications notificationType, Severity severity, string details)
        {
            S.Record("Agent", _agentVmGuid, "ManagedDesktopAgentNotification", severity, notificationType + ": " + details);
        }

        #endregion

        #region Extension (both contracts)

        public void CreateNotificationSession(string virtualizationHostGuid, string virtualizationHostPassword)
        {
            _extensionHostGuid = virtualizationHostGuid;
            lock (S) S.OnlineExtensions.Add(virtualizationHostGuid);
            S.Record("Extension", virtualizationHostGuid, "CreateNotificationSession", Severity.Info, null);
        }

        public void CloseNotificationSession()
        {
            S.Record("Extension", _extensionHostGuid, "CloseNotificationSession", Severity.Info, null);
            Dispose();
        }

        /// <summary>
        /// Ends the extension's session: its host's extension is no longer online.
        /// </summary>
        public void Dispose()
        {
            lock (S) S.OnlineExtensions.Remove(_extensionHostGuid ?? "");
        }

        public void ManagedDesktopPowerNotification(string vmGuidOnVirtualizationHost, ManagedDesktopBaseStates newState)
        {
            S.Record("Extension", vmGuidOnVirtualizationHost, "ManagedDesktopPowerNotification", Severity.Info, newState.ToString(), newState);
        }

        public void ManagedDesktopLogonNotification(string vmGuidOnVirtualizationHost, ManagedDesktopBaseStates newState, int sessionId, string username, bool isLocalAdmin)
        {
            S.Record("Extension", vmGuidOnVirtualizationHost, "ManagedDesktopLogonNotification", Severity.Info, string.Format("{0}, session {1}", newState, sessionId), newState, username);
        }

        public void ManagedDesktopPrintNotification(string vmGuidOnVirtualizationHost, Severity severity, string details)
        {
            S.Record("Extension", vmGuidOnVirtualizationHost, "ManagedDesktopPrintNotification", severity, details);
        }

        /// <summary>
        /// A desktop migrates from Begin; after Complete or Abort it is started or stopped as isRunning says.
        /// </summary>
        public void ManagedDesktopMigrationNotification(string vmGuidOnVirtualizationHost, ManagedDesktopMigrationNotifications notificationType, bool isRunning)
        {
            var state = notificationType == ManagedDesktopMigrationNotifications.Begin ? ManagedDesktopBaseStates.Migrating
                : isRunning ? ManagedDesktopBaseStates.Started : ManagedDesktopBaseStates.Stopped;
            S.Record("Extension", vmGuidOnVirtualizationHost, "ManagedDesktopMigrationNotification", Severity.Info, notificationType.ToString(), state);
        }

        public void ManagedDesktopRestoreNotification(string vmGuidOnVirtualizationHost)
        {
            S.Record("Extension", vmGuidOnVirtualizationHost, "ManagedDesktopRestoreNotification", Severity.Info, null);
        }

        public void VirtualizationHostNotification(ServiceNotifications notificationType, Severity severity, string details)
        {
            S.Record("Extension", _extensionHostGuid, "VirtualizationHostNotification", severity, notificationType + ": " + details);
        }

        #endregion
    }
}
