using System.ServiceModel;
using System.ServiceModel.Channels;
using VDIBrokerContract;



[ServiceContract(SessionMode = SessionMode.Required)]
public interface IVDIBrokerOperationsExtension
{
    [OperationContract(IsOneWay = true)]
    void CreateNotificationSession(string virtualizationHostGuid, string virtualizationHostPassword);
    [OperationContract(IsOneWay = true)]
    void CloseNotificationSession();
    [OperationContract(IsOneWay = true)]
    void ManagedDesktopPowerNotification(
        string vmGuidOnVirtualizationHost,
        ManagedDesktopBaseStates newState);
    [OperationContract(IsOneWay = true)]
    void ManagedDesktopLogonNotification(
        string vmGuidOnVirtualizationHost,
        ManagedDesktopBaseStates newState,
        int sessionId,
        string username,
        bool isLocalAdmin);

    [OperationContract(IsOneWay = true)]
    void ManagedDesktopPrintNotification(
        string vmGuidOnVirtualizationHost,
        Severity severity,
        string details);

        [OperationContract(IsOneWay = true)]
    void ManagedDesktopMigrationNotification(
            string vmGuidOnVirtualizationHost,
            ManagedDesktopMigrationNotifications notificationType,
            bool isRunning);
        [OperationContract(IsOneWay = true)]
        void ManagedDesktopRestoreNotification(
        string vmGuidOnVirtualizationHost);
    [OperationContract(IsOneWay = true)]
    void VirtualizationHostNotification(
      ServiceNotifications notificationType,
      Severity severity,
      string details);
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class VDIBrokerOperationsExtensionClient :
    System.ServiceModel.ClientBase<IVDIBrokerOperationsExtension>,
    IVDIBrokerOperationsExtension, IVDIBrokerOperationsExtensionUnsecured
{
    public VDIBrokerOperationsExtensionClient() { }
    public VDIBrokerOperationsExtensionClient(string endpointConfigurationName) :
     base(endpointConfigurationName) { }
    public VDIBrokerOperationsExtensionClient(string endpointConfigurationName, string remoteAddress) :
     base(endpointConfigurationName, remoteAddress) { }
    public VDIBrokerOperationsExtensionClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
     base(endpointConfigurationName, remoteAddress) { }
    public VDIBrokerOperationsExtensionClient(Binding binding, EndpointAddress remoteAddress) :
     base(binding, remoteAddress) { }

    public void CreateNotificationSession(string virtualizationHostGuid, string virtualizationHostPassword)
    {
        Channel.CreateNotificationSession(virtualizationHostGuid, virtualizationHostPassword);
    }

    public void CloseNotificationSession()
    {
        Channel.CloseNotificationSession();
    }

    public void ManagedDesktopPowerNotification(string vmGuidOnVirtualizationHost, ManagedDesktopBaseStates newState)
    {
        Channel.ManagedDesktopPowerNotification(vmGuidOnVirtualizationHost, newState);
    }

    public void ManagedDesktopLogonNotification(string vmGuidOnVirtualizationHost, ManagedDesktopBaseStates newState, int sessionId, string username, bool isLocalAdmin)
    {
        Channel.ManagedDesktopLogonNotification(vmGuidOnVirtualizationHost, newState, sessionId, username, isLocalAdmin);
    }

    public void ManagedDesktopPrintNotification(string vmGuidOnVirtualizationHost, Severity severity, string details)
    {
        Channel.ManagedDesktopPrintNotification(vmGuidOnVirtualizationHost, severity, details);
    }

    public void ManagedDesktopMigrationNotification(string vmGuidOnVirtualizationHost, ManagedDesktopMigrationNotifications notificationType, bool isRunning)
    {
        Channel.ManagedDesktopMigrationNotification(vmGuidOnVirtualizationHost, notificationType, isRunning);
    }

    public void ManagedDesktopRestoreNotification(string vmGuidOnVirtualizationHost)
    {
        Channel.ManagedDesktopRestoreNotification(vmGuidOnVirtualizationHost);
    }

    public void VirtualizationHostNotification(ServiceNotifications notificationType, Severity severity, string details)
    {
        Channel.VirtualizationHostNotification(notificationType, severity, details);
    }
}
