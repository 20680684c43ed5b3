using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VDIBrokerContract;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThrough]
public class VDIBrokerOperationsManagementClient : ClientBase<IVDIBrokerOperationsManagement>, IVDIBrokerOperationsManagement, IVDIBrokerOperationsManagementUnsecured
{
    public VDIBrokerOperationsManagementClient()
    {
    }

    public VDIBrokerOperationsManagementClient(string endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public VDIBrokerOperationsManagementClient(string endpointConfigurationName, string remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public VDIBrokerOperationsManagementClient(string endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public VDIBrokerOperationsManagementClient(Binding binding, EndpointAddress remoteAddress)
        : base(binding, remoteAddress)
    {
    }

    public void CreateManagementSession(string brokerAdminName, string brokerAdminPassword)
    {
        Channel.CreateManagementSession(brokerAdminName, brokerAdminPassword);
    }

    public void CloseManagementSession()
    {
        Channel.CloseManagementSession();
    }

    public void ValidateBroker()
    {
        Channel.ValidateBroker();
    }

    public void UpdateVDICommonSettings(VDICommonSettings settings)
    {
        Channel.UpdateVDICommonSettings(settings);
    }

    public VDICommonSettings GetVDICommonSettings(VDICommonSettings.VDICommonSettingsType type)
    {
        return Channel.GetVDICommonSettings(type);
    }

    public string ValidateVDICommonSettings(VDICommonSettings.VDICommonSettingsType type)
    {
        return Channel.ValidateVDICommonSettings(type);
    }

    public void UpdateVDIPerformanceSettings(VDIPerformanceSettings settings)
    {
        Channel.UpdateVDIPerformanceSettings(settings);
    }

    public VDIPerformanceSettings GetVDIPerformanceSettings()
    {
        return Channel.GetVDIPerformanceSettings();
    }

    public void UpdateVDISecuritySettings(VDISecuritySettings settings)
    {
        Channel.UpdateVDISecuritySettings(settings);
    }

    public VDISecuritySettings GetVDISecuritySettings()
    {
        return Channel.GetVDISecuritySettings();
    }

    public VDISummary GetVDISummary()
    {
        return Channel.GetVDISummary();
    }

    public void UpdateVDILicense(string licenseData)
    {
        Channel.UpdateVDILicense(licenseData);
    }

    public string GetVDILicense()
    {
        return Channel.GetVDILicense();
    }

    public Dictionary<string, string> GetVDILicenseParameters()
    {
        return Channel.GetVDILicenseParameters();
    }

    public string GetVDIHardwareId()
    {
        return Channel.GetVDIHardwareId();
    }

    public DesktopPoolBase[] GetDesktopPools(DesktopPoolsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
    {
        return Channel.GetDesktopPools(resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
    }

    public DesktopPoolBase GetDesktopPoolByGuid(string desktopPoolGuid)
    {
        return Channel.GetDesktopPoolByGuid(desktopPoolGuid);
    }

    public string CreateDesktopPool(DesktopPoolBase desktopPool)
    {
        return Channel.CreateDesktopPool(desktopPool);
    }

    public void UpdateDesktopPool(DesktopPoolBase desktopPool)
    {
        Channel.UpdateDesktopPool(desktopPool);
    }

    public void DeleteDesktopPoolByGuid(string desktopPoolGuid)
    {
        Channel.DeleteDesktopPoolByGuid(desktopPoolGuid);
    }

    public DesktopPoolSummary GetDesktopPoolSummary(string desktopPoolGuid)
    {
        return Channel.GetDesktopPoolSummary(desktopPoolGuid);
    }

    public void AssignPoolAdminsToDesktopPool(string desktopPoolGuid, UserAccountBasic[] poolAdminAccounts)
    {
        Channel.AssignPoolAdminsToDesktopPool(desktopPoolGuid, poolAdminAccounts);
    }

    public void DeassignPoolAdminsFromDesktopPool(string desktopPoolGuid, UserAccountBasic[] poolAdminAccounts)
    {
        Channel.DeassignPoolAdminsFromDesktopPool(desktopPoolGuid, poolAdminAccounts);
    }

    public UserAccountBasic[] GetPoolAdminsByDesktopPoolGuid(string desktopPoolGuid)
    {
        return Channel.GetPoolAdminsByDesktopPoolGuid(desktopPoolGuid);
    }

    public bool IsPoolAdminOfDesktopPool(string desktopPoolGuid, UserAccountBasic poolAdminAccount)
    {
        return Channel.IsPoolAdminOfDesktopPool(desktopPoolGuid, poolAdminAccount);
    }

    public void CreateVirtualizationHost(VirtualizationHostBase virtualizationHost)
    {
        Channel.CreateVirtualizationHost(virtualizationHost);
    }

    public bool CheckVirtualizationHostForExistance(string virtualizationHostGuid)
    {
        return Channel.CheckVirtualizationHostForExistance(virtualizationHostGuid);
    }

    public void AssignExistingVirtualizationHostsToDesktopPool(string desktopPoolGuid, string[] virtualizationHostGuids)
    {
        Channel.AssignExistingVirtualizationHostsToDesktopPool(desktopPoolGuid, virtualizationHostGuids);
    }

    public void DeassignVirtualizationHostFromDesktopPool(string desktopPoolGuid, string virtualizationHostGuid)
    {
        Channel.DeassignVirtualizationHostFromDesktopPool(desktopPoolGuid, virtualizationHostGuid);
    }

    public void UpdateGoldenImageInDesktopPool(string desktopPoolGuid, string goldenImageHostGuid, string goldenImageVmGuid, bool needRedeploy)
    {
        Channel.UpdateGoldenImageInDesktopPool(desktopPoolGuid, goldenImageHostGuid, goldenImageVmGuid, needRedeploy);
    }

    public string[] GetVirtualizationHostGuidsByDesktopPoolGuid(string desktopPoolGuid)
    {
        return Channel.GetVirtualizationHostGuidsByDesktopPoolGuid(desktopPoolGuid);
    }

    public VirtualizationHostBase[] GetVirtualizationHostsByDesktopPoolGuid(string desktopPoolGuid, VirtualizationHostsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
    {
        return Channel.GetVirtualizationHostsByDesktopPoolGuid(desktopPoolGuid, resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
    }

    public VirtualizationHostExtended[] GetVirtualizationHostsExtended()
    {
        return Channel.GetVirtualizationHostsExtended();
    }

    public VirtualizationHostExtensionState[] GetStatesOfVirtualizationHostExtensions()
    {
        return Channel.GetStatesOfVirtualizationHostExtensions();
    }

    public ManagedDesktopBase GetManagedDesktopByGuid(string desktopGuid)
    {
        return Channel.GetManagedDesktopByGuid(desktopGuid);
    }

    public ManagedDesktopBase[] GetManagedDesktops(ManagedDesktopsFilter filter, ManagedDesktopProperties resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
    {
        return Channel.GetManagedDesktops(filter, resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
    }

    public long GetManagedDesktopsCount(ManagedDesktopsFilter filter)
    {
        return Channel.GetManagedDesktopsCount(filter);
    }

    public void CreateManagedDesktop(ManagedDesktopBase[] managedDesktopsInfo)
    {
        Channel.CreateManagedDesktop(managedDesktopsInfo);
    }

    public void CreateManagedDesktops(string desktopGuid, uint managedDesktopsCount)
    {
        Channel.CreateManagedDesktops(desktopGuid, managedDesktopsCount);
    }

    public void DoOperationOnManagedDesktop(string desktopGuid, ManagedDesktopOperations operation, object parameter)
    {
        Channel.DoOperationOnManagedDesktop(desktopGuid, operation, parameter);
    }

    public LogEvent[] GetFilteredLogEvents(LogEventsFilter filter, LogEventsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
    {
        return Channel.GetFilteredLogEvents(filter, resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
    }

    public long GetFilteredLogEventsCount(LogEventsFilter filter)
    {
        return Channel.GetFilteredLogEventsCount(filter);
    }

    public BrokerBase[] GetBrokers()
    {
        return Channel.GetBrokers();
    }

    public Tuple<string, string>[] GetGoldenImages()
    {
        return Channel.GetGoldenImages();
    }

    public void AddGoldenImage(string virtualizationHostGuid, string vmGuidOnVirtualizationHost)
    {
        Channel.AddGoldenImage(virtualizationHostGuid, vmGuidOnVirtualizationHost);
    }

    public void RemoveGoldenImage(string goldenImageGuidOnHost)
    {
        Channel.RemoveGoldenImage(goldenImageGuidOnHost);
    }

    public Tuple<string, string>[] GetVirtualEnvironmentsInUse(string virtualizationHostGuid)
    {
        return Channel.GetVirtualEnvironmentsInUse(virtualizationHostGuid);
    }

    public void UpdateClientDevicesSettings(VDIClientDevicesSettings settings)
    {
        Channel.UpdateClientDevicesSettings(settings);
    }

    public VDIClientDevicesSettings GetClientDevicesSettings()
    {
        return Channel.GetClientDevicesSettings();
    }

    public ClientDevice GetClientDeviceByGuid(string deviceGuid)
    {
        return Channel.GetClientDeviceByGuid(deviceGuid);
    }

    public ClientDevice[] GetClientDevices(ClientDevicesFilter filter, ClientDevicesOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset)
    {
        return Channel.GetClientDevices(filter, resultsOrderBy, resultsAscending, resultsLimit, resultsOffset);
    }

    public long GetClientDevicesCount(ClientDevicesFilter filter)
    {
        return Channel.GetClientDevicesCount(filter);
    }

    public void DoOperationOnClientDevice(string clientDeviceGuid, ClientDeviceOperations operation, string parameter)
    {
        Channel.DoOperationOnClientDevice(clientDeviceGuid, operation, parameter);
    }
}
